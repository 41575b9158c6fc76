/*
 * Exports Subiekt documents to disk and FTP as Excel, CSV, XML and PDF, on a BackgroundWorker
 * thread so the form stays responsive. DoWork picks the document IDs, either from a manual
 * selection or from a query. It runs a per-document pass and then a combined pass over the same
 * IDs, sharing one Zapisywacz and one Konwerter. Progress and log messages reach the form only
 * through ReportProgress, which ProgressChanged turns into progress bar and log updates.
 * RunWorkerCompleted restores the UI once the work ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using erpLinker_EDI_XML;
using OfficeOpenXml;
using InsERT;
using ADODB;

using zenrilor.PreEncjeERP;

using System.Xml.Serialization;
using zenrilor;
using ApiNexoDodatki;

namespace zensatia
{
    public partial class Wizrad : Form
    {
        /// <summary>
        /// Worker-thread entry point. It must not touch controls directly, so every status line is
        /// sent as a WiadomoscLoga through ReportProgress. The two export passes are independent:
        /// each runs only if at least one of its formats is enabled for an enabled target, disk or
        /// FTP.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reset at the start of every run, so the completion handler only reports a stop set
            // during this run.
            Zatrzymano = false;

            // Starting with an empty list keeps dokIds non-null if getDoksDoEksportu throws. The
            // count then logs as 0 and both export passes are skipped.
            dokIds = new List<int>();
            backgroundWorker1.ReportProgress(0,
                new WiadomoscLoga("=== Rozpoczeto ===", ERodzajInfo.Naglowek)
                );
            // A non-empty manual selection takes precedence, and the query runs only when nothing
            // was picked by hand.
            if (idDokWybranychRecznie != null && idDokWybranychRecznie.Count > 0)
            {
                dokIds = idDokWybranychRecznie;
            }
            else
            {
                try
                {
                    dokIds = getDoksDoEksportu();
                }
                catch (Exception ex)
                {
                    backgroundWorker1.ReportProgress(0,
                        new WiadomoscLoga($"Błąd podczas pobierania dokumentów: {ex.Message}", ERodzajInfo.Blad)
                        );
                }
            }
            backgroundWorker1.ReportProgress(0,
                new WiadomoscLoga($"Ilość dokumentów do eksportu: {dokIds.Count}", ERodzajInfo.Sukces)
                );

            // dok is declared outside the loop so the finally block can close the document loaded
            // in each iteration.
            InsERT.SuDokumentyManager SuDokMan = sub.SuDokumentyManager;
            InsERT.SuDokument dok = null;

            if (dokIds.Count > 0)
            {
                // One saver and one converter serve every document in both passes, sharing the
                // worker for logging and the current UI settings.
                Zapisywacz zapisz = new Zapisywacz(backgroundWorker1, uiSettings);
                Konwerter konwerter = new Konwerter(demo, backgroundWorker1, uiSettings, subConn, sub.KontrahenciManager, sub.SuDokumentyManager, sub.TowaryManager, getDanePodmiotu());

                // The per-document pass runs if any single-file format (Excel, CSV, XML or PDF) is
                // switched on for an enabled target. && binds tighter than ||, so each pair reads
                // as target enabled and format selected.
                if (uiSettings.EksportDysk
                    && uiSettings.EksportDysk_ExcelPojedynczy
                    || uiSettings.EksportFTP
                    && uiSettings.EksportFTP_ExcelPojedynczy
                    || uiSettings.EksportDysk
                    && uiSettings.EksportDysk_CsvPojedynczy
                    || uiSettings.EksportFTP
                    && uiSettings.EksportFTP_CsvPojedynczy
                    || uiSettings.EksportDysk
                    && uiSettings.EksportDysk_XmlPojedyczny
                    || uiSettings.EksportFTP
                    && uiSettings.EksportFTP_XmlPojedynczy
                    || uiSettings.EksportDysk
                    && uiSettings.EksportDysk_PdfPojedynczny
                    || uiSettings.EksportFTP
                    && uiSettings.EksportFTP_PdfPojedynczy
                    )

                {
                    // Name of the Subiekt custom date field. It is read to decide whether a
                    // document was already exported, and written with the current time after a
                    // successful pass.
                    string CustomField_DataEksportu = "A_DataEksportu";

                    for (int i = 0; i < dokIds.Count; i++)
                    {
                        // Checked before each document and again before each format. Every break
                        // here leaves the whole for loop, not just the current format. The finally
                        // block still runs for the document in hand.
                        if (backgroundWorker1.CancellationPending)
                        {
                            break;
                        }

                        List<string> nazwyPlikow = new List<string>();
                        KonwerterResult excelDokumentu = null;
                        // Starts as the numeric ID so the error log has something readable if
                        // Wczytaj fails. It becomes the full document number once loading
                        // succeeds.
                        string numerDokSafe = $"ID: {dokIds[i]}";
                        try
                        {
                            dok = SuDokMan.Wczytaj(dokIds[i]);
                            numerDokSafe = dok.NumerPelny;
                            DateTime? dataeksportu = null;
                            // Reading the field here only produces a log entry when this document
                            // type lacks the custom field. The actual date is read separately
                            // below.
                            if (uiSettings.PomijajWczesniejWyeksportowane)
                            {
                                try
                                {
                                    var x = dok[CustomField_DataEksportu];
                                }
                                catch (Exception ex)
                                {
                                    backgroundWorker1.ReportProgress(0, new WiadomoscLoga($"Zaznaczono opcje pomijania wcześniej wyeksportowanych dokumentów, ale ten typ dokumentu nie posiada pola własnego o nazwie \"{CustomField_DataEksportu}\". Należy dodać takie pole własne typu Data w Subiekcie", ERodzajInfo.Blad));
                                }
                            }

                            try
                            {
                                // A missing field or an unparsable value leaves dataeksportu null,
                                // which counts as never exported.
                                dataeksportu = Funkcje.PobierzDate(dok[CustomField_DataEksportu]?.ToString());
                            }
                            catch (Exception ex)
                            {
                            }
                            // Any stored export date blocks export, but only when
                            // PomijajWczesniejWyeksportowane is on, as the else-if below shows.
                            bool mozna_eksportowac = !dataeksportu.HasValue;

                            // In demo mode, indices 0, 1 and 2 are processed and every later
                            // document is logged as skipped. With 5 IDs, for example, documents 4
                            // and 5 are skipped.
                            if (demo && i > 2)
                            {
                                backgroundWorker1.ReportProgress(0, new WiadomoscLoga($"Wersja testowa - dokument [" + dok.NumerPelny + $"] pominięty", ERodzajInfo.Sukces));
                            }
                            else if (mozna_eksportowac || !uiSettings.PomijajWczesniejWyeksportowane)
                            {

                                // The spreadsheet is built once per document and reused for Excel
                                // and CSV on both disk and FTP. It is disposed in the finally
                                // block.
                                excelDokumentu = konwerter.Pobierz_Jeden_Excel(dok);

                                #region Pojedynczy Excel
                                if (uiSettings.EksportDysk)
                                {
                                    // A failed contact lookup leaves emailKH null, and the disk
                                    // files are still passed to WyslijPliki_1Dok.
                                    string emailKH = null;
                                    try
                                    {
                                        emailKH = getEmailKh(dok.KontrahentId);
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    //Excel
                                    if (uiSettings.EksportDysk_ExcelPojedynczy)
                                    {
                                        if (backgroundWorker1.CancellationPending)
                                        {
                                            break;
                                        }
                                        // The saver returns the name of the written file.
                                        // Collected names are handed to WyslijPliki_1Dok after all
                                        // disk formats are done.
                                        string nazwaPliku = zapisz.Zapisz_Dysk_PojedynczyExcel(excelDokumentu.Excel, dok.NumerPelny);

                                        DodajPlikDoListy(nazwyPlikow, nazwaPliku);
                                    }
                                    //Csv
                                    if (uiSettings.EksportDysk_CsvPojedynczy)
                                    {
                                        if (backgroundWorker1.CancellationPending)
                                        {
                                            break;
                                        }
                                        string nazwaPliku = zapisz.Zapisz_Dysk_PojedynczyCsv(excelDokumentu, dok.NumerPelny);

                                        DodajPlikDoListy(nazwyPlikow, nazwaPliku);
                                    }
                                    //Xml
                                    if (uiSettings.EksportDysk_XmlPojedyczny)
                                    {
                                        if (backgroundWorker1.CancellationPending)
                                        {
                                            break;
                                        }
                                        // The XML model is built here and again for FTP, so a
                                        // document exported to both targets is converted twice.
                                        var preDok = konwerter.Pobierz_Jeden_PreDokumentXML(dok);
                                        var ret = zapisz.Zapisz_Dysk_PreDocument(preDok);

                                        DodajPlikDoListy(nazwyPlikow, ret);
                                    }
                                    //Pdf
                                    if (uiSettings.EksportDysk_PdfPojedynczny)
                                    {
                                        if (backgroundWorker1.CancellationPending)
                                        {
                                            break;
                                        }
                                        // The saver only chooses the target path. Subiekt itself
                                        // renders the PDF into it, and the path joins the send
                                        // list only if printing succeeds.
                                        string pelnaSciezka = zapisz.Zapisz_Dysk_PojedynczyPdf_Path(numerDokSafe);
                                        string nazwaPliku = Path.GetFileName(pelnaSciezka);
                                        try
                                        {
                                            backgroundWorker1?.ReportProgress(0, new WiadomoscLoga($"Rozpoczęto zapisywanie pliku PDF na dysku", ERodzajInfo.Sukces));
                                            dok.DrukujDoPliku(pelnaSciezka, TypPlikuEnum.gtaTypPlikuPDF);
                                            DodajPlikDoListy(nazwyPlikow, pelnaSciezka);
                                            backgroundWorker1?.ReportProgress(0, new WiadomoscLoga($"Zapisano plik [{nazwaPliku}] na dysku", ERodzajInfo.Sukces));
                                        }
                                        catch (Exception ex)
                                        {
                                            backgroundWorker1.ReportProgress(0, new WiadomoscLoga($"Błąd podczas zapisywania pliku [{nazwaPliku}] na dysku: {ex.Message}", ERodzajInfo.Blad));
                                        }
                                    }

                                    // Called once per document after all selected disk formats,
                                    // with whatever files made it into the list, possibly none.
                                    WyslijPliki_1Dok(emailKH, nazwyPlikow, numerDokSafe);
                                }
                                #endregion
                                #region Eksport FTP pojedynczy

                                if (uiSettings.EksportFTP)
                                {
                                    //Excel
                                    if (uiSettings.EksportFTP_ExcelPojedynczy)
                                    {
                                        if (backgroundWorker1.CancellationPending)
                                        {
                                            break;
                                        }
                                        // FTP writes return nothing here, so they add no files to
                                        // the send list.
                                        zapisz.Zapisz_FTP_PojedynczyExcel(excelDokumentu.Excel, dok.NumerPelny);
                                    }
                                    //CSv
                                    if (uiSettings.EksportFTP_CsvPojedynczy)
                                    {
                                        if (backgroundWorker1.CancellationPending)
                                        {
                                            break;
                                        }
                                        zapisz.Zapisz_FTP_PojedynczyCsv(excelDokumentu, dok.NumerPelny);
                                    }
                                    //Xml
                                    if (uiSettings.EksportFTP_XmlPojedynczy)
                                    {
                                        if (backgroundWorker1.CancellationPending)
                                        {
                                            break;
                                        }
                                        var preDok = konwerter.Pobierz_Jeden_PreDokumentXML(dok);
                                        zapisz.Zapisz_FTP_PreDocument(preDok);
                                    }
                                    //Pdf
                                    if (uiSettings.EksportFTP_PdfPojedynczy)
                                    {
                                        if (backgroundWorker1.CancellationPending)
                                        {
                                            break;
                                        }
                                        // The PDF is first printed to a local path from the saver,
                                        // then uploaded by Zapisz_FTP_PojedynczyPdf.
                                        string pelnaSciezka = zapisz.Zapisz_FTP_PojedynczyPdf_Path(numerDokSafe);
                                        string nazwaPliku = Path.GetFileName(pelnaSciezka);
                                        try
                                        {
                                            backgroundWorker1?.ReportProgress(0, new WiadomoscLoga($"Rozpoczęto zapisywanie pliku PDF na FTP", ERodzajInfo.Sukces));
                                            dok.DrukujDoPliku(pelnaSciezka, TypPlikuEnum.gtaTypPlikuPDF);

                                        }
                                        catch (Exception ex)
                                        {
                                            backgroundWorker1.ReportProgress(0, new WiadomoscLoga($"Błąd podczas zapisywania pliku PDF [{nazwaPliku}] na dysku: {ex.Message}", ERodzajInfo.Blad));
                                        }

                                        zapisz.Zapisz_FTP_PojedynczyPdf(pelnaSciezka);
                                    }


                                    #endregion

                                }
                                // The export date is stamped only after both targets have run, and
                                // only when CzyMaPlusa is set. A failure here is logged but does
                                // not undo the files already written.
                                try
                                {
                                    if (CzyMaPlusa)
                                    {
                                        sub.UstawPoleWlasne(dok, CustomField_DataEksportu, DateTime.Now.ToString());

                                    }
                                }
                                catch (Exception ex)
                                {
                                    string errorMsg = ex.Message;

                                    // The generic COM E_FAIL text is replaced with a message
                                    // pointing at the missing custom field, the usual cause for
                                    // this call.
                                    if (errorMsg.Contains("W wyniku wywołania składnika modelu COM został zwrócony błąd HRESULT E_FAIL"))
                                    {
                                        errorMsg = $"Ten typ dokumentów nie posiada w Subiekcie pola własnego o nazwie {CustomField_DataEksportu}, dlatego nie można zapisać informacji o eksporcie.";
                                    }

                                    backgroundWorker1.ReportProgress(0, new WiadomoscLoga($"Nie udało się zapisać daty ostatniego eksportu dokumentu {numerDokSafe}: {errorMsg}", ERodzajInfo.Blad));
                                }

                            }
                            else
                            {
                                // Reached only when skipping is on and the document already
                                // carries an export date.
                                backgroundWorker1.ReportProgress(0, new WiadomoscLoga($"Nie wyeksportowano {numerDokSafe}: Dokument wcześniej wyeksportowany.", ERodzajInfo.Ostrzezenie));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure while loading or exporting one document is logged with
                            // its number or ID. The loop then continues with the next document.
                            backgroundWorker1.ReportProgress(0, new WiadomoscLoga($"Błąd eksportu {numerDokSafe}: {ex.Message}", ERodzajInfo.Blad));
                        }
                        finally
                        {
                            // Progress counts finished documents and truncates toward zero. For
                            // example, 1 of 3 gives 33.33, sent as 33, and 3 of 3 gives 100.
                            int procent_int = decimal.ToInt32(Decimal.Divide(i + 1, dokIds.Count) * 100);
                            backgroundWorker1.ReportProgress(procent_int);
                            try
                            {
                                // excelDokumentu is still null when the document was skipped or
                                // failed before conversion.
                                if (excelDokumentu != null)
                                {
                                    excelDokumentu.Excel.Dispose();
                                }
                            }
                            catch (Exception ex) { }
                            try
                            {
                                // Errors while closing are swallowed so the next document still
                                // gets processed.
                                dok.Zamknij();
                            }
                            catch (Exception ex) { }
                        }
                    }
                }
                #region Eksport FTP wiele - Manual
                // The combined pass runs after the per-document pass with the same dokIds. It
                // builds one file per format for all documents together. PDF has no combined
                // variant.
                if (uiSettings.EksportDysk
                && uiSettings.EksportDysk_ExcelWiele
                || uiSettings.EksportFTP
                && uiSettings.EksportFTP_ExcelWiele
                || uiSettings.EksportDysk
                && uiSettings.EksportDysk_CsvWiele
                || uiSettings.EksportFTP
                && uiSettings.EksportFTP_CsvWiele
                || uiSettings.EksportDysk
                && uiSettings.EksportDysk_XmlWiele
                || uiSettings.EksportFTP
                && uiSettings.EksportFTP_XmlWiele
                )
                {
                    List<string> nazwyPlikow = new List<string>();
                    // The combined spreadsheet is always built in this pass, because the Excel and
                    // CSV writers for both targets read it.
                    var ZlaczoneExcele = konwerter.Pobierz_Wiele_Excel(dokIds);
                    // The XML is built only when a combined XML output is selected. Otherwise it
                    // stays null, and the XML writers below are guarded by those same flags.
                    erpLinker_EDI_XML.ErpLinkerDocuments ZlaczoneXmle = null;
                    if (uiSettings.EksportDysk
                        && uiSettings.EksportDysk_XmlWiele
                        || uiSettings.EksportFTP
                        && uiSettings.EksportFTP_XmlWiele
                        )
                    {
                        ZlaczoneXmle = konwerter.Pobierz_Wiele_ErpLinkerXML(dokIds);
                    }



                    // A single cancellation check covers all combined writes. The spreadsheet is
                    // still disposed afterwards.
                    if (!backgroundWorker1.CancellationPending)
                    {
                        if (uiSettings.EksportDysk)
                        {
                            //Excel
                            if (uiSettings.EksportDysk_ExcelWiele && !backgroundWorker1.CancellationPending)
                            {
                                string nazwaPliku = zapisz.Zapisz_Dysk_WieleExcel(ZlaczoneExcele.Excel);

                                DodajPlikDoListy(nazwyPlikow, nazwaPliku);

                            }
                            //Csv
                            if (uiSettings.EksportDysk_CsvWiele && !backgroundWorker1.CancellationPending)
                            {
                                string nazwaPliku = zapisz.Zapisz_Dysk_WieleCsv(ZlaczoneExcele);

                                DodajPlikDoListy(nazwyPlikow, nazwaPliku);
                            }
                            //Xml
                            if (uiSettings.EksportDysk_XmlWiele)
                            {
                                var nazwaPliku = zapisz.Zapisz_Dysk_WieleXml(ZlaczoneXmle);

                                DodajPlikDoListy(nazwyPlikow, nazwaPliku);
                            }

                            // Sends the combined disk files gathered in this pass. The list is
                            // separate from the per-document lists.
                            WyslijPliki_WieleDok(nazwyPlikow);
                        }
                        if (uiSettings.EksportFTP)
                        {
                            //Excel
                            if (uiSettings.EksportFTP_ExcelWiele)
                            {
                                zapisz.Zapisz_FTP_WieleExcel(ZlaczoneExcele.Excel);

                            }
                            //Csv
                            if (uiSettings.EksportFTP_CsvWiele)
                            {
                                zapisz.Zapisz_FTP_WieleCsv(ZlaczoneExcele);
                            }
                            //Xml
                            if (uiSettings.EksportFTP_XmlWiele)
                            {
                                zapisz.Zapisz_FTP_WieleXml(ZlaczoneXmle);
                            }
                        }
                    }
                    // Disposed only after both the disk and FTP writers have used it.
                    ZlaczoneExcele.Excel.Dispose();
                }




                #endregion
            }
        }

        /// <summary>
        /// Runs on the UI thread for every ReportProgress call. It updates the status label and
        /// progress bar and appends log messages.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            statusLabel.Text = opisPrac;
            // Log-only reports pass 0. The range check keeps any value outside 0–100 away from
            // progressBar1.Value.
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= 100)
            {
                progressBar1.Value = e.ProgressPercentage;
            }
            // Percentage-only reports carry no state object. Messages with empty text are dropped
            // as well.
            if (e.UserState != null)
            {
                var userMsg = e.UserState as WiadomoscLoga;
                if (userMsg != null && !String.IsNullOrEmpty(userMsg.Wiadomosc))
                {
                    DodajLog(userMsg);
                }
            }

        }

        /// <summary>
        /// Runs after DoWork returns, whether it finished or was cancelled, and re-enables the form
        /// controls.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ZmienStanUI(true);

            // The stop message appears only if Zatrzymano became true during this run, since
            // DoWork resets it to false at the start.
            if (Zatrzymano)
            {
                DodajLog(new WiadomoscLoga("Operację zatrzymano", ERodzajInfo.Ostrzezenie));
            }
        }
    }
}
