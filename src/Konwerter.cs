using System.Collections.Generic;
using System.ComponentModel;
using erpLinker_EDI_XML;

namespace zensatia
{
    public partial class Konwerter
    {
        private bool demo;
        /// <summary>
        /// May be null: every report goes through ?.
        /// </summary>
        private BackgroundWorker worker;
        private UstawieniaUI uiSettings;
        private ADODB.Connection subConn;
        private InsERT.KontrahenciManager khManager;
        private InsERT.SuDokumentyManager dokManager;
        private InsERT.TowaryManager twManager;
        /// <summary>
        /// The own company, the other side of the document from the contractor.
        /// </summary>
        private AddressData mojaFirma;

        private List<Magazyn> magazyny;
        private List<StawkaVAT> stawkiVat;
        private List<FormaPlatnosci> formyPlatnosci;
        private List<Panstwo> panstwa;
        private List<KategoriaDokumentu> kategorieDokumentow;

        /// <summary>
        /// Reads the dictionaries from the ERP database once, for the whole run.
        /// </summary>
        public Konwerter(bool demo, BackgroundWorker worker, UstawieniaUI uiSettings, ADODB.Connection subConn, InsERT.KontrahenciManager khManager, InsERT.SuDokumentyManager dokManager, InsERT.TowaryManager twManager, AddressData mojaFirma)
        {
            this.demo = demo;
            this.worker = worker;
            this.uiSettings = uiSettings;
            this.subConn = subConn;
            this.khManager = khManager;
            this.dokManager = dokManager;
            this.twManager = twManager;
            this.mojaFirma = mojaFirma;

            magazyny = PobierzMagazyny(subConn);
            stawkiVat = PobierzStawkiVAT();
            formyPlatnosci = PobierzFormyPlatnosci();
            panstwa = PobierzPanstwa();
            kategorieDokumentow = PobierzKategorieDokumentow(subConn);
        }
    }
}
