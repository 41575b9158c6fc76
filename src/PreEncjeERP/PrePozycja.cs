namespace zenrilor.PreEncjeERP
{
    /// <summary>
    /// One line of a PreDokument, held in its Produkty list.
    /// </summary>
    public class PrePozycja
    {
        public PreTowar Towar { get; set; }
        public string OpisPozycji { get; set; }
        public string KodDostawy { get; set; }
        public decimal Ilosc { get; set; }
        public string JM { get; set; }
        /// <summary>
        /// Nullable, unlike the other amounts, so a line can carry no rate; VatSymbol holds the
        /// rate's symbol separately.
        /// </summary>
        public decimal? Vat { get; set; }
        public string VatSymbol { get; set; }
        public decimal RabatProcent { get; set; }
        public decimal CenaNettoPrzedRabatem { get; set; }
        public decimal CenaBruttoPrzedRabatem { get; set; }
        public decimal CenaNettoPoRabacie { get; set; }
        public decimal CenaBruttoPoRabacie { get; set; }
        public decimal WartoscCalejPozycjiNetto { get; set; }
        public decimal WartoscCalejPozycjiBrutto { get; set; }
        public decimal WartoscCalejPozycjiNettoZRabatem { get; set; }
        public decimal WartoscCalejPozycjiBruttoZRabatem { get; set; }
    }
}
