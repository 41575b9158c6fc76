// Stand-in for the ERP host's COM object model (namespace InsERT), see README.
// This file: SuDokument.DrukujDoPliku, a minimal PDF 1.4 of the document's own data written by
// hand (Helvetica; Polish letters are written without their diacritics).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace InsERT
{
    public partial class SuDokument
    {
        /// <summary>
        /// The typ argument is ignored and the file is always a PDF, while the host's method writes
        /// the file type it is given.
        /// </summary>
        public void DrukujDoPliku(string sciezka, TypPlikuEnum typ)
        {
            string kontrahent = "-";
            if (!(KontrahentId is DBNull))
            {
                Kontrahent kh = sub.KontrahenciManager.Wczytaj((int)KontrahentId);
                kontrahent = kh.Osoba ? (kh.OsobaImie + " " + kh.OsobaNazwisko).Trim() : kh.NazwaPelna;
            }
            // On purchase documents (FZ, FZk, PZ, ZD) the contractor is the seller.
            bool zakup = Typ == 1 || Typ == 5 || Typ == 10 || Typ == 15;

            var wiersze = new List<(float x, string tekst)[]>();
            void Dodaj(params (float, string)[] komorki) => wiersze.Add(komorki);

            Dodaj((40, "Dokument: " + NumerPelny));
            Dodaj((40, "Data wystawienia: " + ((DateTime)DataWystawienia).ToString("yyyy-MM-dd")));
            Dodaj((40, "Sprzedawca: " + (zakup ? kontrahent : sub.PodmiotNazwa)));
            Dodaj((40, "Nabywca: " + (zakup ? sub.PodmiotNazwa : kontrahent)));
            Dodaj();
            Dodaj((40, "Lp"), (60, "Symbol"), (140, "Nazwa"), (340, "Ilosc"), (390, "Jm"), (430, "Cena netto"), (505, "Wartosc brutto"));
            foreach (SuPozycja poz in Pozycje.Wszystkie)
            {
                string nazwa = poz.TowarNazwa ?? poz.Opis ?? "";
                Dodaj((40, poz.Lp.ToString()), (60, poz.TowarSymbol), (140, nazwa.Length > 38 ? nazwa.Substring(0, 38) : nazwa),
                    (340, poz.IloscJm.ToString("0.####", CultureInfo.InvariantCulture)), (390, poz.Jm),
                    (430, Kwota(poz.CenaNettoPoRabacie)), (505, Kwota(poz.WartoscBruttoPoRabacie)));
            }
            Dodaj();
            Dodaj((40, "Razem netto: " + Kwota(WartoscNetto) + "   VAT: " + Kwota(WartoscVat) + "   brutto: " + Kwota(WartoscBrutto) + " " + WalutaSymbol));

            // Page contents, about 54 lines a page.
            var strony = new List<string>();
            var tresc = new StringBuilder();
            float y = 800;
            foreach (var wiersz in wiersze)
            {
                if (y < 50)
                {
                    strony.Add(tresc.ToString().TrimEnd('\n'));
                    tresc.Clear();
                    y = 800;
                }
                foreach (var (x, tekst) in wiersz)
                {
                    tresc.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 10 Tf {0} {1} Td ({2}) Tj ET\n", x, y, TekstPdf(tekst));
                }
                y -= 14;
            }
            strony.Add(tresc.ToString().TrimEnd('\n'));

            // Objects: 1 catalog, 2 pages, 3 font, then a page and its contents for each page.
            var pdf = new StringBuilder("%PDF-1.4\n");
            var przesuniecia = new List<int>();
            void Obiekt(string obiekt)
            {
                przesuniecia.Add(pdf.Length);
                pdf.Append(przesuniecia.Count).Append(" 0 obj\n").Append(obiekt).Append("\nendobj\n");
            }
            Obiekt("<< /Type /Catalog /Pages 2 0 R >>");
            Obiekt("<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, strony.Count).Select(i => (4 + 2 * i) + " 0 R")) +
                "] /Count " + strony.Count + " >>");
            Obiekt("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            foreach (string strona in strony)
            {
                Obiekt("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " +
                    (przesuniecia.Count + 2) + " 0 R >>");
                Obiekt("<< /Length " + strona.Length + " >>\nstream\n" + strona + "\nendstream");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(przesuniecia.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int p in przesuniecia)
            {
                pdf.Append(p.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(przesuniecia.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllText(sciezka, pdf.ToString(), Encoding.ASCII);
        }

        private static string Kwota(object wartosc)
        {
            return ((decimal)wartosc).ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ASCII only: letters lose their diacritics, anything else not ASCII becomes "?", and
        /// the string delimiters are escaped.
        /// </summary>
        private static string TekstPdf(string tekst)
        {
            var wynik = new StringBuilder();
            foreach (char c in (tekst ?? "").Replace('ł', 'l').Replace('Ł', 'L').Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }
                if (c == '\\' || c == '(' || c == ')')
                {
                    wynik.Append('\\');
                }
                wynik.Append(c < 128 ? c : '?');
            }
            return wynik.ToString();
        }
    }
}
