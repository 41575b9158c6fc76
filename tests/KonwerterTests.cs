/*
 * Checks that the three converters built by Konwertery.Utworz over the open main window (ErpLinker
 * XML, preEncje XML and Excel) agree on payment type, on which side the contractor and the own
 * company take, and on values after a correction. Each test opens the window on fresh settings and
 * runs all converter work inside Ui.Run on the window's UI thread. Documents are read by id
 * through the ERP's document manager, and each test closes the window at the end of the same
 * Ui.Run. One test inserts a document straight into the database and deletes it again in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using erpLinker_EDI_XML;
using OfficeOpenXml;
using zenrilor.PreEncjeERP;
using Xunit;

namespace zensatia.Tests
{
    /// <summary>
    /// The rules the converters rest on, over the seeded documents: FS 1 cash, FS 2 transfer,
    /// FS 3 card, FS 4 merchant credit, FSk 1 corrects FS 1, FZ 1 bought from BUDMAX.
    /// </summary>
    public class KonwerterTests
    {
        /// <summary>
        /// Ids 2, 3 and 4 go in one call to Pobierz_Wiele_ErpLinkerXML and their names are compared
        /// in that order, so the test also relies on documents coming back in the order requested.
        /// </summary>
        [Fact]
        public void RodzajPlatnosciWObuFormatachXml()
        {
            Wizrad okno = Glowne.Otworz();
            Ui.Run(() =>
            {
                // A fresh UstawieniaUI is passed, so the converter works on that class's defaults,
                // not on what the window's controls hold.
                Konwerter konwerter = Konwertery.Utworz(okno, new UstawieniaUI());
                List<EDocument> erp = konwerter.Pobierz_Wiele_ErpLinkerXML(new List<int> { 2, 3, 4 }).Documents;
                Assert.Equal(new[] { "Przelew", "Karta płatnicza", "Kredyt kupiecki 14 dni" }, erp.Select(d => d.PaymentTypeName));
                // The third document (id 4, merchant credit) must carry a due date of today plus
                // 14 days on the day the test runs.
                Assert.Equal(DateTime.Today.AddDays(14), erp[2].PaymentDueDateField);
                Assert.Equal("Gotówka", konwerter.Pobierz_Wiele_ErpLinkerXML(new List<int> { 1 }).Documents[0].PaymentTypeName);

                // preEncje converts one loaded document at a time, so each id is read through
                // Konwertery.Wczytaj and converted on its own.
                PreDokument[] pre = new[] { 1, 2, 3, 4 }.Select(id => konwerter.Pobierz_Jeden_PreDokumentXML(Konwertery.Wczytaj(okno, id))).ToArray();
                Assert.Equal(new[] { "Gotówka", "Przelew", "Karta płatnicza", "Kredyt kupiecki 14 dni" }, pre.Select(d => d.RodzajPlatnosci));
                // The cash document has no due date, so TerminPlatnosci stays null.
                Assert.Null(pre[0].TerminPlatnosci);
                Assert.Equal(DateTime.Today.AddDays(14), pre[3].TerminPlatnosci);

                // Cash comes first in preEncje: a card part with a due date doesn't overwrite it.
                // The document is dated outside every period the other tests export.
                using (Npgsql.NpgsqlConnection baza = Srodowisko.Baza())
                    new Npgsql.NpgsqlCommand("INSERT INTO dok__Dokument (dok_Id, dok_Typ, dok_Nr, dok_NrPelny, dok_DataWyst, dok_WartNetto, dok_WartVat, dok_WartBrutto, dok_KwGotowka, dok_KwKarta, dok_PlatKartaId, dok_PlatTermin) VALUES (99, 2, 99, 'FS 99/2000', '2000-01-03', 100, 0, 100, 50, 50, 1, '2000-01-17')", baza).ExecuteNonQuery();
                // The delete sits in finally, so a failed assertion doesn't leave id 99 behind for
                // later runs. The insert is outside the try, so a failed insert skips the delete.
                try
                {
                    // Document 99 is paid 50 in cash and 50 by card, with a card payment id and a
                    // due date, yet the expected type is still cash.
                    Assert.Equal("Gotówka", konwerter.Pobierz_Jeden_PreDokumentXML(Konwertery.Wczytaj(okno, 99)).RodzajPlatnosci);
                }
                finally
                {
                    using (Npgsql.NpgsqlConnection baza = Srodowisko.Baza())
                        new Npgsql.NpgsqlCommand("DELETE FROM dok__Dokument WHERE dok_Id = 99", baza).ExecuteNonQuery();
                }
                // Closing inside Ui.Run keeps the window's teardown on the thread that created it.
                okno.Close();
            });
        }

        /// <summary>
        /// The contractor is the buyer on a sale and the seller on a purchase; the own company
        /// takes the other side, in every converter.
        /// </summary>
        [Fact]
        public void SprzedawcaIKupujacyZaleznieOdTypu()
        {
            Wizrad okno = Glowne.Otworz();
            Ui.Run(() =>
            {
                Konwerter konwerter = Konwertery.Utworz(okno, new UstawieniaUI());
                // The same tax number is the seller of id 1 (a sale) and the buyer of id 8 (a
                // purchase). That is the own company, and the contractor fills the other side each
                // time.
                List<EDocument> erp = konwerter.Pobierz_Wiele_ErpLinkerXML(new List<int> { 1, 8 }).Documents;
                Assert.Equal(new[] { "5260001246", "7781234563" }, erp.Select(d => d.Seller.TaxID));
                Assert.Equal(new[] { "6771234561", "5260001246" }, erp.Select(d => d.Buyer.TaxID));

                // The returned ExcelPackage is disposed by the using block once the cells are
                // read.
                using (ExcelPackage excel = konwerter.Pobierz_Jeden_Excel(Konwertery.Wczytaj(okno, 8)).Excel)
                {
                    ExcelWorksheet arkusz = excel.Workbook.Worksheets[1];
                    // Finds a column by its header text in row 1, scanning columns 1 to 60, and
                    // returns that column's value in row 2. If no header in that range matches,
                    // First throws and the test fails.
                    Func<string, object> komorka = n => arkusz.Cells[2, Enumerable.Range(1, 60).First(k => (string)arkusz.Cells[1, k].Value == n)].Value;
                    Assert.Equal("BUDMAX", komorka("Sprzedawca-Symbol"));
                    Assert.Equal("Hurtownia Przykładowa Sp. z o.o.", komorka("Kupujący-Nazwa"));
                }
                // The combined sheet is checked at the fixed cell L2, so this line depends on that
                // sheet's column layout.
                using (ExcelPackage excel = konwerter.Pobierz_Wiele_Excel(new List<int> { 8 }).Excel)
                    Assert.Equal("Budmax S.A.", excel.Workbook.Worksheets[1].Cells["L2"].Value);

                // preEncje puts the contractor in Klient whatever its side, so for a purchase
                // Klient holds the seller's symbol.
                Assert.Equal("BUDMAX", konwerter.Pobierz_Jeden_PreDokumentXML(Konwertery.Wczytaj(okno, 8)).Klient.Symbol);
                okno.Close();
            });
        }

        /// <summary>
        /// A correction carries its after-correction values and the corrected document's number.
        /// </summary>
        [Fact]
        public void KorektaPokazujeWartosciPoKorekcie()
        {
            Wizrad okno = Glowne.Otworz();
            Ui.Run(() =>
            {
                Konwerter konwerter = Konwertery.Utworz(okno, new UstawieniaUI());
                // The expected number is read from the ERP, so it doesn't depend on how full
                // numbers are formatted.
                string fs1 = Konwertery.Wczytaj(okno, 1).NumerPelny;
                // Single fails the test unless id 5 yields exactly one document.
                EDocument erp = konwerter.Pobierz_Wiele_ErpLinkerXML(new List<int> { 5 }).Documents.Single();
                Assert.Equal(EDocumentType.InvoiceVATCorrection, erp.Type);
                Assert.Equal(fs1, erp.NumberExternal);
                // 8 units and 196.80 gross are the first line's values after the correction, not
                // the change it makes.
                Assert.Equal(8m, erp.Items[0].Quantity);
                Assert.Equal(196.80m, erp.Items[0].AmountWithTax);

                PreDokument pre = konwerter.Pobierz_Jeden_PreDokumentXML(Konwertery.Wczytaj(okno, 5));
                Assert.Equal(fs1, pre.NumerZewnetrzny);
                Assert.Equal(8m, pre.Produkty[0].Ilosc);

                using (ExcelPackage excel = konwerter.Pobierz_Jeden_Excel(Konwertery.Wczytaj(okno, 5)).Excel)
                {
                    ExcelWorksheet arkusz = excel.Workbook.Worksheets[1];
                    // In the single-document sheet, E2 holds the corrected document's number.
                    Assert.Equal(fs1, arkusz.Cells["E2"].Value);
                    Assert.Equal(8m, arkusz.Cells[2, Enumerable.Range(1, 60).First(k => (string)arkusz.Cells[1, k].Value == "Ilość")].Value);
                }
                okno.Close();
            });
        }
    }
}
