/*
 * Checks the XSLT preview windows and browser control by reading the HTML file each
 * cGenericWebBrowser writes to its private temporary path. Style sheets are built in memory on
 * _XSL_HEAD. _PAGE prints the title parameter in a heading, then /acte/nom, so assertions look for
 * "<h1>title</h1>name". Tests set streams, arguments and documents through properties, show the
 * form, and check the output. They also check that closing leaves the style-sheet streams
 * unreadable.
 */
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using CyteNor.Common.Windows.Controls;
using CyteNor.Common.Windows.Forms;
using Xunit;

namespace CyteNor.Tests.Windows
{
    /// <summary>
    /// The WebBrowser has no engine under Mono: these tests read the HTML the controls build.
    /// </summary>
    public class cWebTests : cWinTest
    {
        /// <summary>
        /// The t prefix, bound to urn:t, is kept out of the output. It is the namespace of the
        /// extension object registered in the last test.
        /// </summary>
        private const string _XSL_HEAD = "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform' xmlns:t='urn:t' exclude-result-prefixes='t'>";
        /// <summary>
        /// The zoom goes into the body style through an attribute value template. The title comes
        /// from the titre parameter.
        /// </summary>
        private const string _PAGE = _XSL_HEAD + "<xsl:param name='zoom'/><xsl:param name='titre'/>"
            + "<xsl:template match='/'><html><body style='zoom:{$zoom}'><h1><xsl:value-of select='$titre'/></h1><xsl:value-of select='/acte/nom'/></body></html></xsl:template></xsl:stylesheet>";

        /// <summary>
        /// UTF-8 bytes keep accented text such as "Acte signé" intact.
        /// </summary>
        private static Stream Xsl(string pStrXsl) { return new MemoryStream(Encoding.UTF8.GetBytes(pStrXsl)); }

        private static XmlDocument Doc(string pStrXml) { XmlDocument doc = new XmlDocument(); doc.LoadXml(pStrXml); return doc; }

        private static XsltArgumentList Args(string pStrTitle)
        {
            XsltArgumentList args = new XsltArgumentList();
            // The empty namespace URI matches the style sheets' unqualified titre parameter.
            args.AddParam("titre", "", pStrTitle);
            return args;
        }

        /// <summary>
        /// The page the browser was sent to: it is written to a temporary file, then navigated to.
        /// </summary>
        private static string Html(cGenericWebBrowser pBrowser)
        {
            // Whitespace between tags is collapsed, so "<html>\n  <body" becomes "<html><body" and
            // Contains checks do not depend on indentation.
            return Regex.Replace(File.ReadAllText(Get<string>(pBrowser, "_strUrlTempFilePath")), @">\s+<", "><");
        }

        [Fact]
        public void CompareFormShowsBothDocumentsAndZooms()
        {
            // The first stream is kept so the test can check that closing the form made it
            // unreadable.
            Stream xsl1 = Xsl(_PAGE);
            CompareForm frm = new CompareForm();
            frm.XsltStreamDocument1 = xsl1;
            frm.XsltStreamDocument2 = Xsl(_PAGE);
            frm.Arguments1 = Args("Projet");
            frm.Arguments2 = Args("Acte signé");
            frm.XmlDoc1 = Doc("<acte><nom>Dupont</nom></acte>");
            frm.XmlDoc2 = Doc("<acte><nom>Durand</nom></acte>");
            frm.StrTitle = "Comparaison";
            frm.Show();
            cGenericWebBrowser wb1 = Get<cGenericWebBrowser>(frm, "cGenericWebBrowser1");
            cGenericWebBrowser wb2 = Get<cGenericWebBrowser>(frm, "cGenericWebBrowser2");
            Assert.Contains("<h1>Projet</h1>Dupont", Html(wb1));
            Assert.Contains("<h1>Acte signé</h1>Durand", Html(wb2));
            // Before the track bar moves, the zoom is written as 1.
            Assert.Contains("zoom:1", Html(wb1));

            // Moving the track bar to 30 rewrites both pages with zoom 1.5, so one zoom drives
            // both browsers.
            Get<TrackBar>(frm, "trackBar1").Value = 30;
            Assert.Contains("zoom:1.5", Html(wb1));
            Assert.Contains("zoom:1.5", Html(wb2));

            // Without an invoice the invoice button opens nothing; closing releases the style sheets.
            Get<Button>(frm, "btnFacture").Visible = true;
            // With no invoice set, the click is expected to pass without an error.
            Get<Button>(frm, "btnFacture").PerformClick();
            frm.Close();
            Assert.False(xsl1.CanRead);
        }

        [Fact]
        public void GenericPreviewShowsOneDocumentThroughItsStyleSheets()
        {
            // Copies every element under its local name, dropping the urn:facture namespace so
            // that _PAGE's /acte/nom matches.
            Stream xslNs = Xsl(_XSL_HEAD + "<xsl:template match='*'><xsl:element name='{local-name()}'><xsl:apply-templates/></xsl:element></xsl:template></xsl:stylesheet>");
            GenericPreviewForm frm = new GenericPreviewForm();
            frm.XsltStreamRemoveNS = xslNs;
            frm.XsltStream = Xsl(_PAGE);
            frm.Arguments = Args("Facture");
            frm.XmlDoc = Doc("<f:acte xmlns:f='urn:facture'><f:nom>Martin</f:nom></f:acte>");
            frm.Show();
            Assert.Contains("<h1>Facture</h1>Martin", Html(Get<cGenericWebBrowser>(frm, "cGenericWebBrowser1")));
            frm.Close();
            Assert.False(xslNs.CanRead);
        }

        [Fact]
        public void GenericBrowserAppliesTheMiddleSheetBeforeThePage()
        {
            cGenericWebBrowser wb = Host(new cGenericWebBrowser());
            // Turns <personne nom='Petit'/> into <acte><nom>Petit</nom></acte> before _PAGE runs
            // on it.
            wb.XsltStreamMidTransformation = Xsl(_XSL_HEAD + "<xsl:template match='/'><acte><nom><xsl:value-of select='/personne/@nom'/></nom></acte></xsl:template></xsl:stylesheet>");
            wb.XsltStreamDocument = Xsl(_PAGE);
            wb.Arguments = Args("Personne");
            // Under the French culture the zoom is still written "0.75", with a dot, as the
            // assertion checks.
            wb.Zoom = 0.75m;
            wb.XmlDoc = Doc("<personne nom='Petit'/>");
            // The page is read right after XmlDoc is set last, so setting the document writes the
            // page with the sheets, arguments and zoom given before it.
            Assert.Contains("<body style=\"zoom:0.75\"><h1>Personne</h1>Petit", Html(wb));
        }

        /// <summary>
        /// Extension object whose Note records the text the style sheet passes it. This shows that
        /// the transformation ran, since the browser displays nothing.
        /// </summary>
        public class cSeen
        {
            public string Text;
            public string Note(string pStrText) { Text = pStrText; return pStrText; }
        }

        [Fact]
        public void XmlWebViewerRendersTheDocumentWithItsArguments()
        {
            XslCompiledTransform xsl = new XslCompiledTransform();
            // The sheet passes the title joined to /acte/nom to t:Note, so "Acte de " and "Dupont"
            // give "Acte de Dupont".
            xsl.Load(XmlReader.Create(new StringReader(_XSL_HEAD + "<xsl:param name='titre'/><xsl:template match='/'><html><xsl:value-of select='t:Note(concat($titre, /acte/nom))'/></html></xsl:template></xsl:stylesheet>")));
            cSeen seen = new cSeen();
            XsltArgumentList args = Args("Acte de ");
            args.AddExtensionObject("urn:t", seen);

            XmlWebViewer frm = new XmlWebViewer();
            frm.Title = "Visualisation de l'acte";
            frm.WebBrowser.XslTransformation = xsl;
            frm.WebBrowser.XslArgs = args;
            frm.WebBrowser.XmlDoc = Doc("<acte><nom>Dupont</nom></acte>");
            frm.Show();
            // The document is rendered on request, which runs the transformation and calls Note.
            frm.WebBrowser.UpdateDocument();
            Assert.Equal("Acte de Dupont", seen.Text);

            frm.Close();
        }
    }
}
