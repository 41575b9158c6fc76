/*
 * Wraps one FTP location (server, directory, credentials and SSL flag) and lists, downloads or
 * uploads files through it, storing downloads in a folder under the user's temp path.
 * SprawdzPolaczenie and PobierzListePlikow send ListDirectory requests with FtpWebRequest, while
 * downloads and uploads go through the nested KlientFtp, a WebClient that applies the SSL flag to
 * its FTP requests. ConnectionPath builds each remote address from the server and directory. Each
 * local target passes through SciezkaWKatalogu, so a remote name cannot place a file outside the
 * staging folder. WyczyscTemp deletes the whole staging folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using System.Security.Principal;
using System.Net.Security;

namespace zensatia
{
    public class PolaczenieFTP
    {
        public string FTP_Serwer { get; set; }
        public string FTP_Katalog { get; set; }
        public string FTP_Uzytkownik { get; set; }
        public string FTP_Haslo { get; set; }
        public string FTP_Plik { get; set; }
        public bool FTP_SSL { get; set; }
        /// <summary>
        /// Only SprawdzPolaczenie sets this flag, and XmlIgnore keeps it out of saved settings, so
        /// a deserialized instance starts with false.
        /// </summary>
        [XmlIgnore]
        public bool Polaczono { get; private set; }
        /// <summary>
        /// Name of the staging folder under Path.GetTempPath(); downloads go straight into it or
        /// into its "import" subfolder.
        /// </summary>
        static string FolderTemp = "ZENRILOR_SGT_EXP_DOK";
        public PolaczenieFTP() { }
        public PolaczenieFTP(string serwer, string katalog, string uzytkownik, string haslo, bool ssl = false, string nazwaPliku = "")
        {
            FTP_Serwer = serwer;
            FTP_Katalog = katalog;
            FTP_Uzytkownik = uzytkownik;
            FTP_Haslo = haslo;
            FTP_Plik = nazwaPliku;
            FTP_SSL = ssl;
            Polaczono = false;
            if (!FTP_Serwer.StartsWith("ftp://"))
                FTP_Serwer = "ftp://" + FTP_Serwer;
        }
        public bool SprawdzPolaczenie()
        {
            // The flag is reset first, so a failed request leaves it false; GetResponse throws a
            // WebException on a login or network failure, and that exception reaches the caller.
            Polaczono = false;
            if (FTP_Serwer != "")
            {
                // Only the server root is listed, so success confirms reachability and login but
                // not that FTP_Katalog exists.
                FtpWebRequest conn = (FtpWebRequest)WebRequest.Create(FTP_Serwer + "/");
                conn.Method = WebRequestMethods.Ftp.ListDirectory;
                conn.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
                conn.AuthenticationLevel = AuthenticationLevel.None;
                conn.ImpersonationLevel = TokenImpersonationLevel.Identification;
                conn.EnableSsl = FTP_SSL;
                using (FtpWebResponse response = (FtpWebResponse)conn.GetResponse())
                {
                    response.Close();
                }
                Polaczono = true;
                return true;
            }
            else throw new Exception("Podany adres serwera jest pusty");
        }
        public List<string> PobierzListePlikow()
        {
            if (FTP_Serwer != "")
            {
                List<string> list = new List<string>();
                // Lists the configured directory; ConnectionPath substitutes "/" when none is set.
                FtpWebRequest conn = (FtpWebRequest)WebRequest.Create(ConnectionPath() + "/");
                conn.Method = WebRequestMethods.Ftp.ListDirectory;
                conn.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
                conn.AuthenticationLevel = AuthenticationLevel.None;
                conn.ImpersonationLevel = TokenImpersonationLevel.Identification;
                conn.EnableSsl = FTP_SSL;
                using (FtpWebResponse response = (FtpWebResponse)conn.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            string line = reader.ReadLine();
                            while (line != null)
                            {
                                // Entries of two characters or fewer, such as "." and "..", are
                                // dropped, and so is any name for which
                                // Funkcje.ZawieraNiepoprawneZnakiPliku returns true; for example
                                // "ab" is dropped and "a.x" is kept.
                                if (line.Length > 2 && !Funkcje.ZawieraNiepoprawneZnakiPliku(line))
                                    list.Add(line);
                                line = reader.ReadLine();
                            }
                            response.Close();
                        }
                    }
                }
                return list;
            }
            else throw new Exception("Podany adres serwera jest pusty");
        }
        public string PobierzPlik(string nazwaPliku)
        {
            // The extension is checked before any network access; for example "raport.XLSX" passes
            // through ToLower, while "raport.pdf" or a name with no extension falls through to the
            // exception.
            string ext = Path.GetExtension(nazwaPliku);
            if (!string.IsNullOrWhiteSpace(ext))
            {
                if (ext.ToLower() == ".xls" || ext.ToLower() == ".xlsx" || ext.ToLower() == ".xml" || ext.ToLower() == ".csv" || ext.ToLower() == ".epp" || ext.ToLower() == ".txt")
                {
                    // KlientFtp applies the SSL flag to the download as well.
                    using (WebClient client = new KlientFtp(FTP_SSL))
                    {
                        client.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
                        // The whole remote file is read into memory before it is written to disk.
                        byte[] dane = client.DownloadData($"{ConnectionPath()}/{nazwaPliku}");
                        // CreateDirectory does nothing if the folder already exists, and
                        // File.Create overwrites a local file with the same name.
                        Directory.CreateDirectory($"{Path.GetTempPath()}{FolderTemp}");
                        string path = SciezkaWKatalogu($"{Path.GetTempPath()}{FolderTemp}", nazwaPliku);
                        using (FileStream stream = File.Create(path))
                        {
                            stream.Write(dane, 0, dane.Length);
                            stream.Close();
                            return path;
                        }
                    }
                }
            }
            throw new Exception("Nieobsługiwany format pliku. Należy wskazać plik z rozszerzeniem typu: xls/xlsx/csv/xml/txt");
        }
        /// <summary>
        /// Given a name, downloads only that file with no extension check and returns a one-item
        /// list; given null, downloads every entry that PobierzListePlikow returns. All copies go
        /// to the import subfolder and replace same-named files.
        /// </summary>
        public List<string> PrzygotujPlikiDlaImportu(string nazwaPliku = null)
        {
            List<string> lista = new List<string>();
            if (nazwaPliku != null)
            {
                using (WebClient client = new KlientFtp(FTP_SSL))
                {
                    client.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
                    byte[] dane = client.DownloadData($"{ConnectionPath()}/{nazwaPliku}");
                    Directory.CreateDirectory($"{Path.GetTempPath()}{FolderTemp}\\import");
                    string path = SciezkaWKatalogu($"{Path.GetTempPath()}{FolderTemp}\\import", nazwaPliku);
                    using (FileStream stream = File.Create(path))
                    {
                        stream.Write(dane, 0, dane.Length);
                        stream.Close();
                        lista.Add(path);
                        return lista;
                    }
                }
            }
            // A failure on any file throws and discards the collected paths, but files already
            // written stay on disk.
            List<string> pliki = PobierzListePlikow();
            foreach (string p in pliki)
            {
                using (WebClient client = new KlientFtp(FTP_SSL))
                {
                    client.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
                    byte[] dane = client.DownloadData($"{ConnectionPath()}/{p}");
                    Directory.CreateDirectory($"{Path.GetTempPath()}{FolderTemp}\\import");
                    string path = SciezkaWKatalogu($"{Path.GetTempPath()}{FolderTemp}\\import", p);
                    using (FileStream stream = File.Create(path))
                    {
                        stream.Write(dane, 0, dane.Length);
                        stream.Close();
                        lista.Add(path);
                    }
                }
            }
            return lista;
        }
        /// <summary>
        /// Uploads the local file at path under the remote name nazwaPliku into the configured
        /// directory.
        /// </summary>
        public void WyslijPlik(string path, string nazwaPliku)
        {
            using (WebClient client = new KlientFtp(FTP_SSL))
            {
                client.Credentials = new NetworkCredential(FTP_Uzytkownik, FTP_Haslo);
                client.UploadFile(ConnectionPath() + "/"+nazwaPliku, path);
                Directory.CreateDirectory($"{Path.GetTempPath()}{FolderTemp}");
            }
        }
        /// <summary>
        /// A WebClient whose FTP requests use SSL when the connection is set to.
        /// </summary>
        class KlientFtp : WebClient
        {
            bool ssl;
            public KlientFtp(bool ssl) { this.ssl = ssl; }
            /// <summary>
            /// WebClient builds each request through this override, so every DownloadData and
            /// UploadFile call on KlientFtp uses the SSL flag; requests that are not FTP pass
            /// through unchanged.
            /// </summary>
            protected override WebRequest GetWebRequest(Uri address)
            {
                WebRequest request = base.GetWebRequest(address);
                if (request is FtpWebRequest ftp)
                    ftp.EnableSsl = ssl;
                return request;
            }
        }
        /// <summary>
        /// Resolves nazwaPliku against katalog and rejects any result outside it. For example, with
        /// katalog C:\T\X and the name "..\a.csv" the full path is C:\T\a.csv, which does not start
        /// with "C:\T\X\", so the call throws. The added trailing separator keeps a sibling such as
        /// C:\T\X2 from passing.
        /// </summary>
        private static string SciezkaWKatalogu(string katalog, string nazwaPliku)
        {
            string baza = Path.GetFullPath(katalog).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string pelna = Path.GetFullPath(Path.Combine(baza, nazwaPliku));
            if (!pelna.StartsWith(baza, StringComparison.OrdinalIgnoreCase))
                throw new Exception("Nieprawidłowa nazwa pliku: " + nazwaPliku);
            return pelna;
        }
        /// <summary>
        /// The returned path ends with a backslash, and the folder may not exist yet.
        /// </summary>
        public string PobierzKatalogTemp()
        {
            return $"{Path.GetTempPath()}{FolderTemp}\\";
        }
        string ConnectionPath()
        {
            string path = FTP_Serwer;
            if (string.IsNullOrWhiteSpace(FTP_Katalog))
                FTP_Katalog = "/";
            return path + FTP_Katalog;
        }
        /// <summary>
        /// Deletes the staging folder recursively, including the import subfolder; any error, such
        /// as a missing folder or a file in use, is swallowed.
        /// </summary>
        public void WyczyscTemp()
        {
            try
            {
                Directory.Delete(Path.GetTempPath() + $"{FolderTemp}\\", true);
            }
            catch (Exception)
            {
            }
        }
    }
}
