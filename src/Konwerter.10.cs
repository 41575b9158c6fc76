namespace zensatia
{
    public partial class Konwerter
    {
    }
}
