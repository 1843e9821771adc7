/*
 * Represents one section of a dematerialised deed for display: the section title, the structured
 * tables and, when a source document is given, text rendered by XSLT. The constructor does all the
 * work up front. It compiles the caller's stylesheet and loads a shared stylesheet through
 * XSLManager. It then runs the selected document's markup through the shared stylesheet first and
 * the caller's second. The result is kept in a StringBuilder, exposed as HtmlPage and, for
 * XmlSerializer, as a CDATA "lstPar" element beside the title, tables and notes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Xsl;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using CyteNor.Common.Xml;

namespace CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques
{
    [Serializable]
    [XmlType(TypeName="section")]
    public class cDematerializedDeedData
    {
        #region Attributs

        private Stream _xsltStream;
        private string _strXmlDeedFilePath;

        private StringBuilder _sbCodeXML;

        private TypePartie _typePartie;

        private string _strNomSection = null;

        private List<cDSTable> _listDicStructuredData = null;
        private string _strLstPar = string.Empty;
        private string _strTitreDSPanel = null;
        private string _strExtraNote = null;
        private XmlDocument _xmlDoc = null;
        #endregion

        #region Constructeurs
        private cDematerializedDeedData()
        {
        }

        /// <summary>
        /// pXsltStream is required: a null stream throws IOException before any transform runs. A
        /// null pXmlSelectedNode skips the transforms, so HtmlPage and LstTexteLiteraux return
        /// null. The table list and the document are stored by reference.
        /// </summary>
        public cDematerializedDeedData(string pNomSection, List<cDSTable> pListDicStructuredData, TypePartie pTypePartie, string pStrXmlDeedFilePath, XmlDocument pXmlSelectedNode, Stream pXsltStream, XsltArgumentList pXsltArguments)
        {
            _strNomSection = pNomSection;
            _typePartie = pTypePartie;
            _listDicStructuredData = pListDicStructuredData;
            _xsltStream = pXsltStream;
            _strXmlDeedFilePath = pStrXmlDeedFilePath;
            _xmlDoc = pXmlSelectedNode;
            if (pXsltStream != null)
            {
                if (pXmlSelectedNode != null)
                {
                    StringBuilder _sbTemp = new StringBuilder();

                    XmlReader _xmlXsltReader = XmlReader.Create(pXsltStream);
                    XslCompiledTransform _xsltTransform = new XslCompiledTransform();
                    // The two true flags enable the document() function and embedded script blocks
                    // in the caller's stylesheet; XmlUrlResolver lets it resolve external
                    // references.
                    XsltSettings _xsltSettings = new XsltSettings(true, true);

                    _xsltTransform.Load(_xmlXsltReader, _xsltSettings, new XmlUrlResolver());
                    _xmlXsltReader.Close();
                    // Rewinds the caller's stream after loading so later code can read it again.
                    pXsltStream.Seek(0, SeekOrigin.Begin);
                    

                    Stream _xsltCommonNamespaceStream = XSLManager.GetXslStream(XslFile.COMMON_RemoveNameSpace);

                    XmlReader _xmlXsltCommonNamespaceReader = XmlReader.Create(_xsltCommonNamespaceStream);
                    XslCompiledTransform _xsltCommonNamespaceTransform = new XslCompiledTransform();
                    // Loaded without settings or a resolver, unlike the caller's stylesheet; its
                    // stream is rewound afterwards too.
                    _xsltCommonNamespaceTransform.Load(_xmlXsltCommonNamespaceReader);

                    _xmlXsltCommonNamespaceReader.Close();
                    _xsltCommonNamespaceStream.Seek(0, SeekOrigin.Begin);

                    // Starts from the selected document's markup as a string. Each pass below
                    // parses the previous string, writes into a new StringBuilder, and that
                    // builder then replaces _sbCodeXML.
                    _sbCodeXML = new StringBuilder(pXmlSelectedNode.InnerXml);

                    if (_xsltTransform != null && _xsltCommonNamespaceTransform != null)
                    {
                        _sbTemp = new StringBuilder();

                        XmlReader _xmlReader = XmlReader.Create(new StringReader(_sbCodeXML.ToString()));
                        // Uses the stylesheet's own OutputSettings, so its declared output options
                        // apply to the written text.
                        XmlWriter _xmlWriter = XmlWriter.Create(_sbTemp, _xsltCommonNamespaceTransform.OutputSettings);
                        _xsltCommonNamespaceTransform.Transform(_xmlReader, null, _xmlWriter);

                        // The writer must be flushed and closed before _sbTemp is read, or
                        // buffered output would be missing.
                        _xmlWriter.Flush();
                        _xmlWriter.Close();

                        _sbCodeXML = _sbTemp;

                        _sbTemp = new StringBuilder();

                        _xmlReader = XmlReader.Create(new StringReader(_sbCodeXML.ToString()));
                        _xmlWriter = XmlWriter.Create(_sbTemp, _xsltTransform.OutputSettings);
                        // Second pass: the caller's stylesheet, the only one that receives
                        // pXsltArguments.
                        _xsltTransform.Transform(_xmlReader, pXsltArguments, _xmlWriter);

                        _xmlWriter.Flush();
                        _xmlWriter.Close();

                        _sbCodeXML = _sbTemp;
                    }
                }
            }
            else
            {
                throw new IOException("An XSL file is missing");
            }
        }

        /// <summary>
        /// Sets the panel title and extra note after the main constructor has already run the
        /// transforms.
        /// </summary>
        public cDematerializedDeedData(string pNomSection, List<cDSTable> pListDicStructuredData, TypePartie pTypePartie, string pStrXmlDeedFilePath, XmlDocument pXmlSelectedNode, Stream pXsltStream, XsltArgumentList pXsltArguments, string pStrTitreDSPanel, string pStrExtraNote)
            : this( pNomSection, pListDicStructuredData, pTypePartie, pStrXmlDeedFilePath, pXmlSelectedNode, pXsltStream, pXsltArguments)
        {
            _strTitreDSPanel = pStrTitreDSPanel;
            _strExtraNote = pStrExtraNote;
        }
        #endregion

        #region Propriétés serialisées

        /// <summary>
        /// Retourne le titre de la section.
        /// </summary>
        [XmlAttribute(AttributeName = "title")]
        public string SectionTitle
        {
            get
            {
                return _strNomSection;
            }
            set
            {
                _strNomSection = value;
            }
        }

        /// <summary>
        /// Retourne le titre du panneau DS.
        /// </summary>
        [XmlElement(ElementName = "titreDSPanel")]
        public string StrTitreDSPanel
        {
            get
            {
                return _strTitreDSPanel;
            }
            set
            {
                _strTitreDSPanel = value;
            }
        }

        /// <summary>
        /// Retourne la liste des éléments trouvés pour ce DS.
        /// </summary>
        [XmlArray(ElementName = "tables")]
        public List<cDSTable> LstDicStructuredData
        {
            get
            {
                return _listDicStructuredData;
            }
        }

        /// <summary>
        /// Retourne la note complémentaire.
        /// </summary>
        [XmlElement(ElementName = "extraNote")]
        public string StrExtraNote
        {
            get
            {
                return _strExtraNote;
            }
            set
            {
                _strExtraNote = value;
            }
        }

        /// <summary>
        /// Retourne la visualisation de la section au format HTML.
        /// </summary>
        [XmlElement(ElementName = "lstPar")]
        public XmlCDataSection LstTexteLiteraux
        {
            // Each get wraps the current transformed text in a new CDATA node from a throwaway
            // XmlDocument, so the markup is written unescaped; null when no transform ran.
            get
            {
                if (_sbCodeXML != null)
                {
                    XmlDocument _xmlDoc = new XmlDocument();
                    XmlCDataSection _xmlCData = _xmlDoc.CreateCDataSection(_sbCodeXML.ToString());
                    return _xmlCData;
                }
                else
                {
                    return null;
                }
            }

            // Keeps only the CDATA text, or null, in _strLstPar; it does not change _sbCodeXML.
            set
            {
                if (value != null)
                {
                    _strLstPar = value.Data;
                }
                else
                {
                    _strLstPar = null;
                }
            }
        }

        /// <summary>
        /// Retourne la visualisation de la section au format HTML.
        /// </summary>
        [XmlIgnore]
        public string HtmlPage
        {
            get
            {
                // Same text as LstTexteLiteraux, as a plain string.
                if (_sbCodeXML != null)
                    return _sbCodeXML.ToString();
                else
                    return null;
            }
        }

        /// <summary>
        /// Retourne le chemin vers le fichier XML de l'acte en cours.
        /// </summary>
        [XmlIgnore]
        public string StrXmlDeedFilePath
        {
            get { return _strXmlDeedFilePath; }
        }

        /// <summary>
        /// Retourne le type de partie.
        /// </summary>
        [XmlIgnore]
        public TypePartie TypePartie
        {
            get
            {
                return _typePartie;
            }
        }

        [XmlIgnore]
        public XmlDocument XmlDoc
        {
            get
            {
                return _xmlDoc;
            }
        }
        #endregion
    }
}
