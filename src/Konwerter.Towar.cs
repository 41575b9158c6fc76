/*
 * Builds a PreTowar snapshot of one ERP product card: the card is loaded through twManager, its
 * basic fields are copied, then barcode, base price, VAT symbol and dimensions are each filled in
 * a separate try block, so a failure in one part leaves the others intact. Barcode, price and VAT
 * errors are reported as log messages through the background worker, when one is set. The card is
 * closed in finally, and null is returned if loading or the first copy fails.
 */
using zenrilor.PreEncjeERP;
using InsERT;
using System;
using System.Linq;
using static zenrilor.PreEncjeERP.PreTowar;

namespace zensatia
{
    public partial class Konwerter
    {
        #region Metody związane z przenoszeniem danych z ERP do Zenrilor
        private PreTowar PobierzTw(int idTw)
        {
            PreTowar towar = null;
            InsERT.Towar tw = null;

            try
            {
                tw = twManager.Wczytaj(idTw);

                towar = new PreTowar
                {
                    AdresWWW = tw.WWW,
                    CenaKartotekowaNetto = tw.CenaKartotekowa,
                    JM = tw.SprzedazJm,
                    Nazwa = tw.Nazwa,
                    Opis = tw.Opis,
                    PKWiU = tw.PKWiU,
                    Symbol = tw.Symbol,
                    SymbolDostawcy = tw.SymbolUDostawcy,
                    Uwagi = tw.Uwagi,
                };

                // The kind is compared as text against 1, 2, 4 and 8; any other text leaves
                // towar.Rodzaj at its default value.
                switch (tw.Rodzaj.ToString())
                {
                    case "1": towar.Rodzaj = ERodzajTowaru.Towar; break;
                    case "2": towar.Rodzaj = ERodzajTowaru.Usluga; break;
                    case "4": towar.Rodzaj = ERodzajTowaru.Kompletacja; break;
                    case "8": towar.Rodzaj = ERodzajTowaru.Rozbijany; break;
                }

                try
                {
                    towar.KodKreskowy = PobierzPodstawowyKodKreskowy(idTw);
                }
                catch (Exception ex)
                {
                    // Logging happens only when a worker is set, so a call without a worker drops
                    // the error silently and leaves KodKreskowy unset.
                    if (worker != null) worker.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania kodu kreskowego kartoteki [" + tw?.Symbol + "]: " + ex.Message, ERodzajInfo.Blad));
                }

                try
                {
                    // Price list entry 1 is read as the base price; if it is not a TwCena, the
                    // cast gives null and both prices stay unset.
                    InsERT.TwCena cenaPodstawowa = tw.Ceny[1] as InsERT.TwCena;

                    if (cenaPodstawowa != null)
                    {
                        towar.CenaBrutto = cenaPodstawowa.Brutto;
                        towar.CenaNetto = cenaPodstawowa.Netto;
                    }
                }
                catch (Exception ex)
                {
                    if (worker != null) worker.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania ceny kartoteki [" + tw?.Symbol + "]: " + ex.Message, ERodzajInfo.Blad));
                }

                try
                {
                    // The rate is looked up in the stawkiVat list; a missing ID is thrown so it
                    // reaches the same log path, leaving Vat unset.
                    StawkaVAT stawkaVAT = stawkiVat.FirstOrDefault(x => x.ID == tw.SprzedazVatId);
                    if (stawkaVAT != null) towar.Vat = stawkaVAT.Symbol;
                    else throw new Exception("Nie znaleziono stawki VAT o ID=" + tw.SprzedazVatId);
                }
                catch (Exception ex)
                {
                    if (worker != null) worker.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania stawki VAT kartoteki [" + tw?.Symbol + "]: " + ex.Message, ERodzajInfo.Blad));
                }

                try
                {
                    // Dlugosc takes the card's Szerokosc and Szerokosc takes Glebokosc; errors
                    // here are ignored without any log.
                    towar.Dlugosc = tw.Szerokosc;
                    towar.Szerokosc = tw.Glebokosc;
                    towar.Wysokosc = tw.Wysokosc;
                    towar.Waga = tw.MasaNetto;
                }
                catch (Exception) { }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closing sits in its own try because tw is still null when Wczytaj threw, and an
                // error while closing must not escape finally.
                try { tw.Zamknij(); } catch { }
            }

            return towar;
        }
        #endregion
    }
}
