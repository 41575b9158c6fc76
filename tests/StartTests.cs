using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zensatia.Tests
{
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
    }
}
