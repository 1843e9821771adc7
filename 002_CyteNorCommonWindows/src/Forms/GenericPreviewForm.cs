using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;

namespace CyteNor.Common.Windows.Forms
{
    /// <summary>
    /// Shows one XML document through its style sheets, as a pane of CompareForm does. The
    /// document is rendered when the form loads, and the form closes the style sheet streams it
    /// was given when it closes.
    /// </summary>
    public partial class GenericPreviewForm : CommonForm
    {
        private XmlDocument _xmlDoc = null;

        public GenericPreviewForm()
            : base()
        {
            InitializeComponent();
        }

        #region Public properties

        public XsltArgumentList Arguments
        {
            get { return cGenericWebBrowser1.Arguments; }
            set { cGenericWebBrowser1.Arguments = value; }
        }

        /// <summary>
        /// Style sheet of the page, applied last.
        /// </summary>
        public Stream XsltStream
        {
            get { return cGenericWebBrowser1.XsltStreamDocument; }
            set { cGenericWebBrowser1.XsltStreamDocument = value; }
        }

        /// <summary>
        /// Style sheet that removes the name spaces, applied first.
        /// </summary>
        public Stream XsltStreamRemoveNS
        {
            get { return cGenericWebBrowser1.XsltStreamRemoveNameSpace; }
            set { cGenericWebBrowser1.XsltStreamRemoveNameSpace = value; }
        }

        public XmlDocument XmlDoc
        {
            get { return _xmlDoc; }
            set { _xmlDoc = value; }
        }

        #endregion

        private void GenericPreviewForm_Load(object sender, EventArgs e)
        {
            cGenericWebBrowser1.XmlDoc = _xmlDoc;
        }

        private void GenericPreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (XsltStreamRemoveNS != null)
            {
                XsltStreamRemoveNS.Close();
            }
            if (XsltStream != null)
            {
                XsltStream.Close();
            }
        }
    }
}
