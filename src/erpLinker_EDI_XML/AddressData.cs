/*
 * Holds one party's name, tax ID, street address, contact e-mail and phone, and EDocument uses it
 * for the seller, the buyer and the delivery address. ClearData normalises all nine strings in
 * place before the data is used.
 */
namespace erpLinker_EDI_XML
{
    public class AddressData
    {
        public string CompanyName { get; set; }
        public string TaxID { get; set; }
        public string Street { get; set; }
        public string StreetNumber { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }

        /// <summary>
        /// Trims every field and turns blank ones into null, so the XML leaves them out.
        /// </summary>
        public void ClearData()
        {
            CompanyName = Clean(CompanyName);
            TaxID = Clean(TaxID);
            Street = Clean(Street);
            StreetNumber = Clean(StreetNumber);
            PostCode = Clean(PostCode);
            City = Clean(City);
            Country = Clean(Country);
            Email = Clean(Email);
            Phone = Clean(Phone);
        }

        /// <summary>
        /// Strips only the ends, so inner spaces stay: "  00-950 " becomes "00-950". Null, "" and "
        /// " all become null.
        /// </summary>
        private static string Clean(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }
    }
}
