/*
 * Data holder for a VAT rate with an ID, name, numeric rate and symbol; the parameterless
 * constructor gives the basic 23 percent rate with ID 0, and the other constructor sets all four
 * fields as passed.
 */
namespace zensatia
{
    public class StawkaVAT
    {
        public int ID { get; set; }
        public string Nazwa { get; set; }
        public decimal Stawka { get; set; }
        public string Symbol { get; set; }
        public StawkaVAT()
        {
            Nazwa = "Podstawowy podatek VAT 23%";
            Stawka = 23;
            Symbol = "23";
        }

        public StawkaVAT(int ID, string Nazwa, decimal Stawka, string Symbol)
        {
            this.ID = ID;
            this.Nazwa = Nazwa;
            this.Stawka = Stawka;
            this.Symbol = Symbol;
        }
    }
}
