/*
 * Builds an erpLinker EDI XML document set from InsERT documents given by their IDs. Each ID is
 * loaded through dokManager, then mapped in order: header, payment, seller, buyer, delivery
 * address, header totals and then each item. The result is one EDocument per ID that did not fail.
 * Lookups use the stawkiVat and formyPlatnosci lists and the mojaFirma address, all set in the
 * constructor. Progress and errors go to the optional worker. A failing document is logged and
 * left out, and the next ID is still processed.
 */
using erpLinker_EDI_XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zensatia
{
    public partial class Konwerter
    {
        /// <summary>
        /// Returns the collected documents, in the order of ids, with failed ones left out. An
        /// empty list yields an empty ErpLinkerDocuments after only the opening log message. The
        /// loop ends early when the worker asks for cancellation.
        /// </summary>
        public ErpLinkerDocuments Pobierz_Wiele_ErpLinkerXML(List<int> ids)
        {
            ErpLinkerDocuments docs = new ErpLinkerDocuments();

            // Declared outside the loop so the finally block at the end of each pass can reach
            // subDok and call Zamknij on it.
            InsERT.SuDokument subDok = null;
            InsERT.SuPozycje pozs = null;
            InsERT.SuPozycja poz = null;
            InsERT.SuPozycjaKorekty pozKor = null;

            worker?.ReportProgress(0, new WiadomoscLoga("Przygotowywanie pliku erpLinker EDI XML", ERodzajInfo.Sukces));
            for (int k = 0; k < ids.Count; k++)
            {
                if (worker?.CancellationPending == true) break;
                // Starts as "ID=" plus the raw ID, for example "ID=57", so that a failure inside
                // Wczytaj still logs something usable. Once the document loads, it is replaced by
                // the full document number.
                string numer = "ID=" + ids[k];
                // Decimal division avoids integer division, which would give 0 until the last
                // document. For example, k=0 with 3 IDs gives 1/3*100 = 33.33, which ToInt32
                // truncates to 33. The last document always gives 100.
                int progres = decimal.ToInt32(decimal.Divide(k + 1, ids.Count) * 100);
                try
                {
                    subDok = dokManager.Wczytaj(ids[k]);

                    numer = subDok.NumerPelny;

                    // In demo mode only indices 0, 1 and 2 are exported. Later documents are still
                    // loaded and logged as skipped, and continue still runs the finally block that
                    // closes them.
                    if (demo && k > 2)
                    {
                        worker?.ReportProgress(progres, new WiadomoscLoga($"DEMO - Pominięto eksport dokumentu [{numer}]", ERodzajInfo.Sukces));
                        continue;
                    }
                    worker?.ReportProgress(progres, new WiadomoscLoga($"Eksport dokumentu [{numer}]", ERodzajInfo.Sukces));

                    // typ decides two things below: whether payment data is read, and which side
                    // of the document the contractor is on.
                    TypyDokumentow typ = TypyDokumentow.ZnajdzTyp(subDok.Typ);

                    var doc = new EDocument();

                    // Each pair writes the same field twice, and the second read wins when it
                    // succeeds. So DataWystawienia overrides DataSprzedazy, and
                    // DataZakonczeniaDostawy overrides DataMagazynowa. Any exception is swallowed,
                    // so the earlier value, or none, remains.
                    try { doc.CreationDateField = subDok.DataSprzedazy; } catch (Exception) { }
                    try { doc.CreationDateField = subDok.DataWystawienia; } catch (Exception) { }
                    try { doc.DeliveryDateField = subDok.DataMagazynowa; } catch { }
                    try { doc.DeliveryDateField = subDok.DataZakonczeniaDostawy; } catch { }
                    doc.Currency = subDok.WalutaSymbol;
                    doc.Description = subDok.Uwagi;
                    doc.Number = subDok.Numer;
                    doc.NumberExternal = subDok.NumerOryginalny;
                    doc.NumberFull = subDok.NumerPelny;
                    doc.Type = TypyDokumentow.ZnajdzTyp_erpLinker(subDok.Typ);
                    // Warehouse is null when PobierzMagazynDokumentu returns null.
                    doc.Warehouse = PobierzMagazynDokumentu(subDok)?.Symbol;

                    // For FSk and FZk corrections, NumberExternal is replaced by the full number
                    // of the corrected document. Those two types also take the correction-item
                    // path below.
                    if (subDok.Typ == TypyDokumentow.FSk.Typ_GT || subDok.Typ == TypyDokumentow.FZk.Typ_GT)//korekta
                    {
                        doc.NumberExternal = subDok.DoDokumentuNumerPelny;
                    }
                    if (typ.MaPlatnosc())
                    {
                        try
                        {
                            // The payment form is chosen by precedence: card, then credit, then
                            // instalments, then transfer. The first with a positive amount wins,
                            // and DBNull amounts are skipped before comparing. Card, credit and
                            // instalment names come from formyPlatnosci by ID and stay "Gotówka"
                            // if the ID is not found. Transfer uses the literal "Przelew". For
                            // example, card 0 and credit 150 gives the credit form's name. Any
                            // exception leaves PaymentTypeName unset.
                            string forma = "Gotówka";
                            if (DBNull.Value.Equals(subDok.PlatnoscKartaKwota) == false && subDok.PlatnoscKartaKwota > 0)
                            {
                                FormaPlatnosci fp = formyPlatnosci.FirstOrDefault(x => x.ID == subDok.PlatnoscKartaId);
                                if (fp != null) forma = fp.Nazwa;
                            }
                            else if (DBNull.Value.Equals(subDok.PlatnoscKredytKwota) == false && subDok.PlatnoscKredytKwota > 0)
                            {
                                FormaPlatnosci fp = formyPlatnosci.FirstOrDefault(x => x.ID == subDok.PlatnoscKredytId);
                                if (fp != null) forma = fp.Nazwa;
                            }
                            else if (DBNull.Value.Equals(subDok.PlatnoscRatyKwota) == false && subDok.PlatnoscRatyKwota > 0)
                            {
                                FormaPlatnosci fp = formyPlatnosci.FirstOrDefault(x => x.ID == subDok.PlatnoscRatyId);
                                if (fp != null) forma = fp.Nazwa;
                            }
                            else if (DBNull.Value.Equals(subDok.PlatnoscPrzelewKwota) == false && subDok.PlatnoscPrzelewKwota > 0) forma = "Przelew";

                            doc.PaymentTypeName = forma;
                        }
                        catch { }
                        // The due date comes from the credit term whenever that term is not
                        // DBNull, whichever payment form was chosen above.
                        if (DBNull.Value.Equals(subDok.PlatnoscKredytTermin) == false)
                        {
                            try { doc.PaymentDueDateField = subDok.PlatnoscKredytTermin; } catch { }
                        }
                    }

                    AddressDataExt s;
                    try
                    {
                        s = new AddressDataExt();
                        // The counterparty is the seller only when the type says so. When it is
                        // the buyer, the seller is mojaFirma. Otherwise the seller stays an empty
                        // address.
                        if (typ.KhNaDokumencie == EKhNaDokumencie.Sprzedajacy && DBNull.Value.Equals(subDok.KontrahentId) == false)
                            s = PobierzKh(subDok.KontrahentId);
                        else if (typ.KhNaDokumencie == EKhNaDokumencie.Kupujacy)
                            s = new AddressDataExt(mojaFirma);
                        doc.Seller = s.GetAsAddressData();
                    }
                    catch (Exception e)
                    {
                        // Only the inner message is kept. The outer catch logs it with the
                        // document number and leaves this document out.
                        throw new Exception("Błąd podczas wczytywania danych sprzedawcy z Subiekta: " + e.Message);
                    }


                    try
                    {
                        AddressDataExt b = new AddressDataExt();
                        // This mirrors the seller logic. The contractor is the buyer for Kupujacy
                        // types, mojaFirma is the buyer for Sprzedajacy types, and otherwise the
                        // buyer stays an empty address. A DBNull KontrahentId on a Kupujacy type
                        // also leaves it empty.
                        if (typ.KhNaDokumencie == EKhNaDokumencie.Kupujacy && DBNull.Value.Equals(subDok.KontrahentId) == false)
                            b = PobierzKh(subDok.KontrahentId);
                        else if (typ.KhNaDokumencie == EKhNaDokumencie.Sprzedajacy) b = new AddressDataExt(mojaFirma);
                        doc.Buyer = b.GetAsAddressData();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Błąd podczas wczytywania danych kupującego z Subiekta: " + ex.Message);
                    }

                    //ADRESY
                    try
                    {
                        // This starts as an empty address, so DeliveryAddress is always assigned.
                        // It is replaced only when AdresDostawyId is set and the lookup by the
                        // document's Identyfikator returns an ID above 0.
                        erpLinker_EDI_XML.AddressData adres_dostawy = new erpLinker_EDI_XML.AddressData();
                        if (!DBNull.Value.Equals(subDok.AdresDostawyId))
                        {
                            var id_adresu_dostawy = PobierzIdhAdresuDostawy(subDok.Identyfikator);
                            if (id_adresu_dostawy > 0)
                            {
                                adres_dostawy = PobierzAdresDostawy(id_adresu_dostawy);
                            }
                        }
                        doc.DeliveryAddress = adres_dostawy;
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Błąd podczas wczytywania danych dostawy z Subiekta: " + e.Message);
                    }

                    // Totals are copied from the document header, not summed from the exported
                    // items.
                    doc.Summary.Subtotal = subDok.WartoscNetto;
                    doc.Summary.Tax = subDok.WartoscVat;
                    doc.Summary.TotalWithTax = subDok.WartoscBrutto;

                    pozs = subDok.Pozycje;
                    // Pozycje is indexed from 1 to Liczba inclusive.
                    for (int i = 1; i <= pozs.Liczba; i++)
                    {
                        // Breaking here still adds the document with the items gathered so far.
                        // The check at the top of the outer loop then ends the run.
                        if (worker?.CancellationPending == true) break;
                        // This holds the position until the item is read, and then becomes "Lp.
                        // symbol", for example "3. ABC". An error message can therefore name the
                        // item even when reading fails early.
                        string licznik = i.ToString();
                        try
                        {
                            DocumentItem item;

                            if (subDok.Typ == TypyDokumentow.FSk.Typ_GT || subDok.Typ == TypyDokumentow.FZk.Typ_GT)//korekta
                            {
                                // Correction items are read through SuPozycjaKorekty, and every
                                // quantity, price and amount is taken from the PoKorekcie
                                // properties.
                                pozKor = pozs[i];

                                licznik = pozKor.Lp + ". " + pozKor.TowarSymbol;

                                item = new DocumentItem
                                {
                                    Amount = pozKor.WartoscNettoPoRabaciePoKorekcie,
                                    AmountWithTax = pozKor.WartoscBruttoPoRabaciePoKorekcie,
                                    Name = pozKor.TowarNazwa,
                                    Quantity = pozKor.IloscJmPoKorekcie,
                                    SKU = pozKor.TowarSymbol,
                                    PKWiU = pozKor.TowarPKWiU,
                                    UnitOfMeasure = pozKor.Jm,
                                    UnitPrice = pozKor.CenaNettoPrzedRabatemPoKorekcie,
                                    UnitPriceWithTax = pozKor.CenaBruttoPrzedRabatemPoKorekcie,
                                    UnitPriceAfterDiscount = pozKor.CenaNettoPoRabaciePoKorekcie,
                                    UnitPriceWithTaxAfterDiscount = pozKor.CenaBruttoPoRabaciePoKorekcie
                                };
                                // The CN code and description are optional here, and a failed read
                                // leaves them unset.
                                try { item.CodeCN = pozKor.TowarKodCN; } catch { }
                                try { item.Description = pozKor.OpisPoKorekcie; } catch { }

                                try
                                {
                                    // A DBNull VAT ID gives a null TaxCode. An ID missing from
                                    // stawkiVat throws, but the throw is caught just below. It is
                                    // logged as an error with percentage 0, and the item is still
                                    // exported without a TaxCode.
                                    if (DBNull.Value.Equals(pozKor.VatIdPoKorekcie))
                                    {
                                        item.TaxCode = null;
                                    }
                                    else
                                    {
                                        var stawka = stawkiVat.FirstOrDefault(x => x.ID == pozKor.VatIdPoKorekcie);
                                        if (stawka != null) item.TaxCode = stawka.Symbol;
                                        else throw new Exception("Nie znaleziono stawi VAT o ID=" + pozKor.VatIdPoKorekcie);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas pobierania symbolu stawki VAT: " + ex.Message, ERodzajInfo.Blad));
                                }

                                try
                                {
                                    // The EAN is read only when the item has a TowarId. A failure
                                    // is logged and the item is kept.
                                    if (DBNull.Value.Equals(pozKor.TowarId) == false)
                                        item.EAN = PobierzPodstawowyKodKreskowy(pozKor.TowarId);
                                }
                                catch (Exception ex)
                                {
                                    worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania kodu kreskowego kartoteki: " + ex.Message, ERodzajInfo.Blad));
                                }

                                // TowarRodzaj is compared as a string. "1", "4" and "8" map to
                                // Product, and "2" and "16" map to Service. Null or any other
                                // value leaves Type unassigned by this code.
                                string rodzaj = pozKor.TowarRodzaj?.ToString();
                                if (rodzaj == "1")//towar
                                {
                                    item.Type = EDocumentItemType.Product;
                                }
                                else if (rodzaj == "2")//usługa
                                {
                                    item.Type = EDocumentItemType.Service;
                                }
                                else if (rodzaj == "4")//opłata
                                {
                                    item.Type = EDocumentItemType.Product;
                                }
                                else if (rodzaj == "8")//złom
                                {
                                    item.Type = EDocumentItemType.Product;
                                }
                                else if (rodzaj == "16")//towar bez stanu
                                {
                                    item.Type = EDocumentItemType.Service;
                                }
                            }
                            else
                            {
                                // Regular items are read through SuPozycja. Unlike correction
                                // items, they also get a SerialNumber taken from KodDostawy.
                                poz = pozs[i];
                                licznik = poz.Lp + ". " + poz.TowarSymbol;

                                item = new DocumentItem
                                {
                                    Amount = poz.WartoscNettoPoRabacie,
                                    AmountWithTax = poz.WartoscBruttoPoRabacie,
                                    Name = poz.TowarNazwa,
                                    Quantity = poz.IloscJm,
                                    SKU = poz.TowarSymbol,
                                    PKWiU = poz.TowarPKWiU,
                                    UnitOfMeasure = poz.Jm,
                                    UnitPrice = poz.CenaNettoPrzedRabatem,
                                    UnitPriceWithTax = poz.CenaBruttoPrzedRabatem,
                                    UnitPriceAfterDiscount = poz.CenaNettoPoRabacie,
                                    UnitPriceWithTaxAfterDiscount = poz.CenaBruttoPoRabacie
                                };
                                try { item.CodeCN = poz.TowarKodCN; } catch { }
                                try { item.Description = poz.Opis; } catch { }
                                // A failed KodDostawy read leaves SerialNumber unset without
                                // logging.
                                try
                                {
                                    item.SerialNumber = poz.KodDostawy;
                                }
                                catch { }
                                try
                                {
                                    // This follows the same VAT rule as the correction branch:
                                    // DBNull gives a null TaxCode, and an unknown ID is logged
                                    // while the item is kept.
                                    if (DBNull.Value.Equals(poz.VatId))
                                    {
                                        item.TaxCode = null;
                                    }
                                    else
                                    {
                                        var stawka = stawkiVat.FirstOrDefault(x => x.ID == poz.VatId);
                                        if (stawka != null) item.TaxCode = stawka.Symbol;
                                        else throw new Exception("Nie znaleziono stawi VAT o ID=" + poz.VatId);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas pobierania symbolu stawki VAT: " + ex.Message, ERodzajInfo.Blad));
                                }
                                try
                                {
                                    if (DBNull.Value.Equals(poz.TowarId) == false)
                                        item.EAN = PobierzPodstawowyKodKreskowy(poz.TowarId);
                                }
                                catch (Exception ex)
                                {
                                    worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania kodu kreskowego kartoteki: " + ex.Message, ERodzajInfo.Blad));
                                }

                                // This uses the same TowarRodzaj mapping as the correction branch:
                                // "1", "4" and "8" give Product, "2" and "16" give Service, and
                                // other values leave Type unassigned.
                                string rodzaj = poz.TowarRodzaj?.ToString();
                                if (rodzaj == "1")//towar
                                {
                                    item.Type = EDocumentItemType.Product;
                                }
                                else if (rodzaj == "2")//usługa
                                {
                                    item.Type = EDocumentItemType.Service;
                                }
                                else if (rodzaj == "4")//opłata
                                {
                                    item.Type = EDocumentItemType.Product;
                                }
                                else if (rodzaj == "8")//złom
                                {
                                    item.Type = EDocumentItemType.Product;
                                }
                                else if (rodzaj == "16")//towar bez stanu
                                {
                                    item.Type = EDocumentItemType.Service;
                                }
                            }

                            // An item is added only when no exception escaped its branch. Escaping
                            // errors, such as a failing indexer or initializer read, are rethrown
                            // below and cost the whole document.
                            doc.Items.Add(item);
                        }
                        catch (Exception e)
                        {
                            // The message carries licznik, so the log shows which item failed. The
                            // outer catch then drops the whole document.
                            throw new Exception("Błąd podczas eksportu pozycji [" + licznik + "]:" + e.Message);
                        }
                    }
                    // The document is added only after its item loop finishes, or after that loop
                    // is cut short by cancellation.
                    docs.Documents.Add(doc);
                }
                catch (Exception e)
                {
                    // This is logged at the document's progress value, and the loop moves on to
                    // the next ID.
                    worker?.ReportProgress(progres, new WiadomoscLoga("Błąd podczas eksportu [" + numer + "]: " + e.Message, ERodzajInfo.Blad));
                }
                finally { try { subDok.Zamknij(); } catch (Exception) { } }
            }
            // Documents that failed or were skipped in demo mode are not in the returned set, so
            // callers cannot count on one entry per ID.
            return docs;
        }
    }
}
