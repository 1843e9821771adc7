/*
 * A WebBrowser that turns an XML document into a page through a chain of XSLT stylesheets and can
 * print it once loaded. Setting XmlDoc, directly or through strXmlFileName, first loads the
 * namespace removal and ConversionTypeVoie stylesheet streams from XSLManager if they are unset.
 * It then compiles every stream present and runs the document through namespace removal,
 * ConversionTypeVoie, the mid transformation and finally the document stylesheet, which also
 * receives Arguments and a zoom value. The result is written as UTF-8 to one temp file, which the
 * browser then navigates to; a null document or any failure shows a placeholder page instead. When
 * loading completes and BolPrint is set, the page is printed and BolPrinted is set.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.IO;
using System.Drawing.Printing;

using CyteNor.Common.Xml;

namespace CyteNor.Common.Windows.Controls
{
    public class cGenericWebBrowser : WebBrowser
    {
        public const string TITRE_ACTE = "VISUALISATION DE L'ACTE";
        public const string TITRE_DEPOT = "VISUALISATION DU DEPOT";
        public const string TITRE_REQUI = "VISUALISATION D'UNE REQUISITION";
        public const string TITRE_BORDEREAUDEPOT = "VISUALISATION DU BORDEREAU DE DEPOT";
        public const string TITRE_CRPCEN_DECLAR_EMBAUCHE = "VISUALISATION DE LA DECLARATION D'EMBAUCHE";
        public const string TITRE_CRPCEN_DECLAR_CHANGEMENT_DUREE = "VISUALISATION DE LA DECLARATION DE CHANGEMENT DE DUREE";
        public const string TITRE_CRPCEN_DECLAR_DEPART = "VISUALISATION DE LA DECLARATION DE DEPART";
        /// <summary>
        /// Public title and message texts; MESSAGE_DOC_PRINTED is followed by the printer name
        /// after printing.
        /// </summary>
        public const string MESSAGE_DOC_PRINTED = "Le document a été imprimé sur le périphérique ";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XmlDocument _XmlDocument = new XmlDocument();
        /// <summary>
        /// Compiled stylesheets. Each is replaced only when its stream is present, so a transform
        /// stays in place after its stream is set to null, until the error path in
        /// LoadXslTransformer clears it.
        /// </summary>
        private XslCompiledTransform _XslTransform1 = null;
        private XslCompiledTransform _XslTransform2 = null;
        private XslCompiledTransform _XslTransform3 = null;
        private XslCompiledTransform _XslTransformConversionTypeVoie = null;

       
        /// <summary>
        /// Shared across loads; only the "zoom" parameter is replaced on each XmlDoc set, and any
        /// others stay.
        /// </summary>
        private XsltArgumentList _args = new XsltArgumentList();
        private bool _bolPrint = false;
        private string _strEmptyDocument = "<html><head><title>Aucun document disponible…</title></head><body><center><span style='text-align:center;font-size:12.0pt;font-family:Arial;color:#003366'>Aucun document disponible…</span></center></body></html>";
        /// <summary>
        /// Stylesheet sources; each is rewound after compiling so it can be read again on the next
        /// load.
        /// </summary>
        private Stream _xsltStream1;
        private Stream _xsltStream2;
        private Stream _xsltStream3;
        private Stream _xsltStreamConversionTypeVoie;
        /// <summary>
        /// Handed to the document stylesheet as the "zoom" parameter; a change takes effect only on
        /// the next XmlDoc set.
        /// </summary>
        private decimal _dZoom = 1;

        private bool _bolPrinted = false;
        private bool _bolDisplayPrintInfo = true;
        
        // Fichier temp servant au chargement du document dans le web browser
        private string _strUrlTempFilePath = string.Empty;

        public cGenericWebBrowser()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Creates the temp file on first use; Path.GetTempFileName creates an empty file and
        /// returns its path, and that same path is reused for every document.
        /// </summary>
        private string StrUrlTempFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(_strUrlTempFilePath))
                {
                    _strUrlTempFilePath = Path.GetTempFileName();
                }
                return _strUrlTempFilePath;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            try
            {
                // Reading StrUrlTempFilePath here creates a temp file if none existed yet, which
                // the next lines then delete; any IO error is swallowed so that disposal finishes.
                if (!string.IsNullOrEmpty(StrUrlTempFilePath))
                {
                    if (File.Exists(StrUrlTempFilePath))
                    {
                        File.Delete(StrUrlTempFilePath);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // cGenericWebBrowser
            // 
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "HTMLWebBrowser";
            this.Size = new System.Drawing.Size(150, 150);

            this.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(cGenericWebBrowser_DocumentCompleted);

            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Controls whether a message box names the printer after a successful print.
        /// </summary>
        public bool BolDisplayPrintInfo
        {
            get { return _bolDisplayPrintInfo; }
            set { _bolDisplayPrintInfo = value; }

        }

        /// <summary>
        /// Only set to true by this control, after Print() returns; callers reset it.
        /// </summary>
        public bool BolPrinted
        {
            get { return _bolPrinted; }
            set { _bolPrinted = value; }
        }
        /// <summary>
        /// Gets/Sets the fully qualified path and name of the XML file used to create the OmniXML's document.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string strXmlFileName
        {
            // Write-only: a missing file or a file that fails to load passes null to XmlDoc, which
            // then shows the placeholder page.
            set
            {
                XmlDocument newNode = null;
                String strNameWithPath = value;

                StringBuilder strContent = new StringBuilder();

                // Load the document if needed ...
                if (File.Exists(strNameWithPath) == true)
                {
                    try
                    {
                        // ... load it ...
                        newNode = new XmlDocument();
                        // Turns off resolution of external resources while the file loads.
                        newNode.XmlResolver = null;
                        newNode.Load(strNameWithPath);
                    }
                    catch
                    {
                        newNode = null;
                    }
                }
                XmlDoc = newNode;
            }
        }

        /// <summary>
        /// Passed only to the document stylesheet, with "zoom" overwritten on each load.
        /// </summary>
        public XsltArgumentList Arguments
        {
            get { return _args; }
            set { _args = value; }
        }

        public bool BolPrint
        {
            get { return _bolPrint; }
            set { _bolPrint = value; }
        }

        /// <summary>
        /// Gets/Sets the Document variable associated to this control.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XmlDocument XmlDoc
        {
            set
            {
                // The two standard stylesheets are loaded from XSLManager only when no stream has
                // been assigned yet.
                if (_xsltStream1 == null)
                    _xsltStream1 = XSLManager.GetXslStream(XslFile.COMMON_RemoveNameSpace);
                if (_xsltStreamConversionTypeVoie == null)
                    _xsltStreamConversionTypeVoie = XSLManager.GetXslStream(XslFile.COMMON_ConversionTypeVoie);
                
                StringBuilder newContent = null;
                try
                {
                    // Recompiles every stylesheet that has a stream on each set, before the
                    // document is stored.
                    LoadXslTransformer();
                    _XmlDocument = value;
                    if (_XmlDocument != null)
                    {
                        // The chain starts from InnerXml, and each stage below parses the previous
                        // stage's output string; a stage with no transform passes the text on
                        // unchanged.
                        newContent = new StringBuilder(_XmlDocument.InnerXml);

                        StringBuilder strContent;
                        XmlReader xRead;
                        XmlWriter xWrite;

                        if (_XslTransform1 != null)
                        {
                            strContent = new StringBuilder();
                            xRead = XmlReader.Create(new StringReader(newContent.ToString()));
                            xWrite = XmlWriter.Create(strContent, _XslTransform1.OutputSettings);
                            _XslTransform1.Transform(xRead, null, xWrite);
                            xWrite.Flush();
                            xWrite.Close();

                            newContent = strContent;
                        }

                        if (_XslTransformConversionTypeVoie != null)
                        {
                            strContent = new StringBuilder();
                            xRead = XmlReader.Create(new StringReader(newContent.ToString()));
                            xWrite = XmlWriter.Create(strContent, _XslTransformConversionTypeVoie.OutputSettings);
                            _XslTransformConversionTypeVoie.Transform(xRead, null, xWrite);
                            xWrite.Flush();
                            xWrite.Close();

                            newContent = strContent;
                        }

                        if (_XslTransform3 != null)
                        {
                            strContent = new StringBuilder();
                            xRead = XmlReader.Create(new StringReader(newContent.ToString()));
                            xWrite = XmlWriter.Create(strContent, _XslTransform3.OutputSettings);

                            _XslTransform3.Transform(xRead, null, xWrite);
                            xWrite.Flush();
                            xWrite.Close();

                            newContent = strContent;
                        }

                        // The last stage, and the only one given arguments.
                        if (_XslTransform2 != null)
                        {
                            // EXECUTION
                            strContent = new StringBuilder();
                            xRead = XmlReader.Create(new StringReader(newContent.ToString()));
                            xWrite = XmlWriter.Create(strContent, _XslTransform2.OutputSettings);
                            // The parameter is removed first because XsltArgumentList.AddParam
                            // throws if a parameter with that name already exists.
                            _args.RemoveParam("zoom", "");
                            // Decimal.ToString follows the current culture, so a comma separator
                            // is turned into a dot for the stylesheet; for example 1,5 becomes
                            // "1.5".
                            _args.AddParam("zoom", "", _dZoom.ToString().Replace(",", "."));

                            _XslTransform2.Transform(xRead, _args, xWrite);
                            xWrite.Flush();
                            xWrite.Close();

                            newContent = strContent;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any transform error ends in the placeholder page; the message is only
                    // written to the console.
                    newContent = null;
                    Console.WriteLine(e.Message + "\r" + e.InnerException);
                }

                if (newContent != null)
                {
                    // An XmlWriter over a StringBuilder declares utf-16, so the declaration is
                    // changed to match the UTF-8 file written next.
                    newContent = newContent.Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
                    File.WriteAllText(StrUrlTempFilePath, newContent.ToString(), Encoding.UTF8);
                    // The browser loads the file from disk, and DocumentCompleted runs once it has
                    // loaded.
                    this.Url = new Uri(StrUrlTempFilePath);
                }
                else
                    DocumentText = _strEmptyDocument;
            }
        }

        public Stream XsltStreamConversionTypeVoie
        {
            get { return _xsltStreamConversionTypeVoie; }
            set { _xsltStreamConversionTypeVoie = value; }
        }
        /// <summary>
        /// Gets/Sets the Stream variable holding the first xsl file to load.
        /// </summary>
        public Stream XsltStreamRemoveNameSpace
        {
            set { _xsltStream1 = value; }
            get { return _xsltStream1; }
        }
        /// <summary>
        /// Gets/Sets the Stream variable holding the second xsl file to load.
        /// </summary>
        public Stream XsltStreamDocument
        {
            set { _xsltStream2 = value; }
            get { return _xsltStream2; }
        }
        /// <summary>
        /// Runs after ConversionTypeVoie and before the document stylesheet.
        /// </summary>
        public Stream XsltStreamMidTransformation
        {
            set { _xsltStream3 = value; }
            get { return _xsltStream3; }
        }

        public decimal Zoom
        {
            get { return _dZoom; }
            set { _dZoom = value; }
        }

        private void cGenericWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (_bolPrint)
            {
                try
                {
                    // The name shown comes from a new PrintDocument, which holds the default
                    // printer's settings; only NotSupportedException is caught here.
                    this.Print();
                    BolPrinted = true;
                    if (_bolDisplayPrintInfo)
                    {
                        System.Windows.Forms.MessageBox.Show(MESSAGE_DOC_PRINTED + new PrintDocument().PrinterSettings.PrinterName, "IMPRESSION", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }                    
                }
                catch (System.NotSupportedException ex)
                {
                    MessageBox.Show("Erreur durant l'impression du document\r" + ex.Message, "ERREUR D'IMPRESSION", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Compiles each stylesheet whose stream is set. On any error, transforms 1, 2 and 3 and
        /// the ConversionTypeVoie stream are cleared, so the XmlDoc setter skips those stages; the
        /// next XmlDoc set reloads the ConversionTypeVoie stream from XSLManager.
        /// </summary>
        private void LoadXslTransformer()
        {
            try
            {
                XmlReader xsltReader;

                if (_xsltStream1 != null)
                {
                    xsltReader = XmlReader.Create(_xsltStream1);
                    _XslTransform1 = new XslCompiledTransform();
                    _XslTransform1.Load(xsltReader);
                    xsltReader.Close();
                    // Rewinds so that the next compile reads the stylesheet from the start.
                    _xsltStream1.Seek(0, SeekOrigin.Begin);
                }

                if (_xsltStreamConversionTypeVoie != null)
                {
                    xsltReader = XmlReader.Create(_xsltStreamConversionTypeVoie);
                    _XslTransformConversionTypeVoie = new XslCompiledTransform();
                    _XslTransformConversionTypeVoie.Load(xsltReader);
                    xsltReader.Close();
                    _xsltStreamConversionTypeVoie.Seek(0, SeekOrigin.Begin);
                }

                if (_xsltStream2 != null)
                {
                    xsltReader = XmlReader.Create(_xsltStream2);
                    _XslTransform2 = new XslCompiledTransform();
                    // The document and mid stylesheets are compiled with the XSLT document()
                    // function and embedded scripts enabled, and with an XmlUrlResolver for their
                    // imports and includes.
                    XsltSettings scsltSettings = new XsltSettings(true, true);
                    _XslTransform2.Load(xsltReader, scsltSettings, new XmlUrlResolver());
                    xsltReader.Close();
                    _xsltStream2.Seek(0, SeekOrigin.Begin);
                }
                if (_xsltStream3 != null)
                {
                    xsltReader = XmlReader.Create(_xsltStream3);
                    _XslTransform3 = new XslCompiledTransform();
                    XsltSettings scsltSettings = new XsltSettings(true, true);
                    _XslTransform3.Load(xsltReader, scsltSettings, new XmlUrlResolver());
                    xsltReader.Close();
                    _xsltStream3.Seek(0, SeekOrigin.Begin);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\r" + e.InnerException);
                _XslTransform1 = null;
                _XslTransform2 = null;
                _XslTransform3 = null;
                _xsltStreamConversionTypeVoie = null;
            }
        }
    } // End class cGenericWebBrowser
} // End namespace 
