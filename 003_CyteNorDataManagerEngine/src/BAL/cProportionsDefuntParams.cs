using CyteNor.Knowledge;
using CyteNor.Knowledge.DataManager;
using CyteNor.DataManager;
using CyteNor.DataManager.BAL;


namespace CyteNor.DataManager.Engine.BAL
{
    /// <summary>
    /// Paramètres de qualité pour le défunt.
    /// </summary> 
    public class cProportionsDefuntParams : IProportionsDefuntParams
    {
        #region Fields

        /// <summary>
        /// Plain storage for the four quality values; the M / F / M+F codes named in the property
        /// comments are not checked here, so any string is kept.
        /// </summary>
        private string _strQualite;
        private string _strQualiteConjoint;
        private string _strQualiteHeritiers;
        private string _strQualiteLegataires;

        #endregion

        #region Properties

        /// <summary>
        /// Qualité / Réserve (M / F / M+F) de créanciers alimentaires
        /// </summary>
        public string Qualite
        {
            get { return _strQualite; }
            set { _strQualite = value; }
        }

        /// <summary>
        /// Qualité de conjoint 
        /// </summary>
        public string QualiteConjoint
        {
            get { return _strQualiteConjoint; }
            set { _strQualiteConjoint = value; }
        }


        /// <summary>
        /// Qualité / Réserve (M / F / M+F) d'héritiers
        /// </summary>
        public string QualiteHeritiers
        {
            get { return _strQualiteHeritiers; }
            set { _strQualiteHeritiers = value; }
        }

        /// <summary>
        /// Qualité / Réserve (M / F / M+F / C) de légataires
        /// </summary>
        public string QualiteLegataires
        {
            // Legataires is the only quality whose documented set also allows C; callers producing
            // this value should keep that wider range.
            get { return _strQualiteLegataires; }
            set { _strQualiteLegataires = value; }
        }

        #endregion
    }
}
