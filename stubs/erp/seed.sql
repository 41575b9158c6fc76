-- Stand-in for the ERP host's database, see README: a small seed for stubs/erp/schema.sql.
-- Ids are fixed so tests can name them. Document dates fall in the current month (never after
-- today); FS 4 and WZ 1 are dated today.

-- Day n of the current month (day 0 = the 1st), but not later than today.
CREATE FUNCTION pg_temp.dzien(n integer) RETURNS timestamp AS
$$ SELECT least(date_trunc('month', current_date::timestamp) + n * interval '1 day', current_date::timestamp) $$
LANGUAGE sql;

INSERT INTO sl_Magazyn (mag_Id, mag_Symbol, mag_Nazwa) VALUES
    (1, 'MAG', 'Magazyn główny'),
    (2, 'MAG2', 'Magazyn pomocniczy');

INSERT INTO sl_Kategoria (kat_Id, kat_Nazwa) VALUES
    (1, 'Sprzedaż detaliczna'),
    (2, 'Sprzedaż hurtowa'),
    (3, 'Zakupy');

INSERT INTO sl_Panstwo (pa_Id, pa_Nazwa, pa_KodPanstwaUE, pa_CzlonekUE) VALUES
    (1, 'Polska', 'PL', true),
    (2, 'Niemcy', 'DE', true),
    (3, 'Czechy', 'CZ', true),
    (4, 'Norwegia', NULL, false);

INSERT INTO sl_FormaPlatnosci (fp_Id, fp_Nazwa, fp_Termin, fp_Typ) VALUES
    (1, 'Karta płatnicza', 0, 1),
    (2, 'Kredyt kupiecki 14 dni', 14, 2),
    (3, 'Raty', 0, 3);

INSERT INTO sl_StawkaVAT (vat_Id, vat_Nazwa, vat_Stawka, vat_Symbol, vat_CzyWidoczna) VALUES
    (1, '23%', 23, '23', 1),
    (2, '8%', 8, '8', 1),
    (3, '0%', 0, '0', 1),
    (4, 'zwolniona', 0, 'zw', 0);

INSERT INTO sl_KrajPochodzenia (krp_Id, krp_Kod) VALUES
    (1, 'PL'),
    (2, 'DE');

INSERT INTO kh__Kontrahent (kh_Id, kh_Symbol, kh_Osoba, kh_Imie, kh_Nazwisko, kh_EMail) VALUES
    (1, 'KOT', false, NULL, NULL, 'biuro@zoltykot.example.pl'),
    (2, 'NOWAK', true, 'Anna', 'Nowak', 'anna.nowak@example.com'),
    (3, 'BUDMAX', false, NULL, NULL, 'zamowienia@budmax.example.pl'),
    (4, 'MUELLER', false, NULL, NULL, 'info@mueller-handel.example.de');

INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_NazwaPelna, adr_NIP,
    adr_Ulica, adr_NrDomu, adr_NrLokalu, adr_Kod, adr_Miejscowosc, adr_IdPanstwo) VALUES
    (1, NULL, 8, 'Hurtownia Przykładowa', 'Hurtownia Przykładowa Sp. z o.o.', '5260001246',
        'Marszałkowska', '10', '5', '00-590', 'Warszawa', 1),
    (2, 1, 1, 'Żółty Kot', 'Żółty Kot Sp. j.', '6771234561',
        'Floriańska', '15', NULL, '31-019', 'Kraków', 1),
    (3, 2, 1, 'Anna Nowak', 'Anna Nowak', NULL,
        'Długa', '7', NULL, '80-831', 'Gdańsk', 1),
    (4, 3, 1, 'Budmax', 'Budmax S.A.', '7781234563',
        'Przemysłowa', '7', '12', '61-001', 'Poznań', 1),
    (5, 4, 1, 'Müller Handel', 'Müller Handels GmbH', 'DE123456789',
        'Hauptstraße', '5', NULL, '10115', 'Berlin', 2);

INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Opis, tw_Rodzaj, tw_PodstKodKresk, tw_PKWiU,
    tw_KodCN, tw_DostSymbol, tw_JednMiary, tw_WWW, tw_Uwagi, tw_IdVatSp, tw_CenaKartotekowa,
    tw_Szerokosc, tw_Glebokosc, tw_Wysokosc, tw_Masa) VALUES
    (1, 'KUBEK-01', 'Kubek ceramiczny 300 ml', 'Biały, do mycia w zmywarce', 1, '5901234123457',
        '23.41.11.0', '69120000', 'BM-K300', 'szt.', 'https://sklep.example.pl/kubek', NULL, 1, 20.00,
        0.090, 0.090, 0.100, 0.350),
    (2, 'POMIDOR-02', 'Sadzonka pomidora', NULL, 1, '5900000100012',
        '01.30.10.0', '06029050', NULL, 'szt.', NULL, 'Sezonowy', 2, 5.00, 0, 0, 0, 0.200),
    (3, 'KABEL-03', 'Kabel USB-C 1 m', 'Ładowanie i transmisja danych', 1, '5900000100029',
        '27.32.13.0', '85444290', 'BM-USBC1', 'szt.', NULL, NULL, 1, 15.00, 0, 0, 0, 0.050),
    (4, 'TRANSPORT', 'Usługa transportowa', 'Dowóz do klienta', 2, '5900000100036',
        '49.41.19.0', NULL, NULL, 'usł.', NULL, NULL, 1, 50.00, 0, 0, 0, 0),
    (5, 'FARBA-05', 'Farba akrylowa biała 10 l', NULL, 1, '5900000100043',
        '20.30.11.0', '32091000', 'BM-FA10', 'szt.', NULL, NULL, 1, 120.00, 0.250, 0.250, 0.300, 14.000);

INSERT INTO tw_Cena (tc_IdTowar, tc_CenaNetto1, tc_CenaBrutto1) VALUES
    (1, 20.00, 24.60),
    (2, 5.00, 5.40),
    (3, 15.00, 18.45),
    (4, 50.00, 61.50),
    (5, 120.00, 147.60);

INSERT INTO adr_Historia (adrh_Id, adrh_Nazwa, adrh_Telefon, adrh_Ulica, adrh_NrDomu, adrh_NrLokalu,
    adrh_Kod, adrh_Miejscowosc, adrh_IdPanstwo, adrh_NIP) VALUES
    (1, 'Żółty Kot Sp. j. - magazyn', '12 345 67 89', 'Składowa', '8', '2', '31-222', 'Kraków', 1,
        '6771234561');

-- 1 FS 1: MAG, kategoria 1, KOT, gotówka, adres dostawy 1
-- 2 FS 2: MAG2, kategoria 2, MUELLER (Niemcy), przelew, EUR, stawka 0%
-- 3 FS 3: MAG, kategoria 1, NOWAK (osoba), karta (fp 1)
-- 4 FS 4: MAG, kategoria 2, KOT, kredyt kupiecki (fp 2) z terminem, dziś
-- 5 FSk 1: MAG, kategoria 1, KOT, korekta FS 1 (ilość kubków 10 -> 8)
-- 6 PA 1: MAG2, bez kategorii, bez kontrahenta, gotówka
-- 7 WZ 1: MAG, kategoria 2, KOT, dziś, ma już datę eksportu w A_DataEksportu
-- 8 FZ 1: MAG2, kategoria 3, BUDMAX, przelew, numer dostawcy
INSERT INTO dok__Dokument (dok_Id, dok_Typ, dok_Nr, dok_NrPelny, dok_NrPelnyOryg, dok_DoDokId,
    dok_MagId, dok_KatId, dok_PlatnikId, dok_OdbiorcaId, dok_AdresDostawyAdreshId,
    dok_DataWyst, dok_DataMag, dok_DataZakonczenia, dok_Waluta, dok_WalutaKurs, dok_Uwagi,
    dok_Podtytul, dok_PodzielonaPlatnosc, dok_LiczonyOdCenNetto,
    dok_WartNetto, dok_WartVat, dok_WartBrutto, dok_KwDoZaplaty,
    dok_KwGotowka, dok_KwPrzelew, dok_KwKarta, dok_KwKredyt, dok_PlatKartaId, dok_PlatKredytId,
    dok_PlatTermin) VALUES
    (1, 2, 1, 'FS 1/' || to_char(current_date, 'MM/YYYY'), NULL, NULL,
        1, 1, 1, 1, 1,
        pg_temp.dzien(2) + interval '9 hours', pg_temp.dzien(2), pg_temp.dzien(2), 'PLN', 1,
        'Dostawa na adres magazynu klienta', NULL, false, true,
        254.00, 58.42, 312.42, 0,
        312.42, NULL, NULL, NULL, NULL, NULL, NULL),
    (2, 2, 2, 'FS 2/' || to_char(current_date, 'MM/YYYY'), NULL, NULL,
        2, 2, 4, 4, NULL,
        pg_temp.dzien(5) + interval '11 hours', pg_temp.dzien(5), NULL, 'EUR', 4.2950,
        NULL, 'Wewnątrzwspólnotowa dostawa towarów', false, true,
        1700.00, 0.00, 1700.00, 1700.00,
        NULL, 1700.00, NULL, NULL, NULL, NULL, NULL),
    (3, 2, 3, 'FS 3/' || to_char(current_date, 'MM/YYYY'), NULL, NULL,
        1, 1, 2, 2, NULL,
        pg_temp.dzien(7) + interval '14 hours', pg_temp.dzien(7), NULL, 'PLN', 1,
        NULL, NULL, false, true,
        80.00, 9.40, 89.40, 0,
        NULL, NULL, 89.40, NULL, 1, NULL, NULL),
    (4, 2, 4, 'FS 4/' || to_char(current_date, 'MM/YYYY'), NULL, NULL,
        1, 2, 1, 1, NULL,
        current_date + interval '10 hours 30 minutes', current_date, NULL, 'PLN', 1,
        NULL, NULL, true, true,
        512.00, 117.76, 629.76, 629.76,
        NULL, NULL, NULL, 629.76, NULL, 2, current_date + 14),
    (5, 6, 1, 'FSk 1/' || to_char(current_date, 'MM/YYYY'), NULL, 1,
        1, 1, 1, 1, NULL,
        pg_temp.dzien(8) + interval '12 hours', pg_temp.dzien(8), NULL, 'PLN', 1,
        'Zwrot 2 uszkodzonych kubków', NULL, false, true,
        214.00, 49.22, 263.22, 0,
        NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (6, 21, 1, 'PA 1/' || to_char(current_date, 'MM/YYYY'), NULL, NULL,
        2, NULL, NULL, NULL, NULL,
        pg_temp.dzien(3) + interval '16 hours', pg_temp.dzien(3), NULL, 'PLN', 1,
        NULL, NULL, false, false,
        40.00, 5.45, 45.45, 0,
        45.45, NULL, NULL, NULL, NULL, NULL, NULL),
    (7, 11, 1, 'WZ 1/' || to_char(current_date, 'MM/YYYY'), NULL, NULL,
        1, 2, 1, 1, NULL,
        current_date + interval '11 hours', current_date, NULL, 'PLN', 1,
        'Do FS 4', NULL, false, true,
        462.00, 106.26, 568.26, 0,
        NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8, 1, 1, 'FZ 1/' || to_char(current_date, 'MM/YYYY'), 'FV/0123/' || to_char(current_date, 'YYYY'), NULL,
        2, 3, 3, 3, NULL,
        pg_temp.dzien(1) + interval '8 hours', pg_temp.dzien(1), NULL, 'PLN', 1,
        NULL, NULL, false, true,
        1350.00, 310.50, 1660.50, 0,
        NULL, 1660.50, NULL, NULL, NULL, NULL, NULL);

INSERT INTO dok_Pozycja (ob_Id, ob_DokId, ob_Lp, ob_TowId, ob_Opis, ob_KodDostawy, ob_Ilosc, ob_Jm,
    ob_CenaNetto, ob_CenaBrutto, ob_Rabat, ob_CenaNettoPoRab, ob_CenaBruttoPoRab,
    ob_WartNetto, ob_WartBrutto, ob_VatId, ob_VatProc) VALUES
    -- FS 1
    (1, 1, 1, 1, NULL, NULL, 10, 'szt.', 20.00, 24.60, 0, 20.00, 24.60, 200.00, 246.00, 1, 23),
    (2, 1, 2, 3, 'Rabat 10%', NULL, 4, 'szt.', 15.00, 18.45, 10, 13.50, 16.61, 54.00, 66.42, 1, 23),
    -- FS 2
    (3, 2, 1, 3, NULL, 'PARTIA-07', 100, 'szt.', 15.00, 15.00, 0, 15.00, 15.00, 1500.00, 1500.00, 3, 0),
    (4, 2, 2, 4, 'Transport do Berlina', NULL, 1, 'usł.', 200.00, 200.00, 0, 200.00, 200.00, 200.00, 200.00, 3, 0),
    -- FS 3
    (5, 3, 1, 2, NULL, NULL, 12, 'szt.', 5.00, 5.40, 0, 5.00, 5.40, 60.00, 64.80, 2, 8),
    (6, 3, 2, 1, NULL, NULL, 1, 'szt.', 20.00, 24.60, 0, 20.00, 24.60, 20.00, 24.60, 1, 23),
    -- FS 4
    (7, 4, 1, 5, NULL, NULL, 3, 'szt.', 120.00, 147.60, 5, 114.00, 140.22, 342.00, 420.66, 1, 23),
    (8, 4, 2, 1, NULL, NULL, 6, 'szt.', 20.00, 24.60, 0, 20.00, 24.60, 120.00, 147.60, 1, 23),
    (9, 4, 3, 4, NULL, NULL, 1, 'usł.', 50.00, 61.50, 0, 50.00, 61.50, 50.00, 61.50, 1, 23),
    -- FSk 1 (values after the correction)
    (10, 5, 1, 1, 'Po korekcie: 8 szt.', NULL, 8, 'szt.', 20.00, 24.60, 0, 20.00, 24.60, 160.00, 196.80, 1, 23),
    (11, 5, 2, 3, NULL, NULL, 4, 'szt.', 15.00, 18.45, 10, 13.50, 16.61, 54.00, 66.42, 1, 23),
    -- PA 1
    (12, 6, 1, 2, NULL, NULL, 5, 'szt.', 5.00, 5.40, 0, 5.00, 5.40, 25.00, 27.00, 2, 8),
    (13, 6, 2, 3, NULL, NULL, 1, 'szt.', 15.00, 18.45, 0, 15.00, 18.45, 15.00, 18.45, 1, 23),
    -- WZ 1
    (14, 7, 1, 5, NULL, NULL, 3, 'szt.', 120.00, 147.60, 5, 114.00, 140.22, 342.00, 420.66, 1, 23),
    (15, 7, 2, 1, NULL, NULL, 6, 'szt.', 20.00, 24.60, 0, 20.00, 24.60, 120.00, 147.60, 1, 23),
    -- FZ 1
    (16, 8, 1, 5, NULL, 'DOST-0042', 10, 'szt.', 95.00, 116.85, 0, 95.00, 116.85, 950.00, 1168.50, 1, 23),
    (17, 8, 2, 1, NULL, NULL, 50, 'szt.', 8.00, 9.84, 0, 8.00, 9.84, 400.00, 492.00, 1, 23);

INSERT INTO gt_AtrybutDefinicja (gtad_Nazwa, gtad_TypDok) VALUES
    ('A_DataEksportu', 1),
    ('A_DataEksportu', 2),
    ('A_DataEksportu', 6),
    ('A_DataEksportu', 11);

INSERT INTO gt_Atrybut (gta_IdObiektuGt, gta_IdObiektu, gta_Nazwa, gta_Wartosc) VALUES
    (-4, 7, 'A_DataEksportu', to_char(current_date, 'YYYY-MM-DD') || ' 12:00:00');
