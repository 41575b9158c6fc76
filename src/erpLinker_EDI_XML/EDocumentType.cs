/*
 * The kinds an EDocument's Type can take, from VAT invoices and receipts to orders and warehouse
 * moves.
 */
namespace erpLinker_EDI_XML
{
    public enum EDocumentType
    {
        InvoiceVAT,
        InvoiceVATCorrection,
        InvoiceToReceipt,
        RetailReceipt,
        PurchaseInvoiceVAT,
        CustomerOrder,
        DeliveryOrder,
        WarehouseRelease,
        WarehouseAcceptance,
        ReleaseInternal,
        WrapInternal
    }
}
