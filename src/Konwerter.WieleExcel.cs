/*
 * Exports a list of documents, read one by one from the Subiekt document manager, into a single
 * EPPlus worksheet for the caller to save or convert. The uiSettings flags decide which columns
 * exist. The same flags are tested twice, once to write the header row and once per document to
 * fill the cells, so both passes must keep the same column order. Each document's header, party,
 * delivery and total columns are written once on its first row and reused for its other item rows.
 * Progress, demo skips and per-document errors go through the optional worker, and a document that
 * fails is logged and skipped while the rest continue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using ADODB;
using InsERT;
using OfficeOpenXml;
using OfficeOpenXml.Style;

using erpLinker_EDI_XML;

using ApiNexoDodatki;

namespace zensatia
{
    public partial class Konwerter
    {
        /// <summary>
        /// Builds one worksheet: row 1 holds the headers, then one row per line item of each
        /// document in ids, with the document's own columns repeated on every item row. It returns
        /// the package, a Columns value one past the last used column (as Pobierz_Jeden_Excel does,
        /// for CsvWriter), and a Rows value one past the last row written. For example, two
        /// documents with 3 and 2 items fill rows 2 to 6 and return Rows = 7.
        /// </summary>
        public KonwerterResult Pobierz_Wiele_Excel(List<int> ids)
        {
            // The start message is reported at 0 percent; per-document messages later carry the
            // real percentage.
            worker?.ReportProgress(0, new WiadomoscLoga("Przygotowywanie pliku Excel", ERodzajInfo.Sukces));

            // The package is created here and handed out in the result without being disposed, so
            // the caller owns it.
            ExcelPackage excel = new ExcelPackage();
            excel.Workbook.Worksheets.Add("Arkusz 1");

            ExcelWorksheet ws1 = excel.Workbook.Worksheets[1];
            ws1.Name = "Arkusz 1";

            // row and column are 1-based EPPlus cell coordinates, and column is reset to 1 at the
            // start of each document.
            int row = 1;
            int column = 1;
            // maxColumn stays 1 unless at least one item row is written, because it is only
            // updated inside the item loop.
            int maxColumn = 1;

            #region Nagłówki

            // Each flag here adds one header cell and advances column. The data block below must
            // test the same flags in the same order, or values land under the wrong headers.
            if (uiSettings.EksportDane_TypDok)
                ws1.Cells[row, column++].Value = "Typ";
            if (uiSettings.EksportDane_DataWystawienia)
                ws1.Cells[row, column++].Value = "Data wystawienia";
            if (uiSettings.EksportDane_DataMagazynowa)
                ws1.Cells[row, column++].Value = "Data magazynowa";
            if (uiSettings.EksportDane_NumerDokumentu)
                ws1.Cells[row, column++].Value = "Numer";
            if (uiSettings.EksportDane_NumerZewnetrzny)
                ws1.Cells[row, column++].Value = "Numer zewnętrzny";
            if (uiSettings.EksportDane_Waluta)
                ws1.Cells[row, column++].Value = "Waluta";
            if (uiSettings.EksportDane_RodzajPlatnosci)
                ws1.Cells[row, column++].Value = "Płatność";
            if (uiSettings.EksportDane_TerminPlatnosci)
                ws1.Cells[row, column++].Value = "Termin płatności";
            if (uiSettings.EksportDane_Uwagi)
                ws1.Cells[row, column++].Value = "Uwagi";
            if (uiSettings.EksportDane_KodJpk)
                ws1.Cells[row, column++].Value = "JPK";

            // The seller, buyer and delivery groups add fixed blocks of 10, 10 and 9 columns.
            // These match the number of cells each group writes per document.
            if (uiSettings.EksportDane_Sprzedawca)
            {
                ws1.Cells[row, column++].Value = "Sprzedawca-Symbol";
                ws1.Cells[row, column++].Value = "Sprzedawca-Nazwa";
                ws1.Cells[row, column++].Value = "Sprzedawca-NIP";
                ws1.Cells[row, column++].Value = "Sprzedawca-Ulica";
                ws1.Cells[row, column++].Value = "Sprzedawca-Ulica 2";
                ws1.Cells[row, column++].Value = "Sprzedawca-Kod pocztowy";
                ws1.Cells[row, column++].Value = "Sprzedawca-Miejscowość";
                ws1.Cells[row, column++].Value = "Sprzedawca-Państwo";
                ws1.Cells[row, column++].Value = "Sprzedawca-Email";
                ws1.Cells[row, column++].Value = "Sprzedawca-Telefon";
            }
            if (uiSettings.EksportDane_Kupujacy)
            {
                ws1.Cells[row, column++].Value = "Kupujący-Symbol";
                ws1.Cells[row, column++].Value = "Kupujący-Nazwa";
                ws1.Cells[row, column++].Value = "Kupujący-NIP";
                ws1.Cells[row, column++].Value = "Kupujący-Ulica";
                ws1.Cells[row, column++].Value = "Kupujący-Ulica 2";
                ws1.Cells[row, column++].Value = "Kupujący-Kod pocztowy";
                ws1.Cells[row, column++].Value = "Kupujący-Miejscowość";
                ws1.Cells[row, column++].Value = "Kupujący-Państwo";
                ws1.Cells[row, column++].Value = "Kupujący-Email";
                ws1.Cells[row, column++].Value = "Kupujący-Telefon";
            }
            if (uiSettings.EksportDane_AdresDostawy)
            {
                ws1.Cells[row, column++].Value = "Dostawa-Nazwa";
                ws1.Cells[row, column++].Value = "Dostawa-NIP";
                ws1.Cells[row, column++].Value = "Dostawa-Ulica";
                ws1.Cells[row, column++].Value = "Dostawa-Ulica 2";
                ws1.Cells[row, column++].Value = "Dostawa-Kod pocztowy";
                ws1.Cells[row, column++].Value = "Dostawa-Miejscowość";
                ws1.Cells[row, column++].Value = "Dostawa-Państwo";
                ws1.Cells[row, column++].Value = "Dostawa-Email";
                ws1.Cells[row, column++].Value = "Dostawa-Telefon";
            }

            if (uiSettings.EksportDane_WartoscNettoDokumentu)
                ws1.Cells[row, column++].Value = "Wartość netto";
            if (uiSettings.EksportDane_WartoscVatDokumentu)
                ws1.Cells[row, column++].Value = "Wartość VAT";
            if (uiSettings.EksportDane_WartoscBruttoDokumentu)
                ws1.Cells[row, column++].Value = "Wartość brutto";
            if (uiSettings.EksportDane_DataEksportu)
                ws1.Cells[row, column++].Value = "Data eksportu";

            // The headers from here on belong to item columns. Every column before this point is a
            // document column that is repeated for each item.
            if (uiSettings.EksportDane_RodzajKartoteki)
                ws1.Cells[row, column++].Value = "Rodzaj kartoteki";
            if (uiSettings.EksportDane_SymbolKartoteki)
                ws1.Cells[row, column++].Value = "Symbol";
            if (uiSettings.EksportDane_KodKreskowy)
                ws1.Cells[row, column++].Value = "Kod kreskowy";
            if (uiSettings.EksportDane_SymbolUDostawcy)
                ws1.Cells[row, column++].Value = "Symbol u dostawcy";
            if (uiSettings.EksportDane_NazwaKartoteki)
                ws1.Cells[row, column++].Value = "Nazwa";
            if (uiSettings.EksportDane_OpisKartoteki)
                ws1.Cells[row, column++].Value = "Opis kartoteki";
            if (uiSettings.EksportDane_OpisPozycji)
                ws1.Cells[row, column++].Value = "Opis pozycji";
            if (uiSettings.EksportDane_Ilosc)
                ws1.Cells[row, column++].Value = "Ilość";
            if (uiSettings.EksportDane_Jm)
                ws1.Cells[row, column++].Value = "Jm";
            if (uiSettings.EksportDane_StawkaVat)
                ws1.Cells[row, column++].Value = "Stawka VAT";
            if (uiSettings.EksportDane_CenaNetto)
                ws1.Cells[row, column++].Value = "Cena netto";
            if (uiSettings.EksportDane_CentaBrutto)
                ws1.Cells[row, column++].Value = "Cena brutto";
            if (uiSettings.EksportDane_WartoscNettoPozycji)
                ws1.Cells[row, column++].Value = "Wartość pozycji netto";
            if (uiSettings.EksportDane_WartoscBruttoPozycji)
                ws1.Cells[row, column++].Value = "Wartość pozycji brutto";

            #endregion

            // Data starts on row 2, directly under the header row.
            row++;
            column = 1;
            // dok is declared outside the loop so the finally block can close it after each
            // iteration.
            SuDokument dok = null;
            SuPozycje pozycje;
            SuPozycja poz;

            #region Dane

            // Documents are processed in the order of ids, and each may span several rows, one per
            // item.
            for (int j = 0; j < ids.Count; j++)
            {
                column = 1;
                // Cancellation is checked before each document. Breaking here still returns the
                // rows already written.
                if (worker?.CancellationPending == true) break;
                // info starts as the raw id so an error while loading can still be logged. Once
                // loading succeeds it is replaced by the full document number.
                string info = "ID=" + ids[j];
                // The percentage counts the current document as done. For example, j = 0 of 4 ids
                // gives 1/4 × 100 = 25, and ToInt32 drops any fraction.
                int percent = decimal.ToInt32(decimal.Divide(j + 1, ids.Count) * 100);
                try
                {
                    dok = dokManager.Wczytaj(ids[j]);
                    info = dok.NumerPelny;
                    // In demo mode only the first three documents (indexes 0, 1 and 2) are
                    // exported. Later ones are still loaded and closed, but no row is written.
                    if (demo && j > 2)
                    {
                        worker?.ReportProgress(percent, new WiadomoscLoga("DEMO - Pominięto eksport dokumentu [" + info + "]", ERodzajInfo.Sukces));
                        continue;
                    }
                    worker?.ReportProgress(percent, new WiadomoscLoga("Eksport dokumentu [" + info + "]", ERodzajInfo.Sukces));

                    // The type descriptor for dok.Typ can be null; the type column then shows
                    // "--".
                    TypyDokumentow tdok = TypyDokumentow.ZnajdzTyp(dok.Typ);

                    try
                    {
                        #region Nagłówek

                        if (uiSettings.EksportDane_TypDok)
                        {
                            ws1.Cells[row, column++].Value = tdok == null ? "--" : tdok.Typ.ToString();
                        }
                        if (uiSettings.EksportDane_DataWystawienia)
                        {
                            try
                            {
                                ws1.Cells[row, column].Value = dok.DataSprzedazy.ToString("yyyy-MM-dd");
                            }
                            catch { }
                            try
                            {
                                ws1.Cells[row, column++].Value = dok.DataWystawienia.ToString("yyyy-MM-dd");
                            }
                            catch { }
                        }
                        if (uiSettings.EksportDane_DataMagazynowa)
                        {
                            try
                            {
                                ws1.Cells[row, column].Value = dok.DataMagazynowa.ToString("yyyy-MM-dd");
                            }
                            catch { }
                            try
                            {
                                ws1.Cells[row, column++].Value = dok.DataZakonczeniaDostawy.ToString("yyyy-MM-dd");
                            }
                            catch { }
                        }
                        if (uiSettings.EksportDane_NumerDokumentu)
                            ws1.Cells[row, column++].Value = dok.NumerPelny;

                        if (uiSettings.EksportDane_NumerZewnetrzny)
                            ws1.Cells[row, column++].Value = dok.NumerOryginalny;

                        if (uiSettings.EksportDane_Waluta)
                            ws1.Cells[row, column++].Value = dok.WalutaSymbol;

                        // The payment column shows one payment form, checked in this priority
                        // order: card, credit, installments, transfer. Cash is the default when no
                        // part has a positive amount.
                        if (uiSettings.EksportDane_RodzajPlatnosci)
                        {
                            try
                            {
                                string platnosc = "Gotówka";

                                // The amounts and ids can be DBNull, so each is checked before the
                                // numeric comparison. A card payment whose form id is not in
                                // formyPlatnosci keeps the "Gotówka" label.
                                if (!(dok.PlatnoscKartaKwota is DBNull) && dok.PlatnoscKartaKwota > 0)
                                {
                                    FormaPlatnosci fKarta = formyPlatnosci.FirstOrDefault(x => x.ID == dok.PlatnoscKartaId);
                                    if (fKarta != null)
                                        platnosc = fKarta.Nazwa;
                                }
                                else if (!(dok.PlatnoscKredytKwota is DBNull) && dok.PlatnoscKredytKwota > 0)
                                {
                                    // A credit part with no form id gets the generic trade-credit
                                    // label. With an id, the name comes from formyPlatnosci.
                                    if (dok.PlatnoscKredytId is DBNull)
                                        platnosc = "Kredyt kupiecki";
                                    else
                                    {
                                        FormaPlatnosci fKredyt = formyPlatnosci.FirstOrDefault(x => x.ID == dok.PlatnoscKredytId);
                                        if (fKredyt != null)
                                            platnosc = fKredyt.Nazwa;
                                    }
                                }
                                else if (!(dok.PlatnoscRatyKwota is DBNull) && dok.PlatnoscRatyKwota > 0)
                                {
                                    FormaPlatnosci fRaty = formyPlatnosci.FirstOrDefault(x => x.ID == dok.PlatnoscRatyId);
                                    if (fRaty != null)
                                        platnosc = fRaty.Nazwa;
                                }
                                else if (!(dok.PlatnoscPrzelewKwota is DBNull) && dok.PlatnoscPrzelewKwota > 0)
                                    platnosc = "Przelew";

                                ws1.Cells[row, column++].Value = platnosc;
                            }
                            catch
                            {
                                // On any failure the cell stays empty but column still advances,
                                // so the following columns stay aligned with their headers.
                                column++;
                            }
                        }
                        if (uiSettings.EksportDane_TerminPlatnosci)
                        {
                            // With no credit term the column is skipped empty, which keeps later
                            // cells in place.
                            if (!(dok.PlatnoscKredytTermin is DBNull))
                            {
                                try
                                {
                                    ws1.Cells[row, column++].Value = dok.PlatnoscKredytTermin.ToString();
                                }
                                catch { }
                            }
                            else
                                column++;
                        }

                        if (uiSettings.EksportDane_Uwagi)
                            ws1.Cells[row, column++].Value = dok.Uwagi;

                        // The JPK column is written as an empty string for every document.
                        if (uiSettings.EksportDane_KodJpk)
                            ws1.Cells[row, column++].Value = "";

                        #endregion
                    }
                    catch (Exception e1)
                    {
                        // The cause is rewrapped with context and reaches the per-document catch
                        // below, which logs it and moves on to the next document.
                        throw new Exception("Błąd podczas wczytywania danych dokumentu z Subiekta: " + e1.Message);
                    }

                    #region Sprzedawca
                    if (uiSettings.EksportDane_Sprzedawca)
                    {
                        try
                        {
                            AddressDataExt sprzedawca = new AddressDataExt();
                            // Which side is the contractor depends on the document type. If the
                            // contractor sells, the seller is read from the contractor record. If
                            // the contractor buys, the seller is mojaFirma. Otherwise the ten
                            // cells are written from an empty AddressDataExt.
                            if (tdok.KhNaDokumencie == EKhNaDokumencie.Sprzedajacy && !(dok.KontrahentId is DBNull))
                                sprzedawca = PobierzKh(dok.KontrahentId);
                            else if (tdok.KhNaDokumencie == EKhNaDokumencie.Kupujacy)
                                sprzedawca = new AddressDataExt(mojaFirma);

                            ws1.Cells[row, column++].Value = sprzedawca.Symbol;
                            ws1.Cells[row, column++].Value = sprzedawca.CompanyName;
                            ws1.Cells[row, column++].Value = sprzedawca.TaxID;
                            ws1.Cells[row, column++].Value = sprzedawca.Street;
                            // StreetNumber fills the column headed "Ulica 2".
                            ws1.Cells[row, column++].Value = sprzedawca.StreetNumber;
                            ws1.Cells[row, column++].Value = sprzedawca.PostCode;
                            ws1.Cells[row, column++].Value = sprzedawca.City;
                            ws1.Cells[row, column++].Value = sprzedawca.Country;
                            ws1.Cells[row, column++].Value = sprzedawca.Email;
                            ws1.Cells[row, column++].Value = sprzedawca.Phone;
                        }
                        catch (Exception e)
                        {
                            throw new Exception("Błąd podczas wczytywania danych sprzedawcy z Subiekta: " + e.Message);
                        }
                    }
                    #endregion

                    #region Kupujący
                    if (uiSettings.EksportDane_Kupujacy)
                    {
                        try
                        {
                            AddressDataExt kupujacy = new AddressDataExt();
                            // This mirrors the seller logic: the buyer is the contractor when the
                            // type marks the contractor as buyer, and mojaFirma when the
                            // contractor is the seller.
                            if (tdok.KhNaDokumencie == EKhNaDokumencie.Kupujacy && !(dok.KontrahentId is DBNull))
                                kupujacy = PobierzKh(dok.KontrahentId);
                            else if (tdok.KhNaDokumencie == EKhNaDokumencie.Sprzedajacy)
                                kupujacy = new AddressDataExt(mojaFirma);

                            ws1.Cells[row, column++].Value = kupujacy.Symbol;
                            ws1.Cells[row, column++].Value = kupujacy.CompanyName;
                            ws1.Cells[row, column++].Value = kupujacy.TaxID;
                            ws1.Cells[row, column++].Value = kupujacy.Street;
                            ws1.Cells[row, column++].Value = kupujacy.StreetNumber;
                            ws1.Cells[row, column++].Value = kupujacy.PostCode;
                            ws1.Cells[row, column++].Value = kupujacy.City;
                            ws1.Cells[row, column++].Value = kupujacy.Country;
                            ws1.Cells[row, column++].Value = kupujacy.Email;
                            ws1.Cells[row, column++].Value = kupujacy.Phone;
                        }
                        catch (Exception e)
                        {
                            throw new Exception("Błąd podczas wczytywania danych kupującego z Subiekta: " + e.Message);
                        }
                    }
                    #endregion

                    #region Dostawa

                    if (uiSettings.EksportDane_AdresDostawy)
                    {
                        try
                        {
                            AddressData AdresDostawy = new AddressData();
                            // The delivery address is looked up only when the document has one.
                            // The identifier resolved from the document is used only if it is
                            // positive; otherwise the nine columns are written from an empty
                            // AddressData.
                            if (!(dok.AdresDostawyId is DBNull))
                            {
                                dynamic id = PobierzIdhAdresuDostawy(dok.Identyfikator);
                                if (id > 0)
                                    AdresDostawy = PobierzAdresDostawy(id);
                            }
                            ws1.Cells[row, column++].Value = AdresDostawy.CompanyName;
                            ws1.Cells[row, column++].Value = AdresDostawy.TaxID;
                            ws1.Cells[row, column++].Value = AdresDostawy.Street;
                            ws1.Cells[row, column++].Value = AdresDostawy.StreetNumber;
                            ws1.Cells[row, column++].Value = AdresDostawy.PostCode;
                            ws1.Cells[row, column++].Value = AdresDostawy.City;
                            ws1.Cells[row, column++].Value = AdresDostawy.Country;
                            ws1.Cells[row, column++].Value = AdresDostawy.Email;
                            ws1.Cells[row, column++].Value = AdresDostawy.Phone;
                        }
                        catch (Exception e)
                        {
                            throw new Exception("Błąd podczas wczytywania danych dostawy z Subiekta: " + e.Message);
                        }
                    }

                    #endregion

                    #region Stopka

                    // Document totals sit on the first row of the document and are carried to the
                    // item rows together with the other document columns.
                    if (uiSettings.EksportDane_WartoscNettoDokumentu)
                        ws1.Cells[row, column++].Value = dok.WartoscNetto;
                    if (uiSettings.EksportDane_WartoscVatDokumentu)
                        ws1.Cells[row, column++].Value = dok.WartoscVat;
                    if (uiSettings.EksportDane_WartoscBruttoDokumentu)
                        ws1.Cells[row, column++].Value = dok.WartoscBrutto;
                    // The export time is taken as each document is written, formatted with the
                    // current culture, so it can differ slightly between documents.
                    if (uiSettings.EksportDane_DataEksportu)
                        ws1.Cells[row, column++].Value = DateTime.Now.ToString();

                    #endregion

                    #region Pozycje

                    // Items are indexed from 1 to Liczba, which is why the loop below starts at 1
                    // and uses <=.
                    pozycje = dok.Pozycje;
                    poz = null;
                    // columnChk is the first item column and rowChk is the document's first row.
                    // Together they mark the block of document columns that each extra item row
                    // needs.
                    int columnChk = column;
                    int rowChk = row;
                    for (int i = 1; i <= pozycje.Liczba; i++)
                    {
                        // Cancelling mid-document keeps the items already written. The outer loop
                        // then stops at its next check.
                        if (worker?.CancellationPending == true) break;

                        column = columnChk;
                        // From the second item on, KopiujWierszDaneDokumentu gets the width of the
                        // document block (columnChk - 1 columns), the source row rowChk and the
                        // target row. For example, with 12 document columns and items on rows 5 to
                        // 7, rows 6 and 7 receive columns 1 to 12 from row 5.
                        if (row > rowChk)
                            KopiujWierszDaneDokumentu(ws1, columnChk - 1, rowChk, row);

                        poz = pozycje[i];

                        if (uiSettings.EksportDane_RodzajKartoteki)
                        {
                            // The numeric kind codes 1, 2, 4, 8 and 16 are turned into names. Any
                            // other code is written as its number, and a null kind leaves the cell
                            // empty.
                            string rodzaj = (poz.TowarRodzaj == null ? null : poz.TowarRodzaj.ToString());

                            if (rodzaj == "1")
                                rodzaj = "towar";
                            else if (rodzaj == "2")
                                rodzaj = "usługa";
                            else if (rodzaj == "4")
                                rodzaj = "opakowanie";
                            else if (rodzaj == "8")
                                rodzaj = "komplet";
                            else if (rodzaj == "16")
                                rodzaj = "opłata";

                            ws1.Cells[row, column++].Value = rodzaj;
                        }

                        if (uiSettings.EksportDane_SymbolKartoteki)
                            ws1.Cells[row, column++].Value = poz.TowarSymbol;

                        if (uiSettings.EksportDane_KodKreskowy)
                        {
                            // The finally block advances column whether the barcode is found,
                            // missing (no TowarId) or fails to load, so a barcode error never
                            // shifts the later columns.
                            try
                            {
                                if (!(poz.TowarId is DBNull))
                                {
                                    try
                                    {
                                        string KodKreskowy = PobierzPodstawowyKodKreskowy(poz.TowarId);
                                        ws1.Cells[row, column].Value = KodKreskowy;
                                    }
                                    catch (Exception ex)
                                    {
                                        // A barcode failure is only logged, and the item row is
                                        // still completed.
                                        worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania kodu kreskowego kartoteki \"" + poz.TowarSymbol + "\": " + ex.Message, ERodzajInfo.Blad));
                                    }
                                }
                                else
                                    ws1.Cells[row, column].Value = "";
                            }
                            finally
                            {
                                column++;
                            }
                        }

                        if (uiSettings.EksportDane_SymbolUDostawcy)
                            ws1.Cells[row, column++].Value = poz.TowarSymbolUDostawcy;

                        if (uiSettings.EksportDane_NazwaKartoteki)
                            ws1.Cells[row, column++].Value = poz.TowarNazwa;
                        if (uiSettings.EksportDane_OpisKartoteki)
                            ws1.Cells[row, column++].Value = poz.TowarOpis;

                        if (uiSettings.EksportDane_OpisPozycji)
                            ws1.Cells[row, column++].Value = poz.Opis;

                        if (uiSettings.EksportDane_Ilosc)
                            ws1.Cells[row, column++].Value = poz.IloscJm;

                        if (uiSettings.EksportDane_Jm)
                            ws1.Cells[row, column++].Value = poz.Jm;

                        if (uiSettings.EksportDane_StawkaVat)
                        {
                            // The VAT symbol comes from the cached stawkiVat list. An id that is
                            // not in the list throws into the catch below, which logs it and
                            // leaves the cell empty.
                            try
                            {
                                if (poz.VatId is DBNull)
                                {
                                    ws1.Cells[row, column].Value = "";
                                }
                                else
                                {
                                    StawkaVAT vat = stawkiVat.FirstOrDefault(x => x.ID == poz.VatId);
                                    if (vat != null)
                                        ws1.Cells[row, column].Value = vat.Symbol;
                                    else
                                        throw new Exception("Nie znaleziono stawi VAT o ID=" + poz.VatId);
                                }
                            }
                            catch (Exception e)
                            {
                                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas pobierania symbolu stawki VAT pozycji \"" + poz.TowarSymbol + "\": " + e.Message, ERodzajInfo.Blad));
                            }
                            finally
                            {
                                // As with the barcode, column advances here even after an error,
                                // so the price and value columns keep their places.
                                column++;
                            }
                        }

                        // Prices and values are taken after discount (PoRabacie), matching the
                        // headers above.
                        if (uiSettings.EksportDane_CenaNetto)
                            ws1.Cells[row, column++].Value = poz.CenaNettoPoRabacie;
                        if (uiSettings.EksportDane_CentaBrutto)
                            ws1.Cells[row, column++].Value = poz.CenaBruttoPoRabacie;
                        if (uiSettings.EksportDane_WartoscNettoPozycji)
                            ws1.Cells[row, column++].Value = poz.WartoscNettoPoRabacie;
                        if (uiSettings.EksportDane_WartoscBruttoPozycji)
                            ws1.Cells[row, column++].Value = poz.WartoscBruttoPoRabacie;

                        // Each item takes its own row, so row ends one past the document's last
                        // item.
                        row++;
                        // maxColumn is the last column written on this row. For example, if the
                        // last write was in column 20, column is 21 and maxColumn becomes 20.
                        maxColumn = column - 1;
                    }
                    // A document with no items keeps its row, so the next one starts below it.
                    if (row == rowChk)
                        row++;

                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception for this document is logged with its number, or with its id if
                    // loading failed, and the loop continues with the next id.
                    worker?.ReportProgress(percent, new WiadomoscLoga("Błąd podczas eksportu [" + info + "]: " + ex.Message, ERodzajInfo.Blad));
                }
                finally
                {
                    try
                    {
                        // The document is closed after each iteration, including skipped and
                        // failed ones. Errors from closing are ignored.
                        dok.Zamknij();
                    }
                    catch (Exception) { }
                }
            }

            #endregion

            // Rows is one past the last row written, and Columns is one past the last item column.
            return new KonwerterResult
            {
                Excel = excel,
                Columns = maxColumn + 1,
                Rows = row
            };
        }
    }
}
