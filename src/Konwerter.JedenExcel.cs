/*
 * Builds an in-memory Excel workbook for one ERP document (suDok) as a flat table. Row 1 holds the
 * headers. Each document position gets its own row, with the document-level columns repeated on
 * the left and the position columns on the right. Every column is switched on by a uiSettings
 * flag, and the header code and the value code test the same flags in the same order. So each
 * block must advance the column counter by exactly as many cells as it has headers, even when a
 * value fails to load. Failures in document or contractor data stop the export with a wrapped
 * exception, while lookup failures for a single position are only logged through worker.
 */
using ADODB;
using System;
using System.Linq;
using System.Windows.Forms;
using InsERT;
using erpLinker_EDI_XML;
using System.Security.Cryptography;
using zenrilor.PreEncjeERP;

using OfficeOpenXml.Table;
using OfficeOpenXml;
using ApiNexoDodatki;
using OfficeOpenXml.Style;

namespace zensatia
{
    public partial class Konwerter
    {
        /// <summary>
        /// Eksportuje pojedynczy dokument do Excela
        /// </summary>
        public KonwerterResult Pobierz_Jeden_Excel(SuDokument suDok)
        {
            // Logged at progress 0 before anything is built; worker is optional, so with no
            // background worker the export simply reports nothing.
            worker?.ReportProgress(0, new WiadomoscLoga("Eksport dokumentu do 1 Excel [" + suDok.NumerPelny + "]", ERodzajInfo.Sukces));

            // The package is not disposed here; it is handed back inside KonwerterResult, so the
            // caller owns it and decides how to save and dispose it.
            ExcelPackage excel = new ExcelPackage();
            excel.Workbook.Worksheets.Add("Arkusz 1");
            ExcelWorksheet exWs = excel.Workbook.Worksheets[1];
            exWs.Name = "Arkusz 1";

            // Header row. col starts at 1 and each enabled flag claims the next column. Data cells
            // below are placed purely by the running col value, not by header name, so this order
            // must match the order in which values are written.
            int row = 1;
            int col = 1;
            if (uiSettings.EksportDane_TypDok) exWs.Cells[row, col++].Value = "Typ";
            if (uiSettings.EksportDane_DataWystawienia) exWs.Cells[row, col++].Value = "Data wystawienia";
            if (uiSettings.EksportDane_DataMagazynowa) exWs.Cells[row, col++].Value = "Data magazynowa";
            if (uiSettings.EksportDane_NumerDokumentu) exWs.Cells[row, col++].Value = "Numer";
            if (uiSettings.EksportDane_NumerZewnetrzny) exWs.Cells[row, col++].Value = "Numer zewnętrzny";
            if (uiSettings.EksportDane_Waluta) exWs.Cells[row, col++].Value = "Waluta";
            if (uiSettings.EksportDane_RodzajPlatnosci) exWs.Cells[row, col++].Value = "Płatność";
            if (uiSettings.EksportDane_TerminPlatnosci) exWs.Cells[row, col++].Value = "Termin płatności";
            if (uiSettings.EksportDane_Uwagi) exWs.Cells[row, col++].Value = "Uwagi";
            if (uiSettings.EksportDane_KodJpk) exWs.Cells[row, col++].Value = "JPK";
            // Each contractor block adds ten columns: symbol, name, tax ID, two street lines, post
            // code, city, country, email and phone. The matching value block further down must
            // write exactly ten cells too.
            if (uiSettings.EksportDane_Sprzedawca)
            {
                exWs.Cells[row, col++].Value = "Sprzedawca-Symbol";
                exWs.Cells[row, col++].Value = "Sprzedawca-Nazwa";
                exWs.Cells[row, col++].Value = "Sprzedawca-NIP";
                exWs.Cells[row, col++].Value = "Sprzedawca-Ulica";
                exWs.Cells[row, col++].Value = "Sprzedawca-Ulica 2";
                exWs.Cells[row, col++].Value = "Sprzedawca-Kod pocztowy";
                exWs.Cells[row, col++].Value = "Sprzedawca-Miejscowość";
                exWs.Cells[row, col++].Value = "Sprzedawca-Państwo";
                exWs.Cells[row, col++].Value = "Sprzedawca-Email";
                exWs.Cells[row, col++].Value = "Sprzedawca-Telefon";
            }
            if (uiSettings.EksportDane_Kupujacy)
            {
                exWs.Cells[row, col++].Value = "Kupujący-Symbol";
                exWs.Cells[row, col++].Value = "Kupujący-Nazwa";
                exWs.Cells[row, col++].Value = "Kupujący-NIP";
                exWs.Cells[row, col++].Value = "Kupujący-Ulica";
                exWs.Cells[row, col++].Value = "Kupujący-Ulica 2";
                exWs.Cells[row, col++].Value = "Kupujący-Kod pocztowy";
                exWs.Cells[row, col++].Value = "Kupujący-Miejscowość";
                exWs.Cells[row, col++].Value = "Kupujący-Państwo";
                exWs.Cells[row, col++].Value = "Kupujący-Email";
                exWs.Cells[row, col++].Value = "Kupujący-Telefon";
            }
            // The delivery block has nine columns and no symbol, matching the nine AddressData
            // fields written later.
            if (uiSettings.EksportDane_AdresDostawy)
            {
                exWs.Cells[row, col++].Value = "Dostawa-Nazwa";
                exWs.Cells[row, col++].Value = "Dostawa-NIP";
                exWs.Cells[row, col++].Value = "Dostawa-Ulica";
                exWs.Cells[row, col++].Value = "Dostawa-Ulica 2";
                exWs.Cells[row, col++].Value = "Dostawa-Kod pocztowy";
                exWs.Cells[row, col++].Value = "Dostawa-Miejscowość";
                exWs.Cells[row, col++].Value = "Dostawa-Państwo";
                exWs.Cells[row, col++].Value = "Dostawa-Email";
                exWs.Cells[row, col++].Value = "Dostawa-Telefon";
            }
            if (uiSettings.EksportDane_WartoscNettoDokumentu) exWs.Cells[row, col++].Value = "Wartość netto";
            if (uiSettings.EksportDane_WartoscVatDokumentu) exWs.Cells[row, col++].Value = "Wartość VAT";
            if (uiSettings.EksportDane_WartoscBruttoDokumentu) exWs.Cells[row, col++].Value = "Wartość brutto";
            if (uiSettings.EksportDane_DataEksportu) exWs.Cells[row, col++].Value = "Data eksportu";
           
            // Position-level headers start here; every column to the left is document-level and
            // appears again on each position row.
            if (uiSettings.EksportDane_RodzajKartoteki) exWs.Cells[row, col++].Value = "Rodzaj kartoteki";
            if (uiSettings.EksportDane_SymbolKartoteki) exWs.Cells[row, col++].Value = "Symbol";
            if (uiSettings.EksportDane_KodKreskowy) exWs.Cells[row, col++].Value = "Kod kreskowy";
            if (uiSettings.EksportDane_SymbolUDostawcy) exWs.Cells[row, col++].Value = "Symbol u dostawcy";
            if (uiSettings.EksportDane_NazwaKartoteki) exWs.Cells[row, col++].Value = "Nazwa";
            if (uiSettings.EksportDane_OpisKartoteki) exWs.Cells[row, col++].Value = "Opis kartoteki";
            if (uiSettings.EksportDane_OpisPozycji) exWs.Cells[row, col++].Value = "Opis pozycji";
            if (uiSettings.EksportDane_Ilosc) exWs.Cells[row, col++].Value = "Ilość";
            if (uiSettings.EksportDane_Jm) exWs.Cells[row, col++].Value = "Jm";
            if (uiSettings.EksportDane_StawkaVat) exWs.Cells[row, col++].Value = "Stawka VAT";
            if (uiSettings.EksportDane_CenaNetto) exWs.Cells[row, col++].Value = "Cena netto";
            if (uiSettings.EksportDane_CentaBrutto) exWs.Cells[row, col++].Value = "Cena brutto";
            // These labels repeat the document-level "Wartość netto" and "Wartość brutto", so the
            // two pairs are told apart only by their column position.
            if (uiSettings.EksportDane_WartoscNettoPozycji) exWs.Cells[row, col++].Value = "Wartość netto";
            if (uiSettings.EksportDane_WartoscBruttoPozycji) exWs.Cells[row, col++].Value = "Wartość brutto";

            // Move to row 2, the first data row, and restart at column 1. This row holds the
            // document data and also the first position.
            row++;
            col = 1;
            TypyDokumentow typDok = TypyDokumentow.ZnajdzTyp(suDok.Typ);

            // Any exception from the document fields below is rethrown as a plain Exception. Its
            // message is a Polish prefix plus the original message, and it stops the whole export.
            try
            {
                // typDok is read with ?. here, so an unrecognised document type prints "--" in the
                // type column.
                if (uiSettings.EksportDane_TypDok) exWs.Cells[row, col++].Value = typDok?.Typ.ToString() ?? "--";
                if (uiSettings.EksportDane_DataWystawienia)
                {
                    // The sale date is written first, then the same cell is overwritten by the
                    // issue date. The indexer argument col++ is evaluated before the right-hand
                    // side, so if formatting the issue date throws, col has still advanced and the
                    // cell keeps the sale date. Example: col 2 gets the sale date, the issue date
                    // formats fine, cell 2 ends with the issue date and col becomes 3.
                    try { exWs.Cells[row, col].Value = suDok.DataSprzedazy.ToString("yyyy-MM-dd"); } catch { }
                    try { exWs.Cells[row, col++].Value = suDok.DataWystawienia.ToString("yyyy-MM-dd"); } catch { }
                }
                if (uiSettings.EksportDane_DataMagazynowa)
                {
                    // Same scheme as the dates above: the warehouse date is overwritten by the
                    // delivery completion date and survives only if the later one throws.
                    try { exWs.Cells[row, col].Value = suDok.DataMagazynowa.ToString("yyyy-MM-dd"); } catch { }
                    try { exWs.Cells[row, col++].Value = suDok.DataZakonczeniaDostawy.ToString("yyyy-MM-dd"); } catch { }
                }
                if (uiSettings.EksportDane_NumerDokumentu) exWs.Cells[row, col++].Value = suDok.NumerPelny;
                if (uiSettings.EksportDane_NumerZewnetrzny)
                {
                    // For the FSk and FZk correction types, the external number column shows the
                    // full number of the document being corrected; for all other types it shows
                    // the original number stored on the document.
                    if (suDok.Typ == TypyDokumentow.FSk.Typ_GT || suDok.Typ == TypyDokumentow.FZk.Typ_GT)
                        exWs.Cells[row, col++].Value = suDok.DoDokumentuNumerPelny;
                    else
                        exWs.Cells[row, col++].Value = suDok.NumerOryginalny;
                }
                if (uiSettings.EksportDane_Waluta) exWs.Cells[row, col++].Value = suDok.WalutaSymbol;
                if (uiSettings.EksportDane_RodzajPlatnosci)
                {
                    // On any failure the empty catch still advances col, so the cell stays empty
                    // and the later columns stay aligned.
                    try
                    {
                        // The payment method is chosen by the first positive amount in the order
                        // card, credit, instalments, transfer. Card, credit and instalment names
                        // come from formyPlatnosci by ID; when no entry matches, or no amount is
                        // positive, the value stays "Gotówka". Example: card 0 and credit 100 with
                        // no credit ID gives "Kredyt kupiecki".
                        string platnosc = "Gotówka";
                        // The DBNull test comes first, so a missing amount is skipped by
                        // short-circuit before it is compared with 0.
                        if (!DBNull.Value.Equals(suDok.PlatnoscKartaKwota) && suDok.PlatnoscKartaKwota > 0)
                        {
                            FormaPlatnosci fp = formyPlatnosci.FirstOrDefault(x => x.ID == suDok.PlatnoscKartaId);
                            if (fp != null) platnosc = fp.Nazwa;
                        }
                        else if (!DBNull.Value.Equals(suDok.PlatnoscKredytKwota) && suDok.PlatnoscKredytKwota > 0)
                        {
                            if (DBNull.Value.Equals(suDok.PlatnoscKredytId)) platnosc = "Kredyt kupiecki";
                            else
                            {
                                FormaPlatnosci fp = formyPlatnosci.FirstOrDefault(x => x.ID == suDok.PlatnoscKredytId);
                                if (fp != null) platnosc = fp.Nazwa;
                            }
                        }
                        else if (!DBNull.Value.Equals(suDok.PlatnoscRatyKwota) && suDok.PlatnoscRatyKwota > 0)
                        {
                            FormaPlatnosci fp = formyPlatnosci.FirstOrDefault(x => x.ID == suDok.PlatnoscRatyId);
                            if (fp != null) platnosc = fp.Nazwa;
                        }
                        else if (!DBNull.Value.Equals(suDok.PlatnoscPrzelewKwota) && suDok.PlatnoscPrzelewKwota > 0)
                        {
                            platnosc = "Przelew";
                        }

                        exWs.Cells[row, col++].Value = platnosc;
                    }
                    catch { col++; }
                }
                if (uiSettings.EksportDane_TerminPlatnosci)
                {
                    // A DBNull due date leaves the cell empty but still advances col. A failing
                    // ToString also advances it, because col++ sits in the indexer, which is
                    // evaluated before the value.
                    if (!DBNull.Value.Equals(suDok.PlatnoscKredytTermin))
                    {
                        try { exWs.Cells[row, col++].Value = suDok.PlatnoscKredytTermin.ToString(); } catch { }
                    }
                    else col++;
                }
                if (uiSettings.EksportDane_Uwagi) exWs.Cells[row, col++].Value = suDok.Uwagi;
                // The JPK column is written as an empty string whenever its flag is on; no value
                // is read for it.
                if (uiSettings.EksportDane_KodJpk) exWs.Cells[row, col++].Value = "";
            }
            catch (Exception e)
            {
                throw new Exception("Błąd podczas wczytywania danych dokumentu z Subiekta: " + e.Message);
            }

            if (uiSettings.EksportDane_Sprzedawca)
            {
                try
                {
                    // Starts as a fresh AddressDataExt. When neither branch applies, for example a
                    // seller-side type with a DBNull contractor ID, the ten seller cells are still
                    // written from this fresh object, so alignment holds.
                    AddressDataExt dostawca = new AddressDataExt();
                    // When the contractor on the document is the seller, the seller columns come
                    // from that contractor. When the contractor is the buyer, mojaFirma fills them.
                    if (
                            typDok.KhNaDokumencie == EKhNaDokumencie.Sprzedajacy
                            && !DBNull.Value.Equals(suDok.KontrahentId)
                        )
                    {
                        dostawca = PobierzKh(suDok.KontrahentId);
                    }
                    else if(typDok.KhNaDokumencie == EKhNaDokumencie.Kupujacy)
                    {
                        dostawca = new AddressDataExt(mojaFirma);
                    }
                    // The ten writes map one to one onto the ten seller headers; StreetNumber
                    // fills the "Ulica 2" column.
                    exWs.Cells[row, col++].Value = dostawca.Symbol;
                    exWs.Cells[row, col++].Value = dostawca.CompanyName;
                    exWs.Cells[row, col++].Value = dostawca.TaxID;
                    exWs.Cells[row, col++].Value = dostawca.Street;
                    exWs.Cells[row, col++].Value = dostawca.StreetNumber;
                    exWs.Cells[row, col++].Value = dostawca.PostCode;
                    exWs.Cells[row, col++].Value = dostawca.City;
                    exWs.Cells[row, col++].Value = dostawca.Country;
                    exWs.Cells[row, col++].Value = dostawca.Email;
                    exWs.Cells[row, col++].Value = dostawca.Phone;
                }
                catch (Exception e)
                {
                    // Rethrown with a seller-specific prefix, so a failed contractor lookup ends
                    // the export instead of leaving a half-filled row.
                    throw new Exception("Błąd podczas wczytywania danych sprzedawcy z Subiekta: " + e.Message);
                }
            }
            if (uiSettings.EksportDane_Kupujacy)
            {
                try
                {
                    // Mirrors the seller logic. The document's contractor fills the buyer columns
                    // when the type puts the contractor on the buying side. mojaFirma fills them
                    // when the contractor is the seller. In any other case the fresh object is
                    // written.
                    AddressDataExt odbiorca = new AddressDataExt();
                    if (
                        typDok.KhNaDokumencie == EKhNaDokumencie.Kupujacy
                        && !DBNull.Value.Equals(suDok.KontrahentId)
                        )
                    {
                        odbiorca = PobierzKh(suDok.KontrahentId);
                    }
                    else if(typDok.KhNaDokumencie == EKhNaDokumencie.Sprzedajacy)
                    {
                        odbiorca = new AddressDataExt(mojaFirma);
                    }
                    exWs.Cells[row, col++].Value = odbiorca.Symbol;
                    exWs.Cells[row, col++].Value = odbiorca.CompanyName;
                    exWs.Cells[row, col++].Value = odbiorca.TaxID;
                    exWs.Cells[row, col++].Value = odbiorca.Street;
                    exWs.Cells[row, col++].Value = odbiorca.StreetNumber;
                    exWs.Cells[row, col++].Value = odbiorca.PostCode;
                    exWs.Cells[row, col++].Value = odbiorca.City;
                    exWs.Cells[row, col++].Value = odbiorca.Country;
                    exWs.Cells[row, col++].Value = odbiorca.Email;
                    exWs.Cells[row, col++].Value = odbiorca.Phone;
                }
                catch (Exception e)
                {
                    throw new Exception("Błąd podczas wczytywania danych kupującego z Subiekta: " + e.Message);
                }
            }
            if (uiSettings.EksportDane_AdresDostawy)
            {
                try
                {
                    // The delivery address is loaded only when the document has an AdresDostawyId.
                    // The lookup itself goes by the document's Identyfikator, and an IDH of 0 or
                    // less keeps the empty address, so the nine cells are still written.
                    AddressData adresDostawy = new AddressData();
                    if (!DBNull.Value.Equals(suDok.AdresDostawyId))
                    {
                        var idh = PobierzIdhAdresuDostawy(suDok.Identyfikator);
                        if (idh > 0)
                            adresDostawy = PobierzAdresDostawy(idh);
                    }
                    exWs.Cells[row, col++].Value = adresDostawy.CompanyName;
                    exWs.Cells[row, col++].Value = adresDostawy.TaxID;
                    exWs.Cells[row, col++].Value = adresDostawy.Street;
                    exWs.Cells[row, col++].Value = adresDostawy.StreetNumber;
                    exWs.Cells[row, col++].Value = adresDostawy.PostCode;
                    exWs.Cells[row, col++].Value = adresDostawy.City;
                    exWs.Cells[row, col++].Value = adresDostawy.Country;
                    exWs.Cells[row, col++].Value = adresDostawy.Email;
                    exWs.Cells[row, col++].Value = adresDostawy.Phone;
                }
                catch (Exception e)
                {
                    throw new Exception("Błąd podczas wczytywania danych dostawy z Subiekta: " + e.Message);
                }
            }
            if (uiSettings.EksportDane_WartoscNettoDokumentu) exWs.Cells[row, col++].Value = suDok.WartoscNetto;
            if (uiSettings.EksportDane_WartoscVatDokumentu) exWs.Cells[row, col++].Value = suDok.WartoscVat;
            if (uiSettings.EksportDane_WartoscBruttoDokumentu) exWs.Cells[row, col++].Value = suDok.WartoscBrutto;
            // The export timestamp uses DateTime.Now.ToString(), so its format follows the current
            // culture, unlike the fixed yyyy-MM-dd dates above.
            if (uiSettings.EksportDane_DataEksportu) exWs.Cells[row, col++].Value = DateTime.Now.ToString();
            
            // pozycje
            SuPozycje pozycje = suDok.Pozycje;
            // Holds the current position. Whether poz or pozKor is used depends on whether the
            // document type is a correction.
            SuPozycja poz = null;
            SuPozycjaKorekty pozKor = null;
            // pozCol is the first position column, one past the last document column. pozRowFirst
            // is row 2, where the document data sits. Example: 12 document columns enabled gives
            // pozCol 13.
            int pozCol = col;
            int pozRowFirst = row;
            // Positions are indexed from 1 to Liczba inclusive, so an empty collection skips the
            // loop entirely.
            for (int i = 1; i <= pozycje.Liczba; i++)
            {
                // Checked before each position. Cancelling stops adding rows but still returns the
                // workbook with the rows written so far.
                if (worker?.CancellationPending ?? false)
                    break;

                col = pozCol;
                // The first position shares row 2 with the document data. For each later row,
                // KopiujWierszDaneDokumentu is called with pozCol-1 (the count of document
                // columns), the first data row and the current row, to fill the document part of
                // that row.
                if(row > pozRowFirst)
                    KopiujWierszDaneDokumentu(exWs, pozCol-1, pozRowFirst, row);

                // Correction documents read positions as SuPozycjaKorekty and export the
                // after-correction description, quantity, VAT and prices. Other documents read
                // SuPozycja and its plain values. Both branches must write the same columns in the
                // same order.
                if (suDok.Typ == TypyDokumentow.FSk.Typ_GT || suDok.Typ == TypyDokumentow.FZk.Typ_GT)
                {
                    pozKor = pozycje[i];
                    if (uiSettings.EksportDane_RodzajKartoteki)
                    {
                        // TowarRodzaj is mapped to a Polish label for the values 1, 2, 4, 8 and
                        // 16. Any other value is written as its number text, and a null kind
                        // leaves a null cell.
                        string rodzaj = pozKor.TowarRodzaj?.ToString();
                        if (rodzaj == "1") rodzaj = "towar";
                        else if (rodzaj == "2") rodzaj = "usługa";
                        else if (rodzaj == "4") rodzaj = "opakowanie";
                        else if (rodzaj == "8") rodzaj = "komplet";
                        else if (rodzaj == "16") rodzaj = "opłata";
                        exWs.Cells[row, col++].Value = rodzaj;
                    }
                    if (uiSettings.EksportDane_SymbolKartoteki) exWs.Cells[row, col++].Value = pozKor.TowarSymbol;
                    if (uiSettings.EksportDane_KodKreskowy)
                    {
                        // Barcode errors are logged, not rethrown. The finally block advances col
                        // whether the lookup succeeds, fails, or the item has a DBNull TowarId.
                        try
                        {
                            if (!DBNull.Value.Equals(pozKor.TowarId))
                            {
                                exWs.Cells[row, col].Value = PobierzPodstawowyKodKreskowy(pozKor.TowarId);
                            }
                            else
                            {
                                exWs.Cells[row, col].Value = "";
                            }
                        }
                        catch (Exception e)
                        {
                            worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania kodu kreskowego kartoteki \"" + pozKor.TowarSymbol + "\": " + e.Message, ERodzajInfo.Blad));
                        }
                        finally { col++; }
                    }
                    if (uiSettings.EksportDane_SymbolUDostawcy) exWs.Cells[row, col++].Value = pozKor.TowarSymbolUDostawcy;
                    if (uiSettings.EksportDane_NazwaKartoteki) exWs.Cells[row, col++].Value = pozKor.TowarNazwa;
                    if (uiSettings.EksportDane_OpisKartoteki) exWs.Cells[row, col++].Value = pozKor.TowarOpis;
                    if (uiSettings.EksportDane_OpisPozycji) exWs.Cells[row, col++].Value = pozKor.OpisPoKorekcie;
                    if (uiSettings.EksportDane_Ilosc) exWs.Cells[row, col++].Value = pozKor.IloscJmPoKorekcie;
                    if (uiSettings.EksportDane_Jm) exWs.Cells[row, col++].Value = pozKor.Jm;
                    if (uiSettings.EksportDane_StawkaVat)
                    {
                        // The VAT symbol comes from the stawkiVat list by ID. A DBNull ID gives an
                        // empty cell. An ID missing from the list raises an exception that the
                        // catch turns into a log entry, leaving the cell empty. finally keeps col
                        // moving either way.
                        try
                        {
                            if (DBNull.Value.Equals(pozKor.VatIdPoKorekcie))
                            {
                                exWs.Cells[row, col].Value = "";
                            }
                            else
                            {
                                var stawkaVat = stawkiVat.FirstOrDefault(x => x.ID == pozKor.VatIdPoKorekcie);

                                if (stawkaVat != null)
                                {
                                    exWs.Cells[row, col].Value = stawkaVat.Symbol;
                                }
                                else
                                {
                                    throw new Exception("Nie znaleziono stawi VAT o ID=" + pozKor.VatIdPoKorekcie);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas pobierania symbolu stawki VAT pozycji \"" + pozKor.TowarSymbol + "\": " + e.Message, ERodzajInfo.Blad));
                        }
                        finally { col++; }
                    }
                    // Prices and values are taken after discount and after correction, matching
                    // the other after-correction fields of this branch.
                    if (uiSettings.EksportDane_CenaNetto) exWs.Cells[row, col++].Value = pozKor.CenaNettoPoRabaciePoKorekcie;
                    if (uiSettings.EksportDane_CentaBrutto) exWs.Cells[row, col++].Value = pozKor.CenaBruttoPoRabaciePoKorekcie;
                    if (uiSettings.EksportDane_WartoscNettoPozycji) exWs.Cells[row, col++].Value = pozKor.WartoscNettoPoRabaciePoKorekcie;
                    if (uiSettings.EksportDane_WartoscBruttoPozycji) exWs.Cells[row, col++].Value = pozKor.WartoscBruttoPoRabaciePoKorekcie;
                }
                else
                {
                    // Same column sequence as the correction branch, using the position's own
                    // uncorrected values.
                    poz = pozycje[i];
                    if (uiSettings.EksportDane_RodzajKartoteki)
                    {
                        string rodzaj = poz.TowarRodzaj?.ToString();
                        if (rodzaj == "1") rodzaj = "towar";
                        else if (rodzaj == "2") rodzaj = "usługa";
                        else if (rodzaj == "4") rodzaj = "opakowanie";
                        else if (rodzaj == "8") rodzaj = "komplet";
                        else if (rodzaj == "16") rodzaj = "opłata";
                        exWs.Cells[row, col++].Value = rodzaj;
                    }
                    if (uiSettings.EksportDane_SymbolKartoteki) exWs.Cells[row, col++].Value = poz.TowarSymbol;
                    if (uiSettings.EksportDane_KodKreskowy)
                    {
                        try
                        {
                            if (!DBNull.Value.Equals(poz.TowarId))
                            {
                                exWs.Cells[row, col].Value = PobierzPodstawowyKodKreskowy(poz.TowarId);
                            }
                            else
                            {
                                exWs.Cells[row, col].Value = "";
                            }
                        }
                        catch (Exception e)
                        {
                            worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas odczytywania kodu kreskowego kartoteki \"" + poz.TowarSymbol + "\": " + e.Message, ERodzajInfo.Blad));
                        }
                        finally { col++; }
                    }
                    if (uiSettings.EksportDane_SymbolUDostawcy) exWs.Cells[row, col++].Value = poz.TowarSymbolUDostawcy;
                    if (uiSettings.EksportDane_NazwaKartoteki) exWs.Cells[row, col++].Value = poz.TowarNazwa;
                    if (uiSettings.EksportDane_OpisKartoteki) exWs.Cells[row, col++].Value = poz.TowarOpis;
                    if (uiSettings.EksportDane_OpisPozycji) exWs.Cells[row, col++].Value = poz.Opis;
                    if (uiSettings.EksportDane_Ilosc) exWs.Cells[row, col++].Value = poz.IloscJm;
                    if (uiSettings.EksportDane_Jm) exWs.Cells[row, col++].Value = poz.Jm;
                    // Same VAT scheme as in the correction branch, keyed on VatId.
                    if (uiSettings.EksportDane_StawkaVat)
                    {
                        try
                        {
                            if (DBNull.Value.Equals(poz.VatId))
                            {
                                exWs.Cells[row, col].Value = "";

                            }
                            else
                            {
                                var stawkaVat = stawkiVat.FirstOrDefault(x => x.ID == poz.VatId);

                                if (stawkaVat != null)
                                {
                                    exWs.Cells[row, col].Value = stawkaVat.Symbol;
                                }
                                else
                                {
                                    throw new Exception("Nie znaleziono stawi VAT o ID=" + poz.VatId);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas pobierania symbolu stawki VAT pozycji \"" + poz.TowarSymbol + "\": " + e.Message, ERodzajInfo.Blad));
                        }
                        finally { col++; }
                    }
                    if (uiSettings.EksportDane_CenaNetto) exWs.Cells[row, col++].Value = poz.CenaNettoPoRabacie;
                    if (uiSettings.EksportDane_CentaBrutto) exWs.Cells[row, col++].Value = poz.CenaBruttoPoRabacie;
                    if (uiSettings.EksportDane_WartoscNettoPozycji) exWs.Cells[row, col++].Value = poz.WartoscNettoPoRabacie;
                    if (uiSettings.EksportDane_WartoscBruttoPozycji) exWs.Cells[row, col++].Value = poz.WartoscBruttoPoRabacie;
                }

                // Each position ends its own row. After the loop, row points one past the last
                // written row.
                row++;
            }
            // With no positions, or a cancel before the first, row is still 2 even though the
            // document row was filled. Bumping it to 3 gives the same one-past-last value a single
            // position would have left.
            if (row == pozRowFirst)
                row++;

            // Rows and Columns are both one past the last used index. For example, a header plus
            // three positions gives Rows 5. Columns is col after the last row filled, so with no
            // positions it equals pozCol.
            return new KonwerterResult { Excel = excel, Columns = col, Rows = row };
        }
    }

}
