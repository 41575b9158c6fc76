using System;
using System.Collections.Generic;
using zensatia;

namespace zenrilor.PreEncjeERP
{
    /// <summary>
    /// One document in the preEncje XML format.
    /// </summary>
    public class PreDokument
    {
        public ETypDokumentu_HandloMag TypDokumentu { get; set; }
        public int Numer { get; set; }
        public string NumerPelny { get; set; }
        public string NumerZewnetrzny { get; set; }
        public string Podtytul { get; set; }
        public string Kategoria { get; set; }
        public string Magazyn { get; set; }
        public DateTime? DataUtworzenia { get; set; }
        public DateTime? DataDostawy { get; set; }
        public string Waluta { get; set; }
        public decimal WalutaKurs { get; set; }
        public bool LiczonyOdNetto { get; set; }
        public bool PodzielonaPlatnosc { get; set; }
        public bool MetodaKasowa { get; set; }
        public string RodzajPlatnosci { get; set; }
        public DateTime? TerminPlatnosci { get; set; }
        /// <summary>
        /// Nullable, so a document can leave the VAT transaction kind unset, which is distinct from
        /// Normalna, the zero member.
        /// </summary>
        public ERodzajTransakcjiVAT? RodzajTransakcjiVAT { get; set; }
        public string KodRodzajuTransakcji { get; set; }
        public PreKlient Klient { get; set; }
        public PreAdres AdresDostawy { get; set; }
        public string Uwagi { get; set; }
        public decimal WartoscPoRabacieNetto { get; set; }
        public decimal WartoscPoRabacieBrutto { get; set; }
        public decimal WartoscWplacona { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new document has no items but a list that can be added to
        /// at once.
        /// </summary>
        public List<PrePozycja> Produkty { get; set; } = new List<PrePozycja>();
    }
}
