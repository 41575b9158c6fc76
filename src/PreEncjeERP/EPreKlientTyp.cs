namespace zenrilor.PreEncjeERP
{
    /// <summary>
    /// Only private persons set the type, so the company value must be the default (0).
    /// </summary>
    public enum EPreKlientTyp
    {
        perITypFirma = 0,
        perITypPrywatny
    }
}
