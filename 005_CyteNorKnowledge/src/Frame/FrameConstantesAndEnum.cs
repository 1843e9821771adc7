namespace CyteNor.Knowledge.Frame
{
    #region Constantes
    /// <summary>
    /// Frame types as the strings stored in the frame definition; the value is lowercase, with no
    /// separator in "sousproduit".
    /// </summary>
    public struct FrameType
    {
        public const string ACTE = "acte";
        public const string COURRIER = "courrier";
        public const string SOUS_PRODUIT = "sousproduit";
    }

    /// <summary>
    /// Model codes with special handling for some frames.
    /// </summary>
    public struct FrameSpecificModels
    {
        /// <SUMMARY>
        /// pour certaine question sur le repertoire
        /// </SUMMARY>
        public const string REPERTOIRE = "REPERT";

        /// <summary>
        /// Code of the devolution model.
        /// </summary>
        public const string DEVOLUTION = "DEVOL";

        /// <summary>
        /// Code of the extract model.
        /// </summary>
        public const string EXTRAIT = "EXTRAIT";

    }
    #endregion


    #region Enums
    /// <summary>
    /// Word file format attached to a frame; NoFrame means there is no hydration.
    /// </summary>
    public enum FrameWordFileFormat
    {
        ///<summary>
        /// Pas d'hydatation 
        ///</summary>
        NoFrame,
        ///<summary>
        /// Fichierds Word 7
        ///</summary>
        W3Frame
    };
    #endregion
}
