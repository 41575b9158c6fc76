using zenrilor.PreEncjeERP;
using zensatia.Properties;
using erpLinker_EDI_XML;
using InsERT;
using System;
using System.Data;
using System.Linq;
using System.Xml.Serialization;

namespace zensatia
{
    public partial class Konwerter
    {
        public PreDokument Pobierz_Jeden_PreDokumentXML(InsERT.SuDokument suDok)
        {
            try
            {
                // Logged at the start so a later failure can be tied to this document number.
                worker?.ReportProgress(0, new WiadomoscLoga("Eksport dokumentu 1 XML [" + suDok.NumerPelny + "]", ERodzajInfo.Sukces));
                var preDokument1 = new PreDokument();
                var TypDokumentuGT = TypyDokumentow.ZnajdzTyp(suDok.Typ);
                bool checked1 = this.uiSettings.EksportDane_DataWystawienia;

                if (checked1)
                {
                    try
                    {
                        // The issue date assigned next overwrites this value. The sale date is
                        // kept only when reading DataWystawienia throws.
                        preDokument1.DataUtworzenia = suDok.DataSprzedazy;
                    }
                    catch (Exception ex1)
                    {
                    }
                    try
                    {
                        preDokument1.DataUtworzenia = suDok.DataWystawienia;
                    }
                    catch (Exception ex2)
                    {
                    }
                }
                bool checked2 = this.uiSettings.EksportDane_DataMagazynowa;
                if (checked2)
                {
                    try
                    {
                        // The delivery completion date assigned next overwrites this value. The
                        // warehouse date is kept only when reading DataZakonczeniaDostawy throws.
                        preDokument1.DataDostawy = suDok.DataMagazynowa;
                    }
                    catch (Exception ex3)
                    {
                    }
                    try
                    {
                        preDokument1.DataDostawy = suDok.DataZakonczeniaDostawy;
                    }
                    catch (Exception ex4)
                    {
                    }
                }
                try
                {
                    preDokument1.Waluta = suDok.WalutaSymbol;
                    preDokument1.WalutaKurs = suDok.WalutaKurs;
                }
                catch (Exception ex5)
                {
                }
                try
                {
                    preDokument1.Podtytul = suDok.Podtytul;
                }
                catch (Exception ex6)
                {
                }
                try
                {
                    preDokument1.PodzielonaPlatnosc = suDok.PodzielonaPlatnosc;
                }
                catch (Exception ex7)
                {
                }
                try
                {
                    preDokument1.MetodaKasowa = suDok.MetodaKasowa;
                }
                catch (Exception ex8)
                {
                }
                try
                {
                    preDokument1.LiczonyOdNetto = suDok.LiczonyOdCenNetto;
                }
                catch (Exception ex9)
                {
                }
                try
                {
                    // If no category matches the ID, Kategoria is left unset.
                    var q1 = this.kategorieDokumentow.Where(k => k.ID == suDok.KategoriaId);
                    KategoriaDokumentu kategoriaDokumentu = q1.FirstOrDefault();
                    if (kategoriaDokumentu != null)
                    {
                        preDokument1.Kategoria = kategoriaDokumentu.Nazwa;
                    }
                }
                catch (Exception ex10)
                {
                }

                // If no warehouse is found, the symbol stays null rather than failing.
                preDokument1.Magazyn = ((PobierzMagazynDokumentu(suDok)?.Symbol));
                preDokument1.Uwagi = suDok.Uwagi;
                preDokument1.Numer = suDok.Numer;
                preDokument1.NumerZewnetrzny = suDok.NumerOryginalny;
                preDokument1.NumerPelny = suDok.NumerPelny;

                // Value throws when the type has no neutral mapping. Nothing here catches that, so
                // the document fails.
                preDokument1.TypDokumentu = TypyDokumentow.ZnajdzTyp_PreEncje(suDok.Typ).Value;

                // Correction documents replace the external number set above with the full number
                // of the document they correct. A maintainer reading the earlier NumerZewnetrzny
                // assignment should know it does not survive for FSk and FZk.
                if (suDok.Typ == TypyDokumentow.FSk.Typ_GT || suDok.Typ == TypyDokumentow.FZk.Typ_GT)
                {
                    preDokument1.NumerZewnetrzny = suDok.DoDokumentuNumerPelny;
                }

                // Payment data is read only for document types that carry a payment.
                if (TypDokumentuGT.MaPlatnosc())
                {
                    try
                    {
                        var idPlatnosci = -1;

                        // The first branch whose amount is above zero wins, in the order cash,
                        // transfer, card, credit, instalments. Cash and transfer set a fixed name.
                        // The other three keep a form ID to look up below. If no branch matches,
                        // idPlatnosci stays -1.
                        if (!DBNull.Value.Equals(suDok.PlatnoscGotowkaKwota) && suDok.PlatnoscGotowkaKwota > 0)
                        {
                            preDokument1.RodzajPlatnosci = "Gotówka";
                        }
                        else if (!DBNull.Value.Equals(suDok.PlatnoscPrzelewKwota) && suDok.PlatnoscPrzelewKwota > 0)
                        {
                            preDokument1.RodzajPlatnosci = "Przelew";
                        }
                        else if (!DBNull.Value.Equals(suDok.PlatnoscKartaId) && suDok.PlatnoscKartaKwota > 0)
                        {
                            idPlatnosci = suDok.PlatnoscKartaId;
                        }
                        else if (!DBNull.Value.Equals(suDok.PlatnoscKredytId) && suDok.PlatnoscKredytKwota > 0)
                        {
                            idPlatnosci = suDok.PlatnoscKredytId;
                        }
                        else if (!DBNull.Value.Equals(suDok.PlatnoscRatyId) && suDok.PlatnoscRatyKwota > 0)
                        {
                            idPlatnosci = suDok.PlatnoscRatyId;
                        }

                        if (idPlatnosci > 0)
                        {
                            var q2 = this.formyPlatnosci.Where(f => f.ID == idPlatnosci);
                            // First throws when no payment form has this ID. The outer catch then
                            // swallows it, so the payment kind stays unset and the export carries
                            // on.
                            var formaPlatnosci = q2.First();
                            preDokument1.RodzajPlatnosci = formaPlatnosci.Nazwa;
                            // The due date always comes from the credit term, even when the chosen
                            // form is card or instalments.
                            preDokument1.TerminPlatnosci = suDok.PlatnoscKredytTermin;
                        }
                        else
                        {
                            // This branch also runs after cash or transfer was chosen, because
                            // those never set idPlatnosci. That name stays: the kinds below only
                            // fill a name not yet set, so cash 50 with card 30 stays "Gotówka".
                            try
                            {
                                preDokument1.TerminPlatnosci = suDok.PlatnoscKredytTermin;

                                if (preDokument1.RodzajPlatnosci == null)
                                {
                                    if (!DBNull.Value.Equals(suDok.PlatnoscKartaKwota) && suDok.PlatnoscKartaKwota > 0)
                                    {
                                        preDokument1.RodzajPlatnosci = "Karta";
                                    }
                                    else if (!DBNull.Value.Equals(suDok.PlatnoscKredytKwota) && suDok.PlatnoscKredytKwota > 0)
                                    {
                                        preDokument1.RodzajPlatnosci = "Kredyt kupiecki";
                                    }
                                    else if (!DBNull.Value.Equals(suDok.PlatnoscRatyKwota) && suDok.PlatnoscRatyKwota > 0)
                                    {
                                        preDokument1.RodzajPlatnosci = "Raty";
                                    }
                                }
                            }
                            catch (Exception ex24)
                            {
                            }
                        }
                    }
                    catch (Exception ex25)
                    {
                    }
                }

                try
                {
                    // From here on, a read failure aborts the whole document. Earlier fields only
                    // swallow their errors.
                    if (DBNull.Value.Equals(suDok.KontrahentId) == false)
                        preDokument1.Klient = this.PobierzKh_PreKlient(suDok.KontrahentId);
                }
                catch (Exception ex26)
                {
                    throw new Exception("Błąd podczas wczytywania danych sprzedawcy z Subiekta: " + ex26.Message);
                }
                try
                {
                    // AdresDostawyId is only a presence test. The address key is fetched through
                    // the document identifier. A key of zero or below leaves AdresDostawy unset.
                    if (!DBNull.Value.Equals((object)suDok.AdresDostawyId))
                    {
                        var id = PobierzIdhAdresuDostawy(suDok.Identyfikator);

                        if (id > 0)
                        {
                            AddressData adresDostawy = PobierzAdresDostawy(id);
                            AddressDataExt addressDataExt = new AddressDataExt(adresDostawy);
                            preDokument1.AdresDostawy = addressDataExt.GetAsPreAdres();
                        }
                    }
                }
                catch (Exception ex27)
                {
                    throw new Exception("Błąd podczas wczytywania danych dostawy z Subiekta: " + ex27.Message);
                }

                try
                {
                    preDokument1.RodzajTransakcjiVAT = PobierzRodzajTransakcjiVAT(suDok.TransakcjaRodzajOperacjiVat);
                }
                catch (Exception ex28)
                {
                    throw new Exception("Błąd podczas wczytywania rodzaju transakcji VAT: " + ex28.Message);
                }

                try
                {
                    // A missing transaction code gives null through the null-conditional access.
                    preDokument1.KodRodzajuTransakcji = suDok.TransakcjaKod?.Value;
                }
                catch (Exception ex29)
                {
                }

                preDokument1.WartoscPoRabacieBrutto = suDok.WartoscBrutto;
                preDokument1.WartoscPoRabacieNetto = suDok.WartoscNetto;

                // Paid amount is gross minus what is still due. For example, gross 123.00 with
                // 23.00 due gives 100.00 paid.
                preDokument1.WartoscWplacona = suDok.WartoscBrutto - suDok.KwotaDoZaplaty;

                var pozycje = suDok.Pozycje;
                SuPozycja poz = null;
                SuPozycjaKorekty suPozycjaKorekty = null;
                // The item collection is indexed from 1 through Liczba inclusive.
                for (int i = 1; i <= pozycje.Liczba; i++)
                {
                    // Cancelling stops the loop, and the document is returned with only the items
                    // read so far.
                    if ((this.worker?.CancellationPending ?? false))
                        break;

                    // Correction items export their values after the correction, not the
                    // difference.
                    if (suDok.Typ == TypyDokumentow.FSk.Typ_GT 
                        || suDok.Typ == TypyDokumentow.FZk.Typ_GT)
                    {
                        suPozycjaKorekty = pozycje[i];
                        // The plain index labels the item in the error message if reading Lp or
                        // the symbol throws.
                        var pozLp = i.ToString();
                        try
                        {
                            pozLp = suPozycjaKorekty.Lp.ToString() + ". " + suPozycjaKorekty.TowarSymbol;

                            var prePozycja = new PrePozycja();
                            prePozycja.CenaBruttoPoRabacie = suPozycjaKorekty.CenaBruttoPoRabaciePoKorekcie;
                            prePozycja.CenaBruttoPrzedRabatem = suPozycjaKorekty.CenaBruttoPrzedRabatemPoKorekcie;
                            prePozycja.CenaNettoPoRabacie = suPozycjaKorekty.CenaNettoPoRabaciePoKorekcie;
                            prePozycja.CenaNettoPrzedRabatem = suPozycjaKorekty.CenaNettoPrzedRabatemPoKorekcie;
                            prePozycja.Ilosc = suPozycjaKorekty.IloscJmPoKorekcie;
                            prePozycja.JM = suPozycjaKorekty.Jm;
                            prePozycja.RabatProcent = suPozycjaKorekty.RabatProcentPoKorekcie;
                            prePozycja.Vat = suPozycjaKorekty.VatProcentPoKorekcie;
                            prePozycja.WartoscCalejPozycjiBrutto = suPozycjaKorekty.WartoscBruttoPrzedRabatemPoKorekcie;
                            prePozycja.WartoscCalejPozycjiBruttoZRabatem = suPozycjaKorekty.WartoscBruttoPoRabaciePoKorekcie;
                            prePozycja.WartoscCalejPozycjiNetto = suPozycjaKorekty.WartoscNettoPrzedRabatemPoKorekcie;
                            prePozycja.WartoscCalejPozycjiNettoZRabatem = suPozycjaKorekty.WartoscNettoPoRabaciePoKorekcie;

                            var prePozycja2 = prePozycja;
                            try
                            {
                                // A missing VAT ID clears the percentage copied above as well as
                                // the symbol.
                                if (DBNull.Value.Equals(suPozycjaKorekty.VatIdPoKorekcie))
                                {
                                    prePozycja2.Vat = null;
                                    prePozycja2.VatSymbol = null;
                                }
                                else
                                {
                                    var q4 = this.stawkiVat.Where(x => ((x.ID == suPozycjaKorekty.VatIdPoKorekcie)));
                                    var stawkaVAT = q4.FirstOrDefault();
                                    if (stawkaVAT != null)
                                    {
                                        prePozycja2.VatSymbol = stawkaVAT.Symbol;
                                        prePozycja2.Vat = stawkaVAT.Stawka;
                                    }
                                    else
                                    {
                                        // This is caught just below and only logged. The item is
                                        // still exported with the percentage copied from
                                        // VatProcentPoKorekcie and no symbol.
                                        throw new Exception("Nie znaleziono stawki VAT o ID=" + suPozycjaKorekty.VatIdPoKorekcie);
                                    }
                                }
                            }
                            catch (Exception ex32)
                            {
                                this.worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas pobierania symbolu stawki VAT: " + ex32.Message, ERodzajInfo.Blad));
                            }
                            try
                            {
                                prePozycja.KodDostawy = suPozycjaKorekty.KodDostawy;
                            }
                            catch (Exception ex33)
                            {
                            }
                            try
                            {
                                prePozycja.OpisPozycji = suPozycjaKorekty.OpisPoKorekcie;
                            }
                            catch (Exception ex34)
                            {
                            }

                            var prePozycja3 = prePozycja;

                            // Without a product ID the item gets a new product holding only the
                            // free-text name, if one is present.
                            if (DBNull.Value.Equals(suPozycjaKorekty.TowarId) == false)
                            {
                                prePozycja3.Towar = this.PobierzTw(suPozycjaKorekty.TowarId);
                            }
                            else
                            {
                                prePozycja.Towar = new PreTowar();
                                if (DBNull.Value.Equals(suPozycjaKorekty.TowarNazwa) == false)
                                {
                                    var tmpProdukt = prePozycja.Towar;
                                    tmpProdukt.Nazwa = suPozycjaKorekty.TowarNazwa;
                                }
                            }
                            preDokument1.Produkty.Add(prePozycja);
                        }
                        catch (Exception ex35)
                        {
                            // Any other failure on one item aborts the whole document. The message
                            // carries the item label.
                            throw new Exception("Błąd podczas eksportu pozycji [" + pozLp + "]:" + ex35.Message);
                        }
                    }
                    else
                    {
                        poz = pozycje[i];
                        var pozLp = i.ToString();
                        try
                        {
                            pozLp = poz.Lp.ToString() + ". " + poz.TowarSymbol;

                            var prePozycja = new PrePozycja();
                            prePozycja.CenaBruttoPoRabacie = poz.CenaBruttoPoRabacie;
                            prePozycja.CenaBruttoPrzedRabatem = poz.CenaBruttoPrzedRabatem;
                            prePozycja.CenaNettoPoRabacie = poz.CenaNettoPoRabacie;
                            prePozycja.CenaNettoPrzedRabatem = poz.CenaNettoPrzedRabatem;
                            prePozycja.Ilosc = poz.IloscJm;
                            prePozycja.JM = poz.Jm;
                            prePozycja.RabatProcent = poz.RabatProcent;
                            prePozycja.Vat = poz.VatProcent;
                            prePozycja.WartoscCalejPozycjiBrutto = poz.WartoscBruttoPrzedRabatem;
                            prePozycja.WartoscCalejPozycjiBruttoZRabatem = poz.WartoscBruttoPoRabacie;
                            prePozycja.WartoscCalejPozycjiNetto = poz.WartoscNettoPrzedRabatem;
                            prePozycja.WartoscCalejPozycjiNettoZRabatem = poz.WartoscNettoPoRabacie;

                            var prePozycja2 = prePozycja;
                            try
                            {
                                if (DBNull.Value.Equals(poz.VatId))
                                {
                                    prePozycja2.Vat = null;
                                    prePozycja2.VatSymbol = null;
                                }
                                else
                                {
                                    var q3 = this.stawkiVat.Where(x => (x.ID == poz.VatId));
                                    var stawkaVAT = q3.FirstOrDefault();
                                    if (stawkaVAT != null)
                                    {
                                        prePozycja2.VatSymbol = stawkaVAT.Symbol;
                                        prePozycja2.Vat = stawkaVAT.Stawka;
                                    }
                                    else
                                    {
                                        // This is caught just below and only logged. The item is
                                        // still exported with the percentage copied from
                                        // VatProcent and no symbol.
                                        throw new Exception("Nie znaleziono stawki VAT o ID=" + poz.VatId);
                                    }
                                }
                            }
                            catch (Exception ex30)
                            {
                                this.worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas pobierania symbolu stawki VAT: " + ex30.Message, ERodzajInfo.Blad));
                            }
                            try
                            {
                                prePozycja.KodDostawy = poz.KodDostawy;
                            }
                            catch (Exception ex31)
                            {
                            }
                            try
                            {
                                prePozycja.OpisPozycji = poz.Opis;
                            }
                            catch (Exception ex32)
                            {
                            }

                            var prePozycja3 = prePozycja;
                            if (DBNull.Value.Equals(poz.TowarId) == false)
                            {
                                prePozycja3.Towar = this.PobierzTw(poz.TowarId);
                            }
                            else
                            {
                                prePozycja.Towar = new PreTowar();
                                if (DBNull.Value.Equals(poz.TowarNazwa) == false)
                                {
                                    var tmpProdukt = prePozycja.Towar;
                                    tmpProdukt.Nazwa = poz.TowarNazwa;
                                }
                            }
                            preDokument1.Produkty.Add(prePozycja);
                        }
                        catch (Exception ex33)
                        {
                            // Any other failure on one item aborts the whole document. The message
                            // carries the item label.
                            throw new Exception("Błąd podczas eksportu pozycji [" + pozLp + "]:" + ex33.Message);
                        }
                    }
                }
                return preDokument1;
            }
            catch (Exception ex34)
            {
                throw ex34;
            }
        }
    }
}
