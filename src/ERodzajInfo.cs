namespace zensatia
{
    /// <summary>
    /// Kind of a log message.
    /// </summary>
    public enum ERodzajInfo
    {
        Sukces,
        Blad,
        Ostrzezenie,
        Naglowek
    }
}
