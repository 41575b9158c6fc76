/*
 * Keeps the form's export settings in step with an XML file, writes rows to the on-screen log,
 * sends a usage log and checks a NIP. UI_WczytajUstawienia makes sure the settings file exists,
 * deserializes it into uiSettings and pushes each value into checkboxes, selection grids, radio
 * buttons and text boxes. UI_ZapiszUstawienia reads the same controls back into uiSettings and
 * serializes it over the file. The selection grids are bound to wrapper lists (wybraneTypyDok,
 * wybraneMagazyny, wybraneKategorie) built from the full catalogues, and only the checked entries
 * are written to the file, as type codes, warehouse symbols and category names. UI_Ladowanie is
 * true while controls are being filled, and the timer checkbox handler runs once after loading
 * ends.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using ADODB;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using System.Timers;
using System.Data;
using erpLinker_EDI_XML;
using System.Security.Cryptography;

namespace zensatia
{
    public partial class Wizrad : Form
    {
        /// <summary>
        /// Fills the form from the settings file. magazyny and kategorie must already be populated,
        /// because they are enumerated here. If either is null, the exception goes to the outer
        /// catch and every later section of the main block is skipped.
        /// </summary>
        private void UI_WczytajUstawienia()
        {
            // Raised before any control is touched, because each assignment below can raise that
            // control's change event. It is cleared only at the end, after both try blocks.
            UI_Ladowanie = true;

            try
            {
                // Failures while creating the folder or the default file are rethrown with a
                // prefixed message, so the outer catch reports them and nothing is deserialized.
                try
                {
                    if (!Directory.Exists(UstawieniaGlobalne.FolderUstawienUI))
                        Directory.CreateDirectory(UstawieniaGlobalne.FolderUstawienUI);
                    // On the first run the current in-memory uiSettings is written out, so the
                    // load that follows reads back whatever defaults that object already holds.
                    if (!File.Exists(UstawieniaGlobalne.SciezkaUstawienUI))
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(UstawieniaUI));
                        using (FileStream fileStream = new FileStream(UstawieniaGlobalne.SciezkaUstawienUI, FileMode.Create))
                            xmlSerializer.Serialize(fileStream, uiSettings);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Błąd podczas tworzenia pliku ustawień interfejsu: " + ex.Message);
                }
                // Deserialization replaces uiSettings only if it succeeds. With malformed XML the
                // exception goes to the outer catch, and uiSettings keeps its previous object.
                if (Directory.Exists(UstawieniaGlobalne.FolderUstawienUI))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(UstawieniaUI));

                    using (FileStream fileStream = new FileStream(UstawieniaGlobalne.SciezkaUstawienUI, FileMode.Open))
                    {
                        uiSettings = (UstawieniaUI)xmlSerializer.Deserialize(fileStream);

                        checkBoxTimer.Checked = uiSettings.UruchamiajEksportAutomatycznie;
                        // NumericUpDown.Value throws ArgumentOutOfRangeException outside
                        // Minimum..Maximum. This assignment is not wrapped, so a stored value out
                        // of range aborts the rest of this block.
                        numericUpDownAutoImport.Value = uiSettings.UruchamiajEksportAutomatycznie_Minuty;
                        checkBoxNieNadpisuj.Checked = uiSettings.NieNadpisujPlikow;
                        checkBoxPomijajWczesniejWyeksportowane.Checked = uiSettings.PomijajWczesniejWyeksportowane;

                        #region TypyDok

                        // Rebuilt from the full catalogue each time, so new document types show up
                        // unchecked. Saved types that are no longer in the catalogue find no row
                        // and are ignored, and a type listed twice only sets the same flag twice.
                        wybraneTypyDok = TypyDokumentow.Wszystkie().Select(x => new WybranyTypDok { TypDok = x }).ToList();

                        foreach (ETypDokumentu_HandloMag wybrany in uiSettings.EksportTypyDok)
                        {
                            WybranyTypDok wpis = wybraneTypyDok.FirstOrDefault(x => x.TypDok.Typ == wybrany);
                            if (wpis != null)
                                wpis.Wybrany = true;
                        }

                        dataGridViewTypyDokumentow.AutoGenerateColumns = false;
                        // Detaches the previous list before the new wrapper list is bound.
                        dataGridViewTypyDokumentow.DataSource = null;
                        dataGridViewTypyDokumentow.DataSource = wybraneTypyDok;

                        // With AutoGenerateColumns off, the grid must already have at least two
                        // designer-made columns. Index 0 shows the name and index 1 the selection
                        // flag, and a missing column throws into the outer catch.
                        dataGridViewTypyDokumentow.Columns[0].DataPropertyName = "Nazwa";
                        dataGridViewTypyDokumentow.Columns[1].DataPropertyName = "Wybrany";

                        #endregion

                        #region Magazyny

                        // Warehouses are matched by Symbol with exact string equality. An empty
                        // saved list leaves every warehouse unchecked, unlike categories below.
                        wybraneMagazyny = magazyny.Select(x => new WybranyMagazyn { Magazyn = x }).ToList();

                        foreach (string wybrany in uiSettings.EksportujMagazyny)
                        {
                            WybranyMagazyn wpis = wybraneMagazyny.FirstOrDefault(x => x.Magazyn.Symbol == wybrany);
                            if (wpis != null)
                                wpis.Wybrany = true;
                        }

                       dataGridViewMagazyny.AutoGenerateColumns = false;
                        dataGridViewMagazyny.DataSource = null;
                        dataGridViewMagazyny.DataSource = wybraneMagazyny;

                        dataGridViewMagazyny.Columns[0].DataPropertyName = "Nazwa";
                        dataGridViewMagazyny.Columns[1].DataPropertyName = "Wybrany";

                        #endregion

                        #region Kategorie

                        wybraneKategorie = kategorie.Select(x => new WybranaKategoria { Kategoria = x }).ToList();

                        // For categories, an empty saved list means all of them. A file with no
                        // category names loads with every category row checked.
                        if (uiSettings.EksportujKategorie.Count == 0)
                        {
                            foreach (WybranaKategoria cat in wybraneKategorie)
                                cat.Wybrany = true;
                        }
                        else
                        {
                            foreach (string wybrana in uiSettings.EksportujKategorie)
                            {
                                // Matched by Nazwa with exact, case-sensitive equality, so a
                                // category renamed since the last save comes up unchecked.
                                WybranaKategoria wpis = wybraneKategorie.FirstOrDefault(x => x.Kategoria.Nazwa == wybrana);
                                if (wpis != null)
                                    wpis.Wybrany = true;
                            }
                        }

                        dataGridViewKategorie.AutoGenerateColumns = false;
                        dataGridViewKategorie.DataSource = null;
                        dataGridViewKategorie.DataSource = wybraneKategorie;

                        dataGridViewKategorie.Columns[0].DataPropertyName = "Nazwa";
                        dataGridViewKategorie.Columns[1].DataPropertyName = "Wybrany";

                        #endregion

                        #region Okres

                        // The period flags are applied one after another. If these radio buttons
                        // share a parent and have AutoCheck on, setting one to true clears the
                        // others, so when the file marks several periods true the one assigned
                        // last wins.
                        radioButtonOkresDzisiaj.Checked = uiSettings.EksportOkres_Dzisiaj;

                        radioButtonOkresIleDni.Checked = uiSettings.EksportOkres_ZOstatnichDni;
                        try
                        {
                            // Wrapped on its own so that a day count outside the control's range
                            // doesn't stop the rest of the load. The control then keeps its
                            // previous value, and the next save writes that value back.
                            numericUpDownDni.Value = uiSettings.EksportOkres_ZOstatnichDni_Ilosc;
                        }
                        catch (Exception) { }

                        radioButtonOkresBiezacyMiesiac.Checked = uiSettings.EksportOkres_BiezacyMiesiac;
                        radioButtonOkresPoprzedniMiesiac.Checked = uiSettings.EksportOkres_PoprzedniMiesiac;

                        radioButtonOkresOdDo.Checked = uiSettings.EksportOkres_WybranyOkres;
                        // DateTimePicker.Value throws outside MinDate..MaxDate, for example for a
                        // default DateTime of year 1. That is not caught locally, so the remaining
                        // sections are skipped.
                        dateTimePickerOkresOd.Value = uiSettings.EksportOkres_WybranyOkresOd;
                        dateTimePickerOkresDo.Value = uiSettings.EksportOkres_WybranyOkresDo;
                        #endregion

                        #region Kontrahenci

                        radioButtonKhWszyscy.Checked = uiSettings.EksportKontrahenci_Wszyscy;
                        radioButtonKhWybrany.Checked = uiSettings.EksportKontrahenci_Wybrany;
                        // The label doubles as the store for the chosen contractor symbol.
                        // "(brak)" stands for no choice, and UI_ZapiszUstawienia turns that text
                        // back into null.
                        if (String.IsNullOrWhiteSpace(uiSettings.EksportKontrahenci_WybranySymbol))
                            labelKhWybrany.Text = "(brak)";
                        else
                            labelKhWybrany.Text = uiSettings.EksportKontrahenci_WybranySymbol;

                        #endregion

                        #region Dane do eksportu

                        checkBoxDaneTypDok.Checked = uiSettings.EksportDane_TypDok;
                        checkBoxDaneDataWystawienia.Checked = uiSettings.EksportDane_DataWystawienia;
                        checkBoxDaneDataMagazynowa.Checked = uiSettings.EksportDane_DataMagazynowa;
                        checkBoxDaneNumerDok.Checked = uiSettings.EksportDane_NumerDokumentu;
                        checkBoxDaneNumerZewnetrzny.Checked = uiSettings.EksportDane_NumerZewnetrzny;
                        checkBoxDaneWaluta.Checked = uiSettings.EksportDane_Waluta;
                        checkBoxDaneRodzajPlatnosci.Checked = uiSettings.EksportDane_RodzajPlatnosci;
                        checkBoxDaneTerminPlatnosci.Checked = uiSettings.EksportDane_TerminPlatnosci;
                        checkBoxDaneUwagi.Checked = uiSettings.EksportDane_Uwagi;
                        checkBoxDaneKodJpk.Checked = uiSettings.EksportDane_KodJpk;
                        checkBoxDaneWartoscNetto.Checked = uiSettings.EksportDane_WartoscNettoDokumentu;
                        checkBoxDaneWartoscVAT.Checked = uiSettings.EksportDane_WartoscVatDokumentu;
                        checkBoxDaneWartoscBrutto.Checked = uiSettings.EksportDane_WartoscBruttoDokumentu;

                        checkBoxDaneTwRodzaj.Checked = uiSettings.EksportDane_RodzajKartoteki;
                        checkBoxDaneTwSymbol.Checked = uiSettings.EksportDane_SymbolKartoteki;
                        checkBoxDaneTwKodKreskowy.Checked = uiSettings.EksportDane_KodKreskowy;
                        checkBoxDaneTwSymbolUdostawcy.Checked = uiSettings.EksportDane_SymbolUDostawcy;
                        checkBoxDaneTwNazwa.Checked = uiSettings.EksportDane_NazwaKartoteki;
                        checkBoxDaneTwOpisTowaru.Checked = uiSettings.EksportDane_OpisKartoteki;
                        checkBoxDaneTwOpisPozycji.Checked = uiSettings.EksportDane_OpisPozycji;
                        checkBoxDaneTwIlosc.Checked = uiSettings.EksportDane_Ilosc;
                        checkBoxDaneTwJm.Checked = uiSettings.EksportDane_Jm;
                        checkBoxDaneTwVat.Checked = uiSettings.EksportDane_StawkaVat;
                        checkBoxDaneTwCenaNetto.Checked = uiSettings.EksportDane_CenaNetto;
                        checkBoxDaneTwCenaBrutto.Checked = uiSettings.EksportDane_CentaBrutto;
                        checkBoxDaneTwWartoscNetto.Checked = uiSettings.EksportDane_WartoscNettoPozycji;
                        checkBoxDaneTwWartoscBrutto.Checked = uiSettings.EksportDane_WartoscBruttoPozycji;

                        checkBoxDaneSprzedawca.Checked = uiSettings.EksportDane_Sprzedawca;
                        checkBoxDaneKupujący.Checked = uiSettings.EksportDane_Kupujacy;
                        checkBoxDaneDostawa.Checked = uiSettings.EksportDane_AdresDostawy;
                        checkBoxDaneDataEksportu.Checked = uiSettings.EksportDane_DataEksportu;


                        #endregion

                        #region Dysk

                        checkBoxEksportujNaDysk.Checked = uiSettings.EksportDysk;
                        textBoxFolderDysk.Text = uiSettings.EksportDysk_Folder;

                        checkBoxDyskExcelPojedynczy.Checked = uiSettings.EksportDysk_ExcelPojedynczy;
                        checkBoxDyskCsvPojedynczy.Checked = uiSettings.EksportDysk_CsvPojedynczy;
                        checkBoxDyskXmlPojedynczy.Checked = uiSettings.EksportDysk_XmlPojedyczny;
                        checkBoxDyskExcelWiele.Checked = uiSettings.EksportDysk_ExcelWiele;
                        checkBoxDyskCsvWiele.Checked = uiSettings.EksportDysk_CsvWiele;
                        checkBoxDyskXmlWiele.Checked = uiSettings.EksportDysk_XmlWiele;
                        checkBoxDyskPdfPojedynczy.Checked = uiSettings.EksportDysk_PdfPojedynczny;

                        // Runs after all disk controls are filled, with the saved enable flag
                        // rather than the checkbox state.
                        ZmienStanDysk(uiSettings.EksportDysk);

                        #endregion

                        #region FTP

                        checkBoxEksportujNaFTP.Checked = uiSettings.EksportFTP;
                        textBoxFTP_Serwer.Text = uiSettings.EksportFTP_Serwer;
                        textBoxFTP_Katalog.Text = uiSettings.EksportFTP_Katalog;
                        textBoxFTP_Uzytkownik.Text = uiSettings.EksportFTP_Uzytkownik;
                        textBoxFTP_Haslo.Text = uiSettings.EksportFTP_Haslo;
                        checkBoxFTP_SSL.Checked = uiSettings.EksportFTP_SSL;
                        
                        checkBoxFtpExcelPojedynczy.Checked = uiSettings.EksportFTP_ExcelPojedynczy;
                        checkBoxFtpCsvPojedyczny.Checked = uiSettings.EksportFTP_CsvPojedynczy;
                        checkBoxFtpXmlPojedynczy.Checked = uiSettings.EksportFTP_XmlPojedynczy;
                        checkBoxFtpExcelWiele.Checked = uiSettings.EksportFTP_ExcelWiele;
                        checkBoxFtpCsvWiele.Checked = uiSettings.EksportFTP_CsvWiele;
                        checkBoxFtpXmlWiele.Checked = uiSettings.EksportFTP_XmlWiele;
                        checkBoxFtpPdfPojedynczy.Checked = uiSettings.EksportFTP_PdfPojedynczy;
                       
                        // Runs after all FTP controls are filled, with the saved enable flag.
                        ZmienStanFTP(uiSettings.EksportFTP);

                        #endregion

                    }
                }
            }
            catch (Exception err)
            {
                // After this message loading goes on with the mail block. Controls filled before
                // the failure keep their new values, and the rest keep whatever they showed
                // before.
                MessageBox.Show("Błąd podczas wczytywania schematów:\n\n" + err.Message, "Błąd wczytywania schematów", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Kept separate so that mail settings still load when the main block failed. They come
            // from whichever uiSettings object is current, fresh from the file or the earlier one,
            // and a null uiSettings or an out-of-range port ends up in this catch.
            try
            {
                textBoxMailSerwer.Text = uiSettings.MailSerwer;
                textBoxMailUzytkownik.Text = uiSettings.MailUzytkownik;
                textBoxMailHaslo.Text = uiSettings.MailHaslo;
                numericMailPort.Value = uiSettings.MailPort;
                checkBoxMailSsl.Checked = uiSettings.MailSSL;
                checkBoxMailCzyWysylac.Checked = uiSettings.MailWysylaj;
                textBoxMailOdbiorca.Text = uiSettings.MailOdbiorca;
                textBoxMailAdres.Text = uiSettings.MailAdres;
                checkBoxMailWysylajNaAdres.Checked = uiSettings.MailWysylajNaAdres;
                checkBoxMailaWysylajDoKlientaSGT.Checked = uiSettings.MailWysylajDoKlienta;
                ZmienStanEmail();
            }
            catch (Exception err)
            {
                MessageBox.Show("Błąd podczas wczytywania ustawień maila:\n\n" + err.Message, "Błąd wczytywania ustawień maili", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            // Every exception above is caught, so the flag is always cleared. The timer handler is
            // then called directly with null sender and arguments to apply the loaded auto-export
            // state, so it must not use those parameters.
            UI_Ladowanie = false;
            checkBoxTimer_CheckedChanged(null, null);
        }

        /// <summary>
        /// Copies the control state into uiSettings and overwrites the XML file. The outer catch is
        /// empty, so any failure ends the save without a message, and fields assigned before the
        /// failure stay changed in memory.
        /// </summary>
        private void UI_ZapiszUstawienia()
        {
            try
            {
                uiSettings.UruchamiajEksportAutomatycznie = checkBoxTimer.Checked;
                // The decimal-to-int cast truncates, so 2.7 would be stored as 2. That only
                // matters if the control allows decimal places.
                uiSettings.UruchamiajEksportAutomatycznie_Minuty = (int)numericUpDownAutoImport.Value;
                uiSettings.NieNadpisujPlikow = checkBoxNieNadpisuj.Checked;
                uiSettings.PomijajWczesniejWyeksportowane = checkBoxPomijajWczesniejWyeksportowane.Checked;

                #region TypDok

                // Only checked rows are stored, as enum values in catalogue order, which is not
                // the order in which they were clicked.
                uiSettings.EksportTypyDok = wybraneTypyDok.Where(x => x.Wybrany).Select(x => x.TypDok.Typ).ToList();

                #endregion

                #region Magazny

                uiSettings.EksportujMagazyny = wybraneMagazyny.Where(x => x.Wybrany).Select(x => x.Magazyn.Symbol).ToList();

                #endregion

                #region Kategorie

                if (wybraneKategorie.Count == 0)
                    wybraneKategorie.ForEach(x => x.Wybrany = true);

                // Stores the names of checked categories. If none are checked the list is empty,
                // and the loader reads an empty list as every category selected.
                uiSettings.EksportujKategorie = wybraneKategorie.Where(x => x.Wybrany).Select(x => x.Kategoria.Nazwa).ToList();

                #endregion

                #region Okres

                uiSettings.EksportOkres_Dzisiaj = radioButtonOkresDzisiaj.Checked;

                uiSettings.EksportOkres_ZOstatnichDni = radioButtonOkresIleDni.Checked;
                // The day count is stored even when another period option is chosen, so it
                // survives switching options. The same holds for the date range below.
                uiSettings.EksportOkres_ZOstatnichDni_Ilosc = (int)numericUpDownDni.Value;

                uiSettings.EksportOkres_BiezacyMiesiac = radioButtonOkresBiezacyMiesiac.Checked;
                uiSettings.EksportOkres_PoprzedniMiesiac = radioButtonOkresPoprzedniMiesiac.Checked;

                uiSettings.EksportOkres_WybranyOkres = radioButtonOkresOdDo.Checked;
                uiSettings.EksportOkres_WybranyOkresOd = dateTimePickerOkresOd.Value;
                uiSettings.EksportOkres_WybranyOkresDo = dateTimePickerOkresDo.Value;

                #endregion

                #region Kontrahenci

                uiSettings.EksportKontrahenci_Wszyscy = radioButtonKhWszyscy.Checked;
                uiSettings.EksportKontrahenci_Wybrany = radioButtonKhWybrany.Checked;
                // The comparison is lowercased to match the "(brak)" placeholder set by the
                // loader. Storing null makes the next load show the placeholder again.
                if (String.IsNullOrWhiteSpace(labelKhWybrany.Text) || labelKhWybrany.Text.ToLower() == "(brak)")
                    uiSettings.EksportKontrahenci_WybranySymbol = null;
                else
                    uiSettings.EksportKontrahenci_WybranySymbol = labelKhWybrany.Text;

                #endregion

                #region Dysk

                uiSettings.EksportDysk = checkBoxEksportujNaDysk.Checked;
                // The folder path is stored exactly as typed, and nothing here checks that it
                // exists.
                uiSettings.EksportDysk_Folder = textBoxFolderDysk.Text;

                uiSettings.EksportDysk_ExcelPojedynczy = checkBoxDyskExcelPojedynczy.Checked;
                uiSettings.EksportDysk_CsvPojedynczy = checkBoxDyskCsvPojedynczy.Checked;
                uiSettings.EksportDysk_XmlPojedyczny = checkBoxDyskXmlPojedynczy.Checked;
                uiSettings.EksportDysk_ExcelWiele = checkBoxDyskExcelWiele.Checked;
                uiSettings.EksportDysk_CsvWiele = checkBoxDyskCsvWiele.Checked;
                uiSettings.EksportDysk_XmlWiele = checkBoxDyskXmlWiele.Checked;
                uiSettings.EksportDysk_PdfPojedynczny = checkBoxDyskPdfPojedynczy.Checked;

                #endregion

                #region Dane do exportu

                uiSettings.EksportDane_TypDok = checkBoxDaneTypDok.Checked;
                uiSettings.EksportDane_DataWystawienia = checkBoxDaneDataWystawienia.Checked;
                uiSettings.EksportDane_DataMagazynowa = checkBoxDaneDataMagazynowa.Checked;
                uiSettings.EksportDane_NumerDokumentu = checkBoxDaneNumerDok.Checked;
                uiSettings.EksportDane_NumerZewnetrzny = checkBoxDaneNumerZewnetrzny.Checked;
                uiSettings.EksportDane_Waluta = checkBoxDaneWaluta.Checked;
                uiSettings.EksportDane_RodzajPlatnosci = checkBoxDaneRodzajPlatnosci.Checked;
                uiSettings.EksportDane_TerminPlatnosci = checkBoxDaneTerminPlatnosci.Checked;
                uiSettings.EksportDane_Uwagi = checkBoxDaneUwagi.Checked;
                uiSettings.EksportDane_KodJpk = checkBoxDaneKodJpk.Checked;
                uiSettings.EksportDane_WartoscNettoDokumentu = checkBoxDaneWartoscNetto.Checked;
                uiSettings.EksportDane_WartoscVatDokumentu = checkBoxDaneWartoscVAT.Checked;
                uiSettings.EksportDane_WartoscBruttoDokumentu = checkBoxDaneWartoscBrutto.Checked;

                uiSettings.EksportDane_RodzajKartoteki = checkBoxDaneTwRodzaj.Checked;
                uiSettings.EksportDane_SymbolKartoteki = checkBoxDaneTwSymbol.Checked;
                uiSettings.EksportDane_KodKreskowy = checkBoxDaneTwKodKreskowy.Checked;
                uiSettings.EksportDane_SymbolUDostawcy = checkBoxDaneTwSymbolUdostawcy.Checked;
                uiSettings.EksportDane_NazwaKartoteki = checkBoxDaneTwNazwa.Checked;
                uiSettings.EksportDane_OpisKartoteki = checkBoxDaneTwOpisTowaru.Checked;
                uiSettings.EksportDane_OpisPozycji = checkBoxDaneTwOpisPozycji.Checked;
                uiSettings.EksportDane_Ilosc = checkBoxDaneTwIlosc.Checked;
                uiSettings.EksportDane_Jm = checkBoxDaneTwJm.Checked;
                uiSettings.EksportDane_StawkaVat = checkBoxDaneTwVat.Checked;
                uiSettings.EksportDane_CenaNetto = checkBoxDaneTwCenaNetto.Checked;
                uiSettings.EksportDane_CentaBrutto = checkBoxDaneTwCenaBrutto.Checked;
                uiSettings.EksportDane_WartoscNettoPozycji = checkBoxDaneTwWartoscNetto.Checked;
                uiSettings.EksportDane_WartoscBruttoPozycji = checkBoxDaneTwWartoscBrutto.Checked;

                uiSettings.EksportDane_Sprzedawca = checkBoxDaneSprzedawca.Checked;
                uiSettings.EksportDane_Kupujacy = checkBoxDaneKupujący.Checked;
                uiSettings.EksportDane_AdresDostawy = checkBoxDaneDostawa.Checked;
                uiSettings.EksportDane_DataEksportu = checkBoxDaneDataEksportu.Checked;


                #endregion

                #region FTP

                uiSettings.EksportFTP = checkBoxEksportujNaFTP.Checked;
                uiSettings.EksportFTP_Serwer = textBoxFTP_Serwer.Text;
                uiSettings.EksportFTP_Katalog = textBoxFTP_Katalog.Text;
                uiSettings.EksportFTP_Uzytkownik = textBoxFTP_Uzytkownik.Text;
                uiSettings.EksportFTP_Haslo = textBoxFTP_Haslo.Text;
                uiSettings.EksportFTP_SSL = checkBoxFTP_SSL.Checked;

                uiSettings.EksportFTP_ExcelPojedynczy = checkBoxFtpExcelPojedynczy.Checked;
                uiSettings.EksportFTP_CsvPojedynczy = checkBoxFtpCsvPojedyczny.Checked;
                uiSettings.EksportFTP_XmlPojedynczy = checkBoxFtpXmlPojedynczy.Checked;
                uiSettings.EksportFTP_ExcelWiele = checkBoxFtpExcelWiele.Checked;
                uiSettings.EksportFTP_CsvWiele = checkBoxFtpCsvWiele.Checked;
                uiSettings.EksportFTP_XmlWiele = checkBoxFtpXmlWiele.Checked;
                uiSettings.EksportFTP_PdfPojedynczy = checkBoxFtpPdfPojedynczy.Checked;

                #endregion

                // Its own try, so a failure while copying mail fields shows a message and the file
                // is still written afterwards.
                try
                {
                    uiSettings.MailSerwer = textBoxMailSerwer.Text;
                    uiSettings.MailAdres = textBoxMailAdres.Text;
                    uiSettings.MailUzytkownik = textBoxMailUzytkownik.Text;
                    uiSettings.MailHaslo = textBoxMailHaslo.Text;
                    uiSettings.MailPort = (int)numericMailPort.Value;
                    uiSettings.MailSSL = checkBoxMailSsl.Checked;
                    uiSettings.MailWysylaj = checkBoxMailCzyWysylac.Checked;
                    uiSettings.MailOdbiorca = textBoxMailOdbiorca.Text;
                    uiSettings.MailWysylajNaAdres = checkBoxMailWysylajNaAdres.Checked;
                    uiSettings.MailWysylajDoKlienta = checkBoxMailaWysylajDoKlientaSGT.Checked;
                }

                catch (Exception ex)
                {
                    MessageBox.Show("Błąd podczas wczytywania ustawień maila:\n\n" + ex.Message, "Błąd wczytywania ustawień maili", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }



                // Does nothing if the folder exists. It is needed because FileMode.Create fails
                // when the directory is missing.
                Directory.CreateDirectory(UstawieniaGlobalne.FolderUstawienUI);

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(UstawieniaUI));
                // FileMode.Create truncates an existing file, so the file afterwards holds exactly
                // the serialized uiSettings.
                using (FileStream fileStream = new FileStream(UstawieniaGlobalne.SciezkaUstawienUI, FileMode.Create))
                    xmlSerializer.Serialize(fileStream, uiSettings);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fire-and-forget async void, so every path catches its own exceptions and nothing reaches
        /// the caller. The IP keeps the "nie pobrano" text only when both the public and the local
        /// lookup fail.
        /// </summary>
        private async void WyslijLog()
        {
            string ip = "nie pobrano";
            try
            {
                // The blocking lookup runs on the thread pool. The await resumes on the form's
                // synchronization context, so the later reads of sub run on the UI thread.
                ip = await Task.Run(() => ApiZenrilor.GetPublicIP());
            }
            catch
            {
                // Falls back to the first local IPv4 address when the public one cannot be
                // fetched. If that lookup fails too, the placeholder stays.
                try
                {
                    System.Net.IPAddress adres = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList
                    .Where(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    .FirstOrDefault();
                    if (adres != null)
                        ip = adres.ToString();
                }
                catch { }
            }
            try
            {
                // The host is resolved again for its HostName. A DNS failure here skips sending
                // the log, without a message.
                System.Net.IPHostEntry host = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());

                string podmiot = "";

                // Prefers the name held on sub and falls back to getNazwaPodmiotu. A null sub
                // throws into the outer catch and nothing is sent.
                if (sub.PodmiotNazwa != null)
                    podmiot = sub.PodmiotNazwa;
                else podmiot = getNazwaPodmiotu();

                try
                {
                    string otrzymanyNIP = sub.DanePodmiotu.NIP;
                    // Both NIPs are normalised with FormatujNip before comparing. When they differ
                    // the received one is appended, so podmiot "ABC" with NIP "111-222" becomes
                    // "ABC(111-222)". Any failure here leaves the name unchanged.
                    if (ApiZenrilor.FormatujNip(otrzymanyNIP) != ApiZenrilor.FormatujNip(nip)) { podmiot = podmiot + "(" + otrzymanyNIP + ")"; }
                }
                catch { }
                // Sends the add-on symbol, the form's nip field, the version, the IP, the host
                // name and the subject label in one call on a pool thread.
                await Task.Run(() => ApiZenrilor.WyslijLog(UstawieniaGlobalne.Pobierz_DaneDodatku().Symbol, nip, UstawieniaGlobalne.Wersja, ip, host.HostName, podmiot));

            }
            catch { }

        }

        /// <summary>
        /// Appends a timestamped row coloured by message kind; kinds without a case keep the list's
        /// default colours. It touches the ListView directly, so callers on other threads have to
        /// marshal to the UI thread first.
        /// </summary>
        public void DodajLog(WiadomoscLoga log)
        {
            ListViewItem li = new ListViewItem();
            li.Text = DateTime.Now.ToString() + " - " + log.Wiadomosc;
            switch (log.RodzajInfo)
            {
                case ERodzajInfo.Blad:
                    li.BackColor = Color.DarkRed;
                    li.ForeColor = Color.White;
                    break;
                case ERodzajInfo.Ostrzezenie:
                    li.BackColor = Color.DarkOrange;
                    li.ForeColor = Color.White;
                    break;
                case ERodzajInfo.Sukces:
                    li.BackColor = Color.DarkGreen;
                    li.ForeColor = Color.White;
                    break;
                case ERodzajInfo.Naglowek:
                    li.BackColor = Color.Transparent;
                    li.ForeColor = Color.Black;
                    // Each header row gets a new bold Font built from the list's current font.
                    li.Font = new Font(listViewLogi.Font, FontStyle.Bold);
                    break;
            }

            // The check runs before adding, so the list peaks at 10001 rows. At 10000 nothing is
            // removed and the add makes 10001; at 10001 one row goes and the add brings it back to
            // 10001.
            if (listViewLogi.Items.Count > 10000)
            {
                listViewLogi.Items.RemoveAt(0);
            }
            // EnsureVisible scrolls to the newest row. The first column is then re-measured to fit
            // its longest text, which happens on every add.
            listViewLogi.Items.Add(li).EnsureVisible();
            listViewLogi.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

        }


        /// <summary>
        /// false locks all settings groups while an export runs and relabels the export button
        /// "Zatrzymaj"; true unlocks them and restores "EKSPORTUJ".
        /// </summary>
        private void ZmienStanUI(bool stan)
        {
            groupBoxTypyDok.Enabled = stan;
            groupBoxMagazyny.Enabled = stan;
            groupBoxOkres.Enabled = stan;
            groupBoxExpDysk.Enabled = stan;
            groupBoxExpFtp.Enabled = stan;
            groupBoxCheckBoxyDane.Enabled = stan;
            groupBoxKategorie.Enabled = stan;
            groupBoxMail.Enabled = stan;

            if (!stan)
                buttonEksportuj.Text = "Zatrzymaj";
            else
                buttonEksportuj.Text = "EKSPORTUJ";
        }

        private static string CleanFileName(string fileName)
        {
            return Funkcje.CzyscDlaNazwyPliku(fileName);
        }

        /// <summary>
        /// The bytes are copied into a MemoryStream, which is rewound to position 0 so that
        /// Image.FromStream reads from the start. A null blob throws when blob.Length is evaluated,
        /// and bytes that are not an image make FromStream throw.
        /// </summary>
        public static Image ByteToImage(byte[] blob)
        {
            var mStream = new MemoryStream();
            mStream.Write(blob, 0, blob.Length);
            mStream.Position = 0;
            return Image.FromStream(mStream);
        }

        /// <summary>
        /// The parameter nip shadows the form's nip member used in WyslijLog. Returns false when
        /// sub is null or when anything inside throws, for example a null argument or null
        /// DanePodmiotu.
        /// </summary>
        public bool CzyPoprawnyNIP(string nip)
        {
            if (sub != null)
            {
                try
                {
                    string nipTemp = "";

                    // Uses the NIP held on sub if there is one, and otherwise asks getNipPodmiotu.
                    if (sub.DanePodmiotu.NIP != null)
                    {

                        nipTemp = sub.DanePodmiotu.NIP;
                    }
                    else nipTemp = getNipPodmiotu();

                    // Dashes and spaces are stripped from both sides before comparing, so "123-456
                    // 78 90" and "1234567890" match. "demo" is checked after stripping and
                    // case-sensitively, so "de-mo" passes but "Demo" does not.
                    nipTemp = nipTemp.Replace("-", "").Replace(" ", "");
                    nip = nip.Replace("-", "").Replace(" ", "");

                    if (nipTemp.Equals(nip) || nip.Equals("demo")) return true;
                    else return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            else return false;
        }

    }

}
