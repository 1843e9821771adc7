using CyteNor.Common.Xml;

namespace CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques.XSL
{
    /// <summary>
    /// Describes the embedded XSL used for DS HTML generation.
    /// </summary>
    public class XslFileDS : XslFile
    {
        protected enum Id
        {
            /// <summary>
            /// Generation HTML de DS.
            /// </summary>
            DsData = 0x0000
        }

        #region Membres de XslFile

        /// <summary>
        /// Les noms des fichiers XSL à charger dans l'assembly
        /// </summary>
        protected static string[] _strXmlFilesNames = { "Cytenor_DsData.xsl" };

        /// <summary>
        /// L'implémentation de la méthode appelée par le constructeur de la classe de base
        /// et qui retourne les noms de fichiers contenus dans l'item
        /// </summary>
        /// <returns></returns>
        protected override string[] GetXmlFilesNames()
        {
            return _strXmlFilesNames;
        }

        #endregion

        #region Constructeurs
        protected XslFileDS(int pId)
            : base(pId) { }
        #endregion

        #region Propriétés
        public static XslFileDS DsData
        {
            // Returns a new instance on each access.
            get { return new XslFileDS((int)Id.DsData); }
        }
        #endregion

    }
}
