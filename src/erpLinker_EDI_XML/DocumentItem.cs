/*
 * One line of an EDocument's Items list. It holds the product or service identifiers, the quantity
 * and unit, the tax code, and prices and amounts given both net and with tax.
 */
namespace erpLinker_EDI_XML
{
    public class DocumentItem
    {
        public EDocumentItemType Type { get; set; }
        public string SKU { get; set; }
        public string EAN { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string PKWiU { get; set; }
        public string CodeCN { get; set; }
        public string SerialNumber { get; set; }
        public decimal Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public string TaxCode { get; set; }
        /// <summary>
        /// Each unit price has four variants: net or with tax, each before and after discount. All
        /// money values are decimal, so cents are held exactly rather than as binary floating
        /// point.
        /// </summary>
        public decimal UnitPrice { get; set; }
        public decimal UnitPriceWithTax { get; set; }
        public decimal UnitPriceAfterDiscount { get; set; }
        public decimal UnitPriceWithTaxAfterDiscount { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountWithTax { get; set; }
    }
}
