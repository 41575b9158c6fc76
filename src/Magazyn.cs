/*
 * Plain data holder for a symbol, an integer id and a Glowny flag, with no validation.
 */
namespace zensatia
{
    public class Magazyn
    {
        public string Symbol { get; set; }
        public int Id { get; set; }
        public bool Glowny { get; set; }

        public Magazyn()
        {

        }

        /// <summary>
        /// Glowny is not set here, so it stays at its default of false.
        /// </summary>
        public Magazyn(string symbol, int id)
        {
            Symbol = symbol;
            Id = id;
        }
    }
}
