/*
 * Converts contractor data into the shapes the ERP import uses. PobierzKh loads a contractor by id
 * through khManager and copies its name and address into an AddressDataExt, swallowing any load
 * error. PobierzKh_MojaFirma builds a PreKlient from the mojaFirma fields.
 */
using zenrilor.PreEncjeERP;
using System;

namespace zensatia
{
    public partial class Konwerter
    {
        AddressDataExt PobierzKh(int idKh)
        {
            AddressDataExt daneKh = new AddressDataExt();
            InsERT.Kontrahent kh = null;
            try
            {

                kh = khManager.Wczytaj(idKh);
                daneKh.Symbol = kh.Symbol;

                // A person gets a company name built from first and last name and no TaxID. A
                // company gets its full name and NIP.
                if (kh.Osoba)
                {
                    daneKh.FirstName = kh.OsobaImie;
                    daneKh.LastName = kh.OsobaNazwisko;
                    daneKh.CompanyName = kh.OsobaImie + " " + kh.OsobaNazwisko;
                }
                else
                {
                    daneKh.CompanyName = kh.NazwaPelna;
                    daneKh.TaxID = kh.NIP;

                }
                daneKh.Street = kh.Ulica;
                // Database nulls become empty strings so the joining below never sees DBNull.
                string nrDomu = (DBNull.Value.Equals(kh.NrDomu) == false ? kh.NrDomu : "");
                string nrLokalu = (DBNull.Value.Equals(kh.NrLokalu) == false ? kh.NrLokalu : "");
                // For example, house "12" and flat "5" give "12/5". A blank flat gives "12".
                daneKh.StreetNumber = String.IsNullOrWhiteSpace(nrLokalu) ? nrDomu : nrDomu + "/" + nrLokalu;
                daneKh.PostCode = kh.KodPocztowy;
                daneKh.City = kh.Miejscowosc;
                daneKh.Country = (DBNull.Value.Equals(kh.Panstwo) ? "" : ZnajdzPanstwo(kh.Panstwo));
                // Email is read in its own try, so a failure there keeps the fields already
                // filled.
                try { daneKh.Email = kh.Email; } catch { }
                }
            catch(Exception)
            { }
            finally {
                try
                {
                    // If loading failed, kh is still null, and the resulting exception is
                    // swallowed here.
                    kh.Zamknij();
                }
                catch
                {
                }



            }
            // This also runs after a failed load, so the caller always gets an object, possibly
            // partly empty.
            daneKh.ClearData();
            return daneKh;
        }
        PreKlient PobierzKh_MojaFirma()
        {
            PreKlient newKH = new PreKlient
            {
                Nazwa = mojaFirma.CompanyName,
                NIP = mojaFirma.TaxID,
                Symbol = mojaFirma.TaxID,
                Email = mojaFirma.Email,
                Telefon = mojaFirma.Phone
            };

            string Ulica = mojaFirma.Street;
            string nrDomu = (mojaFirma.StreetNumber != null ? mojaFirma.StreetNumber : "");
            // Trimming drops the joining space when a part is missing: "Main" with no number gives
            // "Main".
            Ulica = (Ulica + " " + nrDomu).Trim();
    
            newKH.AdresGlowny = new PreAdres
            {
                Kod = mojaFirma.PostCode,
                Miasto = mojaFirma.City,
                Ulica = Ulica,
                Panstwo = mojaFirma.Country,
                Telefon = mojaFirma.Phone
            };

            return newKH;
        }




    }
   
}
