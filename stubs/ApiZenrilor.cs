// Stand-in for the maker's licence and log service (ApiZenrilor, ApiNexoDodatki), which can't be had
// here. It is a licence server that always refuses: no key is ever valid. The log and address calls
// do no network work. See README.md.
using System;
using System.Linq;

namespace ApiNexoDodatki
{
    /// <summary>
    /// Add-on data sent with the licence request.
    /// </summary>
    public class DaneProgramu
    {
        public string Symbol { get; set; }
        public string Wersja { get; set; }
        public string Nazwa { get; set; }
    }

    /// <summary>
    /// Licence as the service returns it.
    /// </summary>
    public class Licencja
    {
        public string Klucz { get; set; }
        public DateTime WaznaDo { get; set; }
        public DateTime DataDzis { get; set; }
        public bool Zablokowana { get; set; }
    }
}

public static class ApiZenrilor
{
    /// <summary>
    /// Always refuses: the stand-in knows no licence for any NIP.
    /// </summary>
    public static ApiNexoDodatki.Licencja PobierzLicencje(string nip, string symbol)
    {
        throw new Exception("Serwer licencji odmówił: brak licencji programu " + symbol + " dla NIP " + nip);
    }

    /// <summary>
    /// No lookup is made, so the address stays unknown.
    /// </summary>
    public static string GetPublicIP()
    {
        return null;
    }

    /// <summary>
    /// Digits only, so "526-000-12-46" and "5260001246" compare equal.
    /// </summary>
    public static string FormatujNip(string nip)
    {
        return new string((nip ?? "").Where(char.IsDigit).ToArray());
    }

    /// <summary>
    /// The start log goes nowhere.
    /// </summary>
    public static void WyslijLog(string symbol, string nip, string wersja, string ip, string host, string podmiot)
    {
    }
}
