using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;
using Xunit;

namespace zensatia.Tests
{
    /// <summary>
    /// Which documents an export takes (getDoksDoEksportu) and which it skips.
    /// </summary>
    public class ZapytanieTests
    {
        /// <summary>
        /// The window's private settings are replaced with fresh ones on every call: four types,
        /// both warehouses, current month. Each case changes only that base.
        /// </summary>
        private static List<int> Dokumenty(Wizrad okno, Action<UstawieniaUI> ustaw)
        {
            return Ui.Run(() =>
            {
                UstawieniaUI ustawienia = new UstawieniaUI
                {
                    EksportTypyDok = new List<ETypDokumentu_HandloMag> { ETypDokumentu_HandloMag.FS, ETypDokumentu_HandloMag.PA, ETypDokumentu_HandloMag.WZ, ETypDokumentu_HandloMag.FZ },
                    EksportujMagazyny = new List<string> { "MAG", "MAG2" },
                    EksportOkres_Dzisiaj = false,
                    EksportOkres_BiezacyMiesiac = true
                };
                ustaw(ustawienia);
                // getDoksDoEksportu reads the uiSettings field, so setting it here makes the query
                // use these settings.
                typeof(Wizrad).GetField("uiSettings", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(okno, ustawienia);
                // The ids are sorted so the comparison does not depend on the query's row order.
                return ((List<int>)Srodowisko.Wywolaj(okno, "getDoksDoEksportu")).OrderBy(x => x).ToList();
            });
        }

        [Fact]
        public void FiltryOkresuKategoriiIKontrahenta()
        {
            Wizrad okno = Glowne.Otworz();
            Assert.Equal(new[] { 1, 2, 3, 4, 6, 7, 8 }, Dokumenty(okno, u => { }));
            // With MAG alone, ids 2, 6 and 8 drop out.
            Assert.Equal(new[] { 1, 3, 4, 7 }, Dokumenty(okno, u => u.EksportujMagazyny = new List<string> { "MAG" }));
            // Only ids 4 and 7 are dated today.
            Assert.Equal(new[] { 4, 7 }, Dokumenty(okno, u => { u.EksportOkres_BiezacyMiesiac = false; u.EksportOkres_Dzisiaj = true; }));
            // Nothing in the data falls in the previous month.
            Assert.Empty(Dokumenty(okno, u => { u.EksportOkres_BiezacyMiesiac = false; u.EksportOkres_PoprzedniMiesiac = true; }));

            // "Brak" adds the documents with no category to the chosen ones.
            Assert.Equal(new[] { 6, 8 }, Dokumenty(okno, u => u.EksportujKategorie = new List<string> { "Brak", "Zakupy" }));
            // "Zakupy" alone gives 8, "Brak" alone gives 6, and together they give 6 and 8.
            Assert.Equal(new[] { 8 }, Dokumenty(okno, u => u.EksportujKategorie = new List<string> { "Zakupy" }));
            Assert.Equal(new[] { 6 }, Dokumenty(okno, u => u.EksportujKategorie = new List<string> { "Brak" }));

            Assert.Equal(new[] { 3 }, Dokumenty(okno, u => { u.EksportKontrahenci_Wybrany = true; u.EksportKontrahenci_WybranySymbol = "NOWAK"; }));
            // A missing symbol throws rather than returning an empty list. Run keeps the message.
            Exception brak = Assert.ThrowsAny<Exception>(() => Dokumenty(okno, u => { u.EksportKontrahenci_Wybrany = true; u.EksportKontrahenci_WybranySymbol = null; }));
            Assert.StartsWith("Ustawiono eksport tylko od wybranego kontrahenta", brak.Message);
            // An unknown symbol also throws, and the symbol appears in quotes in the message.
            Exception nieznany = Assert.ThrowsAny<Exception>(() => Dokumenty(okno, u => { u.EksportKontrahenci_Wybrany = true; u.EksportKontrahenci_WybranySymbol = "XYZ"; }));
            Assert.StartsWith("Błąd podczas wyszukiwania kontrahenta o symbolu \"XYZ\"", nieznany.Message);
            Glowne.Zamknij(okno);
        }

        /// <summary>
        /// Today's FS 4 and WZ 1 of MAG: WZ 1 was exported before, FS 4 gets the date stamped and
        /// is skipped the next time. PA has no such custom field, so it is exported each time.
        /// </summary>
        [Fact]
        public void PomijaWczesniejWyeksportowane()
        {
            using (NpgsqlConnection baza = Srodowisko.Baza())
                new NpgsqlCommand("DELETE FROM gt_Atrybut WHERE gta_IdObiektu <> 7", baza).ExecuteNonQuery();
            try
            {
                Wizrad okno = Glowne.Otworz();
                Ui.Run(() =>
                {
                    Glowne.Wybierz(okno, new[] { ETypDokumentu_HandloMag.FS, ETypDokumentu_HandloMag.WZ }, "MAG");
                    Glowne.NaDysk(okno, "XmlPojedynczy");
                    Glowne.Zaznacz(okno, "checkBoxPomijajWczesniejWyeksportowane");
                });
                // Document numbers end with the month as MM/yyyy.
                string miesiac = DateTime.Today.ToString("MM/yyyy");
                List<string> log = Glowne.Eksportuj(okno);
                Assert.Contains(log, l => l.Contains("Zapisano plik XML [FS 4_"));
                Assert.Contains(log, l => l.EndsWith("Nie wyeksportowano WZ 1/" + miesiac + ": Dokument wcześniej wyeksportowany."));

                // In the second run FS 4 already carries the stamp, so no file is written.
                log = Glowne.Eksportuj(okno);
                Assert.DoesNotContain(log, l => l.Contains("Zapisano plik XML"));
                Assert.Contains(log, l => l.EndsWith("Nie wyeksportowano FS 4/" + miesiac + ": Dokument wcześniej wyeksportowany."));

                Ui.Run(() =>
                {
                    // PA on MAG2 in the current month is exported even with skipping on, and the
                    // log notes the missing field.
                    Glowne.Wybierz(okno, new[] { ETypDokumentu_HandloMag.PA }, "MAG2");
                    Glowne.Kontrolka<System.Windows.Forms.RadioButton>(okno, "radioButtonOkresBiezacyMiesiac").Checked = true;
                });
                log = Glowne.Eksportuj(okno);
                Glowne.Zamknij(okno);
                Assert.Contains(log, l => l.Contains("ten typ dokumentu nie posiada pola własnego o nazwie \"A_DataEksportu\""));
                Assert.Contains(log, l => l.Contains("Zapisano plik XML [PA 1_"));
                Assert.Contains(log, l => l.EndsWith("Ten typ dokumentów nie posiada w Subiekcie pola własnego o nazwie A_DataEksportu, dlatego nie można zapisać informacji o eksporcie."));
            }
            finally
            {
                using (NpgsqlConnection baza = Srodowisko.Baza())
                    new NpgsqlCommand("DELETE FROM gt_Atrybut WHERE gta_IdObiektu <> 7", baza).ExecuteNonQuery();
            }
        }
    }
}
