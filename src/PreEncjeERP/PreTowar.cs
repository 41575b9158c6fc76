namespace zenrilor.PreEncjeERP
{
    public class PreTowar
    {
        /// <summary>
        /// Nested, so code outside this class refers to it as PreTowar.ERodzajTowaru.
        /// </summary>
        public enum ERodzajTowaru
        {
            Towar,
            Usluga,
            Kompletacja,
            Rozbijany
        }

        /// <summary>
        /// Left unset, this is Towar, the zero member.
        /// </summary>
        public ERodzajTowaru Rodzaj { get; set; }
        public string Symbol { get; set; }
        public string SymbolDostawcy { get; set; }
        public string KodKreskowy { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Uwagi { get; set; }
        public string PKWiU { get; set; }
        public string JM { get; set; }
        /// <summary>
        /// Symbol of the sales VAT rate.
        /// </summary>
        public string Vat { get; set; }
        public decimal CenaKartotekowaNetto { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
        /// <summary>
        /// Dimensions and weight are plain decimals; no unit is fixed here.
        /// </summary>
        public decimal Dlugosc { get; set; }
        public decimal Szerokosc { get; set; }
        public decimal Wysokosc { get; set; }
        public decimal Waga { get; set; }
        public string AdresWWW { get; set; }
    }
}
