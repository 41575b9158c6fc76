// Stand-in for the ERP host's COM object model (namespace InsERT), see README: a plain
// implementation that reads and writes the ERP stand-in's PostgreSQL database (stubs/erp/).
// This file: the enums, GT (start), Dodatki and Subiekt (the running host).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Npgsql;

namespace InsERT
{
    public enum ProduktEnum
    {
        gtaProduktSubiekt = 1
    }

    public enum AutentykacjaEnum
    {
        gtaAutentykacjaWindows = 1,
        gtaAutentykacjaMieszana = 2
    }

    public enum FiltrOkresEnum
    {
        gtaFiltrOkres7dni = 1
    }

    public enum FiltrSuDokumentOpcjeEnum
    {
        gtaFiltrSuDokumentOpcjeWszystkie = 0
    }

    public enum TypPlikuEnum
    {
        gtaTypPlikuPDF = 1
    }

    /// <summary>
    /// Starts the host: opens the database named by Serwer and Baza.
    /// </summary>
    public class GT
    {
        public ProduktEnum Produkt { get; set; }
        public string Baza { get; set; }
        public string Serwer { get; set; }
        public AutentykacjaEnum Autentykacja { get; set; }
        public string Uzytkownik { get; set; }
        public string UzytkownikHaslo { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }

        /// <summary>
        /// Returns a Subiekt; throws with the database's message when the database cannot be
        /// opened. Windows authentication logs in as the system user without a password.
        /// </summary>
        public object Uruchom(int instancja, int tryb)
        {
            var parametry = new NpgsqlConnectionStringBuilder
            {
                Host = Serwer,
                Database = Baza
            };
            if (Autentykacja == AutentykacjaEnum.gtaAutentykacjaMieszana)
            {
                parametry.Username = Uzytkownik;
                parametry.Password = UzytkownikHaslo;
            }
            var polaczenie = new ADODB.Connection(parametry.ConnectionString);
            return new Subiekt(polaczenie, string.IsNullOrEmpty(Operator) ? "Szef" : Operator);
        }
    }

    public class Dodatki
    {
        /// <summary>
        /// One-way: the SHA-256 of the text as lower-case hex.
        /// </summary>
        public string Szyfruj(string tekst)
        {
            using (var sha = SHA256.Create())
            {
                byte[] skrot = sha.ComputeHash(Encoding.UTF8.GetBytes(tekst ?? ""));
                var wynik = new StringBuilder();
                foreach (byte b in skrot)
                {
                    wynik.Append(b.ToString("x2"));
                }
                return wynik.ToString();
            }
        }
    }

    public class Okno
    {
        public bool Widoczne { get; set; } = true;
    }

    public class Baza
    {
        public ADODB.Connection Polaczenie { get; }

        internal Baza(ADODB.Connection polaczenie)
        {
            Polaczenie = polaczenie;
        }
    }

    public class DanePodmiotu
    {
        public string NIP { get; internal set; }
    }

    public class Subiekt
    {
        internal const string BladEFail = "W wyniku wywołania składnika modelu COM został zwrócony błąd HRESULT E_FAIL";
        internal const int ObiektDokument = -4;

        internal ADODB.Connection Polaczenie { get; }

        public Okno Okno { get; } = new Okno();
        public Baza Baza { get; }
        public string PodmiotNazwa { get; }
        public string Wersja => "1.0 (zastępnik)";
        public string OperatorNazwa { get; }
        public DanePodmiotu DanePodmiotu { get; } = new DanePodmiotu();
        public int MagazynId { get; set; }
        public SuDokumentyManager SuDokumentyManager { get; }
        public KontrahenciManager KontrahenciManager { get; }
        public TowaryManager TowaryManager { get; }

        internal Subiekt(ADODB.Connection polaczenie, string operatorNazwa)
        {
            Polaczenie = polaczenie;
            Baza = new Baza(polaczenie);
            OperatorNazwa = operatorNazwa;
            SuDokumentyManager = new SuDokumentyManager(this);
            KontrahenciManager = new KontrahenciManager(polaczenie);
            TowaryManager = new TowaryManager(polaczenie);

            foreach (var w in polaczenie.Zapytanie("SELECT adr_Nazwa, adr_NIP FROM adr__Ewid WHERE adr_TypAdresu = 8 ORDER BY adr_Id LIMIT 1"))
            {
                PodmiotNazwa = Sql.Tekst(w["adr_Nazwa"]);
                DanePodmiotu.NIP = Sql.Tekst(w["adr_NIP"]);
            }
            foreach (var w in polaczenie.Zapytanie("SELECT min(mag_Id) AS mag_Id FROM sl_Magazyn"))
            {
                MagazynId = w["mag_Id"] is int id ? id : 0;
            }
        }

        /// <summary>
        /// Writes the document's custom field; throws the host's E_FAIL error when no custom field
        /// of that name is defined for the document's type.
        /// </summary>
        public void UstawPoleWlasne(SuDokument dok, string nazwa, string wartosc)
        {
            SprawdzPoleWlasne(dok.Typ, nazwa);
            Polaczenie.Wykonaj(
                "INSERT INTO gt_Atrybut (gta_IdObiektuGt, gta_IdObiektu, gta_Nazwa, gta_Wartosc) VALUES (@obiektGt, @id, @nazwa, @wartosc) " +
                "ON CONFLICT (gta_IdObiektuGt, gta_IdObiektu, gta_Nazwa) DO UPDATE SET gta_Wartosc = EXCLUDED.gta_Wartosc",
                Sql.P("obiektGt", ObiektDokument), Sql.P("id", dok.Identyfikator), Sql.P("nazwa", nazwa), Sql.P("wartosc", wartosc));
        }

        /// <summary>
        /// True when a custom field of that name is defined for documents of any type.
        /// </summary>
        public bool MozliwyZapisPolaWlasnego(string nazwa)
        {
            return Polaczenie.Zapytanie("SELECT 1 FROM gt_AtrybutDefinicja WHERE gtad_Nazwa = @nazwa", Sql.P("nazwa", nazwa)).Count > 0;
        }

        public void Zakoncz()
        {
            Polaczenie.Zamknij();
        }

        internal void SprawdzPoleWlasne(int typDokumentu, string nazwa)
        {
            var definicje = Polaczenie.Zapytanie(
                "SELECT 1 FROM gt_AtrybutDefinicja WHERE gtad_Nazwa = @nazwa AND gtad_TypDok = @typ",
                Sql.P("nazwa", nazwa), Sql.P("typ", typDokumentu));
            if (definicje.Count == 0)
            {
                throw new Exception(BladEFail);
            }
        }
    }

    /// <summary>
    /// Small helpers for the stand-in's own SQL.
    /// </summary>
    internal static class Sql
    {
        public static NpgsqlParameter P(string nazwa, object wartosc)
        {
            return new NpgsqlParameter(nazwa, wartosc ?? DBNull.Value);
        }

        public static string Tekst(object wartosc)
        {
            return wartosc is DBNull ? null : (string)wartosc;
        }

        public static Dictionary<string, object> Jeden(ADODB.Connection polaczenie, string sql, string opisBledu, params NpgsqlParameter[] parametry)
        {
            var wiersze = polaczenie.Zapytanie(sql, parametry);
            if (wiersze.Count == 0)
            {
                throw new Exception(opisBledu);
            }
            return wiersze[0];
        }
    }
}
