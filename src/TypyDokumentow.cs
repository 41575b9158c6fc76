/*
 * Fixed catalogue of document types, each pairing an ETypDokumentu_HandloMag value with a display
 * name, a Typ_GT code and the party shown on the document. The list methods group the static
 * instances and build a new list on each call. The lookups search Wszystkie in its listed order,
 * so when two types share a Typ_GT code the earlier one wins. ZnajdzTyp_erpLinker maps a code to
 * an erpLinker EDocumentType, and MaPlatnosc tells whether an instance's type has a payment.
 */
using System.Collections.Generic;
using System.Linq;
using erpLinker_EDI_XML;

namespace zensatia
{
    public sealed class TypyDokumentow
    {
        
        /// <summary>
        /// Typ_GT codes are not unique: PA and PAi share 21, WZ and WZv share 11, PZ and PZv share
        /// 10, and FZ and RR share 1.
        /// </summary>
        public static readonly TypyDokumentow FS = new TypyDokumentow(ETypDokumentu_HandloMag.FS, "(FS) Faktura VAT Sprzedaży", 2,EKhNaDokumencie.Kupujacy);
        public static readonly TypyDokumentow PA = new TypyDokumentow(ETypDokumentu_HandloMag.PA, "(PA) Paragon", 21, EKhNaDokumencie.Brak);
        public static readonly TypyDokumentow PAi = new TypyDokumentow(ETypDokumentu_HandloMag.PAi, "(PAi) Paragon imienny", 21, EKhNaDokumencie.Kupujacy);
        public static readonly TypyDokumentow ZK = new TypyDokumentow(ETypDokumentu_HandloMag.ZK, "(ZK) Zamówienie od klienta", 16, EKhNaDokumencie.Kupujacy);
        public static readonly TypyDokumentow WZ = new TypyDokumentow(ETypDokumentu_HandloMag.WZ, "(WZ) Wydanie zewnętrzne", 11, EKhNaDokumencie.Kupujacy);
        public static readonly TypyDokumentow WZv = new TypyDokumentow(ETypDokumentu_HandloMag.WZv, "(WZv) Wydanie zewnętrzne z VAT", 11, EKhNaDokumencie.Kupujacy);
        public static readonly TypyDokumentow PZ = new TypyDokumentow(ETypDokumentu_HandloMag.PZ, "(PZ) Przyjęcie zewnętrzne", 10, EKhNaDokumencie.Sprzedajacy);
        public static readonly TypyDokumentow PZv = new TypyDokumentow(ETypDokumentu_HandloMag.PZv, "(PZv) Przyjęcie zewnętrzne z VAT", 10, EKhNaDokumencie.Sprzedajacy);
        public static readonly TypyDokumentow FZ = new TypyDokumentow(ETypDokumentu_HandloMag.FZ, "(FZ) Faktura VAT Zakupu", 1, EKhNaDokumencie.Sprzedajacy);
        public static readonly TypyDokumentow PW = new TypyDokumentow(ETypDokumentu_HandloMag.PW, "(PW) Przychód wewnętrzny", 12, EKhNaDokumencie.Brak);
        public static readonly TypyDokumentow RW = new TypyDokumentow(ETypDokumentu_HandloMag.RW, "(RW) Rozchód wewnętrzny", 13, EKhNaDokumencie.Brak);
        public static readonly TypyDokumentow MM = new TypyDokumentow(ETypDokumentu_HandloMag.MM, "(MM) Przesunięcie MM", 9, EKhNaDokumencie.Brak);
        public static readonly TypyDokumentow FSk = new TypyDokumentow(ETypDokumentu_HandloMag.FSk, "(FSk) Korekta Faktury Sprzedaży", 6, EKhNaDokumencie.Kupujacy);
        public static readonly TypyDokumentow FZk = new TypyDokumentow(ETypDokumentu_HandloMag.FZk, "(FZk) Korekta Faktury Zakupu", 5, EKhNaDokumencie.Sprzedajacy);
        public static readonly TypyDokumentow RR= new TypyDokumentow(ETypDokumentu_HandloMag.RR, "(RR) Faktura RR", 1, EKhNaDokumencie.Sprzedajacy);
        public static readonly TypyDokumentow ZD = new TypyDokumentow(ETypDokumentu_HandloMag.ZD, "(ZD) Zlecenie Dostawy", 15, EKhNaDokumencie.Sprzedajacy);

        /// <summary>
        /// Public setters and the public constructor let other code create instances outside the
        /// static set; the class does not override Equals, so such an instance is not equal to FS
        /// or any other static instance.
        /// </summary>
        public ETypDokumentu_HandloMag Typ { get; set; }
        public string Nazwa { get; set; }
        public int Typ_GT { get; set; }
        /// <summary>
        /// Defaults to Brak for instances made by the parameterless constructor.
        /// </summary>
        public EKhNaDokumencie KhNaDokumencie { get; set; } = EKhNaDokumencie.Brak;

        /// <summary>
        /// Leaves Typ at the enum's default value, Nazwa null and Typ_GT 0.
        /// </summary>
        public TypyDokumentow() { }
        TypyDokumentow(ETypDokumentu_HandloMag rozpoznawajWg, string nazwa, int typGT, EKhNaDokumencie khNaDokumencie)
        {
            Typ = rozpoznawajWg;
            Nazwa = nazwa;
            Typ_GT = typGT;
            KhNaDokumencie = khNaDokumencie;
        }
        /// <summary>
        /// Controls that display objects through ToString show the display name.
        /// </summary>
        public override string ToString() => Nazwa;
        /// <summary>
        /// Lookup results depend on this order: FZ comes before RR and PA before PAi. Callers may
        /// change the returned list without affecting other calls.
        /// </summary>
        public static List<TypyDokumentow> Wszystkie() => new List<TypyDokumentow> { FS, PA, PAi, ZK, FZ, RR, ZD, WZ, WZv, PZ, PZv, PW, RW, MM, FSk, FZk};
        /// <summary>
        /// Handlowe and Magazynowe together cover Wszystkie except the corrections FSk and FZk,
        /// which appear only in Wszystkie.
        /// </summary>
        public static List<TypyDokumentow> Handlowe() => new List<TypyDokumentow> { FS, PA, PAi, ZK, FZ, RR, ZD };
        public static List<TypyDokumentow> Magazynowe() => new List<TypyDokumentow> { WZ, WZv, PZ, PZv, PW, RW, MM };
        /// <summary>
        /// Wewnetrzne is a subset of Magazynowe, while Sprzedazowe and Zakupowe are subsets of
        /// Handlowe.
        /// </summary>
        public static List<TypyDokumentow> Wewnetrzne() => new List<TypyDokumentow> { PW, RW, MM };
        public static List<TypyDokumentow> Sprzedazowe() => new List<TypyDokumentow> { FS, PA, PAi };
        public static List<TypyDokumentow> Zakupowe() => new List<TypyDokumentow> { FZ, RR };
        /// <summary>
        /// Returns null for an unknown code; for example ZnajdzTyp(21) returns PA, never PAi.
        /// </summary>
        public static TypyDokumentow ZnajdzTyp(int typGT) => Wszystkie().FirstOrDefault(x => x.Typ_GT == typGT);
        /// <summary>
        /// Returns null when the enum value has no entry in Wszystkie.
        /// </summary>
        public static int? ZnajdzTyp(ETypDokumentu_HandloMag enumTyp) => Wszystkie()?.FirstOrDefault(x => x.Typ == enumTyp)?.Typ_GT;
        /// <summary>
        /// Resolves the code to a catalogue entry first and then maps its enum. For example, 1
        /// resolves to FZ and gives PurchaseInvoiceVAT, and 21 resolves to PA and gives
        /// RetailReceipt. The result is null for an unknown code, for MM, and for FZk, which has no
        /// branch.
        /// </summary>
        public static erpLinker_EDI_XML.EDocumentType? ZnajdzTyp_erpLinker(int typGT)
        {
            TypyDokumentow typ = Wszystkie().FirstOrDefault(x => x.Typ_GT == typGT);
            if (typ != null)
            {
                if (typ.Typ == ETypDokumentu_HandloMag.FP)
                    return EDocumentType.InvoiceToReceipt;
                if (typ.Typ == ETypDokumentu_HandloMag.FS)
                    return EDocumentType.InvoiceVAT;
                if (typ.Typ == ETypDokumentu_HandloMag.FSk)
                    return EDocumentType.InvoiceVATCorrection;
                if (typ.Typ == ETypDokumentu_HandloMag.FZ)
                    return EDocumentType.PurchaseInvoiceVAT;
                if (typ.Typ == ETypDokumentu_HandloMag.MM)
                    return null;
                if (typ.Typ == ETypDokumentu_HandloMag.PA)
                    return EDocumentType.RetailReceipt;
                if (typ.Typ == ETypDokumentu_HandloMag.PAi)
                    return EDocumentType.RetailReceipt;
                if (typ.Typ == ETypDokumentu_HandloMag.PW)
                    return EDocumentType.WrapInternal;
                if (typ.Typ == ETypDokumentu_HandloMag.PZ)
                    return EDocumentType.WarehouseAcceptance;
                if (typ.Typ == ETypDokumentu_HandloMag.PZv)
                    return EDocumentType.WarehouseAcceptance;
                if (typ.Typ == ETypDokumentu_HandloMag.RR)
                    return null;
                if (typ.Typ == ETypDokumentu_HandloMag.RW)
                    return EDocumentType.ReleaseInternal;
                if (typ.Typ == ETypDokumentu_HandloMag.WZ)
                    return EDocumentType.WarehouseRelease;
                if (typ.Typ == ETypDokumentu_HandloMag.WZv)
                    return EDocumentType.WarehouseRelease;
                if (typ.Typ == ETypDokumentu_HandloMag.ZD)
                    return EDocumentType.DeliveryOrder;
                if (typ.Typ == ETypDokumentu_HandloMag.ZK)
                    return EDocumentType.CustomerOrder;
            }
            return null;
        }
        /// <summary>
        /// Like ZnajdzTyp(int) but returns only the enum value, or null for an unknown code.
        /// </summary>
        public static ETypDokumentu_HandloMag? ZnajdzTyp_PreEncje(int typGT) => Wszystkie().FirstOrDefault(x => x.Typ_GT == typGT)?.Typ;


        /// <summary>
        /// Returns true for FP, FS, FZ, PA, PAi, RR, ZD and ZK; every other value falls to false,
        /// including the corrections FSk and FZk, which have no branch.
        /// </summary>
        public bool MaPlatnosc()
        {
            if (Typ == ETypDokumentu_HandloMag.FP)
                return true;
            if (Typ == ETypDokumentu_HandloMag.FS)
                return true;
            if (Typ == ETypDokumentu_HandloMag.FZ)
                return true;
            if (Typ == ETypDokumentu_HandloMag.MM)
                return false;
            if (Typ == ETypDokumentu_HandloMag.PA)
                return true;
            if (Typ == ETypDokumentu_HandloMag.PAi)
                return true;
            if (Typ == ETypDokumentu_HandloMag.PW)
                return false;
            if (Typ == ETypDokumentu_HandloMag.PZ)
                return false;
            if (Typ == ETypDokumentu_HandloMag.PZv)
                return false;
            if (Typ == ETypDokumentu_HandloMag.RR)
                return true;
            if (Typ == ETypDokumentu_HandloMag.RW)
                return false;
            if (Typ == ETypDokumentu_HandloMag.WZ)
                return false;
            if (Typ == ETypDokumentu_HandloMag.WZv)
                return false;
            if (Typ == ETypDokumentu_HandloMag.ZD)
                return true;
            if (Typ == ETypDokumentu_HandloMag.ZK)
                return true;
            return false;
        }
    }
}
