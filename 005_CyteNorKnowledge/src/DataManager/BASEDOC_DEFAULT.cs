using CyteNor.Knowledge;


namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Classe des variables du default de bookmark
    /// </summary>
    public struct BASEDOC_DEFAULT
    {
        /// <summary>
        /// Name du base doc commun
        /// </summary>
        public const string COMMUN = "COMMUN";
        /// <summary>
        /// Name du base doc personnel
        /// </summary>
        public const string COMPARU = "COMPARU";
        /// <summary>
        /// Name du base doc immeuble
        /// </summary>
        public const string IMMEUBLE = "IMMEUBLE";
        /// <summary>
        /// Name du bae doc personnel
        /// </summary>
        public const string PERSO = "PERSO";
        /// <summary>
        /// Name du bae doc specific etude
        /// </summary>
        public const string OFFICE_SPECIFIC = "_ETUDE";
    }
}
