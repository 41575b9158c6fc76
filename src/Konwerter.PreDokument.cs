/*
 * Builds one PreDokument for XML export from an InsERT SuDokument. It copies header fields, picks
 * a payment kind, and resolves the customer, delivery address, VAT transaction kind and totals. It
 * then converts each line item, using the after-correction values when the document is an FSk or
 * FZk correction. Most optional header fields are read in their own empty try blocks, so a
 * property that throws only leaves that field unset. Failures for the customer, delivery address,
 * VAT kind or a line item are rethrown with a Polish context message, and the export stops. The
 * class-level lists kategorieDokumentow, formyPlatnosci and stawkiVat must be filled before the
 * call, because lookups search them by ID.
 */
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
        /// <summary>
        /// Returns the filled document, or throws on the first hard failure. If the worker reports
        /// cancellation, the item loop breaks and the document is returned with only the items
        /// converted so far.
        /// </summary>
        public PreDokument Pobierz_Jeden_PreDokumentXML(InsERT.SuDokument suDok)
        {
            try
            {
                // The worker is optional; when it is null, no progress or log messages are sent,
                // but the conversion runs the same way.
                worker?.ReportProgress(0, new WiadomoscLoga("Eksport dokumentu 1 XML [" + suDok.NumerPelny + "]", ERodzajInfo.Sukces));
                var preDokument = new PreDokument();
                // This descriptor is used later only to ask MaPlatnosc() whether payment fields
                // apply to this document type.
                var typDok = TypyDokumentow.ZnajdzTyp(suDok.Typ);
                if (uiSettings.EksportDane_DataWystawienia)
                {
                    try
                    {
                        // Both reads target the same field, so the sale date is only a fallback.
                        // It is kept only when reading DataWystawienia throws; otherwise the issue
                        // date overwrites it.
                        preDokument.DataUtworzenia = suDok.DataSprzedazy;
                    }
                    catch
                    {
                    }
                    try
                    {
                        preDokument.DataUtworzenia = suDok.DataWystawienia;
                    }
                    catch
                    {
                    }
                }
                if (uiSettings.EksportDane_DataMagazynowa)
                {
                    try
                    {
                        // As with the dates above, the second read wins when it succeeds. The
                        // warehouse date remains only if DataZakonczeniaDostawy throws.
                        preDokument.DataDostawy = suDok.DataMagazynowa;
                    }
                    catch
                    {
                    }
                    try
                    {
                        preDokument.DataDostawy = suDok.DataZakonczeniaDostawy;
                    }
                    catch
                    {
                    }
                }
                try
                {
                    preDokument.Waluta = suDok.WalutaSymbol;
                    preDokument.WalutaKurs = suDok.WalutaKurs;
                }
                catch
                {
                }
                try
                {
                    preDokument.Podtytul = suDok.Podtytul;
                }
                catch
                {
                }
                try
                {
                    preDokument.PodzielonaPlatnosc = suDok.PodzielonaPlatnosc;
                }
                catch
                {
                }
                try
                {
                    preDokument.MetodaKasowa = suDok.MetodaKasowa;
                }
                catch
                {
                }
                try
                {
                    preDokument.LiczonyOdNetto = suDok.LiczonyOdCenNetto;
                }
                catch
                {
                }
                try
                {
                    // If no category has a matching ID, Kategoria stays unset and nothing is
                    // logged.
                    KategoriaDokumentu kategoriaDokumentu = kategorieDokumentow.FirstOrDefault(k => k.ID == suDok.KategoriaId);
                    if (kategoriaDokumentu != null)
                    {
                        preDokument.Kategoria = kategoriaDokumentu.Nazwa;
                    }
                }
                catch
                {
                }

                // The null-conditional leaves Magazyn null when PobierzMagazynDokumentu finds no
                // warehouse, instead of throwing.
                preDokument.Magazyn = PobierzMagazynDokumentu(suDok)?.Symbol;
                preDokument.Uwagi = suDok.Uwagi;
                preDokument.Numer = suDok.Numer;
                preDokument.NumerZewnetrzny = suDok.NumerOryginalny;
                preDokument.NumerPelny = suDok.NumerPelny;

                // Unlike the guarded fields above, this mapping sits outside any local try. A
                // document type that cannot be mapped aborts the whole export.
                preDokument.TypDokumentu = TypyDokumentow.ZnajdzTyp_PreEncje(suDok.Typ).Value;

                // For the two correction types, the external number is replaced with the full
                // number of the document being corrected, overriding NumerOryginalny set above.
                if (suDok.Typ == TypyDokumentow.FSk.Typ_GT || suDok.Typ == TypyDokumentow.FZk.Typ_GT)
                {
                    preDokument.NumerZewnetrzny = suDok.DoDokumentuNumerPelny;
                }

                if (typDok.MaPlatnosc())
                {
                    try
                    {
                        // -1 means no payment form ID was chosen. Only the card, credit and
                        // installment branches set it, and only a value above zero triggers the
                        // lookup below.
                        var idPlatnosci = -1;

                        // The branches are tried in a fixed priority: cash, transfer, card,
                        // credit, installments. The first kind with a non-null, positive amount
                        // wins. Example: cash 0 and transfer 200 gives "Przelew", even if the card
                        // amount is also positive.
                        if (!DBNull.Value.Equals(suDok.PlatnoscGotowkaKwota) && suDok.PlatnoscGotowkaKwota > 0)
                        {
                            preDokument.RodzajPlatnosci = "Gotówka";
                        }
                        else if (!DBNull.Value.Equals(suDok.PlatnoscPrzelewKwota) && suDok.PlatnoscPrzelewKwota > 0)
                        {
                            preDokument.RodzajPlatnosci = "Przelew";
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
                            // First throws when no form has this ID. The outer catch below
                            // swallows that exception, so the payment kind and due date both stay
                            // unset.
                            var formaPlatnosci = formyPlatnosci.First(f => f.ID == idPlatnosci);
                            preDokument.RodzajPlatnosci = formaPlatnosci.Nazwa;
                            // The credit term is used as the due date whichever of card, credit or
                            // installments supplied the ID.
                            preDokument.TerminPlatnosci = suDok.PlatnoscKredytTermin;
                        }
                        else
                        {
                            // This branch also runs after cash or transfer was chosen, because
                            // those never set idPlatnosci. That name stays: the kinds below only
                            // fill a name not yet set, so cash 50 with card 30 stays "Gotówka".
                            try
                            {
                                // This due date is set whenever no positive form ID was found,
                                // including for cash and transfer.
                                preDokument.TerminPlatnosci = suDok.PlatnoscKredytTermin;

                                if (preDokument.RodzajPlatnosci == null)
                                {
                                    // These generic names act as a fallback when a card, credit or
                                    // installment amount is positive but its form ID did not lead
                                    // to the lookup above. Example: card amount 30 with no usable
                                    // ID gives "Karta".
                                    if (!DBNull.Value.Equals(suDok.PlatnoscKartaKwota) && suDok.PlatnoscKartaKwota > 0)
                                    {
                                        preDokument.RodzajPlatnosci = "Karta";
                                    }
                                    else if (!DBNull.Value.Equals(suDok.PlatnoscKredytKwota) && suDok.PlatnoscKredytKwota > 0)
                                    {
                                        preDokument.RodzajPlatnosci = "Kredyt kupiecki";
                                    }
                                    else if (!DBNull.Value.Equals(suDok.PlatnoscRatyKwota) && suDok.PlatnoscRatyKwota > 0)
                                    {
                                        preDokument.RodzajPlatnosci = "Raty";
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                try
                {
                    // With no customer ID, Klient is left unset. Any error from
                    // PobierzKh_PreKlient is rethrown with only its message text, so the inner
                    // exception is not attached.
                    if (DBNull.Value.Equals(suDok.KontrahentId) == false)
                        preDokument.Klient = PobierzKh_PreKlient(suDok.KontrahentId);
                }
                catch (Exception ex)
                {
                    throw new Exception("Błąd podczas wczytywania danych sprzedawcy z Subiekta: " + ex.Message);
                }
                try
                {
                    // The address handle is looked up from the document's Identyfikator, not from
                    // AdresDostawyId. AdresDostawyId only gates whether the lookup happens at all.
                    if (!DBNull.Value.Equals(suDok.AdresDostawyId))
                    {
                        var id = PobierzIdhAdresuDostawy(suDok.Identyfikator);

                        // A handle of zero or less means no address was found, and AdresDostawy
                        // stays unset.
                        if (id > 0)
                        {
                            AddressData adresDostawy = PobierzAdresDostawy(id);
                            AddressDataExt addressDataExt = new AddressDataExt(adresDostawy);
                            // The raw address data is wrapped in AddressDataExt so that
                            // GetAsPreAdres can produce the export address shape.
                            preDokument.AdresDostawy = addressDataExt.GetAsPreAdres();
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Błąd podczas wczytywania danych dostawy z Subiekta: " + ex.Message);
                }

                try
                {
                    preDokument.RodzajTransakcjiVAT = PobierzRodzajTransakcjiVAT(suDok.TransakcjaRodzajOperacjiVat);
                }
                catch (Exception ex)
                {
                    throw new Exception("Błąd podczas wczytywania rodzaju transakcji VAT: " + ex.Message);
                }

                try
                {
                    // A null TransakcjaKod gives a null code through the null-conditional. A
                    // throwing property is ignored.
                    preDokument.KodRodzajuTransakcji = suDok.TransakcjaKod?.Value;
                }
                catch
                {
                }

                preDokument.WartoscPoRabacieBrutto = suDok.WartoscBrutto;
                preDokument.WartoscPoRabacieNetto = suDok.WartoscNetto;

                // The paid amount is derived as gross minus the amount still due. Example: gross
                // 1230 with 230 still due gives 1000 paid.
                preDokument.WartoscWplacona = suDok.WartoscBrutto - suDok.KwotaDoZaplaty;

                var pozycje = suDok.Pozycje;
                SuPozycja poz = null;
                SuPozycjaKorekty suPozycjaKorekty = null;
                // The item collection is indexed from 1 to Liczba inclusive. An empty collection
                // skips the loop and returns a document without items.
                for (int i = 1; i <= pozycje.Liczba; i++)
                {
                    // Cancellation is checked before each item. Items already added stay in the
                    // returned document.
                    if (worker?.CancellationPending ?? false)
                        break;

                    // Correction documents yield correction item objects, whose after-correction
                    // properties are copied. All other types use the plain item properties in the
                    // else branch.
                    if (suDok.Typ == TypyDokumentow.FSk.Typ_GT 
                        || suDok.Typ == TypyDokumentow.FZk.Typ_GT)
                    {
                        suPozycjaKorekty = pozycje[i];
                        // The label starts as the loop index. If reading Lp or TowarSymbol throws,
                        // the error message still names the item, for example "3" instead of "3.
                        // ABC".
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
                            // This percentage is only provisional. The VAT ID lookup below
                            // replaces it, or clears it when the ID is DBNull.
                            prePozycja.Vat = suPozycjaKorekty.VatProcentPoKorekcie;
                            prePozycja.WartoscCalejPozycjiBrutto = suPozycjaKorekty.WartoscBruttoPrzedRabatemPoKorekcie;
                            prePozycja.WartoscCalejPozycjiBruttoZRabatem = suPozycjaKorekty.WartoscBruttoPoRabaciePoKorekcie;
                            prePozycja.WartoscCalejPozycjiNetto = suPozycjaKorekty.WartoscNettoPrzedRabatemPoKorekcie;
                            prePozycja.WartoscCalejPozycjiNettoZRabatem = suPozycjaKorekty.WartoscNettoPoRabaciePoKorekcie;

                            try
                            {
                                // A VAT ID that is not in stawkiVat is only logged as an error.
                                // The item is still exported, keeping the percentage from above
                                // and leaving VatSymbol unset.
                                if (DBNull.Value.Equals(suPozycjaKorekty.VatIdPoKorekcie))
                                {
                                    prePozycja.Vat = null;
                                    prePozycja.VatSymbol = null;
                                }
                                else
                                {
                                    var stawkaVAT = stawkiVat.FirstOrDefault(x => x.ID == suPozycjaKorekty.VatIdPoKorekcie);
                                    if (stawkaVAT != null)
                                    {
                                        prePozycja.VatSymbol = stawkaVAT.Symbol;
                                        prePozycja.Vat = stawkaVAT.Stawka;
                                    }
                                    else
                                    {
                                        throw new Exception("Nie znaleziono stawki VAT o ID=" + suPozycjaKorekty.VatIdPoKorekcie);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas pobierania symbolu stawki VAT: " + ex.Message, ERodzajInfo.Blad));
                            }
                            try
                            {
                                prePozycja.KodDostawy = suPozycjaKorekty.KodDostawy;
                            }
                            catch
                            {
                            }
                            try
                            {
                                prePozycja.OpisPozycji = suPozycjaKorekty.OpisPoKorekcie;
                            }
                            catch
                            {
                            }


                            // Items linked to a product get the full product from PobierzTw. Items
                            // without one get a bare PreTowar that carries only the item's own
                            // name, if it has one.
                            if (DBNull.Value.Equals(suPozycjaKorekty.TowarId) == false)
                            {
                                prePozycja.Towar = PobierzTw(suPozycjaKorekty.TowarId);
                            }
                            else
                            {
                                prePozycja.Towar = new PreTowar();
                                if (DBNull.Value.Equals(suPozycjaKorekty.TowarNazwa) == false)
                                {
                                    prePozycja.Towar.Nazwa = suPozycjaKorekty.TowarNazwa;
                                }
                            }
                            // The item is added only after every mandatory step succeeds. A
                            // failure above skips this line and aborts the whole document through
                            // the catch below.
                            preDokument.Produkty.Add(prePozycja);
                        }
                        catch (Exception ex)
                        {
                            // The rethrown message includes the item label, so the log shows which
                            // item stopped the export.
                            throw new Exception("Błąd podczas eksportu pozycji [" + pozLp + "]:" + ex.Message);
                        }
                    }
                    else
                    {
                        // This non-correction branch mirrors the correction branch step by step,
                        // but reads the plain current values instead of the after-correction ones.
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
                            // As in the correction branch, this percentage is provisional and is
                            // replaced or cleared by the VAT ID lookup below.
                            prePozycja.Vat = poz.VatProcent;
                            prePozycja.WartoscCalejPozycjiBrutto = poz.WartoscBruttoPrzedRabatem;
                            prePozycja.WartoscCalejPozycjiBruttoZRabatem = poz.WartoscBruttoPoRabacie;
                            prePozycja.WartoscCalejPozycjiNetto = poz.WartoscNettoPrzedRabatem;
                            prePozycja.WartoscCalejPozycjiNettoZRabatem = poz.WartoscNettoPoRabacie;

                            try
                            {
                                // As above, a VAT ID missing from stawkiVat is only logged. The
                                // item keeps this percentage and has no VatSymbol.
                                if (DBNull.Value.Equals(poz.VatId))
                                {
                                    prePozycja.Vat = null;
                                    prePozycja.VatSymbol = null;
                                }
                                else
                                {
                                    var stawkaVAT = stawkiVat.FirstOrDefault(x => x.ID == poz.VatId);
                                    if (stawkaVAT != null)
                                    {
                                        prePozycja.VatSymbol = stawkaVAT.Symbol;
                                        prePozycja.Vat = stawkaVAT.Stawka;
                                    }
                                    else
                                    {
                                        throw new Exception("Nie znaleziono stawki VAT o ID=" + poz.VatId);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas pobierania symbolu stawki VAT: " + ex.Message, ERodzajInfo.Blad));
                            }
                            try
                            {
                                prePozycja.KodDostawy = poz.KodDostawy;
                            }
                            catch
                            {
                            }
                            try
                            {
                                prePozycja.OpisPozycji = poz.Opis;
                            }
                            catch
                            {
                            }

                            // Product lookup follows the same rule as in the correction branch: a
                            // linked product is fetched, otherwise a bare PreTowar gets only the
                            // item name.
                            if (DBNull.Value.Equals(poz.TowarId) == false)
                            {
                                prePozycja.Towar = PobierzTw(poz.TowarId);
                            }
                            else
                            {
                                prePozycja.Towar = new PreTowar();
                                if (DBNull.Value.Equals(poz.TowarNazwa) == false)
                                {
                                    prePozycja.Towar.Nazwa = poz.TowarNazwa;
                                }
                            }
                            preDokument.Produkty.Add(prePozycja);
                        }
                        catch (Exception ex)
                        {
                            // Any item failure here ends the export, and the message carries the
                            // item label.
                            throw new Exception("Błąd podczas eksportu pozycji [" + pozLp + "]:" + ex.Message);
                        }
                    }
                }
                // Reached after the last item or after a cancellation break.
                return preDokument;
            }
            catch (Exception ex)
            {
                // Every exception raised above, including the wrapped customer, address, VAT and
                // item errors, reaches the caller from here.
                throw ex;
            }
        }
    }
}
