/*
 * Holds one file path, given at construction and changeable through strAccessFilePath; nothing
 * here opens or checks the file.
 */
namespace CyteNor.Common.Core
{
    /// <summary>
    /// Represente un fichier plat
    /// </summary>
    public class cFileInfo
    {
        #region Member fields
        private string _strAccessFilePath=string.Empty;
        #endregion Member fields

        #region constructor
        public cFileInfo(string pStrFilePath)
        {
            // The path is stored as given; null or empty is not rejected.
            _strAccessFilePath = pStrFilePath;
        }
        #endregion constructor

        #region accessors (properties)
        /// <summary>
        /// Chemin complet du ficheir plat
        /// </summary>
        public string strAccessFilePath
        {
            get { return _strAccessFilePath; }
            set { _strAccessFilePath = value; }
        }
        #endregion accessors (properties)
    }
}
