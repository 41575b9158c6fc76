/*
 * Connects the form to a Subiekt GT instance through the InsERT GT objects and reads the data the
 * export needs from its database. The constructor starts a hidden instance and stores its ADO
 * connection in subConn. Every query helper here opens its recordsets on that connection. The Load
 * handler then checks the demo/NIP mode and fills the warehouse and category lists.
 * getDoksDoEksportu turns the saved choices in uiSettings into one SQL filter and returns the
 * matching document ids, while the small get… helpers each read one value. The two mail helpers
 * send exported files and report the result through backgroundWorker1 instead of throwing.
 */
using erpLinker_EDI_XML;
using InsERT;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace zensatia
{
    public partial class Wizrad : Form
    {
        //SUBIEKT
        private string nip = "demo";
        /// <summary>
        /// Created with the form; the constructor sets its product, server and login fields before
        /// calling Uruchom on it.
        /// </summary>
        private InsERT.GT gt = new InsERT.GT();
        /// <summary>
        /// Filled by PobierzMagazyny. getDoksDoEksportu maps the warehouse symbols saved in
        /// uiSettings to ids through this list, so a symbol missing here is left out of the filter.
        /// </summary>
        public List<Magazyn> magazyny = new List<Magazyn>();
        public List<WybranyMagazyn> wybraneMagazyny = new List<WybranyMagazyn>();
        public List<WybranyTypDok> wybraneTypyDok = new List<WybranyTypDok>();
        /// <summary>
        /// Filled by PobierzKategorie. getDoksDoEksportu looks entries up by Nazwa: an ID above
        /// zero is a real category, and an ID below zero stands for documents without a category.
        /// </summary>
        public List<KategoriaDokumentu> kategorie = new List<KategoriaDokumentu>();
        public List<WybranaKategoria> wybraneKategorie = new List<WybranaKategoria>();
        //PROGRAM
        private List<int> dokIds = new List<int>();
        private bool UI_Ladowanie = true;
        /// <summary>
        /// Holds the saved export choices that getDoksDoEksportu and the mail helpers read:
        /// document types, warehouses, period, categories, contractor and mail options.
        /// </summary>
        private UstawieniaUI uiSettings = new UstawieniaUI();
        private PolaczenieFTP polaczenieFTP = new PolaczenieFTP();
        private List<int> idDokWybranychRecznie = new List<int>();


        /// <summary>
        /// Runs before Load. On any startup error it sets bladSubiekta instead of letting the
        /// exception escape.
        /// </summary>
        public Wizrad(bool demo, string nip)
        {
            InitializeComponent();

            labelWersja.Text = "Wersja: " + UstawieniaGlobalne.Wersja;
            this.demo = demo;
            this.nip = nip;
            if (UstawieniaGlobalne.InfoOWersji != null && UstawieniaGlobalne.InfoOWersji[0] != null)
            {
                try
                {

                    // Versions are compared as the digits left after removing the dots. For
                    // example, "1.2.3" becomes 123 and "1.2.4" becomes 124, so 123 < 124 turns the
                    // label red and appends the newer version. A value that does not parse lands
                    // in the empty catch and leaves the label unchanged.
                    int obecnaWersja = int.Parse(UstawieniaGlobalne.Wersja.Replace(".", ""));
                    int najnowszaWersja = int.Parse(UstawieniaGlobalne.InfoOWersji[0].Replace(".", ""));
                    if (najnowszaWersja == obecnaWersja)
                    {
                        labelWersja.LinkColor = Color.DarkGreen;
                    }
                    else if (obecnaWersja < najnowszaWersja)
                    {
                        labelWersja.LinkColor = Color.DarkRed;
                        labelWersja.Text += " (jest już " + UstawieniaGlobalne.InfoOWersji[0] + ")";
                    }

                }
                catch { }
            }

            try
            {
                gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
                int instancja = 0;
                int tryb = 2;
                // Both branches end in the same Uruchom call. They differ only in whether
                // database, server and credentials are copied from the application settings first.
                if (Properties.Settings.Default.autoUruchom == true)
                {
                    //Wykorzystanie parametrów połączenia i uruchomienie Subiekt GT (bez podawania ich w oknie otwarcia bazy):
                    this.sub = (InsERT.Subiekt)this.gt.Uruchom(instancja, tryb);
                }
                else
                {

                    gt.Baza = Properties.Settings.Default.db;
                    gt.Serwer = Properties.Settings.Default.server;

                    // Windows authentication needs no SQL user or password; mixed mode takes them
                    // from the settings below.
                    if (Properties.Settings.Default.autentykacja == true)
                    {
                        gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;

                    }
                    else
                    {
                        gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana;
                        gt.Uzytkownik = Properties.Settings.Default.user;
                        gt.UzytkownikHaslo = Properties.Settings.Default.pass;
                        InsERT.Dodatki dodatki = new InsERT.Dodatki();
                        // The operator is set only when a name is stored. Its password goes
                        // through Dodatki.Szyfruj before it is handed to gt, rather than being
                        // assigned as typed.
                        if (!(String.IsNullOrEmpty(Properties.Settings.Default.InsUser)))
                        {
                            gt.Operator = Properties.Settings.Default.InsUser;
                            gt.OperatorHaslo = dodatki.Szyfruj(Properties.Settings.Default.InsHaslo);
                        }
                    }
                    this.sub = (InsERT.Subiekt)this.gt.Uruchom(instancja, tryb);
                }

                // Keeps the started instance hidden; the program works with it only through its
                // objects and its connection.
                sub.Okno.Widoczne = false;
                // Must run after Uruchom succeeds and before any query helper in this class, since
                // all of them open recordsets on this connection.
                subConn = this.sub.Baza.Polaczenie;


                // Reading the entity name, version and operator only affects the window title. A
                // failure here leaves the title unchanged and does not abort startup.
                try
                {
                    this.Text = this.Text + " - " + sub.PodmiotNazwa + " [" + sub.Wersja + "], " + this.sub.OperatorNazwa;
                }
                catch (Exception)
                {

                }

                // Both calls sit inside the outer try, so an exception from either is handled like
                // a failed start: the instance is closed and bladSubiekta is set.
                CzyMaPlusa = SprawdzCzyMaPlusa();


                WyslijLog();

            }
            catch (Exception ex)
            {
                // If anything fails during startup, the Subiekt instance is closed before the
                // message is shown, so no hidden instance is left running, and Program.Main does
                // not show the window.
                try
                {
                    // Wrapped on its own because sub is unassigned when Uruchom itself threw. It
                    // also keeps a failing Zakoncz from hiding the original message.
                    this.sub.Zakoncz();
                }
                catch (Exception)
                {

                }

                bladSubiekta = true;
                MessageBox.Show("Komunikat zwrócony przez Subiekta:\n\n" + ex.Message, "Błąd uruchomienia Subiekta", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Runs after the constructor has connected. In demo mode it only warns and shows the
        /// purchase link; otherwise the NIP is checked and a mismatch ends the process.
        /// </summary>
        private void Wizrad_Load(object sender, EventArgs e)
        {
            if (demo == true)
            {
                MessageBox.Show("Program działa w wersji demo. \n\nTo znaczy, że wyeksportowanych zostanie do 3 dokumentów. \nJeśli chcesz skorzystać z pełnej funkcjonalności musisz zakupić licencję.", "Wersja demo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                linkLabelKup.Visible = true;
            }
            else
            {
                // Hyphens are removed before the check, so "123-456-78-90" is compared as
                // "1234567890".
                nip = nip.Replace("-", string.Empty);

                if (!CzyPoprawnyNIP(nip))
                {
                    MessageBox.Show("Podany NIP nie odpowiada numerowi NIP wybranego podmiotu w Subiekcie GT. Sprawdź poprawność numeru NIP. \n\nAby skorzystaj z wersji demonstracyjnej wpisz \"demo\" w pola NIP i Klucz.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Environment.Exit ends the whole process at once, so nothing after this line
                    // runs and the form never appears.
                    System.Environment.Exit(0);
                }
                linkLabelKup.Visible = false;
            }


            // Warehouses and categories load in separate try blocks, so a failure in one is
            // reported and the other still loads. Both run before UI_WczytajUstawienia.
            try
            {
                PobierzMagazyny(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd ładowania magazynów:\n\n" + ex.Message);
            }

            try
            {
                PobierzKategorie(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd ładowania magazynów:\n\n" + ex.Message);
            }

            // A single column, 15 pixels narrower than the list, holds each log line.
            listViewLogi.Columns.Add(new ColumnHeader() { Width = listViewLogi.Width - 15 });

            UI_WczytajUstawienia();



        }


        /// <summary>
        /// Builds one SELECT from the settings. Document types, warehouses and a date range are
        /// always in the WHERE clause; categories and contractor are added only when chosen.
        /// Returns dok_Id values in whatever order the database yields, since the query has no
        /// ORDER BY. Throws when a single contractor is required but not set or not found.
        /// </summary>
        private List<int> getDoksDoEksportu()
        {
            List<int> idDoks = new List<int>();
            string typyDokId = "";

            // Each saved type is translated by TypyDokumentow.ZnajdzTyp. Types it cannot map
            // (null) are skipped, and the rest are joined with commas.
            foreach (var typDok in uiSettings.EksportTypyDok)
            {
                var typGT = TypyDokumentow.ZnajdzTyp(typDok);
                if (typGT != null)
                {
                    typyDokId += typGT + ",";
                }
            }

            // Drops the trailing comma, so "2,6," becomes "2,6" for the IN list.
            if (typyDokId.EndsWith(","))
            {
                typyDokId = typyDokId.Substring(0, typyDokId.Length - 1);
            }



            //magazyny
            string magazynyId = "";
            // Settings store warehouse symbols, but the query needs ids, so each symbol is looked
            // up in magazyny and the first match wins.
            foreach (var mag in uiSettings.EksportujMagazyny)
            {
                var magazyn = magazyny.FirstOrDefault(x => x.Symbol == mag);
                if (magazyn != null)
                {
                    magazynyId += magazyn.Id + ",";
                }
            }

            if (magazynyId.EndsWith(","))
            {
                magazynyId = magazynyId.Substring(0, magazynyId.Length - 1);
            }
            //okresy

            string okres = "";
            // Only the first flag that is set in this chain counts. Each branch builds an
            // inclusive range from 00:00:00 on the first day to 23:59:59 on the last day, with
            // dates formatted as yyyy-MM-dd.
            if (uiSettings.EksportOkres_Dzisiaj)
            {
                okres = " dok_DataWyst >='" + DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00' AND dok_DataWyst <= '" + DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59'";
            }
            else if (uiSettings.EksportOkres_BiezacyMiesiac)
            {
                DateTime odDTp = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                // DaysInMonth gives the last day of the month, for example 30 for a 30-day month,
                // so the range ends on that day at 23:59:59.
                DateTime doDTp = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
                okres = " dok_DataWyst >= '" + odDTp.ToString("yyyy-MM-dd") + " 00:00:00' AND dok_DataWyst <= '" + doDTp.ToString("yyyy-MM-dd") + " 23:59:59'";
            }
            else if (uiSettings.EksportOkres_PoprzedniMiesiac)
            {
                // AddMonths clamps the day when needed, for example from the 31st into a 30-day
                // month. Only its year and month are used, so the whole previous month is always
                // covered.
                DateTime date = DateTime.Now.AddMonths(-1);
                DateTime odDTp = new DateTime(date.Year, date.Month, 1);
                DateTime doDTp = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
                okres = " dok_DataWyst >= '" + odDTp.ToString("yyyy-MM-dd") + " 00:00:00' AND dok_DataWyst <= '" + doDTp.ToString("yyyy-MM-dd") + " 23:59:59'";
            }
            else if (uiSettings.EksportOkres_ZOstatnichDni)
            {
                // With Ilosc = 7 the range starts seven days ago at midnight and ends today at
                // 23:59:59, spanning eight calendar days including today.
                DateTime odDTp = DateTime.Now.AddDays(-uiSettings.EksportOkres_ZOstatnichDni_Ilosc);
                DateTime doDTp = DateTime.Now;
                okres = " dok_DataWyst >= '" + odDTp.ToString("yyyy-MM-dd") + " 00:00:00' AND dok_DataWyst <= '" + doDTp.ToString("yyyy-MM-dd") + " 23:59:59'";
            }
            else if (uiSettings.EksportOkres_WybranyOkres)
            {
                // Only the date part of the chosen dates is used; their time of day is replaced by
                // the fixed bounds.
                DateTime odDTp = uiSettings.EksportOkres_WybranyOkresOd;
                DateTime doDTp = uiSettings.EksportOkres_WybranyOkresDo;
                okres = "  dok_DataWyst >= '" + odDTp.ToString("yyyy-MM-dd") + " 00:00:00' AND dok_DataWyst <= '" + doDTp.ToString("yyyy-MM-dd") + " 23:59:59'";
            }

            //kategorie
            string kategorieId = "";

            bool pokazDokBezKategorii = false;
            // Categories are matched by name. A positive id goes into the IN list, a negative id
            // only sets pokazDokBezKategorii, and an id of zero or an unknown name adds nothing.
            foreach (var kat in uiSettings.EksportujKategorie)
            {
                var kategoria = kategorie.FirstOrDefault(x => x.Nazwa == kat);
                if (kategoria != null)
                {
                    if (kategoria.ID > 0)
                    {
                        kategorieId += kategoria.ID + ",";
                    }

                }
                // When kategoria is null, ?. yields a null int and null < 0 is false, so an
                // unknown name never sets the flag.
                if (kategoria?.ID < 0)
                    pokazDokBezKategorii = true;

            }

            if (kategorieId.EndsWith(","))
            {
                kategorieId = kategorieId.Substring(0, kategorieId.Length - 1);
            }


            // Type, warehouse and period conditions are joined with AND, and the period sits in
            // its own parentheses.
            string sqlCmd = @"SELECT dok_Id, dok_NrPelny 
        FROM dok__Dokument 
        WHERE dok_Typ IN (" + typyDokId + @") AND dok_MagId IN (" + magazynyId + @") AND (" + okres + ")";

            // When only the "no category" entry is chosen, kategorieId is empty and only
            // documents with no category are taken.
            if (!string.IsNullOrWhiteSpace(kategorieId))
            {
                // With both chosen, the query takes documents in the listed categories plus those
                // with no category at all.
                if (pokazDokBezKategorii == true)
                    sqlCmd += @" AND (dok_KatId IN (" + kategorieId + @") OR dok_KatId is NULL)";
                else sqlCmd += @" AND dok_KatId IN (" + kategorieId + @") ";
            }
            else if (pokazDokBezKategorii)
                sqlCmd += @" AND dok_KatId is NULL";
            //kontrahenci
            if (uiSettings.EksportKontrahenci_Wybrany == true)
            {

                // "(brak)" is compared in lower case, so any casing of it counts as no contractor
                // chosen.
                if (string.IsNullOrWhiteSpace(uiSettings.EksportKontrahenci_WybranySymbol) || uiSettings.EksportKontrahenci_WybranySymbol.ToLower() == "(brak)")
                {
                    throw new Exception("Ustawiono eksport tylko od wybranego kontrahenta, ale nie ustawiono żadnego podmiotu. Wybierz kontrahenta od którego mają być eksportowane dokumenty lub zmień parametr na \"Wszyscy\".");
                }
                else
                {
                    int idKh = 0;
                    try
                    {
                        // getIdKh returns 0 when no row matches, and the check below turns that
                        // into an error. The error is caught at once and rethrown with the symbol
                        // added, so the caller gets one message naming both the symbol and the
                        // cause.
                        idKh = getIdKh(uiSettings.EksportKontrahenci_WybranySymbol);
                        if (idKh < 1)
                            throw new Exception("Nie znaleziono kontrahneta o takim symbolu");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Błąd podczas wyszukiwania kontrahenta o symbolu \"" + uiSettings.EksportKontrahenci_WybranySymbol + "\" - " + ex.Message);
                    }

                    // A document matches when the contractor is either its payer or its recipient.
                    sqlCmd += " AND (dok_PlatnikId=" + idKh + " OR dok_OdbiorcaId=" + idKh + ") ";

                }

            }

            // Client-side, forward-only, read-only cursor: the rows are read once, in order, and
            // nothing is written back.
            ADODB.Recordset rs = new ADODB.Recordset();
            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sqlCmd, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rs.EOF)
            {

                idDoks.Add((int)rs.Fields["dok_Id"].Value);
                rs.MoveNext();
            }

            rs.Close();

            return idDoks;
        }
        /// <summary>
        /// Like the other string lookups below, it reads only the first row because the loop breaks
        /// at once. It returns an empty string when no row matches, and a NULL column also becomes
        /// an empty string through DBNull.ToString.
        /// </summary>
        private string getStawkaVat(int id)
        {
            string stawka = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sqlCmd = "SELECT vat_Stawka FROM sl_StawkaVAT WHERE vat_Id = " + id;
            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sqlCmd, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rs.EOF)
            {
                stawka = rs.Fields["vat_Stawka"].Value.ToString();
                break;
            }
            rs.Close();

            return stawka;
        }
        private string getKrajPochodzenia(int id)
        {
            string symbol = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sqlCmd = "SELECT krp_Kod FROM sl_KrajPochodzenia WHERE krp_Id = " + id;
            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sqlCmd, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rs.EOF)
            {
                symbol = rs.Fields["krp_Kod"].Value.ToString();
                break;
            }
            rs.Close();

            return symbol;
        }

        /// <summary>
        /// getNipPodmiotu and getDanePodmiotu use the same adr_TypAdresu = 8 filter; this method
        /// keeps only the name from the first row.
        /// </summary>
        private string getNazwaPodmiotu()
        {
            string nazwa = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sqlCmd = "SELECT adr_Nazwa, adr_NIP FROM adr__Ewid WHERE adr_TypAdresu = 8";
            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sqlCmd, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rs.EOF)
            {
                nazwa = rs.Fields["adr_Nazwa"].Value.ToString();
                break;
            }
            rs.Close();

            return nazwa;
        }

        private string getSymbolKh(int id)
        {
            string symbol = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sqlCmd = "SELECT kh_Symbol FROM kh__Kontrahent WHERE kh_Id = " + id;
            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sqlCmd, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rs.EOF)
            {
                symbol = rs.Fields["kh_Symbol"].Value.ToString();
                break;
            }
            rs.Close();

            return symbol;
        }

        /// <summary>
        /// Quotes in the symbol are doubled, so A'B is searched as 'A''B', and a null symbol
        /// becomes an empty literal. Returns 0 when nothing matches, which getDoksDoEksportu treats
        /// as not found.
        /// </summary>
        private int getIdKh(string symbol)
        {
            int id = 0;

            ADODB.Recordset rs = new ADODB.Recordset();
            string sqlCmd = "SELECT kh_Id  FROM kh__Kontrahent WHERE kh_Symbol = '" + symbol?.Replace("'", "''") + "'";
            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sqlCmd, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rs.EOF)
            {
                id = (int)rs.Fields["kh_Id"].Value;
                break;
            }
            rs.Close();

            return id;
        }


        private string getEmailKh(int id)
        {
            string email = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sqlCmd = "SELECT kh_EMail FROM kh__Kontrahent WHERE kh_Id = " + id;
            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sqlCmd, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rs.EOF)
            {
                email = rs.Fields["kh_EMail"].Value.ToString();
                break;
            }
            rs.Close();

            return email;
        }


        private string getNipPodmiotu()
        {
            string nip = "";

            ADODB.Recordset rs = new ADODB.Recordset();
            string sqlCmd = "SELECT adr_Nazwa, adr_NIP FROM adr__Ewid WHERE adr_TypAdresu = 8";
            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sqlCmd, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rs.EOF)
            {
                nip = rs.Fields["adr_NIP"].Value.ToString();
                break;
            }
            rs.Close();

            return nip;
        }

        /// <summary>
        /// Unlike the string lookups above, it returns null when no attribute row exists and an
        /// empty string when the row exists with a NULL value, so callers can tell the two cases
        /// apart.
        /// </summary>
        private string getAtrybutDok(int idDok, string nazwa)
        {

            string result = null;

            ADODB.Recordset rs = new ADODB.Recordset();
            string sqlCmd = "SELECT gta_Wartosc FROM gt_Atrybut WHERE gta_IdObiektuGt=-4 AND gta_Nazwa='" + nazwa?.Replace("'", "''") + "' AND gta_IdObiektu= " + idDok;
            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sqlCmd, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rs.EOF)
            {
                result = rs.Fields["gta_Wartosc"].Value.ToString();
                break;
            }
            rs.Close();

            return result;
        }

        /// <summary>
        /// Fills an AddressData from the first matching row. With no row the object stays as
        /// constructed, and ClearData runs on it either way.
        /// </summary>
        private AddressData getDanePodmiotu()
        {

            AddressData adres = new AddressData();

            ADODB.Recordset rs = new ADODB.Recordset();
            string sqlCmd = "SELECT adr_NazwaPelna, adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Kod, adr_Miejscowosc, adr_NIP FROM adr__Ewid WHERE adr_TypAdresu=8";
            rs.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
            rs.Open(sqlCmd, subConn, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, -1);

            while (!rs.EOF)
            {

                adres.City = rs.Fields["adr_Miejscowosc"].Value.ToString();
                adres.CompanyName = rs.Fields["adr_NazwaPelna"].Value.ToString();
                adres.PostCode = rs.Fields["adr_Kod"].Value.ToString();
                adres.Street = rs.Fields["adr_Ulica"].Value.ToString();
                var nrDomu = rs.Fields["adr_NrDomu"].Value.ToString();
                var nrLokalu = rs.Fields["adr_NrLokalu"].Value.ToString();
                // House and flat numbers are joined with a slash, so "12" and "3" give "12/3"; a
                // blank flat number leaves just "12".
                adres.StreetNumber = string.IsNullOrWhiteSpace(nrLokalu) ? nrDomu : nrDomu + "/" + nrLokalu;
                adres.TaxID = rs.Fields["adr_NIP"].Value.ToString();
                break;
            }
            rs.Close();
            adres.ClearData();

            return adres;
        }


        /// <summary>
        /// The duplicate check ignores case, so adding "C:\Out\A.xml" after "c:\out\a.xml" does
        /// nothing; a blank path is ignored too.
        /// </summary>
        private void DodajPlikDoListy(List<string> list, string path)
        {
            if (!string.IsNullOrWhiteSpace(path) && !list.Any(x => x.ToLower() == path.ToLower()))
                list.Add(path);
        }


        /// <summary>
        /// Sends one document's files in a single mail. Recipients are the contractor address and
        /// the fixed address, each only when its option is on and the address is not blank; when
        /// both apply they are joined as "client,fixed".
        /// </summary>
        private void WyslijPliki_1Dok(string emailKh, List<string> files, string number)
        {
            if (uiSettings.MailWysylaj && files.Count > 0)
            {
                string mailKhKomuWyslac = "";

                if (uiSettings.MailWysylajDoKlienta && !string.IsNullOrWhiteSpace(emailKh))
                {
                    mailKhKomuWyslac += emailKh;
                }

                if (uiSettings.MailWysylajNaAdres && !string.IsNullOrWhiteSpace(uiSettings.MailOdbiorca))
                {
                    if (mailKhKomuWyslac.Length == 0)
                    {
                        mailKhKomuWyslac = uiSettings.MailOdbiorca;
                    }
                    else
                    {
                        mailKhKomuWyslac += "," + uiSettings.MailOdbiorca;
                    }
                }

                // Mail errors go to the log through backgroundWorker1 rather than being thrown, so
                // a failed send does not stop the export. The ?. skips reporting when there is no
                // worker.
                try
                {
                    MailSender.SendMail(mailKhKomuWyslac, number + " - pliki do dokumentu", "W załączniku znajdą Państwo plik(i) z wyeksportowanym dokumentem.\r\n<br />===================<br />\r\nAutomatyczna wiadomość z Eksportera dokumentów dla Subiekta GT od zenrilor.pl", files);
                    backgroundWorker1?.ReportProgress(0, new WiadomoscLoga("Wysłano maila z załącznikami", ERodzajInfo.Sukces));
                }
                catch (Exception ex)
                {
                    backgroundWorker1?.ReportProgress(0, new WiadomoscLoga("Błąd podczas próby wysyłki maila: " + ex.Message, ERodzajInfo.Blad));
                }


            }
        }

        /// <summary>
        /// Sends all given files in one mail to the fixed address only. Unlike WyslijPliki_1Dok, it
        /// does nothing when that address is blank, and it never uses the contractor address.
        /// </summary>
        private void WyslijPliki_WieleDok(List<string> files)
        {
            if (uiSettings.MailWysylaj && !string.IsNullOrWhiteSpace(uiSettings.MailOdbiorca) && files.Count > 0)
            {
                try
                {
                    MailSender.SendMail(uiSettings.MailOdbiorca, "Plik z dokumentami", "W załączniku znajdą Państwo plik(i) z wyeksportowanymi dokumentami.\r\n<br />===================<br />\r\nAutomatyczna wiadomość z Eksportera dokumentów dla Subiekta GT od zenrilor.pl", files);
                    backgroundWorker1?.ReportProgress(0, new WiadomoscLoga("Wysłano maila z załącznikiem", ERodzajInfo.Sukces));
                }
                catch (Exception ex)
                {
                    backgroundWorker1?.ReportProgress(0, new WiadomoscLoga("Błąd podczas próby wysyłki maila: " + ex.Message, ERodzajInfo.Blad));
                }


            }
        }
    }

}
