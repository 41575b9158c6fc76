// Stand-in for the ERP host's COM object model (namespace InsERT), see README.
// This file: contractors (KontrahenciManager, Kontrahent, the contractor picker) and products
// (TowaryManager, Towar, TwCena).
using System;
using System.Collections.Generic;
using System.Linq;

namespace InsERT
{
    public class KontrahenciManager
    {
        private readonly ADODB.Connection polaczenie;

        internal KontrahenciManager(ADODB.Connection polaczenie)
        {
            this.polaczenie = polaczenie;
        }

        /// <summary>
        /// Throws when there is no contractor with that id.
        /// </summary>
        public Kontrahent Wczytaj(int id)
        {
            var wiersz = Sql.Jeden(polaczenie,
                "SELECT k.kh_Symbol, k.kh_Osoba, k.kh_Imie, k.kh_Nazwisko, k.kh_EMail, a.adr_Nazwa, a.adr_NazwaPelna, a.adr_NIP, " +
                "a.adr_Ulica, a.adr_NrDomu, a.adr_NrLokalu, a.adr_Kod, a.adr_Miejscowosc, a.adr_IdPanstwo " +
                "FROM kh__Kontrahent k LEFT JOIN adr__Ewid a ON a.adr_IdObiektu = k.kh_Id AND a.adr_TypAdresu = 1 WHERE k.kh_Id = @id",
                "Nie znaleziono kontrahenta o identyfikatorze " + id, Sql.P("id", id));
            return new Kontrahent(wiersz);
        }

        /// <summary>
        /// A modal list of contractors; returns the chosen kh_Id, 0 on Cancel.
        /// </summary>
        public int WybierzKontrahenta()
        {
            var wiersze = polaczenie.Zapytanie(
                "SELECT k.kh_Id, k.kh_Symbol, a.adr_NazwaPelna, a.adr_NIP FROM kh__Kontrahent k " +
                "LEFT JOIN adr__Ewid a ON a.adr_IdObiektu = k.kh_Id AND a.adr_TypAdresu = 1 ORDER BY k.kh_Symbol");
            var pozycje = wiersze.Select(w => new[] { w["kh_Id"], w["kh_Symbol"], w["adr_NazwaPelna"], w["adr_NIP"] }).ToList();
            var wybrane = Okna.WybierzZListy("Wybierz kontrahenta", new[] { "Symbol", "Nazwa", "NIP" }, pozycje, false);
            return wybrane != null && wybrane.Count > 0 ? wybrane[0] : 0;
        }
    }

    public class Kontrahent
    {
        public string Symbol { get; }
        public bool Osoba { get; }
        public string OsobaImie { get; }
        public string OsobaNazwisko { get; }
        public string Nazwa { get; }
        public string NazwaPelna { get; }
        public string NIP { get; }
        public string Ulica { get; }
        public string KodPocztowy { get; }
        public string Miejscowosc { get; }
        public string Email { get; }
        public dynamic NrDomu { get; }
        public dynamic NrLokalu { get; }
        public dynamic Panstwo { get; }

        internal Kontrahent(Dictionary<string, object> w)
        {
            Symbol = Sql.Tekst(w["kh_Symbol"]);
            Osoba = (bool)w["kh_Osoba"];
            OsobaImie = Sql.Tekst(w["kh_Imie"]);
            OsobaNazwisko = Sql.Tekst(w["kh_Nazwisko"]);
            Nazwa = Sql.Tekst(w["adr_Nazwa"]);
            NazwaPelna = Sql.Tekst(w["adr_NazwaPelna"]);
            NIP = Sql.Tekst(w["adr_NIP"]);
            Ulica = Sql.Tekst(w["adr_Ulica"]);
            KodPocztowy = Sql.Tekst(w["adr_Kod"]);
            Miejscowosc = Sql.Tekst(w["adr_Miejscowosc"]);
            Email = Sql.Tekst(w["kh_EMail"]);
            NrDomu = w["adr_NrDomu"];
            NrLokalu = w["adr_NrLokalu"];
            Panstwo = w["adr_IdPanstwo"];
        }

        /// <summary>
        /// Empty in this stub, whereas the host's Zamknij releases the contractor object.
        /// </summary>
        public void Zamknij()
        {
        }
    }

    public class TowaryManager
    {
        private readonly ADODB.Connection polaczenie;

        internal TowaryManager(ADODB.Connection polaczenie)
        {
            this.polaczenie = polaczenie;
        }

        /// <summary>
        /// Throws when there is no product with that id.
        /// </summary>
        public Towar Wczytaj(int id)
        {
            var wiersz = Sql.Jeden(polaczenie,
                "SELECT t.*, c.tc_CenaNetto1, c.tc_CenaBrutto1 FROM tw__Towar t LEFT JOIN tw_Cena c ON c.tc_IdTowar = t.tw_Id WHERE t.tw_Id = @id",
                "Nie znaleziono towaru o identyfikatorze " + id, Sql.P("id", id));
            return new Towar(wiersz);
        }
    }

    public class Towar
    {
        public string WWW { get; }
        public string SprzedazJm { get; }
        public string Nazwa { get; }
        public string Opis { get; }
        public string PKWiU { get; }
        public string Symbol { get; }
        public string SymbolUDostawcy { get; }
        public string Uwagi { get; }
        public decimal CenaKartotekowa { get; }
        public decimal Szerokosc { get; }
        public decimal Glebokosc { get; }
        public decimal Wysokosc { get; }
        public decimal MasaNetto { get; }
        public int Rodzaj { get; }
        public int SprzedazVatId { get; }
        public TwCeny Ceny { get; }

        internal Towar(Dictionary<string, object> w)
        {
            WWW = Sql.Tekst(w["tw_WWW"]);
            SprzedazJm = Sql.Tekst(w["tw_JednMiary"]);
            Nazwa = Sql.Tekst(w["tw_Nazwa"]);
            Opis = Sql.Tekst(w["tw_Opis"]);
            PKWiU = Sql.Tekst(w["tw_PKWiU"]);
            Symbol = Sql.Tekst(w["tw_Symbol"]);
            SymbolUDostawcy = Sql.Tekst(w["tw_DostSymbol"]);
            Uwagi = Sql.Tekst(w["tw_Uwagi"]);
            CenaKartotekowa = (decimal)w["tw_CenaKartotekowa"];
            Szerokosc = (decimal)w["tw_Szerokosc"];
            Glebokosc = (decimal)w["tw_Glebokosc"];
            Wysokosc = (decimal)w["tw_Wysokosc"];
            MasaNetto = (decimal)w["tw_Masa"];
            Rodzaj = (int)w["tw_Rodzaj"];
            SprzedazVatId = (int)w["tw_IdVatSp"];
            Ceny = new TwCeny(w["tc_CenaNetto1"] is DBNull ? null : new TwCena((decimal)w["tc_CenaNetto1"], (decimal)w["tc_CenaBrutto1"]));
        }

        /// <summary>
        /// Empty in this stub, like Kontrahent.Zamknij, whereas the host releases the product
        /// object here.
        /// </summary>
        public void Zamknij()
        {
        }
    }

    /// <summary>
    /// The product's prices; only level 1, the basic price, is kept.
    /// </summary>
    public class TwCeny
    {
        private readonly TwCena podstawowa;

        internal TwCeny(TwCena podstawowa)
        {
            this.podstawowa = podstawowa;
        }

        /// <summary>
        /// Any level other than 1 throws in this stub, while the host's Ceny gives each of the
        /// product's price levels.
        /// </summary>
        public object this[int poziom]
        {
            get
            {
                if (poziom != 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(poziom), "Dostępna jest tylko cena podstawowa (1).");
                }
                return podstawowa;
            }
        }
    }

    public class TwCena
    {
        public decimal Netto { get; }
        public decimal Brutto { get; }

        internal TwCena(decimal netto, decimal brutto)
        {
            Netto = netto;
            Brutto = brutto;
        }
    }
}
