/*
 * Renders an XmlDocument in the embedded browser. UpdateDocument serializes the held document,
 * optionally through a namespace-removing stylesheet loaded in the constructor, and then reparses
 * the result. It then either applies the caller's compiled XSLT with its argument list to produce
 * the page or, when none is set, shows the indented XML as escaped text with line breaks. The
 * document, stylesheet and arguments can be set through properties in any order, and nothing is
 * displayed until UpdateDocument runs. Failures are swallowed: the page shows either what was
 * produced or a fixed placeholder.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

using CyteNor.Common.Xml;

namespace CyteNor.Common.Windows.Controls
{
    public partial class XmlWebBrowser : WebBrowser
    {
        /// <summary>
        /// Shown when no output was built, for example when no document is set or the document
        /// could not be reparsed.
        /// </summary>
        private const string _strEmptyDocument              = "<html><head><title>Document</title></head><body><center><span style='text-align:center;font-size:12.0pt;font-family:Arial;color:#003366'>Aucun document disponible…</span></center></body></html>";

        #region Variables Locales
        /// <summary>
        /// Only meaningful when the filter stylesheet loaded; the property accessors force it to
        /// false otherwise.
        /// </summary>
        private bool _bolApplyNoNamespaceFilter             = false;

        private XmlDocument _XmlOriginalDocument            = null;
        private XslCompiledTransform _XslTransform          = null;
        private XslCompiledTransform _XslNoNamespaceTransform
                                                            = null;

        private XsltArgumentList _xsltArgumentList          = null;
        #endregion

        public XmlWebBrowser()
        {
            #region Chargement processeur de filtre sur les namespace
            // The stylesheet comes as a stream from XSLManager; any failure reading or compiling
            // it leaves the filter null, which disables the namespace option instead of failing
            // construction.
            Stream xslStrFilter                             = null;
            XmlReader xmlReaderFilter                       = null;
            try
            {
                xslStrFilter                                = XSLManager.GetXslStream(XslFile.COMMON_RemoveNameSpace);
                xmlReaderFilter                             = XmlReader.Create(xslStrFilter);
                this._XslNoNamespaceTransform               = new XslCompiledTransform();
                this._XslNoNamespaceTransform.Load( xmlReaderFilter );
            }
            catch
            {
                this._XslNoNamespaceTransform               = null;
            }
            finally
            {
                // The reader is closed before the stream it wraps, and both are closed whether
                // loading succeeded or not.
                if ( xmlReaderFilter != null ) xmlReaderFilter.Close();
                if ( xslStrFilter != null ) xslStrFilter.Close();
            }
            #endregion

            InitializeComponent();
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public string strXslFileName
        {
            // Write-only: loads and compiles the stylesheet at the given path or URI; on any
            // failure the transform becomes null and UpdateDocument falls back to the escaped XML
            // view.
            set
            {
                try
                {
                    _XslTransform                           = new XslCompiledTransform();
                    _XslTransform.Load( value );
                }
                catch
                {
                    _XslTransform                           = null;
                }
            }
        }
        [
            Browsable(false),
            DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public XslCompiledTransform XslTransformation
        {
            get 
            { 
                return _XslTransform; 
            }
            set 
            {
                _XslTransform = value;
            }
        }
        [
            Browsable(false),
            DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public XsltArgumentList XslArgs
        {
            get
            {
                return _xsltArgumentList;
            }
            set
            {
                _xsltArgumentList                           = value;
            }
        }
        [
            Browsable(false),
            DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public string strXmlFileName
        {
            set
            {
                try
                {
                    _XmlOriginalDocument                    = new XmlDocument();
                    // A null resolver stops the loader from fetching external DTDs or entities
                    // referenced by the file.
                    _XmlOriginalDocument.XmlResolver        = null;
                    _XmlOriginalDocument.Load( value );
                }
                catch
                {
                    // A file that cannot be loaded leaves an empty document with no root element,
                    // so the reparse in UpdateDocument fails and the placeholder page is shown.
                    _XmlOriginalDocument                    = new XmlDocument();
                }
            }
        }
        [
            Browsable(false),
            DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public XmlDocument XmlDoc
        {
            get
            {
                return _XmlOriginalDocument;
            }
            set
            {
                _XmlOriginalDocument                    = value;
            }
        }
        [
            Browsable(false),
            DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public new Uri Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                base.Url                                = value;
            }
        }
        [
            Category("Behavior"),
            Description("Apply a filter that is removing the namspaces before applying the custom one.")
        ]
        public bool bolApplyNoNamespaceFilter
        {
            // Reports false whenever the filter stylesheet is missing, and clears the stored flag
            // to match.
            get
            {
                if (this._XslNoNamespaceTransform == null)
                {
                    this._bolApplyNoNamespaceFilter         = false;
                }
                return this._bolApplyNoNamespaceFilter;
            }
            set
            {
                // The change is ignored when the filter stylesheet failed to load, so the flag can
                // only become true when a usable filter exists.
                if 
                ( 
                    this.bolApplyNoNamespaceFilter != value &&
                    this._XslNoNamespaceTransform != null 
                )
                {
                    this._bolApplyNoNamespaceFilter         = value;
                }
            }
        }
        
        /// <summary>
        /// Must be called after changing the document, stylesheet, arguments or filter flag; those
        /// properties only store values and never refresh the page.
        /// </summary>
        public void UpdateDocument()
        {
            StringBuilder sbXml                             = null;
            
            try
            {
                if ( _XmlOriginalDocument != null )
                {
                    #region Filtre de Namespace
                    StringBuilder sbXmlString               = new StringBuilder();
                    // The intermediate text is built in a StringBuilder and reparsed below, so the
                    // filtered or copied output becomes a standalone document for the second
                    // transform.
                    XmlWriter xmlOut                        = XmlWriter.Create(sbXmlString);
                    if 
                    (
                        this._bolApplyNoNamespaceFilter && 
                        this._XslNoNamespaceTransform != null
                    )
                    {
                        this._XslNoNamespaceTransform.Transform(this._XmlOriginalDocument, null, xmlOut);
                    }
                    else
                    {
                        // Without the filter, the original content is copied unchanged.
                        this._XmlOriginalDocument.WriteContentTo(xmlOut);
                    }
                    xmlOut.Flush();
                    xmlOut.Close();

                    XmlDocument xmlDocGenerated             = null;
                    try
                    {
                        xmlDocGenerated                     = new XmlDocument();
                        xmlDocGenerated.XmlResolver         = null;
                        // A null resolver again leaves external references unresolved; a parse
                        // failure leaves the generated document null and the page becomes the
                        // placeholder.
                        xmlDocGenerated.LoadXml(sbXmlString.ToString());
                    }
                    catch
                    {
                        xmlDocGenerated                     = null;
                    }
                    #endregion

                    if ( xmlDocGenerated != null )
                    {
                        sbXml                               = new StringBuilder();
                        if ( _XslTransform != null )
                        {
                            XmlWriter xw                    = XmlWriter.Create( sbXml );
                            // The stylesheet's output becomes the page markup as is;
                            // _xsltArgumentList may be null when no parameters were set.
                            _XslTransform.Transform(xmlDocGenerated, _xsltArgumentList, xw);
                            xw.Flush();
                            xw.Close();
                        }
                        else
                        {
                            // Indent puts each element on its own line, which gives the line-break
                            // replacements below breaks to work on.
                            XmlWriterSettings xwSettings    = new XmlWriterSettings();
                            xwSettings.Encoding             = Encoding.UTF8;
                            xwSettings.Indent               = true;
                            xwSettings.OmitXmlDeclaration   = true;
                            XmlWriter xw                    = XmlWriter.Create(sbXml, xwSettings);
                            xmlDocGenerated.WriteTo( xw );
                            xw.Flush();
                            xw.Close();
                            
                            // The angle brackets are escaped first so the browser shows the markup
                            // as text. The <BR> tags added after them are not escaped. Example:
                            // "<a>\r\n  <b />" becomes "&lt;a&gt;<BR>  &lt;b /&gt;".
                            sbXml                           = sbXml.Replace("<", "&lt;");
                            sbXml                           = sbXml.Replace(">", "&gt;");
                            sbXml                           = sbXml.Replace("\r\n", "<BR>");
                        }
                    }
                }
            }
            catch 
            {
            }
            // If a step threw after sbXml was created, whatever it already held is shown; only a
            // null builder leads to the placeholder.
            DocumentText                                    = ( sbXml != null ) ? sbXml.ToString() : _strEmptyDocument;
        }
    }
}
