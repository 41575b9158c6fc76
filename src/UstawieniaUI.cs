/*
 * Holds the export configuration as plain settable properties, along with a log-message type and
 * three wrappers for selectable items. UstawieniaUI has no logic. Each property takes its
 * initializer value when an instance is constructed, and nothing checks how properties combine, so
 * related flags such as the period options can all be true or all false at once. Zapisywacz reads
 * the disk folder, the overwrite flag and the FTP connection properties on every save call, so
 * changes made to the same instance later take effect on the next save. WiadomoscLoga is the
 * user-state object Zapisywacz passes to BackgroundWorker.ReportProgress.
 */
using System;
using System.Collections.Generic;

namespace zensatia
{
    /// <summary>
    /// Initializers run on construction, so a fresh instance has disk export on with multi-file
    /// Excel and XML, multi-file XML for FTP, today as the period, all customers, and every
    /// EksportDane_ column enabled. Other bools start false, and ints start at 0 unless they have
    /// an initializer.
    /// </summary>
    public class UstawieniaUI
    {
        public bool UruchamiajEksportAutomatycznie {
            get; set;
        }
        /// <summary>
        /// Starts at 0. Nothing in this class ties it to UruchamiajEksportAutomatycznie or rejects
        /// zero or negative values.
        /// </summary>
        public int UruchamiajEksportAutomatycznie_Minuty {
            get;
            set;
        }
        public bool EksportDysk {
            get;
            set;
        } = true;
        /// <summary>
        /// Zapisywacz joins this value, a backslash and the file name, and creates the folder if it
        /// is missing. A null or whitespace value makes every disk save fail with a logged error,
        /// except the PDF path builder, which throws it to its caller.
        /// </summary>
        public string EksportDysk_Folder {
            get;
            set;
        } = @"C://SGT Eksport";
        /// <summary>
        /// When true, Zapisywacz prefixes every generated file name, on disk and FTP alike, with
        /// the current UTC time as yyyyMMddHHmmss and an underscore. Names then differ only when
        /// saves fall in different seconds. When false, the fixed or cleaned name is reused, and
        /// the XML writers open it with FileMode.Create, which truncates an existing file.
        /// </summary>
        public bool NieNadpisujPlikow {
            get;
            set;
        }
        public bool PomijajWczesniejWyeksportowane {
            get;
            set;
        }
        public bool EksportDysk_ExcelPojedynczy {
            get;
            set;
        }
        public bool EksportDysk_ExcelWiele {
            get;
            set;
        } = true;
        public string EksportDysk_ZdjeciaFolder {
            get;
            set;
        } = "zdjecia";
        public bool EksportDysk_CsvWiele {
            get;
            set;
        }
        public bool EksportDysk_CsvPojedynczy {
            get;
            set;
        }
        public bool EksportDysk_XmlPojedyczny {
            get;
            set;
        }
        public bool EksportDysk_XmlWiele {
            get;
            set;
        } = true;
        public bool EksportDysk_PdfPojedynczny {
            get;
            set;
        }
        public bool EksportFTP {
            get; set;
        }
        public bool EksportFTP_SSL {
            get;
            set;
        }
        /// <summary>
        /// Server, directory, user, password and the SSL flag are passed unchanged into a new
        /// PolaczenieFTP for each FTP upload or FTP path request. None of them is checked here.
        /// </summary>
        public string EksportFTP_Serwer {
            get;
            set;
        } = "ftp.mojserwer.pl";
        public string EksportFTP_Katalog {
            get;
            set;
        } = "/";
        public string EksportFTP_Uzytkownik {
            get;
            set;
        } = "admin";
        public string EksportFTP_Haslo {
            get;
            set;
        } = "admin";
        public bool EksportFTP_ExcelPojedynczy {
            get;
            set;
        }
        public string EksportFTP_ZdjeciaFolder {
            get;
            set;
        } = "zdjecia";
        public bool EksportFTP_ExcelWiele {
            get;
            set;
        }
        public bool EksportFTP_CsvPojedynczy {
            get;
            set;
        }
        public bool EksportFTP_CsvWiele {
            get;
            set;
        }
        public bool EksportFTP_XmlPojedynczy {
            get;
            set;
        }
        public bool EksportFTP_XmlWiele {
            get;
            set;
        } = true;
        public bool EksportFTP_PdfPojedynczy {
            get;
            set;
        }
        /// <summary>
        /// These collections start empty rather than null, so readers can enumerate them on a new
        /// instance. Only assigning null makes them null.
        /// </summary>
        public List<ETypDokumentu_HandloMag> EksportTypyDok {
            get;
            set;
        } = new List<ETypDokumentu_HandloMag>();
        public List<string> EksportujMagazyny {
            get;
            set;
        } = new List<string>();
        public List<string> EksportujKategorie {
            get;
            set;
        } = new List<string>();

        /// <summary>
        /// The five EksportOkres_ flags are independent bools. Only EksportOkres_Dzisiaj is true by
        /// default, and nothing here stops more than one from being set.
        /// </summary>
        public bool EksportOkres_ZOstatnichDni {
            get;
            set;
        }
        public bool EksportOkres_Dzisiaj {
            get;
            set;
        } = true;
        public bool EksportOkres_BiezacyMiesiac {
            get;
            set;
        }
        public bool EksportOkres_PoprzedniMiesiac {
            get;
            set;
        }
        public bool EksportOkres_WybranyOkres {
            get;
            set;
        }
        /// <summary>
        /// Day count for EksportOkres_ZOstatnichDni. Defaults to 1 and has no lower bound here.
        /// </summary>
        public int EksportOkres_ZOstatnichDni_Ilosc {
            get;
            set;
        } = 1;
        /// <summary>
        /// Evaluated once, when the instance is constructed, not when the property is read. An
        /// instance created at 12:00 gets a start of 12:00 seven days earlier, time of day
        /// included, and WybranyOkresDo gets 12:00 of the creation day. An instance kept alive for
        /// days keeps those original values.
        /// </summary>
        public DateTime EksportOkres_WybranyOkresOd {
            get;
            set;
        } = DateTime.Now.AddDays(-7);
        public DateTime EksportOkres_WybranyOkresDo {
            get;
            set;
        } = DateTime.Now;

        public bool EksportKontrahenci_Wszyscy {
            get;
            set;
        } = true;
        public bool EksportKontrahenci_Wybrany {
            get;
            set;
        }
        /// <summary>
        /// Starts null. EksportKontrahenci_Wybrany can be true while this is still null or empty.
        /// </summary>
        public string EksportKontrahenci_WybranySymbol {
            get;
            set;
        }
        public bool EksportDane_TypDok {
            get;
            set;
        } = true;
        public bool EksportDane_DataWystawienia {
            get;
            set;
        } = true;
        public bool EksportDane_DataMagazynowa {
            get;
            set;
        } = true;
        public bool EksportDane_NumerDokumentu {
            get;
            set;
        } = true;
        public bool EksportDane_NumerZewnetrzny {
            get;
            set;
        } = true;
        public bool EksportDane_Waluta {
            get;
            set;
        } = true;
        public bool EksportDane_RodzajPlatnosci {
            get;
            set;
        } = true;
        public bool EksportDane_TerminPlatnosci {
            get;
            set;
        } = true;
        public bool EksportDane_Uwagi {
            get;
            set;
        } = true;
        public bool EksportDane_KodJpk {
            get;
            set;
        } = true;
        public bool EksportDane_WartoscNettoDokumentu {
            get;
            set;
        } = true;
        public bool EksportDane_WartoscVatDokumentu {
            get;
            set;
        } = true;
        public bool EksportDane_WartoscBruttoDokumentu {
            get;
            set;
        } = true;
        public bool EksportDane_RodzajKartoteki {
            get;
            set;
        } = true;
        public bool EksportDane_SymbolKartoteki {
            get;
            set;
        } = true;
        public bool EksportDane_KodKreskowy {
            get;
            set;
        } = true;
        public bool EksportDane_SymbolUDostawcy {
            get;
            set;
        } = true;
        public bool EksportDane_NazwaKartoteki {
            get;
            set;
        } = true;
        public bool EksportDane_OpisKartoteki {
            get;
            set;
        } = true;
        public bool EksportDane_OpisPozycji {
            get;
            set;
        } = true;
        public bool EksportDane_Ilosc {
            get;
            set;
        } = true;
        public bool EksportDane_Jm {
            get;
            set;
        } = true;
        public bool EksportDane_StawkaVat {
            get;
            set;
        } = true;
        public bool EksportDane_CenaNetto {
            get;
            set;
        } = true;
        public bool EksportDane_CentaBrutto {
            get;
            set;
        } = true;
        public bool EksportDane_WartoscNettoPozycji {
            get;
            set;
        } = true;
        public bool EksportDane_WartoscBruttoPozycji {
            get;
            set;
        } = true;
        public bool EksportDane_Sprzedawca {
            get;
            set;
        } = true;
        public bool EksportDane_Kupujacy {
            get;
            set;
        } = true;
        public bool EksportDane_AdresDostawy {
            get;
            set;
        } = true;
        public bool EksportDane_DataEksportu {
            get;
            set;
        } = true;

        public bool MailWysylaj {
            get;
            set;
        }
        public bool MailWysylajNaAdres {
            get;
            set;
        }
        public string MailAdres {
            get;
            set;
        } = "klient@mojadomena.pl";
        public string MailOdbiorca {
            get;
            set;
        } = "klient@jegodomena.pl";
        public string MailSerwer {
            get;
            set;
        } = "smtp.mojadomena.pl";
        public string MailUzytkownik {
            get;
            set;
        } = "kontakt@mojadomena.pl";
        public string MailHaslo {
            get;
            set;
        } = "tajne";
        /// <summary>
        /// Defaults to 587 while MailSSL defaults to false. Neither value is validated here.
        /// </summary>
        public int MailPort {
            get;
            set;
        } = 587;
        public bool MailSSL {
            get;
            set;
        }
        public bool MailWysylajDoKlienta {
            get; set;
        } = true;
    }
    /// <summary>
    /// Carries one of two payloads: a text line with its kind, or a pair of progress counts. Each
    /// constructor fills only its own pair. A progress message therefore has Wiadomosc null and
    /// RodzajInfo at the enum's default value, and a text message has both counts at 0.
    /// </summary>
    public class WiadomoscLoga
    {
        /// <summary>
        /// The private setters fix the text and kind at construction, while the two counts stay
        /// writable.
        /// </summary>
        public string Wiadomosc {
            get;
            private set;
        }
        public ERodzajInfo RodzajInfo {
            get;
            private set;
        }
        public int WykonanaOperacja {
            get;
            set;
        }
        public int SumaOperacji {
            get;
            set;
        }
        public WiadomoscLoga(string wiadomosc, ERodzajInfo rodzajInfo) {
            Wiadomosc = wiadomosc;
            RodzajInfo = rodzajInfo;
        }
        /// <summary>
        /// Used for progress: (3, 10) reports operation 3 of 10. Readers have to check which
        /// payload is set, because Wiadomosc stays null here.
        /// </summary>
        public WiadomoscLoga(int operacja, int sumaOperacji) {
            WykonanaOperacja = operacja;
            SumaOperacji = sumaOperacji;
        }
    }
    /// <summary>
    /// Pairs a category with a selection flag. Nazwa is null rather than throwing when Kategoria is
    /// null.
    /// </summary>
    public class WybranaKategoria
    {
        public KategoriaDokumentu Kategoria {
            get;
            set;
        }
        public bool Wybrany {
            get;
            set;
        }
        public string Nazwa => Kategoria?.Nazwa;
    }
    public class WybranyMagazyn
    {
        public Magazyn Magazyn {
            get;
            set;
        }
        public bool Wybrany {
            get;
            set;
        }
        /// <summary>
        /// Shows the warehouse Symbol, and is null when Magazyn is unset.
        /// </summary>
        public string Nazwa => Magazyn?.Symbol;
    }
    /// <summary>
    /// Same shape as the other two wrappers: Nazwa is null while TypDok is null.
    /// </summary>
    public class WybranyTypDok
    {
        public TypyDokumentow TypDok {
            get;
            set;
        }
        public bool Wybrany {
            get;
            set;
        }
        public string Nazwa => TypDok?.Nazwa;
    }
}
