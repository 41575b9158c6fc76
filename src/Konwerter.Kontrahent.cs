using zenrilor.PreEncjeERP;
using System;

namespace zensatia
{
    public partial class Konwerter
    {
        /// <summary>
        /// Never throws for a bad id. Any load or mapping failure returns the fields filled so far,
        /// still passed through ClearData.
        /// </summary>
        AddressDataExt PobierzKh(int idKh)
        {
            AddressDataExt KH = new AddressDataExt();
            InsERT.Kontrahent nowyKH = null;
            try
            {

                nowyKH = khManager.Wczytaj(idKh);
                KH.Symbol = nowyKH.Symbol;

                if (nowyKH.Osoba)
                {
                    KH.FirstName = nowyKH.OsobaImie;
                    KH.LastName = nowyKH.OsobaNazwisko;
                    // Private persons have no full company name, so first and last name stand in
                    // for it.
                    KH.CompanyName = nowyKH.OsobaImie + " " + nowyKH.OsobaNazwisko;
                }
                else
                {
                    KH.CompanyName = nowyKH.NazwaPelna;
                    KH.TaxID = nowyKH.NIP;

                }
                KH.Street = nowyKH.Ulica;
                string nrDomu = (DBNull.Value.Equals(nowyKH.NrDomu) == false ? nowyKH.NrDomu : "");
                string nrLokalu = (DBNull.Value.Equals(nowyKH.NrLokalu) == false ? nowyKH.NrLokalu : "");
                // The flat number is appended only when present: "12" and "4" give "12/4", and an
                // empty flat leaves "12".
                KH.StreetNumber = String.IsNullOrWhiteSpace(nrLokalu) ? nrDomu : nrDomu + "/" + nrLokalu;
                KH.PostCode = nowyKH.KodPocztowy;
                KH.City = nowyKH.Miejscowosc;
                KH.Country = (DBNull.Value.Equals(nowyKH.Panstwo) ? "" : ZnajdzPanstwo(nowyKH.Panstwo));
                // Email is read in its own try, so a failure here keeps the address already
                // mapped.
                try { KH.Email = nowyKH.Email; } catch { }
                }
            catch(Exception)
            { }
            finally {
                try
                {
                    // If loading failed, nowyKH is still null, and the resulting exception is
                    // swallowed here.
                    nowyKH.Zamknij();
                }
                catch
                {
                }



            }
            KH.ClearData();
            return KH;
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
            // Trim drops the stray space when the street or the number is empty.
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
