using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using CyteNor.Common.Xml;
using System.Xml.Schema;

namespace CyteNor.Teleacte2008.Xml.DSSections.XSL
{
    /// <summary>
    /// Classe permettant de récupérer un fichier de conversion de XML vers HTML.
    /// </summary>
    public class XslFileDS2008 : XslFile
    {
        #region Getters On Static Property

        /// <summary>
        /// Permet de récupérer le fichier XSL de la partie normalisée.
        /// </summary>
        public static XslFileDS2008 DsData
        {
            get
            {
                // Each read builds a new instance from the enum value, which the base class uses
                // to pick the file name.
                return new XslFileDS2008((int)XslFileDS2008.Id.DsData);
            }

        }
        /// <summary>
        /// Permet de récupérer le fichier XSL de la deuxième partie.
        /// </summary>
        public static XslFileDS2008 DeuxiemePartie
        {
            get
            {
                return new XslFileDS2008((int)XslFileDS2008.Id.DeuxiemePartie);
            }
        }

        #endregion 
        /// <summary>
        /// Enumeration des différents fichiers XSL liés aux XML génériques
        /// </summary>
        protected enum Id
        {
            /// <summary>
            /// Fichier XSL lié au XML de la partie normalisée
            /// </summary>
            DsData,
            /// <summary>
            /// Enum values index into _strXmlFilesNames: DsData is 0 and DeuxiemePartie is 1, so a
            /// new entry must be added in both places at the same position.
            /// </summary>
            DeuxiemePartie
        }

        /// <summary>
        /// Permet de simuler le contenu de la propriété XML
        /// </summary>
        protected static string[] _strXmlFilesNames = { "cytenor_2008_partie_normalisee.xsl"
                                                      , "cytenor_2008_DeuxiemePartie.xsl"};

        /// <summary>
        /// Returns the shared static array; changing an element here would affect every instance of
        /// this class.
        /// </summary>
        protected override string[] GetXmlFilesNames()
        {
            return _strXmlFilesNames;
        }

        /// <summary>
        /// Constructeur sécurisé de la classe.
        /// </summary>
        /// <param name="pId">L'id du fichier XSL dont il faut récupérer le contenu.</param>
        protected XslFileDS2008(int pId)
            : base(pId)
        {
        }
    }
}
