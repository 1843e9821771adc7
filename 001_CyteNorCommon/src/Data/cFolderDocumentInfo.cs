namespace CyteNor.Common.Data {
    /// <summary>
    /// Classe contenant des informations sur un document généré ou à intégrer
    /// </summary>
    public class cFolderDocumentInfo {
	    #region Atrributs

        /// <summary>
        /// The fields start as empty strings, so they are null only if null is assigned.
        /// </summary>
        private string _strDocType = string.Empty;
        /// <summary>
        /// Type de document
        /// </summary>
        public string StrDocType {
            get { return this._strDocType; }
            set { this._strDocType = value; }
        }

        private string _strFileName = string.Empty;
        /// <summary>
        /// Nom du fichier du document
        /// </summary>
        public string StrFileName {
            get { return this._strFileName; }
            set { this._strFileName = value; }
        }

        private string _strNumActe = string.Empty;
        /// <summary>
        /// Numéro acte du document
        /// </summary>
        public string StrNumActe {
            get { return this._strNumActe; }
            set { this._strNumActe = value; }
        }
	    #endregion
    }
}
