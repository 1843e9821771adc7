namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// Class of extract comparut mode
    /// </summary>
    public struct ComparutionMode
    {
        /// <summary>
        /// Comparut operation mode manual
        /// </summary>
        public const string MANUEL = "MANUEL";
        /// <summary>
        /// Comparut operation mode auto
        /// </summary>
        public const string AUTOMATIQUE = "AUTO";
    }
}
