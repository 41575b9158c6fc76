/*
 * Runs the export window against the test database and checks the files it writes. Helpers open
 * the window and set document types, warehouse, period and destinations, then run the export and
 * return its log. The tests then read the output with EPPlus, XElement and plain text reads to
 * check file names, cell values and XML elements. Expected values depend on the seeded documents
 * dated in the current month, so file names and numbers carry a month suffix. Three tests open the
 * window and close it when done; one calls the saver directly, without a window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Npgsql;
using OfficeOpenXml;
using Xunit;

namespace zensatia.Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Month suffix in MM_yyyy form, computed once from today's date; the expected file names
        /// and document numbers below are all built from it.
        /// </summary>
        private static readonly string Miesiac = DateTime.Today.ToString("MM_yyyy");

        /// <summary>
        /// Opens the window set to FS and WZ of warehouse MAG for the current month, the starting
        /// point of both the full export test and the stop test; the caller chooses the
        /// destinations.
        /// </summary>
        private static Wizrad OknoFsWzMagBiezacyMiesiac()
        {
            Wizrad okno = Glowne.Otworz();
            Ui.Run(() =>
            {
                Glowne.Wybierz(okno, new[] { ETypDokumentu_HandloMag.FS, ETypDokumentu_HandloMag.WZ }, "MAG");
                Glowne.Kontrolka<RadioButton>(okno, "radioButtonOkresBiezacyMiesiac").Checked = true;
            });
            return okno;
        }

        /// <summary>
        /// Finds the column whose row 1 text equals naglowek exactly, searching up to the sheet's
        /// last used column, and returns the value in the given row as stored. A header that is
        /// absent makes First throw InvalidOperationException, and a non-text header cell makes the
        /// string cast throw, either of which fails the test. Row numbers include the header row,
        /// so 2 is the first data row.
        /// </summary>
        private static object Komorka(string plik, int wiersz, string naglowek)
        {
            using (ExcelPackage excel = new ExcelPackage(new FileInfo(plik)))
            {
                ExcelWorksheet arkusz = excel.Workbook.Worksheets[1];
                int kolumna = Enumerable.Range(1, arkusz.Dimension.End.Column).First(k => (string)arkusz.Cells[1, k].Value == naglowek);
                return arkusz.Cells[wiersz, kolumna].Value;
            }
        }

        /// <summary>
        /// FS and WZ of MAG this month are FS 1, FS 3, FS 4 and WZ 1; demo mode exports the first
        /// three.
        /// </summary>
        [Fact]
        public void EksportNaDyskWszystkichFormatow()
        {
            Wizrad okno = OknoFsWzMagBiezacyMiesiac();
            // Both the single and the combined formats are written to disk; the folder returned
            // here is the one whose file list is compared below.
            string folder = Ui.Run(() => Glowne.NaDysk(okno, "ExcelPojedynczy", "CsvPojedynczy", "XmlPojedynczy", "PdfPojedynczy", "ExcelWiele", "CsvWiele", "XmlWiele"));
            List<string> log = Glowne.Eksportuj(okno);
            Glowne.Zamknij(okno);

            // Each exported document gives four files, e.g. FS 1 gives FS 1_ plus the month with
            // .xlsx, .csv, .xml and .pdf, and the three combined documents files are added: 3 × 4
            // + 3 = 15 names. Both lists are sorted, so the order of writing doesn't matter.
            string[] oczekiwane = new[] { "FS 1", "FS 3", "FS 4" }
                .SelectMany(n => new[] { ".xlsx", ".csv", ".xml", ".pdf" }.Select(r => n + "_" + Miesiac + r))
                .Concat(new[] { "documents.xlsx", "documents.csv", "documents.xml" }).OrderBy(x => x).ToArray();
            Assert.Equal(oczekiwane, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(x => x).ToArray());
            // WZ 1 has no files but must still appear in the log with the demo-mode notice.
            Assert.Contains(log, l => l.Contains("Wersja testowa - dokument [WZ 1/"));

            string fs1 = Path.Combine(folder, "FS 1_" + Miesiac);
            // FS 1 has two item rows. Document fields such as seller, buyer and delivery are
            // checked on the first data row, and item fields on the second, which is row 3 of the
            // sheet.
            Assert.Equal("Hurtownia Przykładowa Sp. z o.o.", Komorka(fs1 + ".xlsx", 2, "Sprzedawca-Nazwa"));
            Assert.Equal("KOT", Komorka(fs1 + ".xlsx", 2, "Kupujący-Symbol"));
            Assert.Equal("Żółty Kot Sp. j. - magazyn", Komorka(fs1 + ".xlsx", 2, "Dostawa-Nazwa"));
            Assert.Equal("KABEL-03", Komorka(fs1 + ".xlsx", 3, "Symbol"));
            Assert.Equal("23", Komorka(fs1 + ".xlsx", 3, "Stawka VAT"));
            // The cell may hold a numeric type other than decimal, so it goes through Convert
            // before being compared with 312.42.
            Assert.Equal(312.42m, Convert.ToDecimal(Komorka(fs1 + ".xlsx", 3, "Wartość brutto")));

            // Every column of the sheet reaches the CSV, in the combined file too.
            foreach (string csv in new[] { fs1 + ".csv", Path.Combine(folder, "documents.csv") })
            {
                // Splitting the header on ';' must give 57 fields, and the first data line must
                // end with the quoted "246.00". In the combined file that first line also belongs
                // to FS 1, because FS 1 comes first.
                string[] wiersze = File.ReadAllLines(csv);
                Assert.Equal(57, wiersze[0].Split(';').Length);
                Assert.EndsWith("\"246.00\"", wiersze[1]);
            }
            // One header line plus one line per item: FS 1 has 2, FS 3 has 2 and FS 4 has 3,
            // giving 8 lines.
            Assert.Equal(1 + 2 + 2 + 3, File.ReadAllLines(Path.Combine(folder, "documents.csv")).Length);
            // Row 8 is the last of FS 4's rows (header in 1, FS 1 in 2–3, FS 3 in 4–5, FS 4 in
            // 6–8). Its number is FS 4/ followed by the month with slashes, so a suffix MM_yyyy
            // becomes FS 4/MM/yyyy.
            Assert.Equal("FS 4/" + Miesiac.Replace('_', '/'), Komorka(Path.Combine(folder, "documents.xlsx"), 8, "Numer"));

            // The single-document XML uses Polish element names (Klient, AdresDostawy,
            // Produkty/PrePozycja), while the combined file below uses English ones under
            // Documents/EDocument. A missing element gives null through the string cast and fails
            // the comparison; the decimal cast throws instead.
            XElement pre = XElement.Load(fs1 + ".xml");
            Assert.Equal("FS", (string)pre.Element("TypDokumentu"));
            Assert.Equal("KOT", (string)pre.Element("Klient").Element("Symbol"));
            Assert.Equal("Składowa 8/2", (string)pre.Element("AdresDostawy").Element("Ulica"));
            Assert.Equal(new[] { "23", "23" }, pre.Element("Produkty").Elements("PrePozycja").Select(p => (string)p.Element("VatSymbol")));
            Assert.Equal(312.42m, (decimal)pre.Element("WartoscPoRabacieBrutto"));

            XElement erp = XElement.Load(Path.Combine(folder, "documents.xml"));
            List<XElement> dokumenty = erp.Element("Documents").Elements("EDocument").ToList();
            // The combined XML lists FS 1, FS 3 and FS 4 in that order, and the index checks below
            // rely on it: dokumenty[1] is FS 3, with two items taxed at 8 and 23, and dokumenty[2]
            // is FS 4. NumberFull is cut at the first slash to drop the month part.
            Assert.Equal(new[] { "FS 1", "FS 3", "FS 4" }, dokumenty.Select(d => ((string)d.Element("NumberFull")).Split('/')[0]));
            Assert.Equal("5260001246", (string)dokumenty[0].Element("Seller").Element("TaxID"));
            Assert.Equal("Anna Nowak", (string)dokumenty[1].Element("Buyer").Element("CompanyName"));
            Assert.Equal(new[] { "8", "23" }, dokumenty[1].Element("Items").Elements("DocumentItem").Select(i => (string)i.Element("TaxCode")));
            Assert.Equal(629.76m, (decimal)dokumenty[2].Element("Summary").Element("TotalWithTax"));

            // Only the PDF signature is checked; reading the file as text is enough for its
            // leading ASCII bytes.
            Assert.StartsWith("%PDF", File.ReadAllText(fs1 + ".pdf"));
        }

        /// <summary>
        /// A file that can't be written (a folder stands under its name) gives no path, so it is
        /// neither mailed nor counted as saved.
        /// </summary>
        [Fact]
        public void NieudanyZapisNieDajeSciezki()
        {
            string folder = Srodowisko.NowyKatalog("eksport");
            // A directory is made under each name the saves below would write (FS 1.xlsx, FS
            // 1.xml, documents.xlsx, documents.csv), so creating those files fails.
            foreach (string nazwa in new[] { "FS 1.xlsx", "FS 1.xml", "documents.xlsx", "documents.csv" })
                Directory.CreateDirectory(Path.Combine(folder, nazwa));
            // The saver is built with null as its first argument and only the disk folder set, and
            // its methods are called directly, without a window.
            Zapisywacz zapisz = new Zapisywacz(null, new UstawieniaUI { EksportDysk_Folder = folder });
            using (ExcelPackage excel = new ExcelPackage())
            {
                excel.Workbook.Worksheets.Add("Dokumenty").Cells["A1"].Value = "Numer";
                // Rows and Columns describe a 2 by 2 range even though only A1 holds a value.
                KonwerterResult wynik = new KonwerterResult { Excel = excel, Columns = 2, Rows = 2 };
                Assert.Null(zapisz.Zapisz_Dysk_PojedynczyExcel(excel, "FS 1"));
                Assert.Null(zapisz.Zapisz_Dysk_WieleExcel(excel));
                Assert.Null(zapisz.Zapisz_Dysk_WieleCsv(wynik));
            }
            // No directory blocks FS 2, so this CSV case gets a package with no worksheet at all,
            // and the result must still be null.
            using (ExcelPackage pusty = new ExcelPackage())
                Assert.Null(zapisz.Zapisz_Dysk_PojedynczyCsv(new KonwerterResult { Excel = pusty, Columns = 2, Rows = 2 }, "FS 2"));
            // Only NumerPelny is set; it matches the FS 1.xml directory made above.
            Assert.Null(zapisz.Zapisz_Dysk_PreDocument(new zenrilor.PreEncjeERP.PreDokument { NumerPelny = "FS 1" }));
        }

        /// <summary>
        /// Every check runs, so a call from code logs all that is missing, and nothing is exported.
        /// </summary>
        [Fact]
        public void BrakWyboruPokazujeOstrzezeniaINicNieEksportuje()
        {
            Wizrad okno = Glowne.Otworz();
            Ui.Run(() =>
            {
                // An empty type list, no warehouse and the disk box cleared fail the type,
                // warehouse and destination checks together.
                Glowne.Wybierz(okno, new ETypDokumentu_HandloMag[0]);
                Glowne.Zaznacz(okno, "checkBoxEksportujNaDysk", false);
            });
            List<string> log = Glowne.Eksportuj(okno);
            Assert.Contains(log, l => l.EndsWith("Nie wybrano żadnego z typów dokumentów do eksportu"));
            Assert.Contains(log, l => l.EndsWith("Nie wybrano żadnego magazynu z którego mają być eksportowane dokumenty"));
            Assert.Contains(log, l => l.EndsWith("Nie wybrano żadnego miejsca docelowego eksportu"));

            string folder = null;
            Ui.Run(() =>
            {
                // The second pass satisfies those three checks and then blanks the folder NaDysk
                // chose, so only the folder check fails. The folder captured here is the one that
                // must stay empty.
                Glowne.Wybierz(okno, new[] { ETypDokumentu_HandloMag.FS }, "MAG");
                folder = Glowne.NaDysk(okno, "ExcelWiele");
                Glowne.Kontrolka<TextBox>(okno, "textBoxFolderDysk").Text = "";
            });
            log = Glowne.Eksportuj(okno);
            Glowne.Zamknij(okno);
            Assert.Contains(log, l => l.EndsWith("Nie wybrano folderu do eksportu"));
            // The absence of the start marker shows the export never began; an empty folder alone
            // would not prove that.
            Assert.DoesNotContain(log, l => l.Contains("Rozpoczeto"));
            Assert.Empty(Directory.GetFiles(folder));

            // A click says the same in a box.
            int od = Ui.Komunikaty.Count;
            // A fresh window with a warehouse but no types. The count taken just before separates
            // earlier messages from the ones this click produces.
            okno = Glowne.Otworz();
            Ui.Run(() =>
            {
                Glowne.Wybierz(okno, new ETypDokumentu_HandloMag[0], "MAG");
                Srodowisko.Wywolaj(okno, "buttonEksportuj_Click", okno, EventArgs.Empty);
                okno.Close();
            });
            // The message box uses a different wording from the log's type warning checked above.
            Assert.Contains(Ui.KomunikatyOd(od), k => k.StartsWith("Nie wybrano typów dokumentów do eksportu"));
        }

        /// <summary>
        /// A lock on the documents table holds the worker at its first query, so the stop comes
        /// while it runs.
        /// </summary>
        [Fact]
        public void ZatrzymanieKonczyEksport()
        {
            Wizrad okno = OknoFsWzMagBiezacyMiesiac();
            string folder = Ui.Run(() => Glowne.NaDysk(okno, "ExcelPojedynczy"));
            List<string> log;
            // The test's own connection takes an ACCESS EXCLUSIVE lock inside a transaction.
            // PostgreSQL holds the lock until the transaction ends, and it blocks even plain reads
            // of dok__Dokument, so the export stalls at its first query there.
            using (NpgsqlConnection baza = Srodowisko.Baza())
            using (NpgsqlTransaction blokada = baza.BeginTransaction())
            {
                new NpgsqlCommand("LOCK TABLE dok__Dokument IN ACCESS EXCLUSIVE MODE", baza, blokada).ExecuteNonQuery();
                log = Ui.Run(() =>
                {
                    // The first click starts the export, and the button must switch to Zatrzymaj
                    // while the worker runs.
                    Srodowisko.Wywolaj(okno, "buttonEksportuj_Click", null, EventArgs.Empty);
                    Assert.Equal("Zatrzymaj", Glowne.Kontrolka<Button>(okno, "buttonEksportuj").Text);
                    // Waiting for the start marker ensures the worker is already running, and held
                    // by the lock, before the stop is requested.
                    Ui.Czekaj(() => Glowne.Log(okno).Any(l => l.Contains("=== Rozpoczeto ===")));
                    // The second click is the stop. It comes before the rollback, so the stop is
                    // already requested when the blocked query returns; rolling back first could
                    // let the export finish.
                    Srodowisko.Wywolaj(okno, "buttonEksportuj_Click", okno, EventArgs.Empty);
                    blokada.Rollback();
                    System.ComponentModel.BackgroundWorker worker = Glowne.Kontrolka<System.ComponentModel.BackgroundWorker>(okno, "backgroundWorker1");
                    // The button text is checked only after the worker has finished, when it must
                    // be back to EKSPORTUJ.
                    Ui.Czekaj(() => !worker.IsBusy);
                    Assert.Equal("EKSPORTUJ", Glowne.Kontrolka<Button>(okno, "buttonEksportuj").Text);
                    return Glowne.Log(okno);
                });
            }
            Glowne.Zamknij(okno);
            // The stop message must be the last log line, and the folder must get not even the
            // single Excel files that were chosen.
            Assert.EndsWith("Operację zatrzymano", log.Last());
            Assert.Empty(Directory.GetFiles(folder));
        }
    }
}
