/*
 * Tells whether a document line is a product or a service.
 */
namespace erpLinker_EDI_XML
{
    public enum EDocumentItemType
    {
        Product,
        Service
    }
}
