using System.Collections.Generic;

namespace erpLinker_EDI_XML
{
    /// <summary>
    /// Root of the erpLinker EDI XML file: one batch of documents.
    /// </summary>
    public class ErpLinkerDocuments
    {
        public List<EDocument> Documents { get; set; } = new List<EDocument>();
    }
}
