using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zensatia.Tests
{
    /// <summary>
    /// All tests share one UI thread, the static Wybory and Komunikaty, and one settings file,
    /// which is why the assembly turns off parallel runs.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void DemoWDialoguOtwieraOknoPolaczoneZErp()
        {
            Ui.Run(() =>
            {
                FormSerial licencja = new FormSerial();
                licencja.Show();
                ((TextBox)licencja.Controls.Find("textBoxNip", false)[0]).Text = "demo";
                ((TextBox)licencja.Controls.Find("textBoxKlucz", false)[0]).Text = "demo";
                ((Button)licencja.Controls.Find("buttonOK", false)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, licencja.DialogResult);
                licencja.Close();

                // The window is built from the demo flag and NIP that the dialog left after OK.
                Wizrad okno = new Wizrad(licencja.demo, licencja.nip);
                okno.Show();
                Assert.False(okno.bladSubiekta);
                Assert.Contains("Hurtownia Przykładowa", okno.Text);
                Assert.Equal(new[] { "MAG", "MAG2" }, okno.magazyny.Select(m => m.Symbol));
                Assert.Equal(new[] { "MAG", "MAG2" }, okno.wybraneMagazyny.Select(m => m.Nazwa));
                Assert.True(File.Exists(UstawieniaGlobalne.SciezkaUstawienUI));
                okno.Close();
            });
        }

        /// <summary>
        /// An ERP that cannot start ends with its message in a box and no main window.
        /// </summary>
        [Fact]
        public void BezBazyErpStartKonczySieKomunikatem()
        {
            // Only boxes opened after this count are read, and Single requires exactly one.
            int od = Ui.Komunikaty.Count;
            // A database name that does not exist makes the ERP start fail. Reload in finally
            // restores the saved settings so later tests can connect.
            Properties.Settings.Default.db = "brak_takiej_bazy";
            try
            {
                // Only the constructor is called and the window is never shown. The error flag and
                // the message box come from the constructor alone.
                Assert.True(Ui.Run(() => new Wizrad(true, "demo").bladSubiekta));
            }
            finally
            {
                Properties.Settings.Default.Reload();
            }
            string komunikat = Ui.KomunikatyOd(od).Single();
            Assert.StartsWith("Błąd uruchomienia Subiekta: Komunikat zwrócony przez Subiekta:", komunikat);
            Assert.Contains("brak_takiej_bazy", komunikat);
        }

        [Fact]
        public void SerwerLicencjiOdmawia()
        {
            // PodanyKlucz is static and stays set after this test.
            UstawieniaGlobalne.PodanyKlucz = "ABCD-1234";
            Assert.False(UstawieniaGlobalne.CzyWaznaLicencja("5260001246"));
            Assert.False(UstawieniaGlobalne.CzyWaznaLicencja("demo"));
        }

        /// <summary>
        /// A made-up NIP and key, or an empty NIP, are refused with a message and the dialog stays.
        /// </summary>
        [Theory]
        [InlineData("5260001246", "ABCD-1234")]
        [InlineData("", "")]
        public void DialogLicencjiOdmawiaIZostaje(string nip, string klucz)
        {
            int od = Ui.Komunikaty.Count;
            Ui.Run(() =>
            {
                FormSerial licencja = new FormSerial();
                licencja.Show();
                ((TextBox)licencja.Controls.Find("textBoxNip", false)[0]).Text = nip;
                ((TextBox)licencja.Controls.Find("textBoxKlucz", false)[0]).Text = klucz;
                ((Button)licencja.Controls.Find("buttonOK", false)[0]).PerformClick();
                // A refusal leaves the dialog visible with DialogResult None and demo off.
                Assert.True(licencja.Visible);
                Assert.Equal(DialogResult.None, licencja.DialogResult);
                Assert.False(licencja.demo);
                licencja.Close();
            });
            // Exactly one box must come from the refusal.
            Assert.StartsWith("Błąd licencji: Nie udało się potwierdzić licencji", Ui.KomunikatyOd(od).Single());
        }
    }
}
