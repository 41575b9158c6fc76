/*
 * Reads ERP dictionaries (document categories, warehouses, countries, payment forms, visible VAT
 * rates) into lists through ADODB recordsets, builds a customer pre-entity from a contractor
 * loaded through khManager, and reads a document's delivery address from address history. Instance
 * methods query the subConn field, while the two static methods take the connection as a
 * parameter. Country ids are turned into names through ZnajdzPanstwo, which searches the panstwa
 * field, so a country missing from that list yields an empty name. A worksheet helper copies one
 * row's values into the rows below it.
 */
using System.Linq;
using InsERT;
using System;
using OfficeOpenXml;
using ADODB;
using zenrilor;
using System.Collections.Generic;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using erpLinker_EDI_XML;
using System.Xml.Serialization;



namespace zensatia
{
    public partial class Konwerter
    {
        /// <summary>
        /// Maps the contractor idKh to a PreKlient: a person gets first and last name and the
        /// private type, a company gets name, full name and NIP. Any exception while loading or
        /// mapping is swallowed, so the caller gets a partly filled object instead of an error.
        /// </summary>
        private zenrilor.PreEncjeERP.PreKlient PobierzKh_PreKlient (int idKh)
        {
            zenrilor.PreEncjeERP.PreKlient khPre = new zenrilor.PreEncjeERP.PreKlient();
            // Created before the try so AdresGlowny exists even when loading fails at once.
            khPre.AdresGlowny = new zenrilor.PreEncjeERP.PreAdres();
            InsERT.Kontrahent kh = null;

            try
            {

                kh = khManager.Wczytaj(idKh);
                khPre.Symbol = kh.Symbol;

                if (kh.Osoba)
                {
                    khPre.OsobaImie = kh.OsobaImie;
                    khPre.OsobaNazwisko = kh.OsobaNazwisko;

                    khPre.Typ = zenrilor.PreEncjeERP.EPreKlientTyp.perITypPrywatny;
                    // Trim drops the space when a part is empty, e.g. empty first name and "Nowak"
                    // give "Nowak".
                    khPre.AdresGlowny.Nazwa = (khPre.OsobaImie + " " + khPre.OsobaNazwisko).Trim();
                }
                else
                {
                    khPre.Nazwa = kh.Nazwa;
                    khPre.NazwaPelna = kh.NazwaPelna;
                    khPre.NIP = kh.NIP;

                    khPre.AdresGlowny.Nazwa = khPre.Nazwa;
                }


                string ulica = kh.Ulica;
                // DBNull values become empty strings so the concatenation below works.
                string nrDomu = DBNull.Value.Equals(kh.NrDomu) == false ? kh.NrDomu : "";
                string nrLokalu = DBNull.Value.Equals(kh.NrLokalu) == false ? kh.NrLokalu : "";
                // House and flat numbers are joined with a slash, e.g. "12" and "3" give "12/3",
                // and "12" alone stays "12"; the street line then becomes e.g. "Długa 12/3".
                string nr = string.IsNullOrWhiteSpace(nrLokalu) ? nrDomu : nrDomu + "/" + nrLokalu;
                ulica = (ulica+" " + nr).Trim();

                khPre.AdresGlowny.Ulica = ulica;
                khPre.AdresGlowny.Kod = kh.KodPocztowy;
                khPre.AdresGlowny.Miasto = kh.Miejscowosc;                
                // A DBNull country gives an empty string; otherwise the id is looked up in the
                // country list.
                khPre.AdresGlowny.Panstwo = DBNull.Value.Equals(kh.Panstwo) ? "" : ZnajdzPanstwo(kh.Panstwo);



                // Reading the email has its own try, so a failure leaves only Email unset.
                try
                {
                    khPre.Email = kh.Email;
                }
                catch { }

            }
            catch (Exception)
            {
             
            }  
            finally
            {
                // Wrapped because kh is still null when Wczytaj threw, and Zamknij would then
                // fail.
                try
                {
                    kh.Zamknij();
                }
                catch { }

            }

         


            return khPre;
        }

        /// <summary>
        /// Linear search of the country list; an unknown id gives an empty string.
        /// </summary>
        private string ZnajdzPanstwo (int id)
        {
            Panstwo p = panstwa.FirstOrDefault(x => x.ID == id);
            if (p != null) return p.Nazwa;
            return "";
        }

        /// <summary>
        /// Reads every category, sorts by name, then inserts "Brak" with id -1 at index 0, so it
        /// comes first whatever the sort gives.
        /// </summary>
        internal static List<KategoriaDokumentu> PobierzKategorieDokumentow (ADODB.Connection subConn)
        {
            List<KategoriaDokumentu> kats = new List<KategoriaDokumentu>();

          

            Recordset rst = new RecordsetClass();
            string sql = "SELECT kat_Id, kat_Nazwa FROM sl_Kategoria";
            // Client-side static read-only cursor, read forward with MoveNext until EOF, the same
            // pattern as the other queries here.
            rst.CursorLocation = CursorLocationEnum.adUseClient;
            rst.Open(sql, subConn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockReadOnly);
            while (!rst.EOF)
            {
                kats.Add(new KategoriaDokumentu((int)rst.Fields["kat_Id"].Value, rst.Fields["kat_Nazwa"].Value.ToString()));
                rst.MoveNext();
            }
            rst.Close();

            kats = kats.OrderBy(k => k.Nazwa).ToList();
            kats.Insert(0, new KategoriaDokumentu(-1, "Brak"));

            return kats;
        }

        /// <summary>
        /// Warehouses keep the order the database returns; note that Magazyn takes the symbol
        /// before the id.
        /// </summary>
        internal static List<Magazyn> PobierzMagazyny (ADODB.Connection subConn)
        {
            List<Magazyn> mags = new List<Magazyn>();

         

            Recordset rst = new RecordsetClass();
            string sql = "SELECT mag_Id, mag_Symbol FROM sl_Magazyn";
            rst.CursorLocation = CursorLocationEnum.adUseClient;
            rst.Open(sql, subConn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockReadOnly);
            while (!rst.EOF)
            {
                mags.Add(new Magazyn(rst.Fields["mag_Symbol"].Value.ToString(), (int)rst.Fields["mag_Id"].Value));
                rst.MoveNext();
            }
            rst.Close();
            return mags;
        }

        private List<Panstwo> PobierzPanstwa ()
        {
            List<Panstwo> paslist = new List<Panstwo>();


      

            Recordset rst = new RecordsetClass();
            string sql = "SELECT pa_Id, pa_Nazwa, pa_KodPanstwaUE, pa_CzlonekUE FROM sl_Panstwo";
            rst.CursorLocation = CursorLocationEnum.adUseClient;
            rst.Open(sql, subConn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockReadOnly);
            while (!rst.EOF)
            {
                Panstwo p = new Panstwo();                
                p.ID = (int)rst.Fields["pa_Id"].Value;
                p.Nazwa = rst.Fields["pa_Nazwa"].Value.ToString();
                p.KodUE = rst.Fields["pa_KodPanstwaUE"].Value.ToString();
                // The UE membership column is cast straight to bool, so it must be non-null.
                p.CzlonekEU = (bool)rst.Fields["pa_CzlonekUE"].Value;


                paslist.Add(p);
                rst.MoveNext();
            }
            rst.Close();
            return paslist;
        }

        private List<FormaPlatnosci> PobierzFormyPlatnosci ()
        {
            List<FormaPlatnosci> fp = new List<FormaPlatnosci>();

    

            Recordset rst = new RecordsetClass();
            string sql = "SELECT fp_Id, fp_Nazwa, fp_Termin, fp_Typ FROM sl_FormaPlatnosci";
            rst.CursorLocation = CursorLocationEnum.adUseClient;
            rst.Open(sql, subConn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockReadOnly);
            while (!rst.EOF)
            {
                fp.Add(new FormaPlatnosci((int)rst.Fields["fp_Id"].Value, rst.Fields["fp_Nazwa"].Value.ToString(), (int)rst.Fields["fp_Termin"].Value, (int)rst.Fields["fp_Typ"].Value));
                rst.MoveNext();
            }
            rst.Close();

            // Three fixed entries with id 0 are appended after the database rows: type 98 and 99
            // for transfer and cash, and "Kredyt kupiecki" with type 0 and term 0.
            fp.Add(new FormaPlatnosci(0, "Przelew", 0, 98));
            fp.Add(new FormaPlatnosci(0, "Gotówka", 0, 99));
            fp.Add(new FormaPlatnosci(0, "Kredyt kupiecki", 0, 0));

            return fp;
        }

        private List<StawkaVAT> PobierzStawkiVAT ()
        {
            List<StawkaVAT> vat = new List<StawkaVAT>();

      

            Recordset rst = new RecordsetClass();
            // Only rates with vat_CzyWidoczna=1 are returned.
            string sql = "SELECT vat_Id, vat_Nazwa, vat_Stawka, vat_Symbol FROM sl_StawkaVAT WHERE vat_CzyWidoczna=1";
            rst.CursorLocation = CursorLocationEnum.adUseClient;
            rst.Open(sql, subConn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockReadOnly);
      

            while (!rst.EOF)
            {
                vat.Add(new StawkaVAT((int)rst.Fields["vat_Id"].Value, rst.Fields["vat_Nazwa"].Value.ToString(), (decimal)rst.Fields["vat_Stawka"].Value, rst.Fields["vat_Symbol"].Value.ToString()));
                rst.MoveNext();
            }
            rst.Close();
            return vat;
        }

        /// <summary>
        /// Copies the values of columns 1 to kolKoniec from rowZrodlowy into every row after it up
        /// to rowOstatni, e.g. source 5 and last 7 fill rows 6 and 7; if rowOstatni is not above
        /// rowZrodlowy nothing is copied.
        /// </summary>
        private void KopiujWierszDaneDokumentu (ExcelWorksheet sheet, int kolKoniec, int rowZrodlowy, int rowOstatni)
        {
            for (int i = rowZrodlowy + 1; i <= rowOstatni; i++)
            {
                for (int j = 1; j <= kolKoniec; j++)
                {
                    sheet.Cells[i, j].Value = sheet.Cells[rowZrodlowy, j].Value;
                }
            }
        }

        /// <summary>
        /// Returns an empty AddressData without querying when idAdrh is 0 or less, e.g. the -1 from
        /// PobierzIdhAdresuDostawy.
        /// </summary>
        private erpLinker_EDI_XML.AddressData PobierzAdresDostawy (int idAdrh)
        {
            erpLinker_EDI_XML.AddressData adr = new AddressData();

            if (idAdrh > 0)
            {
                Recordset rst = new RecordsetClass();
                // The id is an int, so appending it to the SQL adds only digits and a sign.
                string sql = "SELECT adrh_Nazwa, adrh_Telefon, adrh_Ulica, adrh_NrDomu, adrh_NrLokalu, adrh_Kod, adrh_Miejscowosc, adrh_IdPanstwo, adrh_NIP FROM adr_Historia WHERE adrh_Id = " + idAdrh.ToString();
                rst.CursorLocation = CursorLocationEnum.adUseClient;
                rst.Open(sql, subConn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockReadOnly);
                while (!rst.EOF)
                {
                    adr.CompanyName = rst.Fields["adrh_Nazwa"]?.Value?.ToString();
                    adr.Street = rst.Fields["adrh_Ulica"]?.Value?.ToString();
                    string nrDomu = rst.Fields["adrh_NrDomu"]?.Value?.ToString();
                    string nrLokalu = rst.Fields["adrh_NrLokalu"]?.Value?.ToString();
                    // A null or blank flat number leaves just the house number, as in
                    // PobierzKh_PreKlient.
                    adr.StreetNumber = string.IsNullOrWhiteSpace(nrLokalu) ? nrDomu : nrDomu + "/" + nrLokalu;
                    adr.PostCode = rst.Fields["adrh_Kod"]?.Value?.ToString();
                    adr.City = rst.Fields["adrh_Miejscowosc"]?.Value?.ToString();
                    adr.TaxID = rst.Fields["adrh_NIP"]?.Value?.ToString();
                    adr.Phone = rst.Fields["adrh_Telefon"]?.Value?.ToString();
                    // The as-cast gives null for DBNull or a non-int value; the break then leaves
                    // Country unset while the other fields stay filled.
                    int? pid = rst.Fields["adrh_IdPanstwo"]?.Value as int?;

                    if (pid == null) break;

                    adr.Country = ZnajdzPanstwo(pid.Value);

                    // Only the first row is used.
                    break;
                }
                rst.Close();
            }

            return adr;
        }

        /// <summary>
        /// Returns the delivery address history id of document idDok, or -1 when the document is
        /// not found or the value cannot be cast, e.g. DBNull, whose cast throws and is caught.
        /// </summary>
        private int PobierzIdhAdresuDostawy(int idDok)
        {
            int id = -1;

            Recordset rst = new RecordsetClass();
            string sql = "SELECT dok_AdresDostawyAdreshId FROM dok__Dokument WHERE dok_Id = " + idDok.ToString();
            rst.CursorLocation = CursorLocationEnum.adUseClient;
            rst.Open(sql, subConn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockReadOnly);
            while (!rst.EOF)
            {
                try
                {
                    id = (int)rst.Fields["dok_AdresDostawyAdreshId"]?.Value; 
                }
                catch { }

                break;
            }
            rst.Close();
            return id;
        }
    }



   
}
