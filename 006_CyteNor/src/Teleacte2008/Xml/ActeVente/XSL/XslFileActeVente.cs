using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using CyteNor.Common.Xml;
using System.Xml.Schema;

namespace CyteNor.Teleacte2008.Xml.ActeVente.XSL
{
    /// <summary>
    /// Classe permettant de récupérer un fichier de conversion de XML vers HTML.
    /// </summary>
    public class XslFileActeVente : XslFile
    {

        #region Enumérations internes
        /// <summary>
        /// Enumeration des différents fichiers XSL liés aux XML génériques
        /// </summary>
        protected enum Id
        {
            /// <summary>
            /// Fichier XSL lié au XML de l'acte de vente
            /// </summary>
            ActeVente
        }
        #endregion

        #region Variables privées

        /// <summary>
        /// Permet de simuler le contenu de la propriété XML
        /// </summary>
        protected static string[] _strXmlFilesNames = { "CyteNor_2008ActeVente.xsl" };

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur sécurisé de la classe.
        /// </summary>
        /// <param name="pId">L'id du fichier XSL dont il faut récupérer le contenu.</param>
        protected XslFileActeVente(int pId)
            : base(pId)
        {
        }
        #endregion

        #region Getters On Static Property

        /// <summary>
        /// Permet de récupérer le fichier XSL de l'acte de vente.
        /// </summary>
        public static XslFileActeVente ActeVente
        {
            get
            {
                // A new instance is built on every access, so callers must not rely on reference
                // equality between two reads.
                return new XslFileActeVente((int)XslFileActeVente.Id.ActeVente);
            }


        }
        #endregion 

        #region Méthodes protégées

        /// <summary>
        /// Permet de récupérer les noms des fichiers XSL.
        /// </summary>
        /// <returns>Les noms des fichiers XSL.</returns>
        protected override string[] GetXmlFilesNames()
        {
            // The order of names here must match the Id enum values, since the constructor
            // receives the enum cast to an int.
            return _strXmlFilesNames;
        }
        #endregion

    }
}
