namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Classe "cQuotite" pour représenter la structure de données d'une quotité. 
    /// Les propriétés à implémenter sont : 
    /// - "Code" : code CICA de la quotité
    /// - "Label" : libellé de la quotité encodé en UTF-8
    /// </summary>
    public class cQuotite
    {
        #region Variables' Definition
        /// <summary>
        /// Both values stay null until set, and the parameterless constructor leaves them null;
        /// neither setter checks its value.
        /// </summary>
        private string _strCode = null;
        private string _strLabel = null;
        #endregion
        #region Properties' Definition
        public string Code
        {
            get { return _strCode; }
            set { _strCode = value; }
        }
        public string Label
        {
            get { return _strLabel; }
            set { _strLabel = value; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Constructeur de la classe de base "Quotite"
        /// </summary>
        public cQuotite()
        {
        }

        /// <summary>
        /// Constructeur de la classe de base "Quotite"
        /// </summary>
        /// <param name="code">Code de la quotité.</param>
        /// <param name="label">Libelle de la quotité.</param>
        public cQuotite(string code, string label)
        {
            // Stores code and label as given, including null or empty strings.
            this.Code = code;
            this.Label = label;
        }
        #endregion
    }
}
