/*
 * Builds one section of a document for XML serialization under the element name section: a title,
 * a part kind and a section kind, the ICommonClass items shown in it, and a literal text. The main
 * constructor produces that text by running the selected XML first through removenamespace.xsl
 * from the startup folder and then through the caller's XSLT. On serialization the controls
 * element is rebuilt from each item's control and the text is written as CDATA. Both of those
 * properties have empty setters, so reading XML back restores only the title.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using CyteNor.Teleacte.Base.BAL.Enums;
using System.Xml.Xsl;
using System.IO;
using System.Windows.Forms;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques;
using System.Collections.Generic;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques
{
    [Serializable]
    [XmlType(TypeName = "section")]
    public class cSectionData: IDisposable
    {
        #region Variables
        private string _strTitle;
        private string _strLiteralText;
        private List<ICommonClass> _lstCommonClass;
        private TypePartie _typePartie;
        private TypeSectionEnum _typeSection;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor that XmlSerializer needs; all fields stay at their defaults.
        /// </summary>
        public cSectionData()
        {
        }
        /// <summary>
        /// Throws IOException when pXsltStream is null, after the title, kinds and item list have
        /// already been stored. When the stream is given but pXmlSelectedNode is null, no transform
        /// runs and the literal text stays null.
        /// </summary>
        public cSectionData(string pStrTitle, XmlDocument pXmlSelectedNode, List<ICommonClass> pLstCommonClass, TypePartie pTypePartie, Stream pXsltStream, TypeSectionEnum pTypeSection)
        {
            _strTitle = pStrTitle;
            _typePartie = pTypePartie;
            _typeSection = pTypeSection;
            _lstCommonClass = pLstCommonClass;
            XsltArgumentList voXslArgs = new XsltArgumentList();

            if (pXsltStream != null)
            {
                if (pXmlSelectedNode != null)
                {
                    StringBuilder vsbText = new StringBuilder();
                    XmlReader vrReaderXslt = XmlReader.Create(pXsltStream);
                    XslCompiledTransform vxstForXSLT = new XslCompiledTransform();
                    // The first true enables the XSLT document() function and the second enables
                    // embedded script in the caller's stylesheet; the resolver loads imported or
                    // included files.
                    XsltSettings vxstXSLTSettings = new XsltSettings(true, true);
                    vxstForXSLT.Load(vrReaderXslt, vxstXSLTSettings, new XmlUrlResolver());

                    // A reader created over a stream does not close that stream by default, so the
                    // stream is still open here and can be rewound.
                    vrReaderXslt.Close();
                    pXsltStream.Seek(0, SeekOrigin.Begin);

                    // The file is opened from the executable's folder; if it is absent,
                    // File.OpenRead throws and no literal text is produced.
                    Stream vstrRemove = File.OpenRead(Application.StartupPath + "\\removenamespace.xsl");
                    XmlReader vrRemNsReader = XmlReader.Create(vstrRemove);
                    XslCompiledTransform vstRemNsForXSLT = new XslCompiledTransform();
                    vstRemNsForXSLT.Load(vrRemNsReader);

                    vrRemNsReader.Close();
                    vstrRemove.Seek(0, SeekOrigin.Begin);

                    // InnerXml of the selected document gives its content as text, which a fresh
                    // reader then parses for the first pass.
                    StringBuilder vsbInput = new StringBuilder(pXmlSelectedNode.InnerXml);
                    if (vxstForXSLT != null && vstRemNsForXSLT != null)
                    {
                        vsbText = new StringBuilder();
                        XmlReader vrReaderInput = XmlReader.Create(new StringReader(vsbInput.ToString()));
                        XmlWriter vxtrWriter = XmlWriter.Create(vsbText, vstRemNsForXSLT.OutputSettings);
                        // First pass: runs removenamespace.xsl with no arguments, writing with
                        // that stylesheet's own output settings.
                        vstRemNsForXSLT.Transform(vrReaderInput, null, vxtrWriter);
                        vxtrWriter.Flush();
                        vxtrWriter.Close();

                        // The output of the first pass becomes the input of the second, so the
                        // caller's stylesheet only sees XML that has gone through
                        // removenamespace.xsl.
                        vsbInput = vsbText;
                        vsbText = new StringBuilder();
                        vrReaderInput = XmlReader.Create(new StringReader(vsbInput.ToString()));
                        vxtrWriter = XmlWriter.Create(vsbText, vxstForXSLT.OutputSettings);
                        // Second pass: voXslArgs is empty, so the caller's stylesheet runs with
                        // its parameters at their default values.
                        vxstForXSLT.Transform(vrReaderInput, voXslArgs, vxtrWriter);
                        vxtrWriter.Flush();
                        vxtrWriter.Close();

                        vrReaderInput.Close();
                        _strLiteralText = vsbText.ToString();
                        vrReaderInput = null;
                        vxtrWriter = null;
                    }

                    vxstForXSLT = null;
                    vstRemNsForXSLT = null;
                    vrReaderXslt = null;
                    vrRemNsReader = null;
                    vstrRemove.Close();
                    vstrRemove.Dispose();
                    vstrRemove = null;
                    // The caller's stream is closed and disposed here, so it cannot be reused
                    // after a section is constructed.
                    pXsltStream.Close();
                    pXsltStream.Dispose();
                    pXsltStream = null;
                }
            }
            else
            {
                throw new IOException("An XSL file is missing");
            }
            

        }
        #endregion


        #region (xml) Properties
        [XmlAttribute(AttributeName = "title")]
        public string SectionTitle
        {
            get
            {
                return _strTitle;
            }
            set
            {
                _strTitle = value;
            }
        }

        [XmlElement(ElementName = "controls")]
        public XmlDocument Controls
        {
            // Builds a new document on every read, with a sectionControls root into which each
            // item's control serializes itself. It returns null when no item list is set, so
            // XmlSerializer leaves the controls element out.
            get
            {
                XmlDocument voResultDoc = new XmlDocument();
                XmlNode voControlsNode = voResultDoc.CreateElement("sectionControls");
                voResultDoc.AppendChild(voControlsNode);
                if (_lstCommonClass != null)
                {
                    cSerializableControl voSerial;
                    foreach (ICommonClass voClass in _lstCommonClass)
                    {
                        voSerial = voClass.GetControl();
                        voSerial.Serialize(voControlsNode);
                    }
                    return voResultDoc;
                }
                else
                {
                    return null;
                }
            }
            // Empty setter: values read back from XML are dropped, so deserialized sections have
            // no controls.
            set
            {
                
            }
        }

        [XmlElement(ElementName = "lstPar")]
        public XmlCDataSection LstTexteLiteraux
        {
            get
            {
                // CDATA keeps the markup produced by the transforms from being escaped; a null or
                // empty text gives null, and then no lstPar element is written.
                if (!string.IsNullOrEmpty(_strLiteralText))
                {
                    XmlDocument voXmlDoc = new XmlDocument();
                    XmlCDataSection voXmlCData = voXmlDoc.CreateCDataSection(_strLiteralText);
                    return voXmlCData;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                
            }
        }

        [XmlIgnore]
        public List<ICommonClass> LstCommonClass
        {
            get
            {
                return _lstCommonClass;
            }
            set
            {
                _lstCommonClass = value;
            }
        }
        #endregion

        #region Properties
        [XmlIgnore]
        public string StrLiteralText
        {
            get
            {
                return _strLiteralText;
            }
            set
            {
                _strLiteralText = value;
            }
        }

        /// <summary>
        /// Shares _strTitle with SectionTitle; only SectionTitle is written to XML.
        /// </summary>
        [XmlIgnore]
        public string StrTitle
        {
            get
            {
                return _strTitle;
            }
            set
            {
                _strTitle = value;
            }
        }
        [XmlIgnore]
        public TypeSectionEnum TypeSection
        {
            get
            {
                return _typeSection;
            }
            set
            {
                _typeSection = value;
            }
        }
        [XmlIgnore]
        public TypePartie TypePartie
        {
            get
            {
                return _typePartie;
            }
            set
            {
                _typePartie = value;
            }
        }
        #endregion

        #region IDisposable Membres

        public void Dispose()
        {
            // Each item is disposed in turn, and an exception from one item is swallowed so the
            // rest are still disposed. Every slot is then set to null, so the list keeps its count
            // but holds only null entries afterwards.
            if (_lstCommonClass != null && _lstCommonClass.Count > 0)
            {
                for (int i = 0; i < _lstCommonClass.Count; i++)
                {
                    try
                    {
                        _lstCommonClass[i].Dispose();
                    }
                    catch
                    { }
                    finally
                    {
                        _lstCommonClass[i] = null;
                    }
                }
            }
        }

        #endregion
    }

}
