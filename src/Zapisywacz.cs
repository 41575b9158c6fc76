/*
 * Writes export results either into the configured disk folder or through a temporary local file
 * that is uploaded over FTP. The results are Excel packages, CSV derived from a worksheet,
 * XML-serialized documents, and target paths for PDFs. Each file name is built the same way: an
 * optional UTC timestamp prefix when NieNadpisujPlikow is set, then a cleaned name or the fixed
 * base documents, then the extension. Disk writers return the saved path or null, and FTP writers
 * return nothing. Both report errors only as WiadomoscLoga messages. The PDF _Path methods only
 * prepare a location, which the caller fills.
 */
using zenrilor;
using erpLinker_EDI_XML;
using OfficeOpenXml;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using zenrilor.PreEncjeERP;

namespace zensatia
{
    /// <summary>
    /// Keeps no per-call state beyond the worker and settings references, so one instance can serve
    /// many saves. Settings are read fresh on each call.
    /// </summary>
    public class Zapisywacz
    {
        /// <summary>
        /// May be null. Every report goes through ?. so saving works without a progress sink.
        /// Messages are sent with percent 0 and the WiadomoscLoga as user state.
        /// </summary>
        BackgroundWorker worker;
        UstawieniaUI uiSettings;

        public Zapisywacz(BackgroundWorker worker, UstawieniaUI uiSettings) {
            this.worker = worker;
            this.uiSettings = uiSettings;
        }
        /// <summary>
        /// Returns the full path of the saved file, or null when saving fails.
        /// </summary>
        public string Zapisz_Dysk_PojedynczyExcel(ExcelPackage excel, string nazwaPliku) {
            // With NieNadpisujPlikow on and a save at 14:05:09 UTC, the name is the full timestamp
            // ending in 140509, an underscore, the output of Funkcje.CzyscDlaNazwyPliku for
            // nazwaPliku, and .xlsx. With the flag off, only the cleaned name and extension
            // remain. UTC is used, so the prefix can differ from the local clock.
            string fileName = (uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "") + Funkcje.CzyscDlaNazwyPliku(nazwaPliku) + ".xlsx";
            string path = null;
            try {
                // Runs inside the try, so a missing setting or an uncreatable folder becomes a
                // logged error and a null return instead of an exception.
                SprawdzFolder(uiSettings.EksportDysk_Folder);
                // Assigned only after the folder check succeeds. A failure at any later step is
                // reset to null in the catch.
                path = uiSettings.EksportDysk_Folder + @"\" + fileName;

                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto zapisywanie pliku Excel na dysku", ERodzajInfo.Sukces));
                excel.SaveAs(new FileInfo(path));
                worker?.ReportProgress(0, new WiadomoscLoga("Zapisano plik [" + fileName + "] na dysku", ERodzajInfo.Sukces));
            } catch (Exception ex) {
                // The error is logged but not rethrown; the null path tells the caller.
                path = null;
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas zapisywania pliku [" + fileName + "] na dysku: " + ex.Message, ERodzajInfo.Blad));
            }
            return path;
        }
        /// <summary>
        /// Same flow as the Excel variant, but the content goes through CsvWriter. CsvWriter reads
        /// a worksheet of excelResult.Excel and uses the Rows and Columns bounds.
        /// </summary>
        public string Zapisz_Dysk_PojedynczyCsv(KonwerterResult excelResult, string nazwaPliku) {
            string fileName = (uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "") + Funkcje.CzyscDlaNazwyPliku(nazwaPliku) + ".csv";
            string path = null;
            try {
                SprawdzFolder(uiSettings.EksportDysk_Folder);
                path = uiSettings.EksportDysk_Folder + @"\" + fileName;

                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto zapisywanie pliku CSV na dysku", ERodzajInfo.Sukces));
                CsvWriter(excelResult, path);
                worker?.ReportProgress(0, new WiadomoscLoga("Zapisano plik [" + fileName + "] na dysku", ERodzajInfo.Sukces));
            }
            catch (Exception e) {
                path = null;
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas zapisywania pliku [" + fileName + "] na dysku: " + e.Message, ERodzajInfo.Blad));
            }
            return path;
        }
        /// <summary>
        /// Builds the target path for a PDF the caller will write, without writing anything. Unlike
        /// the other disk methods it has no try. An empty folder setting or a folder that cannot be
        /// created throws SprawdzFolder's exception to the caller.
        /// </summary>
        public string Zapisz_Dysk_PojedynczyPdf_Path(string nazwaPliku) {
            string fileName = (uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "") + Funkcje.CzyscDlaNazwyPliku(nazwaPliku) + ".pdf";
            SprawdzFolder(uiSettings.EksportDysk_Folder);
            return uiSettings.EksportDysk_Folder + @"\" + fileName;
        }
        /// <summary>
        /// Multi-document variant. The base name is always documents, so without NieNadpisujPlikow
        /// every run targets the same documents.xlsx path in the folder.
        /// </summary>
        public string Zapisz_Dysk_WieleExcel(ExcelPackage excel) {
            string fileName = (uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "") + "documents" + ".xlsx";
            string path = null;
            try {
                SprawdzFolder(uiSettings.EksportDysk_Folder);
                path = uiSettings.EksportDysk_Folder + @"\" + fileName;

                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto zapisywanie pliku Excel na dysku", ERodzajInfo.Sukces));
                excel.SaveAs(new FileInfo(path));
                worker?.ReportProgress(0, new WiadomoscLoga("Zapisano plik [" + fileName + "] na dysku", ERodzajInfo.Sukces));
            }
            catch (Exception ex) {
                path = null;
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas zapisywania pliku [" + fileName + "] na dysku: " + ex.Message, ERodzajInfo.Blad));
            }
            return path;
        }
        public string Zapisz_Dysk_WieleCsv(KonwerterResult excelResult) {
            string fileName = (uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "") + "documents" + ".csv";
            string path = null;
            try {
                SprawdzFolder(uiSettings.EksportDysk_Folder);
                path = uiSettings.EksportDysk_Folder + @"\" + fileName;

                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto zapisywanie pliku CSV na dysku", ERodzajInfo.Sukces));
                CsvWriter(excelResult, path);
                worker?.ReportProgress(0, new WiadomoscLoga("Zapisano plik [" + fileName + "] na dysku", ERodzajInfo.Sukces));
            }
            catch (Exception e) {
                path = null;
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas zapisywania pliku [" + fileName + "] na dysku: " + e.Message, ERodzajInfo.Blad));
            }
            return path;
        }
        public string Zapisz_Dysk_PreDocument(PreDokument preDokument) {
            // NumerPelny is read here, before the try. A null preDokument therefore throws to the
            // caller instead of being logged and turned into a null return.
            string fileName = (uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "") + Funkcje.CzyscDlaNazwyPliku(preDokument.NumerPelny) + ".xml";
            string path = null;

            try {
                SprawdzFolder(uiSettings.EksportDysk_Folder);
                path = uiSettings.EksportDysk_Folder + @"\" + fileName;

                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto zapisywanie pliku XML na dysku", ERodzajInfo.Sukces));
                // FileMode.Create truncates a same-named file. The using block closes the stream
                // before the success message is reported.
                XmlSerializer serializer = new XmlSerializer(typeof(PreDokument));
                using(FileStream fileStream = new FileStream(path, FileMode.Create)) {
                    serializer.Serialize(fileStream, preDokument);
                }
                worker?.ReportProgress(0, new WiadomoscLoga("Zapisano plik XML [" + fileName + "] na dysku", ERodzajInfo.Sukces));
            } catch (Exception e) {
                path = null;
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas zapisywania pliku XML [" + fileName + "] na dysku: " + e.Message, ERodzajInfo.Blad));
            }
            return path;
        }
        public string Zapisz_Dysk_WieleXml(ErpLinkerDocuments erpLinkerDocuments) {
            string prefix = uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "";
            // The path is built before the folder check here. The catch resets it to null so that
            // a null return signals failure, as in the other disk writers.
            string path = uiSettings.EksportDysk_Folder + @"\" + prefix + "documents" + ".xml";

            // This start message is reported outside the try, so it is sent even when the folder
            // check then fails.
            worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto zapisywanie pliku XML na dysku", ERodzajInfo.Sukces));

            try {
                SprawdzFolder(uiSettings.EksportDysk_Folder);
                XmlSerializer serializer = new XmlSerializer(typeof(ErpLinkerDocuments));
                using(FileStream fileStream = new FileStream(path, FileMode.Create)) {
                    serializer.Serialize(fileStream, erpLinkerDocuments);
                }
                worker?.ReportProgress(0, new WiadomoscLoga("Zapisano plik XML na dysku", ERodzajInfo.Sukces));
            }
            catch (Exception e) {
                path = null;
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas zapisywania pliku XML na dysku: " + e.Message, ERodzajInfo.Blad));
            }
            return path;
        }

        /// <summary>
        /// Uploads a single Excel package. The remote name is fileName. The local temp path is
        /// built by appending text directly to the result of PobierzKatalogTemp, with no separator
        /// added here.
        /// </summary>
        public void Zapisz_FTP_PojedynczyExcel(ExcelPackage excel, string nazwaPliku) {
            string prefix = uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "";
            string fileName = prefix + Funkcje.CzyscDlaNazwyPliku(nazwaPliku) + ".xlsx";
            try {
                // A new connection object is created for each upload from the current FTP
                // settings. Nothing is reused between calls.
                PolaczenieFTP polaczenie = new PolaczenieFTP(uiSettings.EksportFTP_Serwer, uiSettings.EksportFTP_Katalog, uiSettings.EksportFTP_Uzytkownik, uiSettings.EksportFTP_Haslo, uiSettings.EksportFTP_SSL, "");
                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto wysyłanie pliku Excel na serwer FTP", ERodzajInfo.Sukces));
                // The temp folder must exist before SaveAs, CsvWriter or the XML serializer create
                // a file in it.
                if(!Directory.Exists(polaczenie.PobierzKatalogTemp())) {
                    Directory.CreateDirectory(polaczenie.PobierzKatalogTemp());
                }
                string path = polaczenie.PobierzKatalogTemp() + prefix + fileName;
                // If the package is already bound to a file, that file is uploaded as is and no
                // temp copy is written. Otherwise the package is saved to the temp path first.
                if(excel.File == null) {
                    excel.SaveAs(new FileInfo(path));
                }
                else {
                    path = excel.File.FullName;
                }
                polaczenie.WyslijPlik(path, fileName);
                worker?.ReportProgress(0, new WiadomoscLoga("Wysłano plik [" + fileName + "] na serwer FTP", ERodzajInfo.Sukces));
                // Cleanup runs only after a successful upload. If any earlier step throws, control
                // jumps to the catch and WyczyscTemp is not called.
                polaczenie.WyczyscTemp();
            }
            catch (Exception e) {
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas wysyłania pliku Excel [" + fileName + "] na serwer FTP: " + e.Message, ERodzajInfo.Blad));
            }
        }
        /// <summary>
        /// Writes the CSV into the temp folder with CsvWriter and then uploads it under fileName.
        /// The cleanup rule is the same as for the Excel upload.
        /// </summary>
        public void Zapisz_FTP_PojedynczyCsv(KonwerterResult excelResult, string nazwaPliku) {
            string prefix = uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "";
            string fileName = prefix + Funkcje.CzyscDlaNazwyPliku(nazwaPliku) + ".csv";
            try {
                PolaczenieFTP polaczenie = new PolaczenieFTP(uiSettings.EksportFTP_Serwer, uiSettings.EksportFTP_Katalog, uiSettings.EksportFTP_Uzytkownik, uiSettings.EksportFTP_Haslo, uiSettings.EksportFTP_SSL, "");
                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto wysyłanie pliku CSV na serwer FTP", ERodzajInfo.Sukces));
                if (!Directory.Exists(polaczenie.PobierzKatalogTemp())) {
                    Directory.CreateDirectory(polaczenie.PobierzKatalogTemp());
                }
                string path = polaczenie.PobierzKatalogTemp() + prefix + fileName;
                
                CsvWriter(excelResult, path);
                polaczenie.WyslijPlik(path, fileName);
                worker?.ReportProgress(0, new WiadomoscLoga("Wysłano plik [" + fileName + "] na serwer FTP", ERodzajInfo.Sukces));
                polaczenie.WyczyscTemp();
            }
            catch (Exception e) {
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas wysyłania pliku CSV [" + fileName + "] na serwer FTP: " + e.Message, ERodzajInfo.Blad));
            }
        }
        /// <summary>
        /// First half of the FTP PDF flow. Returns a temp path whose file name carries the prefix.
        /// The caller writes the PDF there and passes the same path to Zapisz_FTP_PojedynczyPdf.
        /// There is no try, so errors from building the connection or creating the folder reach the
        /// caller.
        /// </summary>
        public string Zapisz_FTP_PojedynczyPdf_Path(string nazwaPliku) {
            string prefix = uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "";
            string fileName = prefix + Funkcje.CzyscDlaNazwyPliku(nazwaPliku) + ".pdf";
            PolaczenieFTP polaczenie = new PolaczenieFTP(uiSettings.EksportFTP_Serwer, uiSettings.EksportFTP_Katalog, uiSettings.EksportFTP_Uzytkownik, uiSettings.EksportFTP_Haslo, uiSettings.EksportFTP_SSL, "");
            if(!Directory.Exists(polaczenie.PobierzKatalogTemp())) {
                Directory.CreateDirectory(polaczenie.PobierzKatalogTemp());
            }
            return polaczenie.PobierzKatalogTemp() + prefix + fileName;
        }
        /// <summary>
        /// Second half of the PDF flow. The remote name is the file name of path, so the prefix
        /// chosen by Zapisz_FTP_PojedynczyPdf_Path is kept. Nothing here creates the PDF, so it
        /// must already be written to path.
        /// </summary>
        public void Zapisz_FTP_PojedynczyPdf(string path) {
            string fileName = System.IO.Path.GetFileName(path);
            try {
                PolaczenieFTP polaczenie = new PolaczenieFTP(uiSettings.EksportFTP_Serwer, uiSettings.EksportFTP_Katalog, uiSettings.EksportFTP_Uzytkownik, uiSettings.EksportFTP_Haslo, uiSettings.EksportFTP_SSL, "");
                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto wysyłanie pliku PDF na serwer FTP", ERodzajInfo.Sukces));
                if (!Directory.Exists(polaczenie.PobierzKatalogTemp())) {
                    Directory.CreateDirectory(polaczenie.PobierzKatalogTemp());
                }
                polaczenie.WyslijPlik(path, fileName);
                worker?.ReportProgress(0, new WiadomoscLoga("Wysłano plik [" + fileName + "] na serwer FTP", ERodzajInfo.Sukces));
                polaczenie.WyczyscTemp();
            }
            catch (Exception e) {
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas wysyłania pliku PDF [" + fileName + "] na serwer FTP: " + e.Message, ERodzajInfo.Blad));
            }
        }
        /// <summary>
        /// Multi-document upload under documents.xlsx, plus the optional prefix. The excel.File
        /// branch works as in the single-file variant.
        /// </summary>
        public void Zapisz_FTP_WieleExcel(ExcelPackage excel) {
            string prefix = uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "";
            string fileName = prefix + "documents.xlsx";
            try {
                PolaczenieFTP polaczenie = new PolaczenieFTP(uiSettings.EksportFTP_Serwer, uiSettings.EksportFTP_Katalog, uiSettings.EksportFTP_Uzytkownik, uiSettings.EksportFTP_Haslo, uiSettings.EksportFTP_SSL, "");
                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto wysyłanie pliku Excel na serwer FTP", ERodzajInfo.Sukces));
                if(!Directory.Exists(polaczenie.PobierzKatalogTemp())) {
                    Directory.CreateDirectory(polaczenie.PobierzKatalogTemp());
                }
                string path = polaczenie.PobierzKatalogTemp() + prefix + fileName;
                if(excel.File == null) {
                    excel.SaveAs(new FileInfo(path));
                }
                else {
                    path = excel.File.FullName;
                }
                polaczenie.WyslijPlik(path, fileName);
                worker?.ReportProgress(0, new WiadomoscLoga("Wysłano plik [" + fileName + "] na serwer FTP", ERodzajInfo.Sukces));
                polaczenie.WyczyscTemp();
            }
            catch(Exception e) {
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas wysyłania pliku Excel [" + fileName + "] na serwer FTP: " + e.Message, ERodzajInfo.Blad));
            }
        }
        /// <summary>
        /// CSV counterpart of Zapisz_FTP_WieleExcel. CsvWriter opens the temp file with append off,
        /// so any same-named file there is replaced before upload.
        /// </summary>
        public void Zapisz_FTP_WieleCsv(KonwerterResult excelResult) {
            string prefix = uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "";
            string fileName = prefix + "documents.csv";
            try {
                PolaczenieFTP polaczenie = new PolaczenieFTP(uiSettings.EksportFTP_Serwer, uiSettings.EksportFTP_Katalog, uiSettings.EksportFTP_Uzytkownik, uiSettings.EksportFTP_Haslo, uiSettings.EksportFTP_SSL, "");
                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto wysyłanie pliku CSV na serwer FTP", ERodzajInfo.Sukces));
                if(!Directory.Exists(polaczenie.PobierzKatalogTemp())) {
                    Directory.CreateDirectory(polaczenie.PobierzKatalogTemp());
                }
                string path = polaczenie.PobierzKatalogTemp() + prefix + fileName;
                CsvWriter(excelResult, path);
                polaczenie.WyslijPlik(path, fileName);
                worker?.ReportProgress(0, new WiadomoscLoga("Wysłano plik [" + fileName + "] na serwer FTP", ERodzajInfo.Sukces));
                polaczenie.WyczyscTemp();
            }
            catch (Exception e) {
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas wysyłania pliku CSV [" + fileName + "] na serwer FTP: " + e.Message, ERodzajInfo.Blad));
            }
        }

        public void Zapisz_FTP_PreDocument(PreDokument preDokument) {
            string prefix = uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "";
            // NumerPelny is read outside the try, so a null preDokument throws to the caller
            // instead of being logged.
            string fileName = prefix + Funkcje.CzyscDlaNazwyPliku(preDokument.NumerPelny) + ".xml";

            try {
                PolaczenieFTP polaczenie = new PolaczenieFTP(uiSettings.EksportFTP_Serwer, uiSettings.EksportFTP_Katalog, uiSettings.EksportFTP_Uzytkownik, uiSettings.EksportFTP_Haslo, uiSettings.EksportFTP_SSL, "");
                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto wysyłanie pliku XML na serwer FTP", ERodzajInfo.Sukces));
                if (!Directory.Exists(polaczenie.PobierzKatalogTemp())) {
                    Directory.CreateDirectory(polaczenie.PobierzKatalogTemp());
                }
                string path = polaczenie.PobierzKatalogTemp() + prefix + fileName;

                XmlSerializer serializer = new XmlSerializer(typeof(PreDokument));
                using(FileStream fileStream = new FileStream(path, FileMode.Create)) {
                    serializer.Serialize(fileStream, preDokument);
                }

                polaczenie.WyslijPlik(path, fileName);
                worker?.ReportProgress(0, new WiadomoscLoga("Wysłano plik [" + fileName + "] na serwer FTP", ERodzajInfo.Sukces));
                polaczenie.WyczyscTemp();
            }
            catch(Exception e) {
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas wysyłania pliku XML [" + fileName + "] na serwer FTP: " + e.Message, ERodzajInfo.Blad));
            }
        }
        public void Zapisz_FTP_WieleXml(ErpLinkerDocuments erpLinkerDocuments) {
            string prefix = uiSettings.NieNadpisujPlikow ? DateTimeOffset.UtcNow.ToString("yyyyMMddHHmmss") + "_" : "";
            string fileName = prefix + "documents.xml";
            try {
                PolaczenieFTP polaczenie = new PolaczenieFTP(uiSettings.EksportFTP_Serwer, uiSettings.EksportFTP_Katalog, uiSettings.EksportFTP_Uzytkownik, uiSettings.EksportFTP_Haslo, uiSettings.EksportFTP_SSL, "");
                worker?.ReportProgress(0, new WiadomoscLoga("Rozpoczęto wysyłanie pliku XML na serwer FTP", ERodzajInfo.Sukces));
                if (!Directory.Exists(polaczenie.PobierzKatalogTemp())) {
                    Directory.CreateDirectory(polaczenie.PobierzKatalogTemp());
                }
                // Here the temp path is the result of PobierzKatalogTemp followed directly by
                // fileName, which already holds the prefix.
                string path = polaczenie.PobierzKatalogTemp() + fileName;

                XmlSerializer serializer = new XmlSerializer(typeof(ErpLinkerDocuments));
                using(FileStream fileStream = new FileStream(path, FileMode.Create)) {
                    serializer.Serialize(fileStream, erpLinkerDocuments);
                }

                polaczenie.WyslijPlik(path, fileName);
                worker?.ReportProgress(0, new WiadomoscLoga("Wysłano plik [" + fileName + "] na serwer FTP", ERodzajInfo.Sukces));
                polaczenie.WyczyscTemp();
            }
            catch(Exception e) {
                worker?.ReportProgress(0, new WiadomoscLoga("Błąd podczas wysyłania pliku XML [" + fileName + "] na serwer FTP: " + e.Message, ERodzajInfo.Blad));
            }
        }

        /// <summary>
        /// Turns one worksheet into semicolon-separated text. Row 1 is the header. Data rows run
        /// from 2 up to, but not including, Rows, and columns run from 1 up to, but not including,
        /// Columns. Example: Columns 4 and Rows 5 writes cells 1 to 3 of rows 1 to 4, with a
        /// semicolon after columns 1 and 2 only.
        /// </summary>
        private void CsvWriter(KonwerterResult excelResult, string filePath) {
            // With append set to false, an existing file is replaced. Encoding.UTF8 writes a byte
            // order mark at the start of the file.
            using(StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8)) {
                // Takes the worksheet at index 1 of the workbook. A null Excel or an absent sheet
                // throws, and the calling method's catch reports it.
                ExcelWorksheet worksheet = excelResult.Excel.Workbook.Worksheets[1];
                string content = "";
                for(int k = 1; k < excelResult.Columns; k++) {
                    string value = worksheet.Cells[1, k].Value==null ? "" : worksheet.Cells[1, k].Value.ToString();
                    // Every value is quoted and inner quotes are doubled, so a cell holding 5"x
                    // becomes "5""x". A null cell becomes an empty quoted field. Values go through
                    // ToString, so numbers and dates follow the current culture's format.
                    content += "\"" + value.Replace("\"", "\"\"") + "\"";
                    if(k < excelResult.Columns - 1) {
                        content += ";";
                    }
                }
                writer.WriteLine(content);

                // The same quoting and separator rules as the header apply to each data row. Each
                // row is built in full before it is written as one line.
                for(int rowNumber = 2; rowNumber < excelResult.Rows; rowNumber++) {
                    content = "";
                    for(int colNumber = 1; colNumber < excelResult.Columns; colNumber++) {
                        string value = worksheet.Cells[rowNumber, colNumber].Value == null ? "" : worksheet.Cells[rowNumber, colNumber].Value.ToString();
                        content += "\"" + value.Replace("\"", "\"\"") + "\"";
                        if (colNumber < excelResult.Columns - 1) {
                            content += ";";
                        }
                    }
                    writer.WriteLine(content);
                }
                writer.Flush();
            }
        }
        /// <summary>
        /// Makes sure the export folder exists and creates it when missing. Errors are rethrown as
        /// plain Exception. A creation failure is wrapped twice: the outer catch puts its
        /// checking-error text in front of the creation-error message, which already includes the
        /// system's reason. The calling save method then adds its own prefix before logging.
        /// </summary>
        private void SprawdzFolder(string path) {
            // Null, empty or whitespace-only paths throw before the try. That message therefore
            // reaches the caller without the extra checking-error prefix.
            if(string.IsNullOrWhiteSpace(path)) {
                throw new Exception("Nie wskazano katalogu eksportu plików");
            }
            else {
                try {
                    if(!Directory.Exists(path)) {
                        try {
                            Directory.CreateDirectory(path);
                        }
                        catch(Exception e) {
                            throw new Exception("Nie udało się utworzyć wskazanego katalogu \"" + path + "\" - " + e.Message);
                        }
                    }
                }
                catch(Exception e) {
                    throw new Exception("Błąd podczas sprawdzania katalogu eksportu: " + e.Message);
                }
            }
        }
    }
}
