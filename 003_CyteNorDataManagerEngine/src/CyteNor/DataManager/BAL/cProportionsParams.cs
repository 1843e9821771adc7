/*
 * Holds the string codes that the data manager compares bookmark names and comparant types
 * against, plus two static checks that test a string for membership in a fixed set by exact,
 * case-sensitive equality. TYPE_BOOKMARK only carries names and values, while
 * COMPARUTION_FIRSTOCCURENCE and TYPE_COMPARANT each pair their constants with a check method.
 * Nothing here holds state.
 */
using CyteNor.Knowledge;
using CyteNor.DataManager;

namespace CyteNor.DataManager.BAL
{
    /// <summary>
    /// Most members are const, so their values are copied into any assembly that uses them at
    /// compile time; EXTRAIT_ACTE_DEBUT and DESIGIMM are static readonly and are read at run time
    /// instead.
    /// </summary>
    public struct TYPE_BOOKMARK
    {
        public const string MACRO = "$MACRO";
        public const string DEVOLUTION = "DEVOLUTION";
		/// <summary>Signet programmable pour afficher les noces.</summary>
		public const string NOCES = "NOCES";

        public const string CADASTRE = "PKNCAD";
        public const string CADASTRE_LOT = "PKNCADLOT";

        public const string CADASTRE_LOT_AVEC_INDIVISION = "PKNCADLOTIND";
        public const string CADASTRE_LOT_SANS_INDIVISION = "PKNCADLOTSIND";

        public const string CADASTRE_AVEC_INDIVISION = "PKNCADIND";
        public const string CADASTRE_SANS_INDIVISION = "PKNCADSIND";

        public const string CADASTRE_AVEC_VOLUMES = "PKNCADVOL";
        public const string CADASTRE_SANS_VOLUMES = "PKNCADSVOL";

        public const string CADASTRE_LOT_VOLUME = "PKNCADLOTVOL";


        /// <summary>
        /// Each of the four DEVOL start and end codes has a matching TRANSLATEDNAME constant below.
        /// </summary>
        public const string DEVOL = "$DEVOL";
        public const string DEVOL1_DEBUT = "$DEVOL1DEBUT";
        public const string DEVOL2_DEBUT = "$DEVOL2DEBUT";
        public const string DEVOL1_FIN = "$DEVOL1FIN";
        public const string DEVOL2_FIN = "$DEVOL2FIN";

        public const string DEVOL1_DEBUT_TRANSLATEDNAME = "DEVOLUTION1DEBUT";
        public const string DEVOL2_DEBUT_TRANSLATEDNAME = "DEVOLUTION2DEBUT";
        public const string DEVOL1_FIN_TRANSLATEDNAME = "DEVOLUTION1FIN";
        public const string DEVOL2_FIN_TRANSLATEDNAME = "DEVOLUTION2FIN";
        
    	public static readonly string EXTRAIT_ACTE_DEBUT = "PXDEBUT";
        
        /// <summary>
		/// DESIGIMM en version texte
		/// </summary>
		public static readonly string DESIGIMM = "DESIGNATIONCOMPLETEIMMEUBLE";

        /// <summary>Tableau du cadastre dans le dossier patrimonial</summary>
		public const string DP_TABLEAU_CADASTRE = "$TABLEAUCADASTRE";
    }


    public struct COMPARUTION_FIRSTOCCURENCE
    {
        #region Constantes
        /// <summary>
        /// The six codes are private, so bolIsFirstOccurenceComparutionBookmark is the only way to
        /// test for them from outside.
        /// </summary>
        private const string SIMPLE     = "§COMPSIMPLE";
        private const string COMPLETE   = "§COMPCOMPLETE";
        private const string SUCCESSION = "§COMPSUCCESS";
        private const string NAISSANCE_DECES = "§COMPNAISSDECES";
        private const string MARIAGE = "§COMPMARIAGE";
        private const string INFOSDECES = "§INFOSDECES";
        #endregion

        #region Methods

        public static bool bolIsFirstOccurenceComparutionBookmark(string pStrBookmarkName)
        {
            // C# string == is ordinal and case-sensitive, and null matches none of the codes, so a
            // null name returns false.
            return pStrBookmarkName == SIMPLE || pStrBookmarkName == COMPLETE || pStrBookmarkName == SUCCESSION || pStrBookmarkName == NAISSANCE_DECES || pStrBookmarkName == INFOSDECES || pStrBookmarkName == MARIAGE;
        }
        #endregion
    }

    public struct TYPE_COMPARANT
    {
        /// <summary>
        /// The code is "PP" followed by a trailing space, so a trimmed "PP" fails the equality test
        /// in bolIsCorrectType.
        /// </summary>
        public const string PERSONNE_PHYSIQUE = "PP ";
        public const string ASSOCIATION       = "ASS";
        public const string COMMUNE           = "COM";
        public const string DIVERS            = "DIV";
        public const string ETABLISSEMENT     = "ETS";
        public const string DEPARTEMENT       = "DEP";
        public const string REGION            = "REG";
        public const string SOCIETE           = "STE";
        public const string SYNDICAT          = "SYN";
		public const string INTERVENANT       = "INTERVENANT";



        /// <summary>
        /// Returns true only for the nine codes from PERSONNE_PHYSIQUE to SYNDICAT. INTERVENANT is
        /// not among them, so the method returns false for it.
        /// </summary>
        public static bool bolIsCorrectType(string pStrType)
        {
            return pStrType == PERSONNE_PHYSIQUE || pStrType == ASSOCIATION || pStrType == COMMUNE || pStrType == DIVERS ||
                   pStrType == ETABLISSEMENT || pStrType == DEPARTEMENT || pStrType == REGION || pStrType == SOCIETE ||
                   pStrType == TYPE_COMPARANT.SYNDICAT;                                                                
        }
    }

}
