/*
 * Defines one document of a batch. It has header fields, three AddressData parties, a totals block
 * and its item lines, with attributes from System.Xml.Serialization that shape how XmlSerializer
 * names the elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace erpLinker_EDI_XML
{
    public class EDocument
    {
        /// <summary>
        /// These XmlElement attributes name the three nullable dates CreationDate, DeliveryDate and
        /// PaymentDueDate, without the Field suffix.
        /// </summary>
        [XmlElement("CreationDate")]
        public DateTime? CreationDateField { get; set; }
        [XmlElement("DeliveryDate")]
        public DateTime? DeliveryDateField { get; set; }
        [XmlElement("PaymentDueDate")]
        public DateTime? PaymentDueDateField { get; set; }
        public EDocumentType? Type { get; set; }
        public int Number { get; set; }
        public string NumberFull { get; set; }
        public string NumberExternal { get; set; }
        public string Currency { get; set; }
        public string Description { get; set; }
        public string Warehouse { get; set; }
        public string PaymentTypeName { get; set; }
        public AddressData Seller { get; set; }
        public AddressData Buyer { get; set; }
        public AddressData DeliveryAddress { get; set; }
        /// <summary>
        /// Summary and Items start as empty objects rather than null, so code filling a new
        /// document can call Items.Add or set Summary values directly.
        /// </summary>
        public DocumentSummary Summary { get; set; } = new DocumentSummary();
        public List<DocumentItem> Items { get; set; } = new List<DocumentItem>();
    }

    public class DocumentSummary
    {
        public decimal Subtotal { get; set; }
        public decimal Tax { get; set; }
        public decimal TotalWithTax { get; set; }
    }
}
