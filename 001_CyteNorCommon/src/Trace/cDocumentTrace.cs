namespace CyteNor.Common.Trace {
    using System.Collections.Generic;

    /// <summary>
    /// Classe qui centralise les traces sur l'ensemble d'un fichier
    /// </summary>
    public class cDocumentTrace {
        #region Public

        #region Properties
        /// <summary>
        /// Repertoire complet du fichier pour les traces
        /// </summary>
        private string _strDocumentFullName;

        /// <summary>
        /// Full path of the traced file; the constructors never check it.
        /// </summary>
        public string strDocumentFullName {
            get { return this._strDocumentFullName; }

            set { this._strDocumentFullName = value; }
        }

        /// <summary>
        /// Liste des traces sur le document
        /// </summary>
        private List<cTrace> _lstTraceOnDocument = null;

        /// <summary>
        /// Null until a trace is added or a list is assigned. Readers must allow for null.
        /// </summary>
        public List<cTrace> LstTraceOnDocument {
            get { return this._lstTraceOnDocument; }
            set { this._lstTraceOnDocument = value; }
        }


        #endregion Properties

        #region Constructeurs

        public cDocumentTrace() {}

        /// <summary>
        /// constructeur avec initialisation du document
        /// </summary>
        /// <param name="pStrDocument"></param>
        public cDocumentTrace(string pStrDocument) {
            this._strDocumentFullName = pStrDocument;
        }

        /// <summary>
        /// constructeur avec initialisation de toutes les traces
        /// </summary>
        /// <param name="pLstTraceOnDocument"></param>
        public cDocumentTrace(List<cTrace> pLstTraceOnDocument) {
            // The caller's list is kept as is, so later changes on either side show in both.
            this.LstTraceOnDocument = pLstTraceOnDocument;
        }

        #endregion Constructeurs

        /// <summary>
        /// Methode pour ajouter des traces au document
        /// </summary>
        /// <param name="pNewTraceToAdd">la nouvelle trace</param>
        public void AddTract(cTrace pNewTraceToAdd) {
            // A null trace is dropped silently.
            if (pNewTraceToAdd != null) {
                // The list is created on the first add, so a null list after construction is a
                // valid state.
                if (this.LstTraceOnDocument == null) {
                    this.LstTraceOnDocument = new List<cTrace>(0);
                }

                this.LstTraceOnDocument.Add(pNewTraceToAdd);
            }
        }

        #endregion
    }
}
