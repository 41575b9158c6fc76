/*
 * Starts exports of Subiekt documents from this form, by one of two paths. Both handlers copy the
 * form's controls into uiSettings and check that a destination is set. They then clear the log
 * list, refresh subConn and start backgroundWorker1 with the controls disabled. The automatic path
 * also needs at least one document type and one warehouse, and it checks the licence. The manual
 * path asks for a warehouse and then for documents in the Subiekt picker, and keeps the chosen IDs
 * in idDokWybranychRecznie. When a handler is called with a null sender, problems are written to
 * the log list instead of being shown in dialogs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InsERT;
using System.ComponentModel;
using ADODB;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace zensatia
{
    public partial class Wizrad : Form
    {
        /// <summary>
        /// Subiekt session object used by both handlers. It supplies the database connection copied
        /// into subConn, receives the chosen warehouse ID and opens the document picker.
        /// </summary>
        InsERT.Subiekt sub;

        /// <summary>
        /// Set to true in buttonEksportuj_Click when the licence check fails. While it is true,
        /// that check is skipped for the rest of the session.
        /// </summary>
        bool demo;
        
        public bool bladSubiekta;

        bool CzyMaPlusa;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelWyslij;
        private System.Windows.Forms.Label labelZglosBlad;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label labelWyslijSugestie;
        private System.Windows.Forms.LinkLabel labelWersja;
        private System.Windows.Forms.LinkLabel linkLabelKup;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listViewLogi;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBoxNieNadpisuj;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelPozostaloCzasu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDownAutoImport;
        private System.Windows.Forms.CheckBox checkBoxTimer;
        private System.Windows.Forms.Button buttonEksportuj;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBoxTypyDok;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBoxExpFtp;
        private System.Windows.Forms.CheckBox checkBoxFtpXmlPojedynczy;
        private System.Windows.Forms.CheckBox checkBoxFtpCsvPojedyczny;
        private System.Windows.Forms.CheckBox checkBoxFtpExcelPojedynczy;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox checkBoxFTP_SSL;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox checkBoxEksportujNaFTP;
        private System.Windows.Forms.Button buttonFTP_Polacz;
        private System.Windows.Forms.TextBox textBoxFTP_Haslo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxFTP_Uzytkownik;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxFTP_Serwer;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBoxExpDysk;
        private System.Windows.Forms.CheckBox checkBoxDyskXmlPojedynczy;
        private System.Windows.Forms.CheckBox checkBoxDyskCsvPojedynczy;
        private System.Windows.Forms.CheckBox checkBoxDyskExcelPojedynczy;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox checkBoxEksportujNaDysk;
        private System.Windows.Forms.Button buttonWybierzFolder;
        private System.Windows.Forms.TextBox textBoxFolderDysk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBoxOkres;
        private System.Windows.Forms.DataGridView dataGridViewTypyDokumentow;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypDok;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Checked;
        private System.Windows.Forms.RadioButton radioButtonOkresPoprzedniMiesiac;
        private System.Windows.Forms.RadioButton radioButtonOkresBiezacyMiesiac;
        private System.Windows.Forms.RadioButton radioButtonOkresDzisiaj;
        private System.Windows.Forms.NumericUpDown numericUpDownDni;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton radioButtonOkresIleDni;
        private System.Windows.Forms.CheckBox checkBoxDyskExcelWiele;
        private System.Windows.Forms.CheckBox checkBoxDyskCsvWiele;
        private System.Windows.Forms.LinkLabel linkLabelXmlPreEncje;
        private System.Windows.Forms.CheckBox checkBoxDyskXmlWiele;
        private System.Windows.Forms.LinkLabel linkLabelXmlErpLinker;
        private System.Windows.Forms.LinkLabel linkLabelXmlErpLinkerFtp;
        private System.Windows.Forms.LinkLabel linkLabelXmlPreEncjeFtp;
        private System.Windows.Forms.CheckBox checkBoxFtpXmlWiele;
        private System.Windows.Forms.CheckBox checkBoxFtpCsvWiele;
        private System.Windows.Forms.CheckBox checkBoxFtpExcelWiele;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox checkBoxDaneTwOpisTowaru;
        private System.Windows.Forms.CheckBox checkBoxDaneTwNazwa;
        private System.Windows.Forms.CheckBox checkBoxDaneTwSymbolUdostawcy;
        private System.Windows.Forms.CheckBox checkBoxDaneTwKodKreskowy;
        private System.Windows.Forms.CheckBox checkBoxDaneTwSymbol;
        private System.Windows.Forms.CheckBox checkBoxDaneTwRodzaj;
        private System.Windows.Forms.CheckBox checkBoxDaneWartoscBrutto;
        private System.Windows.Forms.CheckBox checkBoxDaneWartoscVAT;
        private System.Windows.Forms.CheckBox checkBoxDaneWartoscNetto;
        private System.Windows.Forms.CheckBox checkBoxDaneKodJpk;
        private System.Windows.Forms.CheckBox checkBoxDaneUwagi;
        private System.Windows.Forms.CheckBox checkBoxDaneTerminPlatnosci;
        private System.Windows.Forms.CheckBox checkBoxDaneRodzajPlatnosci;
        private System.Windows.Forms.CheckBox checkBoxDaneWaluta;
        private System.Windows.Forms.CheckBox checkBoxDaneNumerZewnetrzny;
        private System.Windows.Forms.CheckBox checkBoxDaneNumerDok;
        private System.Windows.Forms.CheckBox checkBoxDaneDataMagazynowa;
        private System.Windows.Forms.CheckBox checkBoxDaneDataWystawienia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxDaneTypDok;
        private System.Windows.Forms.CheckBox checkBoxDaneDataEksportu;
        private System.Windows.Forms.CheckBox checkBoxDaneDostawa;
        private System.Windows.Forms.CheckBox checkBoxDaneKupujący;
        private System.Windows.Forms.CheckBox checkBoxDaneSprzedawca;
        private System.Windows.Forms.CheckBox checkBoxDaneTwWartoscBrutto;
        private System.Windows.Forms.CheckBox checkBoxDaneTwWartoscNetto;
        private System.Windows.Forms.CheckBox checkBoxDaneTwCenaBrutto;
        private System.Windows.Forms.CheckBox checkBoxDaneTwCenaNetto;
        private System.Windows.Forms.CheckBox checkBoxDaneTwVat;
        private System.Windows.Forms.CheckBox checkBoxDaneTwJm;
        private System.Windows.Forms.CheckBox checkBoxDaneTwIlosc;
        private System.Windows.Forms.CheckBox checkBoxDaneTwOpisPozycji;
        private System.Windows.Forms.GroupBox groupBoxCheckBoxyDane;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox pictureBoxErpLinker;
        private System.Windows.Forms.Label labelErpLinker;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button buttonEksportujRecznie;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button buttonKhWybierz;
        private System.Windows.Forms.Label labelKhWybrany;
        private System.Windows.Forms.RadioButton radioButtonKhWybrany;
        private System.Windows.Forms.RadioButton radioButtonKhWszyscy;
        private System.Windows.Forms.DateTimePicker dateTimePickerOkresDo;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker dateTimePickerOkresOd;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton radioButtonOkresOdDo;
        private System.Windows.Forms.Button buttonKopiuj;
        private System.Windows.Forms.Button buttonWyczysc;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBoxMagazyny;
        private System.Windows.Forms.DataGridView dataGridViewMagazyny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.GroupBox groupBoxKategorie;
        private System.Windows.Forms.DataGridView dataGridViewKategorie;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.CheckBox checkBoxPomijajWczesniejWyeksportowane;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBoxMail;
        private System.Windows.Forms.TextBox textBoxMailAdres;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBoxMailOdbiorca;
        private System.Windows.Forms.CheckBox checkBoxMailCzyWysylac;
        private System.Windows.Forms.NumericUpDown numericMailPort;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button buttonMailTest;
        private System.Windows.Forms.CheckBox checkBoxMailSsl;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxMailHaslo;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxMailUzytkownik;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxMailSerwer;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox checkBoxMailaWysylajDoKlientaSGT;
        private System.Windows.Forms.CheckBox checkBoxMailWysylajNaAdres;
        private System.Windows.Forms.CheckBox checkBoxFtpPdfPojedynczy;
        private System.Windows.Forms.CheckBox checkBoxDyskPdfPojedynczy;
        private System.Windows.Forms.Label labelPomijajExpInfo;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.TextBox textBoxFTP_Katalog;
        private System.Windows.Forms.Label label25;

        #region NIE DOTYKAC

        /// <summary>
        /// Manual export: checks the destinations, lets the user pick one warehouse and then any
        /// number of documents, and starts the background run only when at least one document is
        /// selected. Every early exit after the checks (cancelled warehouse dialog, empty
        /// selection) leaves the UI enabled and no run started.
        /// </summary>
        private void buttonEksportujRecznie_Click(object sender, EventArgs e)
        {
            // Only one run may be active at a time, because BackgroundWorker.RunWorkerAsync throws
            // when the worker is busy. This return sits outside the try block, so the finally
            // below does not run for it.
            if (backgroundWorker1.IsBusy)
            {
                MessageBox.Show("Aktualny eksport jeszcze się nie zakończył, należy zaczekać do jego zakończenia", "Eksport nadal trwa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Turns the multi-document XML disk option on before the settings are read, so the
                // uiSettings saved next include it for this run.
                checkBoxDyskXmlWiele.Checked = true;

                // Copies the form controls into uiSettings. Every check below reads uiSettings
                // rather than the controls, so this call must come first.
                UI_ZapiszUstawienia();
                bool gotowyDoWyslania = true;

                // A path shorter than three characters is treated as no folder chosen. For
                // example, "" or "C:" (two characters) is rejected, while "C:\" (three characters)
                // passes.
                if (uiSettings.EksportDysk && uiSettings.EksportDysk_Folder.Length < 3)
                {
                    gotowyDoWyslania = false;
                    // A null sender means the handler was called from code rather than by a click.
                    // The problem then goes to the log list, so no dialog blocks an unattended
                    // run.
                    if (sender != null)
                        MessageBox.Show(
                            "Przejdź do zakładki \"Miejsca docelowe eksportu\" i wybierz folder, do którego ma zostać zapisany wyeksportowany plik.",
                            "Nie wybrano folderu do eksportu", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    else
                        DodajLog(new WiadomoscLoga("Nie wybrano folderu do eksportu", ERodzajInfo.Blad));
                }

                // With neither disk nor FTP enabled there is nowhere to write the result. Both
                // checks always run, so one attempt can produce two warnings.
                if (!uiSettings.EksportFTP && !uiSettings.EksportDysk)
                {
                    gotowyDoWyslania = false;
                    if (sender != null)
                        MessageBox.Show(@"Nie wybrano żadnego miejsca docelowego do eksportu pliku." + "\n\n" + @"Przejdź do zakładki ""Miejsca docelowe eksportu"" i wybierz minimum jedno miejsce eksportu (dysk lub serwer FTP).",
                            @"Nie wybrano miejsca docelowego eksportu", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    else
                        DodajLog(new WiadomoscLoga("Nie wybrano żadnego miejsca docelowego eksportu", ERodzajInfo.Blad));
                }
                if (gotowyDoWyslania)
                {
                    // Removes entries left by the previous run before this run starts logging.
                    listViewLogi.Items.Clear();
                    // Takes a fresh connection from the Subiekt database into subConn before any
                    // export work begins.
                    subConn = sub.Baza.Polaczenie;
                    Magazyn magazyn = null;
                    // An exception in the warehouse dialog is reported, but magazyn stays null, so
                    // the attempt then ends without starting a run.
                    try
                    {
                        // Only an OK result yields a warehouse. Cancelling or closing the dialog
                        // leaves magazyn null, and nothing further happens.
                        using (FormWyborMagazynu okno = new FormWyborMagazynu(magazyny))
                        {
                            if (okno.ShowDialog() == DialogResult.OK)
                            {
                                magazyn = okno.wybrany;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("Błąd podczas wybierania magazynu:\n\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (magazyn != null)
                    {
                        // Points the Subiekt session at the chosen warehouse before the document
                        // list is opened.
                        sub.MagazynId = magazyn.Id;

                        // Sets up the picker with all document types and multi-selection. The
                        // 7-day period is then replaced by FiltrOkresUstawDowolnyMiesiac with
                        // today's date, so the last period setting is the one that counts.
                        InsERT.SuDokumentyLista _wyborDokumentow = sub.SuDokumentyManager.Wybierz();
                        _wyborDokumentow.FiltrTypOpcje = InsERT.FiltrSuDokumentOpcjeEnum.gtaFiltrSuDokumentOpcjeWszystkie;
                        _wyborDokumentow.FiltrOkres = InsERT.FiltrOkresEnum.gtaFiltrOkres7dni;
                        _wyborDokumentow.FiltrOkresUstawDowolnyMiesiac(DateTime.Now);
                        _wyborDokumentow.MultiSelekcja = true;
                        // Minimises the form while the Subiekt list is on screen and restores it
                        // when Wyswietl returns. Both the read of the selection and the start of
                        // the run come after the user closes the list.
                        this.WindowState = FormWindowState.Minimized;
                        _wyborDokumentow.Wyswietl();
                        this.WindowState = FormWindowState.Normal;
                        // ZaznaczoneId is read once for the count and again for the loop. Each
                        // returned item is converted to int. For example, three ticked documents
                        // give a list of three IDs.
                        if (_wyborDokumentow.ZaznaczoneId().LiczbaElementow > 0)
                        {
                            // A new list replaces any IDs from an earlier run, so only this
                            // selection is present when the worker starts.
                            idDokWybranychRecznie = new List<int>();
                            foreach (var dok in _wyborDokumentow.ZaznaczoneId())
                            {
                                idDokWybranychRecznie.Add(Convert.ToInt32(dok));
                            }
                            // The selection is complete before the worker starts. The UI is then
                            // disabled for the duration of the run.
                            this.backgroundWorker1.RunWorkerAsync();
                            ZmienStanUI(false);
                        }
                        else
                        {
                            // No documents chosen: a plain message is shown, the form stays
                            // enabled, and no run is started.
                            MessageBox.Show("Nie wybrano żadnego dokumentu do eksportu", "Nie wybrano dokumentów");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Follows the same null-sender rule as the checks: a dialog after a click, a log
                // entry otherwise.
                if (sender != null)
                    MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    DodajLog(new WiadomoscLoga("Błąd: " + ex.Message, ERodzajInfo.Blad));
            }
            finally
            {
                // Runs on every exit from the try block, including failed checks, a cancelled
                // picker and exceptions, so Zminimalizowano is always cleared after a manual
                // attempt that got past the busy check.
                Zminimalizowano = false;
            }

        }

        /// <summary>
        /// Automatic export by the configured document types and warehouses. While a run is active,
        /// the same button stops it instead.
        /// </summary>
        private void buttonEksportuj_Click(object sender, EventArgs e)
        {
            // CancelAsync only requests cancellation, and the run ends when the worker notices the
            // request. Zatrzymano records that the user asked for the stop. Nothing below runs
            // while the worker is busy.
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
                Zatrzymano = true;
                return;
            }
            try
            {
                // The settings are saved first because all four checks and the run itself use
                // uiSettings.
                UI_ZapiszUstawienia();
                bool gotowyDoWyslania = true;
                // At least one document type must be ticked. Like the other checks, this one does
                // not return early, so every missing setting is reported in the same attempt.
                if (uiSettings.EksportTypyDok.Count == 0)
                {
                    gotowyDoWyslania = false;
                    if (sender != null)
                        MessageBox.Show(
                            "Przejdź do zakładki \"Eksportowane dokumenty\" i wybierz typy dokumentów, które mają być eksportowane.",
                            "Nie wybrano typów dokumentów do eksportu", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    else
                        DodajLog(new WiadomoscLoga("Nie wybrano żadnego z typów dokumentów do eksportu", ERodzajInfo.Blad));
                }

                // At least one warehouse must be selected, because this path does not ask for one
                // as the manual path does.
                if (uiSettings.EksportujMagazyny.Count == 0)
                {
                    gotowyDoWyslania = false;
                    if (sender != null)
                        MessageBox.Show(
                            "Przejdź do zakładki \"Eksportowane dokumenty\" i wybierz magazyn, z którego mają być eksportowane dokumenty.",
                            "Nie wybrano magazynu", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    else
                        DodajLog(new WiadomoscLoga("Nie wybrano żadnego magazynu z którego mają być eksportowane dokumenty", ERodzajInfo.Blad));
                }


                // Same folder rule as in the manual path: a path shorter than three characters is
                // taken as no folder chosen.
                if (uiSettings.EksportDysk && uiSettings.EksportDysk_Folder.Length < 3)
                {
                    gotowyDoWyslania = false;
                    if (sender != null)
                        MessageBox.Show(
                            "Przejdź do zakładki \"Miejsca docelowe eksportu\" i wybierz folder, do którego ma zostać zapisany wyeksportowany plik.",
                            "Nie wybrano folderu do eksportu", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    else
                        DodajLog(new WiadomoscLoga("Nie wybrano folderu do eksportu", ERodzajInfo.Blad));
                }

                // At least one of disk or FTP must be enabled as a destination.
                if (!uiSettings.EksportFTP && !uiSettings.EksportDysk)
                {
                    gotowyDoWyslania = false;
                    if (sender != null)
                        MessageBox.Show(@"Nie wybrano żadnego miejsca docelowego do eksportu pliku." + "\n\n" + @"Przejdź do zakładki ""Miejsca docelowe eksportu"" i wybierz minimum jedno miejsce eksportu (dysk lub serwer FTP).",
                            @"Nie wybrano miejsca docelowego eksportu", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    else
                        DodajLog(new WiadomoscLoga("Nie wybrano żadnego miejsca docelowego eksportu", ERodzajInfo.Blad));
                }
                // Runs only if every check passed. A single failed check stops the run, while the
                // other messages have still been shown or logged.
                if (gotowyDoWyslania)
                {
                    listViewLogi.Items.Clear();
                    subConn = sub.Baza.Polaczenie;
                    // The licence for nip is checked on each run until demo mode is entered. If
                    // the check fails, the run still goes ahead, but demo becomes true and the buy
                    // link is shown. Later runs skip this check until the form's state is reset
                    // elsewhere.
                    if (!demo && UstawieniaGlobalne.CzyWaznaLicencja(nip) == false)
                    {
                        demo = true;
                        linkLabelKup.Visible = true;
                        if (sender != null)
                            MessageBox.Show(
                            "Nie udało się pobrać danych licencji. Być może w trakcie działania programu licencja właśnie wygasła lub nastąpił problem z połączeniem internetowym / serwerem licencji.\n\nProgram przechodzi w tryb demo. Jeżeli posiadasz aktywną licencję, uruchom program ponownie i sprawdź status licencji.",
                            "Błąd pobrania licencji", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        else
                            DodajLog(new WiadomoscLoga("Błąd pobierania licencji. Program przechodzi w tryb demonstracyjny.", ERodzajInfo.Blad));
                    }
                    // An empty list replaces any IDs left by an earlier manual selection, so none
                    // of them carry into this configured run.
                    idDokWybranychRecznie = new List<int>();
                    // Started only after every check passed. The UI is disabled right after, so
                    // the button's next click acts as a stop.
                    this.backgroundWorker1.RunWorkerAsync();
                    ZmienStanUI(false);
                }
            }
            catch (Exception ex)
            {
                // Any exception from saving settings, the connection or the licence check is shown
                // after a click, or logged when there is no sender.
                if (sender != null)
                    MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    DodajLog(new WiadomoscLoga("Błąd: " + ex.Message, ERodzajInfo.Blad));
            }
        }


        #endregion
    }
}
