/*
 * Tests the exporter's FTP side against a real FTP server run as a separate pyftpdlib process. One
 * server with fixed credentials is shared by every test in the class through xUnit's class fixture
 * and killed after the last one. The tests keep their files in separate subfolders of the server
 * root (eksport, pobierz, ssl). They cover the connect button's messages, a full export uploaded
 * over FTP, rejection of bad download names and file types, and refusal to send anything in the
 * clear when SSL is set.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zensatia.Tests
{
    /// <summary>
    /// A local FTP server (Debian's python3-pyftpdlib) on 127.0.0.1 with user "eksport".
    /// </summary>
    public sealed class SerwerFtp : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the port and root folder exist by
        /// the time the server is launched.
        /// </summary>
        public readonly int Port = Srodowisko.WolnyPort();
        public readonly string Katalog = Srodowisko.NowyKatalog("ftp");
        private readonly Process proces;

        public SerwerFtp()
        {
            // The eksport folder is created before the server starts; the export test uploads into
            // it and lists it afterwards.
            Directory.CreateDirectory(Path.Combine(Katalog, "eksport"));
            proces = Srodowisko.Uruchom($"-m pyftpdlib -i 127.0.0.1 -p {Port} -w -d {Katalog} -u eksport -P tajne", Port);
        }

        public void Dispose()
        {
            // Kill ends the process without waiting for it to exit. xUnit disposes the fixture
            // once, after the class's last test.
            proces.Kill();
        }
    }

    public class FtpTests : IClassFixture<SerwerFtp>
    {
        private readonly SerwerFtp serwer;

        public FtpTests(SerwerFtp serwer)
        {
            this.serwer = serwer;
        }

        /// <summary>
        /// Fills the four FTP boxes for the shared server, with /eksport under the server root as
        /// the remote folder; only the password differs between calls.
        /// </summary>
        private void UstawFtp(Wizrad okno, string haslo)
        {
            Glowne.Kontrolka<TextBox>(okno, "textBoxFTP_Serwer").Text = "127.0.0.1:" + serwer.Port;
            Glowne.Kontrolka<TextBox>(okno, "textBoxFTP_Katalog").Text = "/eksport";
            Glowne.Kontrolka<TextBox>(okno, "textBoxFTP_Uzytkownik").Text = "eksport";
            Glowne.Kontrolka<TextBox>(okno, "textBoxFTP_Haslo").Text = haslo;
        }

        [Fact]
        public void PolaczMowiCzyUstawieniaDzialaja()
        {
            Wizrad okno = Glowne.Otworz();
            // The count is taken before the two clicks, so the list below holds first the result
            // for the right password and then the one for the wrong password.
            int od = Ui.Komunikaty.Count;
            Ui.Run(() =>
            {
                UstawFtp(okno, "tajne");
                Srodowisko.Wywolaj(okno, "buttonFTP_Polacz_Click", okno, EventArgs.Empty);
                UstawFtp(okno, "zle");
                Srodowisko.Wywolaj(okno, "buttonFTP_Polacz_Click", okno, EventArgs.Empty);
                okno.Close();
            });
            var komunikaty = Ui.KomunikatyOd(od);
            Assert.StartsWith("Połączenie FTP: Połączono z serwerem FTP.", komunikaty[0]);
            Assert.StartsWith("Błąd połączenia FTP: Nie udało się połączyć z serwerem FTP", komunikaty[1]);
            // 530 is the FTP reply for a refused login, so the wrong password reached the server
            // and was rejected there.
            Assert.Contains("530", komunikaty[1]);
        }

        [Fact]
        public void EksportWysylaPlikiNaSerwer()
        {
            Wizrad okno = Glowne.Otworz();
            Ui.Run(() =>
            {
                Glowne.Wybierz(okno, new[] { ETypDokumentu_HandloMag.FS }, "MAG");
                Glowne.Kontrolka<RadioButton>(okno, "radioButtonOkresBiezacyMiesiac").Checked = true;
                // With disk export off, the files checked below can only come from the FTP upload.
                Glowne.Zaznacz(okno, "checkBoxEksportujNaDysk", false);
                Glowne.Zaznacz(okno, "checkBoxEksportujNaFTP");
                UstawFtp(okno, "tajne");
                foreach (string f in new[] { "ExcelPojedynczy", "CsvPojedyczny", "XmlPojedynczy", "PdfPojedynczy", "ExcelWiele", "CsvWiele", "XmlWiele" })
                    Glowne.Zaznacz(okno, "checkBoxFtp" + f);
            });
            Glowne.Eksportuj(okno);
            Glowne.Zamknij(okno);

            string miesiac = DateTime.Today.ToString("MM_yyyy");
            string[] oczekiwane = new[] { "FS 1", "FS 3", "FS 4" }
                .SelectMany(n => new[] { ".xlsx", ".csv", ".xml", ".pdf" }.Select(r => n + "_" + miesiac + r))
                .Concat(new[] { "documents.xlsx", "documents.csv", "documents.xml" }).OrderBy(x => x).ToArray();
            // The same fifteen names as in the disk export, found in the server folder that
            // /eksport maps to.
            Assert.Equal(oczekiwane, Directory.GetFiles(Path.Combine(serwer.Katalog, "eksport")).Select(Path.GetFileName).OrderBy(x => x).ToArray());
            Assert.Contains("<NumberFull>FS 4/", File.ReadAllText(Path.Combine(serwer.Katalog, "eksport", "documents.xml")));
            // The temporary folder that PolaczenieFTP reports must not exist once the export has
            // ended.
            Assert.False(Directory.Exists(new PolaczenieFTP().PobierzKatalogTemp()));
        }

        [Fact]
        public void PobieranieOdrzucaZlyPlik()
        {
            // dane.xml sits at the server root, one level above /pobierz, so ../dane.xml names a
            // real file and the rejection must come from the name check, not from a missing file.
            File.WriteAllText(Path.Combine(serwer.Katalog, "dane.xml"), "<a/>");
            Directory.CreateDirectory(Path.Combine(serwer.Katalog, "pobierz"));
            File.WriteAllText(Path.Combine(serwer.Katalog, "pobierz", "program.exe"), "x");
            PolaczenieFTP polaczenie = new PolaczenieFTP("127.0.0.1:" + serwer.Port, "/pobierz", "eksport", "tajne");
            // The .exe exists in the folder, so the error comes from its file type alone.
            Assert.StartsWith("Nieobsługiwany format pliku", Assert.ThrowsAny<Exception>(() => polaczenie.PobierzPlik("program.exe")).Message);
            Assert.StartsWith("Nieprawidłowa nazwa pliku", Assert.ThrowsAny<Exception>(() => polaczenie.PobierzPlik("../dane.xml")).Message);
        }

        /// <summary>
        /// With SSL set, a server that offers no TLS gets neither the login nor a file in the clear.
        /// </summary>
        [Fact]
        public void ZSslNicNieIdzieJawnie()
        {
            Directory.CreateDirectory(Path.Combine(serwer.Katalog, "ssl"));
            // Both files exist, so the failures below come from the lack of TLS, not from a
            // missing file.
            File.WriteAllText(Path.Combine(serwer.Katalog, "ssl", "dane.csv"), "a;b");
            string plik = Path.Combine(Srodowisko.NowyKatalog("ssl"), "wyslij.csv");
            File.WriteAllText(plik, "a;b");
            // The last constructor argument turns SSL on, but the server offers no TLS, so every
            // call must throw.
            PolaczenieFTP polaczenie = new PolaczenieFTP("127.0.0.1:" + serwer.Port, "/ssl", "eksport", "tajne", true);
            Assert.ThrowsAny<Exception>(() => polaczenie.WyslijPlik(plik, "wyslij.csv"));
            // Besides the exception, no upload may reach the server, since that would mean the
            // file went out unencrypted.
            Assert.False(File.Exists(Path.Combine(serwer.Katalog, "ssl", "wyslij.csv")));
            Assert.ThrowsAny<Exception>(() => polaczenie.PobierzPlik("dane.csv"));
            Assert.ThrowsAny<Exception>(() => polaczenie.PrzygotujPlikiDlaImportu("dane.csv"));
        }
    }
}
