namespace zensatia
{
    public enum ETypDokumentu_HandloMag
    {
        FS,
        PA,
        PAi,
        ZK,
        WZ,
        WZv,
        PZ,
        PZv,
        FZ,
        PW,
        RW,
        MM,
        FSk,
        FZk,
        RR,
        ZD,
        FP
    }
}
