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
        /// The letter-named fields are plain storage for the bookmark values below; no property
        /// validates or trims, so null and empty pass through unchanged.
        /// </summary>
        private string cg;
        private string ch;
        private string ci;
        private string cj;
        private string ck;
        private string cl;
        private string cm;

        #endregion

        #region Properties

        /// <summary>
        /// Valeur du signet de comparution (avec les répétés éventuelles)
        /// </summary>
        public string Comparution
        {
            // Each property maps one-to-one onto one field; keep that pairing when adding a
            // bookmark, because nothing else ties a name to its field.
            get { return cg; }
            set { cg = value; }
        }

        /// <summary>
        /// Valeur du signet de quotite (avec les répétés éventuelles)
        /// </summary>
        public string Quotite
        {
            get { return ch; }
            set { ch = value; }
        }

        /// <summary>
        /// Valeur du signet de titre de l'article 757 (avec les répétés éventuelles)
        /// </summary>
        public string TitreArticle
        {
            get { return ci; }
            set { ci = value; }
        }

        /// <summary>
        /// Valeur du signet de titre de conjoint (avec les répétés éventuelles)
        /// </summary>
        public string TitreConjoint
        {
            get { return cj; }
            set { cj = value; }
        }

        /// <summary>
        /// Valeur du signet de titre de décès (avec les répétés éventuelles)
        /// </summary>
        public string TitreDeces
        {
            get { return ck; }
            set { ck = value; }
        }

        /// <summary>
        /// Valeur du signet de titre des héritiers (avec les répétés éventuelles)
        /// </summary>
        public string TitreHeritiers
        {
            get { return cl; }
            set { cl = value; }
        }

        /// <summary>
        /// Valeur du signet de titre des légataires (avec les répétés éventuelles)
        /// </summary>
        public string TitreLegataire
        {
            get { return cm; }
            set { cm = value; }
        }

        #endregion
    }
}
