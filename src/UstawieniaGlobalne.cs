/*
 * Holds application-wide values: the version, the key the user entered, the location of the
 * settings file under roaming application data, and the add-on description used in licence checks.
 * CzyWaznaLicencja combines these, fetching the licence for a NIP through the licence API and
 * comparing its key with PodanyKlucz.
 */
using ADODB;
using ApiNexoDodatki;
using zensatia;
using System;

namespace zensatia
{
    public static class UstawieniaGlobalne
    {
        /// <summary>
        /// One shared instance; Pobierz_DaneDodatku overwrites its fields on each call and returns
        /// that same object.
        /// </summary>
        private static ApiNexoDodatki.DaneProgramu DaneDodatku = new ApiNexoDodatki.DaneProgramu();
        public static string Wersja = "1.1.4";
        public static string PodanyKlucz = "";
        public static string[] InfoOWersji;
        public static readonly string LinkPobierz = "https://www.vendor.example/moduly/gt/eksport_dokumentow.html#pobieranie";
        public static readonly string LinkKup = "https://www.vendor.example/moduly/gt/eksport_dokumentow.html#kup";
        public static readonly string FolderUstawienUI = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\\Zenrilor\\SGT_EXP_DOKUMENTY";
        /// <summary>
        /// Settings file that MailSender.LoadConfig deserializes.
        /// </summary>
        public static readonly string SciezkaUstawienUI = $"{FolderUstawienUI}\\ui.xml";

        public static ApiNexoDodatki.DaneProgramu Pobierz_DaneDodatku()
        {
            DaneDodatku.Symbol = "expDokumenty_GT";
            DaneDodatku.Wersja = Wersja;
            DaneDodatku.Nazwa = "Subiekt GT - Eksporter dokumentów";
            return DaneDodatku;
        }
        /// <summary>
        /// Returns true only when nip is not "demo", the fetched key is non-empty and equals
        /// PodanyKlucz, WaznaDo is on or after DataDzis, and the licence is not blocked. For "demo"
        /// the result is false. Any exception, such as a failed licence request, is swallowed and
        /// also gives false.
        /// </summary>
        public static bool CzyWaznaLicencja(string nip)
        {
            bool wynik = false;
            try
            {
                if (nip != "demo")
                {
                    ApiNexoDodatki.DaneProgramu daneProgramu = Pobierz_DaneDodatku();
                    if(daneProgramu != null)
                    {
                        ApiNexoDodatki.Licencja licencja = ApiZenrilor.PobierzLicencje(nip, daneProgramu.Symbol);
                        if (licencja.Klucz != null && licencja.Klucz != "" && licencja.Klucz == UstawieniaGlobalne.PodanyKlucz && licencja.WaznaDo >= licencja.DataDzis)
                        {
                            if (!licencja.Zablokowana)
                            {
                                wynik = true;
                            }
                            else
                            {
                                wynik = false;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return wynik;
        }
    }
}
