/*
 * Runs the program's mail sending against a local SMTP server that requires a login and saves each
 * received message as a numbered file in a folder of its own. SerwerSmtp is an xUnit class
 * fixture: one server process serves every test in MailTests, its port and folder are fixed when
 * it is built, and disposing it kills the process. Each test first empties the folder, so it sees
 * only the messages it caused. The tests reach the sender in two ways: through MailSender.SendMail
 * with a settings file written to disk, or through the main window's mail controls and export.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace zensatia.Tests
{
    /// <summary>
    /// A local SMTP server that asks for a login (tests/smtp_serwer.py).
    /// </summary>
    public sealed class SerwerSmtp : IDisposable
    {
        /// <summary>
        /// The port and folder are chosen before the server starts and are passed to it on its
        /// command line.
        /// </summary>
        public readonly int Port = Srodowisko.WolnyPort();
        public readonly string Katalog = Srodowisko.NowyKatalog("smtp");
        private readonly Process proces;

        public SerwerSmtp()
        {
            // Uruchom returns only once the port accepts a connection, so tests can send as soon
            // as the fixture exists.
            proces = Srodowisko.Uruchom($"smtp_serwer.py {Port} {Katalog}", Port);
        }

        /// <summary>
        /// The messages received since the last call, oldest first.
        /// </summary>
        public List<string> Odbierz()
        {
            // Files are named by a bare number. Sorting by its integer value puts 10 after 9,
            // which string order would not. A name that isn't a number makes int.Parse throw.
            List<string> pliki = Directory.GetFiles(Katalog).OrderBy(p => int.Parse(Path.GetFileNameWithoutExtension(p))).ToList();
            List<string> wiadomosci = pliki.Select(File.ReadAllText).ToList();
            // Only the files listed above are deleted, so a message saved after the listing is
            // left for the next call.
            pliki.ForEach(File.Delete);
            return wiadomosci;
        }

        public void Dispose()
        {
            // Ends the server process when xUnit disposes the fixture after the class's last test.
            proces.Kill();
        }
    }

    /// <summary>
    /// IClassFixture shares one SerwerSmtp across every test in this class.
    /// </summary>
    public class MailTests : IClassFixture<SerwerSmtp>
    {
        private readonly SerwerSmtp serwer;

        public MailTests(SerwerSmtp serwer)
        {
            this.serwer = serwer;
            // xUnit builds a new MailTests for each test, so this call discards messages left by
            // earlier tests.
            serwer.Odbierz();
        }

        /// <summary>
        /// Fills the window's mail fields with the server's login and a recipient. The port passed
        /// in decides whether a send can succeed.
        /// </summary>
        private void UstawPoczte(Wizrad okno, int port)
        {
            Glowne.Kontrolka<TextBox>(okno, "textBoxMailSerwer").Text = "127.0.0.1";
            Glowne.Kontrolka<NumericUpDown>(okno, "numericMailPort").Value = port;
            Glowne.Kontrolka<TextBox>(okno, "textBoxMailUzytkownik").Text = "poczta";
            Glowne.Kontrolka<TextBox>(okno, "textBoxMailHaslo").Text = "tajne";
            Glowne.Kontrolka<TextBox>(okno, "textBoxMailAdres").Text = "eksport@firma.example";
            Glowne.Kontrolka<TextBox>(okno, "textBoxMailOdbiorca").Text = "ksiegowa@firma.example";
        }

        [Fact]
        public void SendMailDzieliOdbiorcowIZalaczaWybranePliki()
        {
            // SendMail reads its settings from the settings file, so the test writes one with the
            // server's address and login before calling it.
            Directory.CreateDirectory(UstawieniaGlobalne.FolderUstawienUI);
            UstawieniaUI ustawienia = new UstawieniaUI { MailSerwer = "127.0.0.1", MailPort = serwer.Port, MailUzytkownik = "poczta", MailHaslo = "tajne", MailAdres = "eksport@firma.example" };
            using (FileStream plik = new FileStream(UstawieniaGlobalne.SciezkaUstawienUI, FileMode.Create))
                new XmlSerializer(typeof(UstawieniaUI)).Serialize(plik, ustawienia);
            string folder = Srodowisko.NowyKatalog("zalaczniki");
            List<string> pliki = new[] { "a.xlsx", "b.PDF", "c.csv", "d.xml", "e.txt" }.Select(n => Path.Combine(folder, n)).ToList();
            pliki.ForEach(p => File.WriteAllText(p, "dane"));

            // The recipient string holds an empty entry between commas. The message must list only
            // the two real addresses, joined by a comma without spaces.
            MailSender.SendMail("jan@firma.example, ,anna@firma.example", "Temat", "Treść", pliki);

            string wiadomosc = serwer.Odbierz().Single();
            Assert.StartsWith("Do: jan@firma.example,anna@firma.example\r\n", wiadomosc);
            // Of the five files, the .xlsx, .PDF, .csv and .xml ones are attached. The uppercase
            // .PDF being attached shows the extension check ignores case.
            Assert.Equal(new[] { "a.xlsx", "b.PDF", "c.csv", "d.xml" }, pliki.Select(Path.GetFileName).Where(n => wiadomosc.Contains("filename=" + n)));
            Assert.DoesNotContain("e.txt", wiadomosc);
            // The attached files are let go once the message is sent.
            pliki.ForEach(p => new FileStream(p, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose());
        }

        [Fact]
        public void BezPlikuUstawienSendMailZglaszaBlad()
        {
            // With no settings file, SendMail must throw before anything reaches the server.
            File.Delete(UstawieniaGlobalne.SciezkaUstawienUI);
            // ThrowsAny accepts any exception type; only the start of the message is checked.
            Exception blad = Assert.ThrowsAny<Exception>(() => MailSender.SendMail("jan@firma.example", "Temat", "Treść"));
            Assert.StartsWith("Wystąpił błąd podczas pobierania ustawień konfiguracji maila", blad.Message);
            Assert.Empty(serwer.Odbierz());
        }

        [Fact]
        public void TestowyMailMowiCzyUstawieniaDzialaja()
        {
            Wizrad okno = Glowne.Otworz();
            // Remembers how many message-box texts are already recorded, so only the boxes from
            // this test are read.
            int od = Ui.Komunikaty.Count;
            Ui.Run(() =>
            {
                UstawPoczte(okno, serwer.Port);
                Srodowisko.Wywolaj(okno, "buttonMailTest_Click", okno, EventArgs.Empty);
                // The second test mail goes to a newly picked free port with nothing listening, so
                // it fails and shows an error box.
                UstawPoczte(okno, Srodowisko.WolnyPort());
                Srodowisko.Wywolaj(okno, "buttonMailTest_Click", okno, EventArgs.Empty);
                okno.Close();
            });
            // Ui's timer closes each message box and records its title and text in the order the
            // boxes appeared.
            List<string> komunikaty = Ui.KomunikatyOd(od);
            Assert.Equal("Test maila: Wysłano testowy mail na adres ksiegowa@firma.example", komunikaty[0]);
            Assert.StartsWith("Błąd maila: Błąd podczas wysyłania testowego maila", komunikaty[1]);
            // Only the first test mail reaches the server, addressed to the recipient typed into
            // the window.
            Assert.StartsWith("Do: ksiegowa@firma.example\r\n", serwer.Odbierz().Single());
        }

        /// <summary>
        /// Each document's files go to its contractor and the set address, the combined files to
        /// the set address.
        /// </summary>
        [Fact]
        public void EksportWysylaPlikiMailem()
        {
            Wizrad okno = Glowne.Otworz();
            Ui.Run(() =>
            {
                Glowne.Wybierz(okno, new[] { ETypDokumentu_HandloMag.FS }, "MAG");
                Glowne.Kontrolka<RadioButton>(okno, "radioButtonOkresBiezacyMiesiac").Checked = true;
                // Per-document Excel and PDF files and one combined CSV are written to disk. The
                // checkboxes below also mail them to the set address and to each document's
                // contractor.
                Glowne.NaDysk(okno, "ExcelPojedynczy", "PdfPojedynczy", "CsvWiele");
                UstawPoczte(okno, serwer.Port);
                Glowne.Zaznacz(okno, "checkBoxMailCzyWysylac");
                Glowne.Zaznacz(okno, "checkBoxMailWysylajNaAdres");
                Glowne.Zaznacz(okno, "checkBoxMailaWysylajDoKlientaSGT");
            });
            // Runs the export without a sender, as the timer does, and returns the log once the
            // worker has finished.
            List<string> log = Glowne.Eksportuj(okno);
            Glowne.Zamknij(okno);

            List<string> wiadomosci = serwer.Odbierz();
            // Three per-document messages come first and the combined CSV comes last, at index 3.
            Assert.Equal(4, wiadomosci.Count);
            // A per-document message lists the contractor's address first, then the set address.
            Assert.StartsWith("Do: biuro@zoltykot.example.pl,ksiegowa@firma.example\r\n", wiadomosci[0]);
            Assert.Contains("FS 1/", wiadomosci[0]);
            Assert.Contains("filename=\"FS 1_", wiadomosci[0]);
            Assert.Contains(".pdf\"", wiadomosci[0]);
            Assert.StartsWith("Do: anna.nowak@example.com,ksiegowa@firma.example\r\n", wiadomosci[1]);
            // The combined file goes to the set address only.
            Assert.StartsWith("Do: ksiegowa@firma.example\r\n", wiadomosci[3]);
            Assert.Contains("filename=documents.csv", wiadomosci[3]);
            // Each sent message adds exactly one log line.
            Assert.Equal(4, log.Count(l => l.Contains("Wysłano maila")));
        }
    }
}
