/*
 * Drives the main window the way a user does: through its controls, through private handlers
 * called by reflection, with a real mouse click, and with modal lists answered by Ui. It checks
 * settings persistence, the timer, the tray icon, manual export, the contractor filter and the log
 * buttons. Window code runs inside Ui.Run on the shared UI thread, and exports are awaited by
 * polling backgroundWorker1.IsBusy. Tests that put answers in Ui.Wybory clear them in finally, so
 * a later test's lists are not answered by mistake.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zensatia.Tests
{
    /// <summary>
    /// The main window's own jobs: settings, timer, tray, manual export, contractor, log.
    /// </summary>
    public class OknoTests
    {
        [Fact]
        public void ZmianyUstawienPrzetrwajaPonowneUruchomienie()
        {
            Wizrad okno = Glowne.Otworz();
            Ui.Run(() =>
            {
                // Showing the second tab makes the document-type grid visible, which a real click
                // needs to reach its cell.
                Glowne.Kontrolka<TabControl>(okno, "tabControl1").SelectedIndex = 1;
                // Clicking the cell in column 1, row 1 ticks PA. The assertion right after shows
                // the settings file is written at once, before the window closes.
                Glowne.KliknijKomorke(Glowne.Kontrolka<DataGridView>(okno, "dataGridViewTypyDokumentow"), 1, 1);
                Assert.Contains(">PA<", File.ReadAllText(UstawieniaGlobalne.SciezkaUstawienUI));
                Glowne.Kontrolka<RadioButton>(okno, "radioButtonOkresPoprzedniMiesiac").Checked = true;
                Glowne.Zaznacz(okno, "checkBoxDaneUwagi", false);
                Glowne.Kontrolka<TextBox>(okno, "textBoxFolderDysk").Text = "/tmp/eksport-dokumentow";
                okno.Close();
            });

            // Passing false keeps the settings file written above, so the new window must restore
            // every change from it.
            okno = Glowne.Otworz(false);
            Ui.Run(() =>
            {
                // Exactly PA is ticked after reopening.
                Assert.Equal(new[] { ETypDokumentu_HandloMag.PA }, okno.wybraneTypyDok.Where(t => t.Wybrany).Select(t => t.TypDok.Typ).ToArray());
                Assert.True(Glowne.Kontrolka<RadioButton>(okno, "radioButtonOkresPoprzedniMiesiac").Checked);
                Assert.False(Glowne.Kontrolka<CheckBox>(okno, "checkBoxDaneUwagi").Checked);
                Assert.Equal("/tmp/eksport-dokumentow", Glowne.Kontrolka<TextBox>(okno, "textBoxFolderDysk").Text);
                okno.Close();
            });
        }

        [Fact]
        public void TimerSamUruchamiaEksport()
        {
            Wizrad okno = Glowne.Otworz();
            Ui.Run(() =>
            {
                Glowne.Wybierz(okno, new[] { ETypDokumentu_HandloMag.FS }, "MAG");
                Glowne.NaDysk(okno, "ExcelWiele");
                // A one-minute interval, which the label shows as hours and minutes left.
                Glowne.Kontrolka<NumericUpDown>(okno, "numericUpDownAutoImport").Value = 1;
                Glowne.Zaznacz(okno, "checkBoxTimer");
                Assert.Equal("0 g. 1 m.", Glowne.Kontrolka<Label>(okno, "labelPozostaloCzasu").Text);
                // Sets the private next-export time to now, so the timer's next tick starts an
                // export without waiting a minute.
                typeof(Wizrad).GetField("nastepnyEksport", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(okno, DateTime.Now);
                // Waits up to 10 seconds for the combined Excel file to appear in the log.
                Ui.Czekaj(() => Glowne.Log(okno).Any(l => l.Contains("Zapisano plik [documents.xlsx]")), 10);
                // After the timed export, the countdown starts again from the full minute.
                Assert.Equal("0 g. 1 m.", Glowne.Kontrolka<Label>(okno, "labelPozostaloCzasu").Text);
                // The timer is switched off before closing, so it doesn't fire again.
                Glowne.Zaznacz(okno, "checkBoxTimer", false);
                okno.Close();
            });
        }

        [Fact]
        public void MinimalizacjaDoZasobnikaIPowrot()
        {
            Wizrad okno = Glowne.Otworz();
            Ui.Run(() =>
            {
                NotifyIcon ikona = Glowne.Kontrolka<NotifyIcon>(okno, "notifyIcon1");
                // Minimizing sends the window to the tray, which shows the icon.
                okno.WindowState = FormWindowState.Minimized;
                Ui.Czekaj(() => ikona.Visible, 5);
                // A left click on the icon restores the window and hides the icon again.
                Srodowisko.Wywolaj(okno, "notifyIcon1_MouseClick", ikona, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Ui.Czekaj(() => okno.WindowState == FormWindowState.Normal && !ikona.Visible, 5);
                okno.Close();
            });
        }

        [Fact]
        public void RecznyEksportWybranychDokumentow()
        {
            Wizrad okno = Glowne.Otworz();
            string folder = null;
            // Ui answers the warehouse list with MAG, and the document list with the rows starting
            // FS 1/ and FS 3/.
            Ui.Wybory["Wybierz magazyn"] = new[] { "MAG" };
            Ui.Wybory["Wybierz dokumenty"] = new[] { "FS 1/", "FS 3/" };
            try
            {
                Ui.Run(() =>
                {
                    folder = Glowne.NaDysk(okno, "ExcelPojedynczy");
                    // While the handler waits on its modal lists, Ui's timer picks the rows and
                    // clicks OK.
                    Srodowisko.Wywolaj(okno, "buttonEksportujRecznie_Click", okno, EventArgs.Empty);
                    System.ComponentModel.BackgroundWorker worker = Glowne.Kontrolka<System.ComponentModel.BackgroundWorker>(okno, "backgroundWorker1");
                    Ui.Czekaj(() => !worker.IsBusy);
                    // The window is still in its normal state after the manual export.
                    Assert.Equal(FormWindowState.Normal, okno.WindowState);
                    okno.Close();
                });
            }
            finally
            {
                Ui.Wybory.Clear();
            }
            // File names end with month and year as MM_yyyy, so FS 1 exported in March 2025 gives
            // "FS 1_03_2025.xlsx". documents.xml is expected as well.
            string miesiac = DateTime.Today.ToString("MM_yyyy");
            // Both lists are sorted, so the order in which files are written doesn't matter.
            Assert.Equal(new[] { "FS 1_" + miesiac + ".xlsx", "FS 3_" + miesiac + ".xlsx", "documents.xml" }.OrderBy(x => x), Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(x => x));
        }

        /// <summary>
        /// "WYBIERZ" puts the contractor's symbol in the label, and "Wybrany" limits the export to
        /// their documents; with none chosen the export logs the error.
        /// </summary>
        [Fact]
        public void WybranyKontrahentOgraniczaEksport()
        {
            Wizrad okno = Glowne.Otworz();
            Ui.Wybory["Wybierz kontrahenta"] = new[] { "NOWAK" };
            try
            {
                Ui.Run(() =>
                {
                    Glowne.Wybierz(okno, new[] { ETypDokumentu_HandloMag.FS }, "MAG");
                    Glowne.Kontrolka<RadioButton>(okno, "radioButtonOkresBiezacyMiesiac").Checked = true;
                    Glowne.NaDysk(okno, "XmlPojedynczy");
                    // Ui answers the contractor list with the row starting NOWAK.
                    Srodowisko.Wywolaj(okno, "buttonKhWybierz_Click", okno, EventArgs.Empty);
                    Assert.Equal("NOWAK", Glowne.Kontrolka<Label>(okno, "labelKhWybrany").Text);
                    Glowne.Kontrolka<RadioButton>(okno, "radioButtonKhWybrany").Checked = true;
                });
            }
            finally
            {
                Ui.Wybory.Clear();
            }
            List<string> log = Glowne.Eksportuj(okno);
            // Takes the five characters after the first '[' of each per-document XML log line.
            // Only FS 3 belongs to the chosen contractor.
            Assert.Equal(new[] { "FS 3/" }, log.Where(l => l.Contains("Eksport dokumentu 1 XML [")).Select(l => l.Split('[')[1].Substring(0, 5)));

            // With the label back at (brak) while Wybrany stays checked, no contractor is chosen.
            Ui.Run(() => Glowne.Kontrolka<Label>(okno, "labelKhWybrany").Text = "(brak)");
            log = Glowne.Eksportuj(okno);
            Glowne.Zamknij(okno);
            // Eksportuj passes no sender, so the missing contractor is logged rather than shown in
            // a box, and zero documents are exported.
            Assert.Contains(log, l => l.Contains("Błąd podczas pobierania dokumentów: Ustawiono eksport tylko od wybranego kontrahenta"));
            Assert.Contains(log, l => l.EndsWith("Ilość dokumentów do eksportu: 0"));
        }

        [Fact]
        public void LogiKopiowaneIUsuwane()
        {
            Wizrad okno = Glowne.Otworz();
            // An export fills the log with lines to copy.
            List<string> log = Glowne.Eksportuj(okno);
            Ui.Run(() =>
            {
                Srodowisko.Wywolaj(okno, "buttonKopiuj_Click", okno, EventArgs.Empty);
                // Copying puts every log line on the clipboard, joined by the platform's newline.
                Assert.Equal(string.Join(Environment.NewLine, log), Clipboard.GetText());
                Srodowisko.Wywolaj(okno, "buttonWyczysc_Click", okno, EventArgs.Empty);
                // Clearing leaves the log list empty.
                Assert.Empty(Glowne.Log(okno));
                okno.Close();
            });
        }
    }
}
