namespace zensatia
{
    /// <summary>
    /// Side of the document the contractor is on; the own company takes the other side.
    /// </summary>
    public enum EKhNaDokumencie
    {
        Kupujacy = 0,
        Sprzedajacy,
        Brak
    }
}
