using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace zensatia
{
    public partial class Wizrad : Form
    {
        /// <summary>
        /// The ERP's ADO connection, used by every direct SQL lookup and by Konwerter.
        /// </summary>
        private ADODB.Connection subConn;
        /// <summary>
        /// Set by the stop button, so RunWorkerCompleted reports the stop.
        /// </summary>
        private bool Zatrzymano;
        /// <summary>
        /// True while the window is minimised and the tray icon shows it.
        /// </summary>
        private bool Zminimalizowano;
        private string opisPrac = "Eksport dokumentów";
        /// <summary>
        /// When the timer starts the next automatic export.
        /// </summary>
        private DateTime nastepnyEksport;

        private const string StronaProducenta = "http://www.producent.example";
        private const string MailProducenta = "mailto:info@producent.example";

        /// <summary>
        /// Loads the warehouses. The grids are built from them by UI_WczytajUstawienia; the only
        /// caller passes false, and nothing reads the flag.
        /// </summary>
        private void PobierzMagazyny(bool odswiez)
        {
            magazyny = Konwerter.PobierzMagazyny(subConn);
        }

        /// <summary>
        /// Loads the document categories, "Brak" first, as PobierzMagazyny does the warehouses.
        /// </summary>
        private void PobierzKategorie(bool odswiez)
        {
            kategorie = Konwerter.PobierzKategorieDokumentow(subConn);
        }

        /// <summary>
        /// Whether the ERP lets this program write the A_DataEksportu custom field; false on any error.
        /// </summary>
        private bool SprawdzCzyMaPlusa()
        {
            try
            {
                return sub.MozliwyZapisPolaWlasnego("A_DataEksportu");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Enables every control of the group but its own switch.
        /// </summary>
        private static void ZmienStanGrupy(GroupBox grupa, CheckBox przelacznik, bool stan)
        {
            foreach (Control kontrolka in grupa.Controls)
            {
                if (kontrolka != przelacznik)
                    kontrolka.Enabled = stan;
            }
        }

        private void ZmienStanDysk(bool stan)
        {
            ZmienStanGrupy(groupBoxExpDysk, checkBoxEksportujNaDysk, stan);
        }

        private void ZmienStanFTP(bool stan)
        {
            ZmienStanGrupy(groupBoxExpFtp, checkBoxEksportujNaFTP, stan);
        }

        private void ZmienStanEmail()
        {
            ZmienStanGrupy(groupBoxMail, checkBoxMailCzyWysylac, checkBoxMailCzyWysylac.Checked);
            textBoxMailOdbiorca.Enabled = checkBoxMailCzyWysylac.Checked && checkBoxMailWysylajNaAdres.Checked;
        }

        #region Zmiany ustawień

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!UI_Ladowanie)
                UI_ZapiszUstawienia();
        }

        private void checkBoxDane_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_CheckedChanged(sender, e);
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_CheckedChanged(sender, e);
        }

        private void dateTimePickerOkres_ValueChanged(object sender, EventArgs e)
        {
            checkBox_CheckedChanged(sender, e);
        }

        private void checkBoxPomijajWczesniejWyeksportowane_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_CheckedChanged(sender, e);
        }

        private void checkBoxDyskFormatPliku_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_CheckedChanged(sender, e);
        }

        private void checkBoxFtpFormatPliku_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Shared by the grids of types, warehouses and categories: a check box that shows another
        /// value than its cell holds is committed at once, so Wybrany changes before the settings
        /// are saved. Under Mono the box changes only after CellClick and is not marked dirty, so
        /// CellContentClick, which comes after the change, commits it there.
        /// </summary>
        private void dataGridViewTypyDokumentow_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (grid.CurrentCell is DataGridViewCheckBoxCell pole && !Equals(pole.EditingCellFormattedValue, pole.FormattedValue))
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            checkBox_CheckedChanged(sender, e);
        }

        private void dataGridViewKategorie_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            checkBox_CheckedChanged(sender, e);
        }

        private void checkBoxEksportujNaDysk_CheckedChanged(object sender, EventArgs e)
        {
            ZmienStanDysk(checkBoxEksportujNaDysk.Checked);
            checkBox_CheckedChanged(sender, e);
        }

        private void checkBoxEksportujNaFTP_CheckedChanged(object sender, EventArgs e)
        {
            ZmienStanFTP(checkBoxEksportujNaFTP.Checked);
            checkBox_CheckedChanged(sender, e);
        }

        private void checkBoxMailCzyWysylac_CheckedChanged(object sender, EventArgs e)
        {
            ZmienStanEmail();
            checkBox_CheckedChanged(sender, e);
        }

        private void checkBoxMailWysylajNaAdres_CheckedChanged(object sender, EventArgs e)
        {
            ZmienStanEmail();
            checkBox_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Drops control characters, such as a pasted line break, from the text box and saves.
        /// </summary>
        private void textBox_TextChanged_UsunSpecjalne(object sender, EventArgs e)
        {
            TextBox pole = (TextBox)sender;
            string czysty = new string(pole.Text.Where(z => !char.IsControl(z)).ToArray());
            if (czysty != pole.Text)
            {
                pole.Text = czysty;
                pole.SelectionStart = czysty.Length;
            }
            checkBox_CheckedChanged(sender, e);
        }

        /// <summary>
        /// A server address holds no spaces, so they are dropped as well.
        /// </summary>
        private void textBoxFTP_Serwer_TextChanged(object sender, EventArgs e)
        {
            if (textBoxFTP_Serwer.Text.Contains(" "))
                textBoxFTP_Serwer.Text = textBoxFTP_Serwer.Text.Replace(" ", "");
            textBox_TextChanged_UsunSpecjalne(sender, e);
        }

        #endregion

        #region Akcje

        private void buttonWybierzFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog okno = new FolderBrowserDialog())
            {
                okno.SelectedPath = textBoxFolderDysk.Text;
                if (okno.ShowDialog() == DialogResult.OK)
                {
                    textBoxFolderDysk.Text = okno.SelectedPath;
                    UI_ZapiszUstawienia();
                }
            }
        }

        private void buttonFTP_Polacz_Click(object sender, EventArgs e)
        {
            try
            {
                polaczenieFTP = new PolaczenieFTP(textBoxFTP_Serwer.Text, textBoxFTP_Katalog.Text, textBoxFTP_Uzytkownik.Text, textBoxFTP_Haslo.Text, checkBoxFTP_SSL.Checked);
                polaczenieFTP.SprawdzPolaczenie();
                MessageBox.Show("Połączono z serwerem FTP.", "Połączenie FTP", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się połączyć z serwerem FTP:\n\n" + ex.Message, "Błąd połączenia FTP", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// MailSender reads the settings file, so the form is saved first.
        /// </summary>
        private void buttonMailTest_Click(object sender, EventArgs e)
        {
            UI_ZapiszUstawienia();
            try
            {
                MailSender.SendMail(uiSettings.MailOdbiorca, "Testowa wiadomość", "Testowa wiadomość z Eksportera dokumentów dla Subiekta GT.");
                MessageBox.Show("Wysłano testowy mail na adres " + uiSettings.MailOdbiorca, "Test maila", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd podczas wysyłania testowego maila:\n\n" + ex.Message, "Błąd maila", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the ERP's contractor list; the chosen symbol limits the export under "Wybrany".
        /// </summary>
        private void buttonKhWybierz_Click(object sender, EventArgs e)
        {
            try
            {
                int idKh = sub.KontrahenciManager.WybierzKontrahenta();
                if (idKh > 0)
                {
                    labelKhWybrany.Text = getSymbolKh(idKh);
                    UI_ZapiszUstawienia();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd podczas wybierania kontrahenta:\n\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonKopiuj_Click(object sender, EventArgs e)
        {
            if (listViewLogi.Items.Count > 0)
                Clipboard.SetText(string.Join(Environment.NewLine, listViewLogi.Items.Cast<ListViewItem>().Select(x => x.Text)));
        }

        private void buttonWyczysc_Click(object sender, EventArgs e)
        {
            listViewLogi.Items.Clear();
        }

        private void labelPomijajExpInfo_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Aby pomijać dokumenty wyeksportowane wcześniej, dodaj w Subiekcie GT do dokumentów pole własne typu Data o nazwie \"A_DataEksportu\".\n\nPo eksporcie dokumentu program zapisuje w tym polu datę eksportu, a przy kolejnych eksportach pomija dokumenty, które mają ją wpisaną." + (CzyMaPlusa ? "" : "\n\nTwoja wersja Subiekta GT nie pozwala programowi zapisywać pól własnych, więc data eksportu nie zostanie zapisana."), "Pomijanie wyeksportowanych dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Timer i zasobnik

        /// <summary>
        /// Starts or stops the countdown to the next automatic export.
        /// </summary>
        private void checkBoxTimer_CheckedChanged(object sender, EventArgs e)
        {
            nastepnyEksport = DateTime.Now.AddMinutes((double)numericUpDownAutoImport.Value);
            timer1.Enabled = checkBoxTimer.Checked;
            PokazPozostalyCzas();
            checkBox_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Ticks every second; when the time is up the export starts as from code, unless one is
        /// still running, and the countdown begins again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now >= nastepnyEksport)
            {
                nastepnyEksport = DateTime.Now.AddMinutes((double)numericUpDownAutoImport.Value);
                if (!backgroundWorker1.IsBusy)
                    buttonEksportuj_Click(null, null);
            }
            PokazPozostalyCzas();
        }

        private void PokazPozostalyCzas()
        {
            int minuty = checkBoxTimer.Checked ? (int)Math.Ceiling(Math.Max(0, (nastepnyEksport - DateTime.Now).TotalMinutes)) : 0;
            labelPozostaloCzasu.Text = (minuty / 60) + " g. " + (minuty % 60) + " m.";
        }

        /// <summary>
        /// A minimised window is shown by the tray icon, and the icon goes when the window is
        /// restored, from the icon or by the program (the manual export minimises it while the
        /// ERP's list is open). The window is not hidden nor taken off the task bar: under Mono
        /// either undoes the minimising, and a hidden window would stay hidden after that export.
        /// </summary>
        private void Wizrad_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized && !Zminimalizowano)
            {
                Zminimalizowano = true;
                notifyIcon1.Visible = true;
                notifyIcon1.ShowBalloonTip(3000, notifyIcon1.Text, "Program działa w tle. Kliknij ikonę, aby przywrócić okno.", ToolTipIcon.Info);
            }
            else if (WindowState != FormWindowState.Minimized && Zminimalizowano)
            {
                Zminimalizowano = false;
                notifyIcon1.Visible = false;
            }
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Normal;
            Activate();
        }

        /// <summary>
        /// Fields without their own handler, such as the passwords, are saved on closing too.
        /// </summary>
        private void Wizrad_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            UI_ZapiszUstawienia();
            notifyIcon1.Visible = false;
        }

        /// <summary>
        /// Ends the hidden ERP instance.
        /// </summary>
        private void Wizrad_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                sub.Zakoncz();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Linki

        private static void OtworzLink(string adres)
        {
            try
            {
                Process.Start(adres);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się otworzyć adresu " + adres + ":\n\n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void linkLabelKup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OtworzLink(UstawieniaGlobalne.LinkKup);
        }

        private void labelWersja_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OtworzLink(UstawieniaGlobalne.LinkPobierz);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OtworzLink(StronaProducenta);
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OtworzLink(MailProducenta);
        }

        private void labelZglosBlad_Click(object sender, EventArgs e)
        {
            OtworzLink(MailProducenta + "?subject=Zgłoszenie błędu - Eksporter dokumentów");
        }

        private void labelWyslijSugestie_Click(object sender, EventArgs e)
        {
            OtworzLink(MailProducenta + "?subject=Sugestia - Eksporter dokumentów");
        }

        private void labelErpLinker_Click(object sender, EventArgs e)
        {
            OtworzLink(StronaProducenta);
        }

        private void linkLabelXmlErpLinker_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OtworzLink(StronaProducenta);
        }

        private void linkLabelXmlPreEncje_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OtworzLink(StronaProducenta);
        }

        private void panel7_Paint(object sender, PaintEventArgs e)
        {
        }

        #endregion
    }
}
