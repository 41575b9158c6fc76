using System;
using System.IO;
using System.Linq;

namespace zensatia
{
    public static class Funkcje
    {
        public static bool ZawieraNiepoprawneZnakiPliku(string nazwaPliku)
        {
            return nazwaPliku.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0;
        }

        /// <summary>
        /// Replaces each character Windows forbids in file names with "_", e.g. "FV 1/2024" becomes
        /// "FV 1_2024". Path separators are replaced too, so the result is always a single name.
        /// </summary>
        public static string CzyscDlaNazwyPliku(string nazwaPliku)
        {
            return Path.GetInvalidFileNameChars().Aggregate(nazwaPliku, (current, c) => current.Replace(c.ToString(), "_"));
        }

        /// <summary>
        /// Reads a date written with DateTime.ToString() in the current culture. Null for a blank
        /// or unparseable text.
        /// </summary>
        public static DateTime? PobierzDate(string tekst)
        {
            DateTime data;
            if (DateTime.TryParse(tekst, out data))
                return data;
            return null;
        }
    }
}
