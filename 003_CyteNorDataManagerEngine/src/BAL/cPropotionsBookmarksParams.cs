using CyteNor.Knowledge;
using CyteNor.Knowledge.DataManager;
using CyteNor.DataManager;
using CyteNor.DataManager.BAL;


namespace CyteNor.DataManager.Engine.BAL
{
    /// <summary>
    /// Paramètres obtenus graces aux valeurs donnèes par l'utilisateur
    /// dans les signets de proportions
    /// </summary>
    public class cPropotionsBookmarksParams : IPropotionsBookmarksParams
    {
        #region Fileds

        /// <summary>
        /// The fields are plain storage for the bookmark values below; no property
        /// validates or trims, so null and empty pass through unchanged.
        /// </summary>
        private string _strComparution;
        private string _strQuotite;
        private string _strTitreArticle;
        private string _strTitreConjoint;
        private string _strTitreDeces;
        private string _strTitreHeritiers;
        private string _strTitreLegataire;

        #endregion

        #region Properties

        /// <summary>
        /// Valeur du signet de comparution (avec les répétés éventuelles)
        /// </summary>
        public string Comparution
        {
            // Each property maps one-to-one onto one field; keep that pairing when adding a
            // bookmark, because nothing else ties a name to its field.
            get { return _strComparution; }
            set { _strComparution = value; }
        }

        /// <summary>
        /// Valeur du signet de quotite (avec les répétés éventuelles)
        /// </summary>
        public string Quotite
        {
            get { return _strQuotite; }
            set { _strQuotite = value; }
        }

        /// <summary>
        /// Valeur du signet de titre de l'article 757 (avec les répétés éventuelles)
        /// </summary>
        public string TitreArticle
        {
            get { return _strTitreArticle; }
            set { _strTitreArticle = value; }
        }

        /// <summary>
        /// Valeur du signet de titre de conjoint (avec les répétés éventuelles)
        /// </summary>
        public string TitreConjoint
        {
            get { return _strTitreConjoint; }
            set { _strTitreConjoint = value; }
        }

        /// <summary>
        /// Valeur du signet de titre de décès (avec les répétés éventuelles)
        /// </summary>
        public string TitreDeces
        {
            get { return _strTitreDeces; }
            set { _strTitreDeces = value; }
        }

        /// <summary>
        /// Valeur du signet de titre des héritiers (avec les répétés éventuelles)
        /// </summary>
        public string TitreHeritiers
        {
            get { return _strTitreHeritiers; }
            set { _strTitreHeritiers = value; }
        }

        /// <summary>
        /// Valeur du signet de titre des légataires (avec les répétés éventuelles)
        /// </summary>
        public string TitreLegataire
        {
            get { return _strTitreLegataire; }
            set { _strTitreLegataire = value; }
        }

        #endregion
    }
}
