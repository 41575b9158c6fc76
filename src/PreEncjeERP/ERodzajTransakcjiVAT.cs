namespace zenrilor.PreEncjeERP
{
    /// <summary>
    /// No member has an explicit value, so they are numbered from 0 in order; inserting one
    /// renumbers every member after it.
    /// </summary>
    public enum ERodzajTransakcjiVAT
    {
        Normalna,
        NabycieWewnatrzWsp,
        ImportTowarow,
        ZakupSprzetuRTVAGD,
        ZakupOpadowPaliw,
        ZakupMetaliszlachetnych,
        MechanizmOdwrotnyObciazeniaUE,
        Uslugi,
        InneUslugi,
        Pozostale,
        TwnMechanizmOdwrotnyObciazeniaIMP,
        DostawaTowarowUslug,
        TransakcjeTrojkatne,
        TransakcjeTrojkatneImport,
        ELObslugaNabywcy,
        EKOprOdsprzedawca,
        UslugiZUE,
        UslugiImport,
        LeasingSamochodu
    }
}
