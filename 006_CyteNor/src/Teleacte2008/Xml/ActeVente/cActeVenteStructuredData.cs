/*
 * Holds the sale-deed variant of the structured deed data. The constructor fixes the inherited
 * document nature to ActeVente, and the signatory details are plain string attributes. The sale
 * deed itself is a child element in the teleactes namespace. The fiscal declarations live in a
 * list that code edits directly, while the XML serializer reads and writes them through an array
 * view. Nothing here validates the values; they go out as set.
 */
using System.Xml.Serialization;

namespace CyteNor.Teleacte2008.Xml.ActeVente
{
    [System.Serializable, System.Xml.Serialization.XmlType(TypeName = "ActeVenteStructuredData", Namespace = "")]
    public class cActeVenteStructuredData : CyteNor.Teleacte2008.Xml.Acte.cDeedStructuredDatasBase
    {
        private bool _bolExoPV;
        /// <summary>
        /// Xml = ExoPV
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ExoPV")]
        public bool BolExoPV
        {
            get
            {
                return _bolExoPV;
            }
            set
            {
                _bolExoPV = value;
            }
        }

        private bool _bolExoTFCTC;
        /// <summary>
        /// Xml = ExoTFCTC
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ExoTFCTC")]
        public bool BolExoTFCTC
        {
            get
            {
                return _bolExoTFCTC;
            }
            set
            {
                _bolExoTFCTC = value;
            }
        }

        private string _strNameSignatory;
        [System.Xml.Serialization.XmlAttribute(AttributeName = "nameSignatory")]
        public string strNameSignatory
        {
            get { return _strNameSignatory; }
            set { _strNameSignatory = value; }
        }

        private string _strDnSignatory;
        /// <summary>
        /// Xml = DnSignatory
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DnSignatory")]
        public string strDnSignatory
        {
            get
            {
                return _strDnSignatory;
            }
            set
            {
                _strDnSignatory = value;
            }
        }

        private string _strDateSign;
        /// <summary>
        /// Xml = dateSign
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("dateSign")]
        public string strDateSign
        {
            get
            {
                return _strDateSign;
            }
            set
            {
                _strDateSign = value;
            }
        }

        /// <summary>
        /// Starts null, and the XML serializer writes no Acte-vente element while it stays null.
        /// The element is qualified by its own namespace, while this type's XmlType namespace is
        /// empty.
        /// </summary>
        private CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cActeVente _ActeVente = null;
        /// <summary>
        /// Xml = Acte-vente
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Acte-vente", Namespace = "http://teleactes.real.not/v2008l")]
        public CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cActeVente ActeVente
        {
            get
            {
                return _ActeVente;
            }
            set
            {
                _ActeVente = value;
            }
        }

        /// <summary>
        /// Backing list shared by both fiscal-declaration properties. The list property hands out
        /// this same instance, so additions made through it show up in the serialized array.
        /// </summary>
        System.Collections.Generic.List<cDeclFiscalePVITFCTC> _lstDeclFiscPviTfctc = new System.Collections.Generic.List<cDeclFiscalePVITFCTC>();
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.Generic.List<cDeclFiscalePVITFCTC> LstDeclFiscPviTfctc
        {
            get
            {
                return _lstDeclFiscPviTfctc;
            }
            set
            {
                _lstDeclFiscPviTfctc = value;
            }
        }

        /// <summary>
        /// Xml = DeclFiscalesPviTfctc
        /// </summary>
        [System.Xml.Serialization.XmlArray("DeclFiscalesPviTfctc")]
        [System.Xml.Serialization.XmlArrayItem("DeclFiscalesPviTfctc", typeof(cDeclFiscalePVITFCTC))]
        public cDeclFiscalePVITFCTC[] DeclFiscalesPviTfctc
        {
            get
            {
                // Returns null rather than an empty array when the list is empty, so the
                // serializer omits the DeclFiscalesPviTfctc wrapper entirely. With two entries it
                // writes one wrapper holding two items, each also named DeclFiscalesPviTfctc.
                cDeclFiscalePVITFCTC[] lst = null;
                if (_lstDeclFiscPviTfctc.Count > 0 && _lstDeclFiscPviTfctc.Count > 0)
                {
                    lst=_lstDeclFiscPviTfctc.ToArray();
                }
                return lst;
            }
            set
            {
                // Clears before copying, so a deserialized array replaces the list content; a null
                // value leaves the list empty instead of null.
                _lstDeclFiscPviTfctc.Clear();
                if (value != null)
                {
                    foreach (cDeclFiscalePVITFCTC o in value)
                    {
                        _lstDeclFiscPviTfctc.Add(o);
                    }
                }
            }
        }

        /// <summary>
        /// The XML serializer creates instances through this public parameterless constructor. It
        /// passes ActeVente, so the NatureExtractedDocument attribute is already set before any
        /// data is read.
        /// </summary>
        public cActeVenteStructuredData()
            : base(CyteNor.Teleacte.Base.BAL.eNatureExtractedDocument.ActeVente)
        {
         
        }
    }
}
