/*
 * Serves as the abstract XML root DeedStructuredData for structured deed data. Its only state is
 * the document nature, written as the NatureExtractedDocument attribute. The field initializer
 * sets it to Unknown, and the constructor overwrites it with the value each subclass passes.
 */
namespace CyteNor.Teleacte2008.Xml.Acte
{
    //COMPATIBILITE TCTE
    [System.Serializable, System.Xml.Serialization.XmlRoot(ElementName = "DeedStructuredData", IsNullable = false)]
    public abstract class cDeedStructuredDatasBase
    {
        private CyteNor.Teleacte.Base.BAL.eNatureExtractedDocument _NatureExtractedDocument = CyteNor.Teleacte.Base.BAL.eNatureExtractedDocument.Unknown;
        [System.Xml.Serialization.XmlAttribute(AttributeName = "NatureExtractedDocument")]
        public CyteNor.Teleacte.Base.BAL.eNatureExtractedDocument NatureExtractedDocument
        {
            get
            {
                return _NatureExtractedDocument;
            }
            set
            {
                _NatureExtractedDocument = value;
            }
        }
        public cDeedStructuredDatasBase(CyteNor.Teleacte.Base.BAL.eNatureExtractedDocument pNatureExtractedDocument)
        {
            _NatureExtractedDocument = pNatureExtractedDocument;
        }
    }
}
