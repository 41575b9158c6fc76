// Stand-in for the ERP host's COM object model (namespace InsERT), see README.
// This file: documents (SuDokumentyManager, SuDokument, SuPozycje, SuPozycja, SuPozycjaKorekty)
// and the document picker (SuDokumentyLista).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace InsERT
{
    public class SuDokumentyManager
    {
        private readonly Subiekt sub;

        internal SuDokumentyManager(Subiekt sub)
        {
            this.sub = sub;
        }

        /// <summary>
        /// Throws when there is no document with that id.
        /// </summary>
        public SuDokument Wczytaj(int id)
        {
            var wiersz = Sql.Jeden(sub.Polaczenie,
                "SELECT d.*, k.dok_NrPelny AS dok_DoDokNrPelny FROM dok__Dokument d " +
                "LEFT JOIN dok__Dokument k ON k.dok_Id = d.dok_DoDokId WHERE d.dok_Id = @id",
                "Nie znaleziono dokumentu o identyfikatorze " + id, Sql.P("id", id));
            var pozycje = sub.Polaczenie.Zapytanie(
                "SELECT p.*, t.tw_Symbol, t.tw_Nazwa, t.tw_Opis, t.tw_PKWiU, t.tw_KodCN, t.tw_DostSymbol, t.tw_Rodzaj " +
                "FROM dok_Pozycja p LEFT JOIN tw__Towar t ON t.tw_Id = p.ob_TowId WHERE p.ob_DokId = @id ORDER BY p.ob_Lp",
                Sql.P("id", id));
            return new SuDokument(sub, wiersz, pozycje);
        }

        public SuDokumentyLista Wybierz()
        {
            return new SuDokumentyLista(sub);
        }
    }

    /// <summary>
    /// A loaded document. Values that may be missing are dynamic and hold DBNull.Value then, as
    /// from COM.
    /// </summary>
    public partial class SuDokument
    {
        private readonly Subiekt sub;

        public int Typ { get; }
        public int Identyfikator { get; }
        public string NumerPelny { get; }
        public string NumerOryginalny { get; }
        public string WalutaSymbol { get; }
        public string Uwagi { get; }
        public string Podtytul { get; }
        public string DoDokumentuNumerPelny { get; }
        public dynamic Numer { get; }
        public decimal WalutaKurs { get; }
        public bool PodzielonaPlatnosc { get; }
        public bool MetodaKasowa { get; }
        public bool LiczonyOdCenNetto { get; }
        public dynamic DataSprzedazy { get; }
        public dynamic DataWystawienia { get; }
        public dynamic DataMagazynowa { get; }
        public dynamic DataZakonczeniaDostawy { get; }
        public dynamic KategoriaId { get; }
        public dynamic MagazynNadawczyId { get; }
        public dynamic KontrahentId { get; }
        public dynamic AdresDostawyId { get; }
        public dynamic PlatnoscGotowkaKwota { get; }
        public dynamic PlatnoscPrzelewKwota { get; }
        public dynamic PlatnoscKartaKwota { get; }
        public dynamic PlatnoscKredytKwota { get; }
        public dynamic PlatnoscRatyKwota { get; }
        public dynamic PlatnoscKartaId { get; }
        public dynamic PlatnoscKredytId { get; }
        public dynamic PlatnoscRatyId { get; }
        public dynamic PlatnoscKredytTermin { get; }
        public dynamic TransakcjaRodzajOperacjiVat { get; }
        public dynamic TransakcjaKod => null;
        public decimal WartoscNetto { get; }
        public decimal WartoscVat { get; }
        public decimal WartoscBrutto { get; }
        public decimal KwotaDoZaplaty { get; }
        public SuPozycje Pozycje { get; }

        internal SuDokument(Subiekt sub, Dictionary<string, object> w, List<Dictionary<string, object>> pozycje)
        {
            this.sub = sub;
            Typ = (int)w["dok_Typ"];
            Identyfikator = (int)w["dok_Id"];
            NumerPelny = Sql.Tekst(w["dok_NrPelny"]);
            NumerOryginalny = Sql.Tekst(w["dok_NrPelnyOryg"]);
            WalutaSymbol = Sql.Tekst(w["dok_Waluta"]);
            Uwagi = Sql.Tekst(w["dok_Uwagi"]);
            Podtytul = Sql.Tekst(w["dok_Podtytul"]);
            DoDokumentuNumerPelny = Sql.Tekst(w["dok_DoDokNrPelny"]);
            Numer = w["dok_Nr"];
            WalutaKurs = (decimal)w["dok_WalutaKurs"];
            PodzielonaPlatnosc = (bool)w["dok_PodzielonaPlatnosc"];
            MetodaKasowa = (bool)w["dok_MetodaKasowa"];
            LiczonyOdCenNetto = (bool)w["dok_LiczonyOdCenNetto"];
            // In this stub the sale date is read from the warehouse-date column, so DataSprzedazy
            // always equals DataMagazynowa. The host program keeps them as two separate dates of
            // the document.
            DataSprzedazy = w["dok_DataMag"];
            DataWystawienia = w["dok_DataWyst"];
            DataMagazynowa = w["dok_DataMag"];
            DataZakonczeniaDostawy = w["dok_DataZakonczenia"];
            KategoriaId = w["dok_KatId"];
            MagazynNadawczyId = w["dok_MagId"];
            KontrahentId = w["dok_PlatnikId"];
            AdresDostawyId = w["dok_AdresDostawyAdreshId"];
            PlatnoscGotowkaKwota = w["dok_KwGotowka"];
            PlatnoscPrzelewKwota = w["dok_KwPrzelew"];
            PlatnoscKartaKwota = w["dok_KwKarta"];
            PlatnoscKredytKwota = w["dok_KwKredyt"];
            PlatnoscRatyKwota = w["dok_KwRaty"];
            PlatnoscKartaId = w["dok_PlatKartaId"];
            PlatnoscKredytId = w["dok_PlatKredytId"];
            PlatnoscRatyId = w["dok_PlatRatyId"];
            PlatnoscKredytTermin = w["dok_PlatTermin"];
            TransakcjaRodzajOperacjiVat = w["dok_RodzajOperacjiVat"];
            WartoscNetto = (decimal)w["dok_WartNetto"];
            WartoscVat = (decimal)w["dok_WartVat"];
            WartoscBrutto = (decimal)w["dok_WartBrutto"];
            KwotaDoZaplaty = (decimal)w["dok_KwDoZaplaty"];
            Pozycje = new SuPozycje(pozycje, Typ == 6 || Typ == 5);
        }

        /// <summary>
        /// The custom field's stored text, DBNull.Value when not set; throws the host's E_FAIL
        /// error when no such custom field is defined for this document's type.
        /// </summary>
        public dynamic this[string nazwa]
        {
            get
            {
                sub.SprawdzPoleWlasne(Typ, nazwa);
                var wiersze = sub.Polaczenie.Zapytanie(
                    "SELECT gta_Wartosc FROM gt_Atrybut WHERE gta_IdObiektuGt = @obiektGt AND gta_IdObiektu = @id AND gta_Nazwa = @nazwa",
                    Sql.P("obiektGt", Subiekt.ObiektDokument), Sql.P("id", Identyfikator), Sql.P("nazwa", nazwa));
                return wiersze.Count > 0 ? wiersze[0]["gta_Wartosc"] : DBNull.Value;
            }
        }

        /// <summary>
        /// Does nothing in this stub, because every row was already read when the document was
        /// loaded. In the host, Zamknij releases the document object.
        /// </summary>
        public void Zamknij()
        {
        }
    }

    public class SuPozycje
    {
        private readonly List<SuPozycja> pozycje;

        public int Liczba => pozycje.Count;

        /// <summary>
        /// 1-based: SuPozycjaKorekty for a correction document, SuPozycja otherwise.
        /// </summary>
        public dynamic this[int i] => pozycje[i - 1];

        internal SuPozycje(List<Dictionary<string, object>> wiersze, bool korekta)
        {
            pozycje = wiersze.Select(w => korekta ? new SuPozycjaKorekty(w) : new SuPozycja(w)).ToList();
        }

        internal IEnumerable<SuPozycja> Wszystkie => pozycje.Cast<SuPozycja>();
    }

    public class SuPozycja
    {
        public int Lp { get; }
        public string TowarSymbol { get; }
        public string TowarNazwa { get; }
        public string TowarOpis { get; }
        public string TowarPKWiU { get; }
        public string TowarKodCN { get; }
        public string TowarSymbolUDostawcy { get; }
        public string Jm { get; }
        public string KodDostawy { get; }
        public dynamic TowarId { get; }
        public dynamic TowarRodzaj { get; }
        public string Opis { get; }
        public dynamic VatId { get; }
        public decimal IloscJm { get; }
        public decimal CenaNettoPrzedRabatem { get; }
        public decimal CenaBruttoPrzedRabatem { get; }
        public decimal CenaNettoPoRabacie { get; }
        public decimal CenaBruttoPoRabacie { get; }
        public decimal WartoscNettoPrzedRabatem { get; }
        public decimal WartoscBruttoPrzedRabatem { get; }
        public decimal WartoscNettoPoRabacie { get; }
        public decimal WartoscBruttoPoRabacie { get; }
        public decimal RabatProcent { get; }
        public decimal VatProcent { get; }

        internal SuPozycja(Dictionary<string, object> w)
        {
            Lp = (int)w["ob_Lp"];
            TowarSymbol = Sql.Tekst(w["tw_Symbol"]);
            TowarNazwa = Sql.Tekst(w["tw_Nazwa"]);
            TowarOpis = Sql.Tekst(w["tw_Opis"]);
            TowarPKWiU = Sql.Tekst(w["tw_PKWiU"]);
            TowarKodCN = Sql.Tekst(w["tw_KodCN"]);
            TowarSymbolUDostawcy = Sql.Tekst(w["tw_DostSymbol"]);
            Jm = Sql.Tekst(w["ob_Jm"]);
            KodDostawy = Sql.Tekst(w["ob_KodDostawy"]);
            TowarId = w["ob_TowId"];
            TowarRodzaj = w["tw_Rodzaj"];
            Opis = Sql.Tekst(w["ob_Opis"]);
            VatId = w["ob_VatId"];
            IloscJm = (decimal)w["ob_Ilosc"];
            CenaNettoPrzedRabatem = (decimal)w["ob_CenaNetto"];
            CenaBruttoPrzedRabatem = (decimal)w["ob_CenaBrutto"];
            CenaNettoPoRabacie = (decimal)w["ob_CenaNettoPoRab"];
            CenaBruttoPoRabacie = (decimal)w["ob_CenaBruttoPoRab"];
            // Values before the discount are quantity times the price before it.
            WartoscNettoPrzedRabatem = Math.Round(IloscJm * CenaNettoPrzedRabatem, 2);
            WartoscBruttoPrzedRabatem = Math.Round(IloscJm * CenaBruttoPrzedRabatem, 2);
            WartoscNettoPoRabacie = (decimal)w["ob_WartNetto"];
            WartoscBruttoPoRabacie = (decimal)w["ob_WartBrutto"];
            RabatProcent = (decimal)w["ob_Rabat"];
            VatProcent = (decimal)w["ob_VatProc"];
        }
    }

    /// <summary>
    /// An item of a correction. Its row holds the values after the correction, so they are also
    /// what the plain SuPozycja members give.
    /// </summary>
    public class SuPozycjaKorekty : SuPozycja
    {
        public string OpisPoKorekcie => Opis;
        public dynamic VatIdPoKorekcie => VatId;
        public decimal IloscJmPoKorekcie => IloscJm;
        public decimal CenaNettoPrzedRabatemPoKorekcie => CenaNettoPrzedRabatem;
        public decimal CenaBruttoPrzedRabatemPoKorekcie => CenaBruttoPrzedRabatem;
        public decimal CenaNettoPoRabaciePoKorekcie => CenaNettoPoRabacie;
        public decimal CenaBruttoPoRabaciePoKorekcie => CenaBruttoPoRabacie;
        public decimal WartoscNettoPrzedRabatemPoKorekcie => WartoscNettoPrzedRabatem;
        public decimal WartoscBruttoPrzedRabatemPoKorekcie => WartoscBruttoPrzedRabatem;
        public decimal WartoscNettoPoRabaciePoKorekcie => WartoscNettoPoRabacie;
        public decimal WartoscBruttoPoRabaciePoKorekcie => WartoscBruttoPoRabacie;
        public decimal RabatProcentPoKorekcie => RabatProcent;
        public decimal VatProcentPoKorekcie => VatProcent;

        internal SuPozycjaKorekty(Dictionary<string, object> w) : base(w)
        {
        }
    }

    /// <summary>
    /// The document picker: documents of the current warehouse (Subiekt.MagazynId) in the chosen
    /// month, or in the last 7 days when no month was set.
    /// </summary>
    public class SuDokumentyLista
    {
        private static readonly Dictionary<int, string> SymboleTypow = new Dictionary<int, string>
        {
            { 1, "FZ" }, { 2, "FS" }, { 5, "FZk" }, { 6, "FSk" }, { 9, "MM" }, { 10, "PZ" }, { 11, "WZ" },
            { 12, "PW" }, { 13, "RW" }, { 15, "ZD" }, { 16, "ZK" }, { 21, "PA" }
        };

        private readonly Subiekt sub;
        private DateTime? miesiac;
        private List<int> zaznaczone = new List<int>();

        public FiltrSuDokumentOpcjeEnum FiltrTypOpcje { get; set; }
        public FiltrOkresEnum FiltrOkres { get; set; }
        public bool MultiSelekcja { get; set; }

        internal SuDokumentyLista(Subiekt sub)
        {
            this.sub = sub;
        }

        public void FiltrOkresUstawDowolnyMiesiac(DateTime data)
        {
            miesiac = new DateTime(data.Year, data.Month, 1);
        }

        public void Wyswietl()
        {
            DateTime od = miesiac ?? DateTime.Today.AddDays(-7);
            DateTime @do = miesiac?.AddMonths(1) ?? DateTime.Today.AddDays(1);
            var wiersze = sub.Polaczenie.Zapytanie(
                "SELECT d.dok_Id, d.dok_NrPelny, d.dok_DataWyst, d.dok_Typ, k.kh_Symbol FROM dok__Dokument d " +
                "LEFT JOIN kh__Kontrahent k ON k.kh_Id = d.dok_PlatnikId " +
                "WHERE d.dok_MagId = @mag AND d.dok_DataWyst >= @od AND d.dok_DataWyst < @do ORDER BY d.dok_DataWyst, d.dok_Id",
                Sql.P("mag", sub.MagazynId), Sql.P("od", od), Sql.P("do", @do));
            var pozycje = wiersze.Select(w => new object[]
            {
                w["dok_Id"],
                w["dok_NrPelny"],
                ((DateTime)w["dok_DataWyst"]).ToString("yyyy-MM-dd"),
                SymboleTypow.TryGetValue((int)w["dok_Typ"], out string symbol) ? symbol : w["dok_Typ"].ToString(),
                w["kh_Symbol"]
            }).ToList();
            zaznaczone = Okna.WybierzZListy("Wybierz dokumenty", new[] { "Numer", "Data", "Typ", "Kontrahent" }, pozycje, MultiSelekcja)
                ?? new List<int>();
        }

        public ZaznaczoneDokumenty ZaznaczoneId()
        {
            return new ZaznaczoneDokumenty(zaznaczone);
        }
    }

    /// <summary>
    /// The ids chosen in the picker, as boxed ints.
    /// </summary>
    public class ZaznaczoneDokumenty : IEnumerable
    {
        private readonly List<int> id;

        public int LiczbaElementow => id.Count;

        internal ZaznaczoneDokumenty(List<int> id)
        {
            this.id = id;
        }

        public IEnumerator GetEnumerator()
        {
            return id.Cast<object>().GetEnumerator();
        }
    }
}
