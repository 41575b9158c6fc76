namespace zenrilor.PreEncjeERP
{
    public class PreKlient
    {
        public string Symbol { get; set; }
        /// <summary>
        /// Left unset, this is perITypFirma (0), as the enum's own comment requires.
        /// </summary>
        public EPreKlientTyp Typ { get; set; }
        public string Nazwa { get; set; }
        public string NazwaPelna { get; set; }
        public string OsobaImie { get; set; }
        public string OsobaNazwisko { get; set; }
        public string NIP { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public PreAdres AdresGlowny { get; set; }
    }
}
