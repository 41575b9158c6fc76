using erpLinker_EDI_XML;
using zenrilor.PreEncjeERP;

namespace zensatia
{
    /// <summary>
    /// AddressData plus the contractor's symbol and a private person's names, which the erpLinker
    /// XML does not carry; GetAsAddressData gives the plain copy that goes into the XML.
    /// </summary>
    public class AddressDataExt : AddressData
    {
        public string Symbol { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        public AddressDataExt()
        {
        }

        public AddressDataExt(AddressData adres)
        {
            Kopiuj(adres, this);
        }

        public AddressData GetAsAddressData()
        {
            AddressData adres = new AddressData();
            Kopiuj(this, adres);
            return adres;
        }

        /// <summary>
        /// Street and number go into one line, as PobierzKh_MojaFirma builds it.
        /// </summary>
        public PreAdres GetAsPreAdres()
        {
            return new PreAdres
            {
                Nazwa = CompanyName,
                Ulica = (Street + " " + StreetNumber).Trim(),
                Kod = PostCode,
                Miasto = City,
                Panstwo = Country,
                Telefon = Phone
            };
        }

        private static void Kopiuj(AddressData z, AddressData cel)
        {
            cel.CompanyName = z.CompanyName;
            cel.TaxID = z.TaxID;
            cel.Street = z.Street;
            cel.StreetNumber = z.StreetNumber;
            cel.PostCode = z.PostCode;
            cel.City = z.City;
            cel.Country = z.Country;
            cel.Email = z.Email;
            cel.Phone = z.Phone;
        }
    }
}
