using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL
{
    #region Tout pour Real
    /// <summary>
    /// Classe concernant Real
    /// </summary>
    public class cRealXmlNamespace2008
    {
        /// <summary>
        /// Namespace Real 2008l
        /// </summary>
        public const string strRealNamespace = "http://teleactes.real.not/v2008l";
        
        /// <summary>
        /// Prefixe XMLNS
        /// </summary>
        public const string strPrefixeReal2008l = "real2008l";
        #region newSupport
        /// <summary>
        /// Espace de nom à utiliser lors de la sérialisation
        /// </summary>
        public static System.Xml.Serialization.XmlSerializerNamespaces NamespacesSerializer
        {
            // A new XmlSerializerNamespaces is built on every get. A caller that changes the
            // returned object therefore never affects what other callers receive.
            get
            {
                // Mapping the real2008l prefix to the Real namespace makes the serializer write
                // elements with that prefix. Without this mapping, the serializer would generate
                // its own prefix names.
                return new System.Xml.Serialization.XmlSerializerNamespaces(
                    new System.Xml.XmlQualifiedName[] 
                    {
                        new System.Xml.XmlQualifiedName(cRealXmlNamespace2008.strPrefixeReal2008l, cRealXmlNamespace2008.strRealNamespace)
                    });
            }
        }
        #endregion
    }
    #endregion

}
