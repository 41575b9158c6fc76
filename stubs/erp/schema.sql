-- Stand-in for the ERP host's database (SQL Server in real use), see README: only the tables and
-- columns that the program's SQL (src/) and the InsERT stand-in (stubs/InsERT*.cs) read or write.
-- Names are unquoted, so PostgreSQL folds them to lower case and the program's SQL runs unchanged.
-- Every run drops and recreates the tables.

DROP TABLE IF EXISTS gt_AtrybutDefinicja, gt_Atrybut, dok_Pozycja, dok__Dokument, adr_Historia,
    tw_Cena, tw__Towar, adr__Ewid, kh__Kontrahent, sl_KrajPochodzenia, sl_StawkaVAT,
    sl_FormaPlatnosci, sl_Panstwo, sl_Kategoria, sl_Magazyn CASCADE;

CREATE TABLE sl_Magazyn
(
    mag_Id      integer PRIMARY KEY,
    mag_Symbol  varchar(20) NOT NULL,
    mag_Nazwa   varchar(50) NOT NULL
);

CREATE TABLE sl_Kategoria
(
    kat_Id     integer PRIMARY KEY,
    kat_Nazwa  varchar(50) NOT NULL
);

CREATE TABLE sl_Panstwo
(
    pa_Id            integer PRIMARY KEY,
    pa_Nazwa         varchar(50) NOT NULL,
    pa_KodPanstwaUE  varchar(2),
    pa_CzlonekUE     boolean NOT NULL
);

-- fp_Typ: 1 karta, 2 kredyt kupiecki, 3 raty; fp_Termin in days.
CREATE TABLE sl_FormaPlatnosci
(
    fp_Id      integer PRIMARY KEY,
    fp_Nazwa   varchar(50) NOT NULL,
    fp_Termin  integer NOT NULL,
    fp_Typ     integer NOT NULL
);

CREATE TABLE sl_StawkaVAT
(
    vat_Id          integer PRIMARY KEY,
    vat_Nazwa       varchar(20) NOT NULL,
    vat_Stawka      numeric(5,2) NOT NULL,
    vat_Symbol      varchar(5) NOT NULL,
    vat_CzyWidoczna integer NOT NULL
);

CREATE TABLE sl_KrajPochodzenia
(
    krp_Id   integer PRIMARY KEY,
    krp_Kod  varchar(2) NOT NULL
);

CREATE TABLE kh__Kontrahent
(
    kh_Id        integer PRIMARY KEY,
    kh_Symbol    varchar(20) NOT NULL UNIQUE,
    kh_Osoba     boolean NOT NULL,
    kh_Imie      varchar(50),
    kh_Nazwisko  varchar(50),
    kh_EMail     varchar(100)
);

-- adr_TypAdresu: 8 the own company (adr_IdObiektu null), 1 a contractor's main address
-- (adr_IdObiektu = kh_Id).
CREATE TABLE adr__Ewid
(
    adr_Id          integer PRIMARY KEY,
    adr_IdObiektu   integer,
    adr_TypAdresu   integer NOT NULL,
    adr_Nazwa       varchar(100) NOT NULL,
    adr_NazwaPelna  varchar(200) NOT NULL,
    adr_NIP         varchar(20),
    adr_Ulica       varchar(60),
    adr_NrDomu      varchar(10),
    adr_NrLokalu    varchar(10),
    adr_Kod         varchar(10),
    adr_Miejscowosc varchar(50),
    adr_IdPanstwo   integer REFERENCES sl_Panstwo
);

-- tw_Rodzaj: 1 towar, 2 usługa, 4, 8, 16 as in the program.
CREATE TABLE tw__Towar
(
    tw_Id             integer PRIMARY KEY,
    tw_Symbol         varchar(20) NOT NULL,
    tw_Nazwa          varchar(100) NOT NULL,
    tw_Opis           varchar(255),
    tw_Rodzaj         integer NOT NULL,
    tw_PodstKodKresk  varchar(20),
    tw_PKWiU          varchar(20),
    tw_KodCN          varchar(10),
    tw_DostSymbol     varchar(20),
    tw_JednMiary      varchar(10) NOT NULL,
    tw_WWW            varchar(100),
    tw_Uwagi          varchar(255),
    tw_IdVatSp        integer NOT NULL REFERENCES sl_StawkaVAT,
    tw_CenaKartotekowa numeric(12,2) NOT NULL,
    tw_Szerokosc      numeric(10,3) NOT NULL DEFAULT 0,
    tw_Glebokosc      numeric(10,3) NOT NULL DEFAULT 0,
    tw_Wysokosc       numeric(10,3) NOT NULL DEFAULT 0,
    tw_Masa           numeric(10,3) NOT NULL DEFAULT 0
);

-- The basic price (Ceny[1]).
CREATE TABLE tw_Cena
(
    tc_IdTowar      integer PRIMARY KEY REFERENCES tw__Towar,
    tc_CenaNetto1   numeric(12,2) NOT NULL,
    tc_CenaBrutto1  numeric(12,2) NOT NULL
);

-- Delivery addresses (columns as Konwerter.Slowniki.cs reads them).
CREATE TABLE adr_Historia
(
    adrh_Id          integer PRIMARY KEY,
    adrh_Nazwa       varchar(100),
    adrh_Telefon     varchar(30),
    adrh_Ulica       varchar(60),
    adrh_NrDomu      varchar(10),
    adrh_NrLokalu    varchar(10),
    adrh_Kod         varchar(10),
    adrh_Miejscowosc varchar(50),
    adrh_IdPanstwo   integer REFERENCES sl_Panstwo,
    adrh_NIP         varchar(20)
);

-- dok_Typ: 1 FZ, 2 FS, 5 FZk, 6 FSk, 11 WZ, 21 PA, ... (src/TypyDokumentow.cs).
-- dok_DoDokId: for a correction, the corrected document. Values are in the document's currency.
CREATE TABLE dok__Dokument
(
    dok_Id                   integer PRIMARY KEY,
    dok_Typ                  integer NOT NULL,
    dok_Nr                   integer NOT NULL,
    dok_NrPelny              varchar(30) NOT NULL,
    dok_NrPelnyOryg          varchar(30),
    dok_DoDokId              integer REFERENCES dok__Dokument,
    dok_MagId                integer REFERENCES sl_Magazyn,
    dok_KatId                integer REFERENCES sl_Kategoria,
    dok_PlatnikId            integer REFERENCES kh__Kontrahent,
    dok_OdbiorcaId           integer REFERENCES kh__Kontrahent,
    dok_AdresDostawyAdreshId integer REFERENCES adr_Historia,
    dok_DataWyst             timestamp NOT NULL,
    dok_DataMag              timestamp,
    dok_DataZakonczenia      timestamp,
    dok_Waluta               varchar(3) NOT NULL DEFAULT 'PLN',
    dok_WalutaKurs           numeric NOT NULL DEFAULT 1,
    dok_Uwagi                varchar(500),
    dok_Podtytul             varchar(100),
    dok_PodzielonaPlatnosc   boolean NOT NULL DEFAULT false,
    dok_MetodaKasowa         boolean NOT NULL DEFAULT false,
    dok_LiczonyOdCenNetto    boolean NOT NULL DEFAULT true,
    dok_RodzajOperacjiVat    integer NOT NULL DEFAULT 0,
    dok_WartNetto            numeric(12,2) NOT NULL,
    dok_WartVat              numeric(12,2) NOT NULL,
    dok_WartBrutto           numeric(12,2) NOT NULL,
    dok_KwDoZaplaty          numeric(12,2) NOT NULL DEFAULT 0,
    dok_KwGotowka            numeric(12,2),
    dok_KwPrzelew            numeric(12,2),
    dok_KwKarta              numeric(12,2),
    dok_KwKredyt             numeric(12,2),
    dok_KwRaty               numeric(12,2),
    dok_PlatKartaId          integer REFERENCES sl_FormaPlatnosci,
    dok_PlatKredytId         integer REFERENCES sl_FormaPlatnosci,
    dok_PlatRatyId           integer REFERENCES sl_FormaPlatnosci,
    dok_PlatTermin           timestamp
);

-- Document items; a correction's items hold the values after the correction. Prices are before
-- (ob_Cena*) and after (ob_Cena*PoRab) the discount ob_Rabat (percent); values are after it.
CREATE TABLE dok_Pozycja
(
    ob_Id              integer PRIMARY KEY,
    ob_DokId           integer NOT NULL REFERENCES dok__Dokument,
    ob_Lp              integer NOT NULL,
    ob_TowId           integer REFERENCES tw__Towar,
    ob_Opis            varchar(255),
    ob_KodDostawy      varchar(50),
    ob_Ilosc           numeric NOT NULL,
    ob_Jm              varchar(10) NOT NULL,
    ob_CenaNetto       numeric(12,2) NOT NULL,
    ob_CenaBrutto      numeric(12,2) NOT NULL,
    ob_Rabat           numeric(5,2) NOT NULL DEFAULT 0,
    ob_CenaNettoPoRab  numeric(12,2) NOT NULL,
    ob_CenaBruttoPoRab numeric(12,2) NOT NULL,
    ob_WartNetto       numeric(12,2) NOT NULL,
    ob_WartBrutto      numeric(12,2) NOT NULL,
    ob_VatId           integer REFERENCES sl_StawkaVAT,
    ob_VatProc         numeric(5,2) NOT NULL
);

-- Custom field values; gta_IdObiektuGt = -4 for documents, gta_IdObiektu = dok_Id.
CREATE TABLE gt_Atrybut
(
    gta_Id           serial PRIMARY KEY,
    gta_IdObiektuGt  integer NOT NULL,
    gta_IdObiektu    integer NOT NULL,
    gta_Nazwa        varchar(50) NOT NULL,
    gta_Wartosc      varchar(255),
    UNIQUE (gta_IdObiektuGt, gta_IdObiektu, gta_Nazwa)
);

-- Which custom field exists for which document type (dok_Typ).
CREATE TABLE gt_AtrybutDefinicja
(
    gtad_Nazwa   varchar(50) NOT NULL,
    gtad_TypDok  integer NOT NULL,
    PRIMARY KEY (gtad_Nazwa, gtad_TypDok)
);
