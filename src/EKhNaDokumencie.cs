namespace zensatia
{
    /// <summary>
    /// Side of the document the contractor is on; the own company takes the other side.
    /// Kupujacy must stay 0, as Konwerter.ErpLinkerXml.cs compares with 0.
    /// </summary>
    public enum EKhNaDokumencie
    {
        Kupujacy = 0,
        Sprzedajacy,
        Brak
    }
}
