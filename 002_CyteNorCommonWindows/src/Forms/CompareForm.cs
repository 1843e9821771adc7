/*
 * Shows two XML documents side by side, each rendered through XSLT by its own cGenericWebBrowser,
 * with a shared zoom slider and print buttons. Callers set the XML documents, the XSLT streams,
 * the argument lists and the splitter percentage before the form is shown. The Load handler passes
 * the streams and arguments to both browsers and renders once. Each later slider move re-renders
 * both sides. Closing the form closes every stream it holds and disposes both browsers; extra
 * buttons open annex files through the shell or a separate invoice preview.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using CyteNor.Common.Core;
using CyteNor.Common.Windows.Controls;
using CyteNor.Common.Xml;
using Resources = CyteNor.Common.Windows.Properties.Resources;
using CyteNor.Common.IO;

namespace CyteNor.Common.Windows.Forms
{
    public class CompareForm : CommonForm
    {
        

        /// <summary>
        /// Paths opened by the matching annex buttons through LaunchProcess; a null or empty path
        /// makes the click do nothing.
        /// </summary>
        protected string _strAnnexedocument1FilePath = null;
        protected string _strAnnexedocument2FilePath = null;
        protected string _strAnnexedocument3FilePath = null;

        /// <summary>
        /// File name joined to the application's XSL directory when the invoice preview opens.
        /// </summary>
        private string _strXslFacture = null;

        /// <summary>
        /// Loaded in CompareForm_Load and given to both browsers as one shared instance; closed in
        /// CompareForm_FormClosed.
        /// </summary>
        protected System.IO.Stream _xsltStreamRemoveNS = null;
        /// <summary>
        /// Optional; each is passed to its browser only when non-null, otherwise the browser keeps
        /// the null set by the designer.
        /// </summary>
        protected System.IO.Stream _xsltStreamMidTrans1 = null;
        protected System.IO.Stream _xsltStreamMidTrans2 = null;

        /// <summary>
        /// The form closes these streams when it closes, so a caller must not reuse a stream after
        /// handing it over.
        /// </summary>
        protected System.IO.Stream _xsltStream1 = null;
        protected System.IO.Stream _xsltStream2 = null;

        /// <summary>
        /// A null document leaves that side unrendered in ReloadPreviews.
        /// </summary>
        protected System.Xml.XmlDocument _xmlDoc1 = null;
        protected System.Xml.XmlDocument _xmlDoc2 = null;
        /// <summary>
        /// When null, the invoice button does nothing.
        /// </summary>
        protected System.Xml.XmlDocument _xmlDocFacture = null;

        /// <summary>
        /// Copied over the designer's empty argument lists in CompareForm_Load, so a list never set
        /// here reaches the browser as null.
        /// </summary>
        protected System.Xml.Xsl.XsltArgumentList _arguments1;
        protected System.Xml.Xsl.XsltArgumentList _arguments2;


        public CompareForm()
            : base()
        {
            InitializeComponent();
        }

        #region "Public Property"


        /// <summary>
        /// Stream properties are read only in CompareForm_Load, so they must be set before the form
        /// is shown to take effect.
        /// </summary>
        public System.IO.Stream XsltStreamDocument1
        {
            get { return _xsltStream1; }
            set { _xsltStream1 = value; }
        }
        public System.IO.Stream XsltStreamDocument2
        {
            get { return _xsltStream2; }
            set { _xsltStream2 = value; }
        }

        public System.IO.Stream XsltStreamMidTransformation1
        {
            get { return _xsltStreamMidTrans1; }
            set { _xsltStreamMidTrans1 = value; }
        }

        public System.IO.Stream XsltStreamMidTransformation2
        {
            get { return _xsltStreamMidTrans2; }
            set { _xsltStreamMidTrans2 = value; }
        }

        /// <summary>
        /// Xsl pour la facture dématérialisée.
        /// </summary>
        public string strXslFacture
        {
            get { return _strXslFacture; }
            set { _strXslFacture = value; }
        }

        /// <summary>
        /// Caption shown above the left preview.
        /// </summary>
        public String StrLabelDocument1
        {
            get { return labelVir1.Text; }
            set { labelVir1.Text = value; }
        }
        public String StrLabelDocument2
        {
            get { return labelVir2.Text; }
            set { labelVir2.Text = value; }
        }

        public string strToolTipAnnexeDocument1
        {
            get { return toolTips.GetToolTip(btnAnnexeDocument1); }
            set { toolTips.SetToolTip(btnAnnexeDocument1, value); }
        }
        public string strToolTipAnnexeDocument2
        {
            get { return toolTips.GetToolTip(btnAnnexeDocument2); }
            set { toolTips.SetToolTip(btnAnnexeDocument2, value); }
        }
        public string strToolTipAnnexeDocument3
        {
            get { return toolTips.GetToolTip(btnAnnexeDocument3); }
            set { toolTips.SetToolTip(btnAnnexeDocument3, value); }
        }

        public string strAnnexeDocument1FilePath
        {
            get { return _strAnnexedocument1FilePath; }
            set { _strAnnexedocument1FilePath = value; }
        }
        public string strAnnexeDocument2FilePath
        {
            get { return _strAnnexedocument2FilePath; }
            set { _strAnnexedocument2FilePath = value; }
        }
        public string strAnnexeDocument3FilePath
        {
            get { return _strAnnexedocument3FilePath; }
            set { _strAnnexedocument3FilePath = value; }
        }

        public string strToolTipFacturedocument
        {
            get { return toolTips.GetToolTip(btnFacture); }
            set { toolTips.SetToolTip(btnFacture, value); }
        }

        public bool bolFactureButtonVisible
        {
            get { return btnFacture.Visible; }
            set { btnFacture.Visible = value; }
        }

        public bool bolAnnexeDocument1ButtonVisible
        {
            get { return btnAnnexeDocument1.Visible; }
            set { btnAnnexeDocument1.Visible = value; }
        }

        public bool bolAnnexeDocument2ButtonVisible
        {
            get { return btnAnnexeDocument2.Visible; }
            set { btnAnnexeDocument2.Visible = value; }
        }

        public bool bolAnnexeDocument3ButtonVisible
        {
            get { return btnAnnexeDocument3.Visible; }
            set { btnAnnexeDocument3.Visible = value; }
        }

        /// <summary>
        /// The setter writes both the header label and the window caption; the getter reads only
        /// the label.
        /// </summary>
        public String StrTitle
        {
            get { return label1.Text; }
            set
            {
                label1.Text = value;
                Text = value;
            }
        }

        /// <summary>
        /// Read on every ReloadPreviews call, so a document replaced after loading appears at the
        /// next zoom change.
        /// </summary>
        public XmlDocument XmlDoc1
        {
            get { return _xmlDoc1; }
            set { _xmlDoc1 = value; }
        }
        public XmlDocument XmlDoc2
        {
            get { return _xmlDoc2; }
            set { _xmlDoc2 = value; }
        }
        public XmlDocument XmlDocFacture
        {
            get { return _xmlDocFacture;}
            set { _xmlDocFacture = value;}
        }

        public XsltArgumentList Arguments1
        {
            get
            {
                return _arguments1;
            }
            set
            {
                _arguments1 = value;
            }
        }
        
        public XsltArgumentList Arguments2
        {
            get
            {
                return _arguments2;
            }
            set
            {
                _arguments2 = value;
            }
        }

        /// <summary>
        /// Backing percentage, read only in CompareForm_Load; 50 splits the usable width in half.
        /// </summary>
        private int _intPercentRightSplit = 50;
        /// <summary>
        /// Permet de définir en pourcentage la taille du 2ème volet.
        /// L'espace est calculé en retirant la verticale de séparation et 
        /// la taille minimum du panel de droite.
        /// </summary>
        public int RightSplit
        {
            get
            {
                return _intPercentRightSplit;
            }
            // Clamps into 0..100, e.g. 150 becomes 100 and -5 becomes 0.
            set
            {
                if (value > 100)
                {
                    value = 100;
                }
                else if (value < 0)
                {
                    value = 0;
                }
                _intPercentRightSplit = value;
            }
        }

        #endregion

        #region "Evenements"
        /// <summary>
        /// Prints both previews: resetting the slider to 20 re-renders at zoom 1 through
        /// ValueChanged (only if the value changed), then opens each browser's print dialog in
        /// turn.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            //Reset du zoom à 20.
            trackBar1.Value = 20;

            cGenericWebBrowser1.ShowPrintDialog();
            cGenericWebBrowser2.ShowPrintDialog();
        }

        /// <summary>
        /// Prints only the left preview after the same zoom reset.
        /// </summary>
        private void btPrintVir1_Click(object sender, EventArgs e)
        {
            //Reset du zoom à 20.
            trackBar1.Value = 20;

            cGenericWebBrowser1.ShowPrintDialog();
        }


        /// <summary>
        /// Prints only the right preview after the same zoom reset.
        /// </summary>
        private void btPrintVir2_Click(object sender, EventArgs e)
        {
            //Reset du zoom à 20.
            trackBar1.Value = 20;

            cGenericWebBrowser2.ShowPrintDialog();
        }

        /// <summary>
        /// Zoom factor is the slider value divided by 20. The slider range 1..40 gives 0.05..2.0,
        /// e.g. 20 gives 1.0 and 30 gives 1.5. The factor is applied to each side that has a
        /// document before that document is assigned.
        /// </summary>
        protected void ReloadPreviews()
        {
            decimal d;
            // The string round trip yields the slider's integer value as a decimal; parsing an
            // int's text always succeeds.
            decimal.TryParse(trackBar1.Value.ToString(), out d);
            // Decimal division keeps fractions, so 7 gives 0.35 rather than 0.
            d = d / 20;

            if (_xmlDoc1 != null)
            {
                cGenericWebBrowser1.Zoom = d;
                cGenericWebBrowser1.XmlDoc = _xmlDoc1;

            }

            if (_xmlDoc2 != null)
            {
                cGenericWebBrowser2.Zoom = d;
                cGenericWebBrowser2.XmlDoc = _xmlDoc2;
            }
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            ReloadPreviews();
        }

        #endregion

        /// <summary>
        /// Wires the stored streams and arguments into both browsers and renders once; runs after
        /// callers have set the public properties.
        /// </summary>
        private void CompareForm_Load(object sender, EventArgs e)
        {
            // SplitterDistance is the left panel's width: the usable width (total minus splitter
            // minus the right panel's minimum) times the percentage. For example, (811 - 4 - 25) *
            // 50 / 100 = 391 in integer arithmetic.
            splitContainer1.SplitterDistance = ((splitContainer1.Width - splitContainer1.SplitterWidth - splitContainer1.Panel2MinSize) * _intPercentRightSplit) / 100;

            // A fresh stream each time the form loads, shared by both browsers.
            _xsltStreamRemoveNS = XSLManager.GetXslStream(XslFile.COMMON_RemoveNameSpace);

            cGenericWebBrowser1.XsltStreamRemoveNameSpace = _xsltStreamRemoveNS;
            if (_xsltStreamMidTrans1 != null)
            {
                cGenericWebBrowser1.XsltStreamMidTransformation = _xsltStreamMidTrans1;
            }
            cGenericWebBrowser1.XsltStreamDocument = _xsltStream1;
            cGenericWebBrowser1.Arguments = _arguments1;
            
            cGenericWebBrowser2.XsltStreamRemoveNameSpace = _xsltStreamRemoveNS;
            if (_xsltStreamMidTrans2 != null)
            {
                cGenericWebBrowser2.XsltStreamMidTransformation = _xsltStreamMidTrans2;
            }
            cGenericWebBrowser2.XsltStreamDocument = _xsltStream2;
            cGenericWebBrowser2.Arguments = _arguments2;

            ReloadPreviews();
        }

        /// <summary>
        /// Closes the shared namespace stream and every caller-supplied XSLT stream, then disposes
        /// both browsers and clears the fields so later code sees null.
        /// </summary>
        private void CompareForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_xsltStreamRemoveNS != null)
            {
                _xsltStreamRemoveNS.Close();
            }
            if (_xsltStream1 != null)
            {
                _xsltStream1.Close();
            }
            if (_xsltStream2 != null)
            {
                _xsltStream2.Close();
            }
            if (_xsltStreamMidTrans1 != null)
            {
                _xsltStreamMidTrans1.Close();
            }
            if (_xsltStreamMidTrans2 != null)
            {
                _xsltStreamMidTrans2.Close();
            }
            if (cGenericWebBrowser1 != null)
            {
                cGenericWebBrowser1.Dispose();
                cGenericWebBrowser1 = null;
            }
            if (cGenericWebBrowser2 != null)
            {
                cGenericWebBrowser2.Dispose();
                cGenericWebBrowser2 = null;
            }
        }

        private void btnAnnexeDocument1_Click(object sender, EventArgs e)
        {
            LaunchProcess(_strAnnexedocument1FilePath);
        }

        private void btnAnnexeDocument2_Click(object sender, EventArgs e)
        {
            LaunchProcess(_strAnnexedocument2FilePath);
        }

        private void btnAnnexeDocument3_Click(object sender, EventArgs e)
        {
            LaunchProcess(_strAnnexedocument3FilePath);
        }

        /// <summary>
        /// Hands the path to the shell with empty arguments, so the file opens in its associated
        /// program. Any exception is shown in a message box and written to the trace log, then
        /// swallowed.
        /// </summary>
        private void LaunchProcess(string pStrAnnexeFilePath)
        {
            if (!string.IsNullOrEmpty(pStrAnnexeFilePath))
            {
                try
                {
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(pStrAnnexeFilePath, string.Empty);
                    System.Diagnostics.Process.Start(psi);
                }
                catch (Exception X)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Une erreur est survenue lors de l'ouverture du document {0} \n\nErreur : {1}", pStrAnnexeFilePath, X.Message));
                    cLogFile.Current.Trace("Error when opening document {0}, Err : {1}", pStrAnnexeFilePath, X.Message);
                }
            }
        }

        /// <summary>
        /// Ouvre l'aperçu de la facture dématérialisée.
        /// </summary>
        private void btnFacture_Click(object sender, EventArgs e)
        {
            if (_xmlDocFacture != null)
            {
                GenericPreviewForm previewForm = new GenericPreviewForm();
                previewForm.Arguments = Arguments2;
                previewForm.XsltStream = File.OpenRead(CyteNor.Common.IO.cFilePath.strCombine(cApplicationBoFolderBase.Current.strGetXslDirectoryFilePath(), _strXslFacture));
                previewForm.XsltStreamRemoveNS = XSLManager.GetXslStream(XslFile.COMMON_RemoveNameSpace);
                previewForm.XmlDoc = _xmlDocFacture;
                previewForm.Text = "Facture dématérilisée";
                previewForm.ShowDialog();
            }
        }

        #region Code généré

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components such as the tooltip container before the base form's
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The slider runs 1..40 starting at 20, the annex and invoice buttons
        /// start hidden, and the inherited OK button is hidden. The slider's ValueChanged handler
        /// is attached after its initial value is set, so construction triggers no render.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Xml.Xsl.XsltArgumentList xsltArgumentList1 = new System.Xml.Xsl.XsltArgumentList();
            System.Xml.Xsl.XsltArgumentList xsltArgumentList2 = new System.Xml.Xsl.XsltArgumentList();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanelDocument1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btPrintVir1 = new System.Windows.Forms.Button();
            this.labelVir1 = new System.Windows.Forms.Label();
            this.panelCompta1 = new System.Windows.Forms.Panel();
            this.cGenericWebBrowser1 = new CyteNor.Common.Windows.Controls.cGenericWebBrowser();
            this.flowLayoutPanelDocument2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btPrintVir2 = new System.Windows.Forms.Button();
            this.btnAnnexeDocument1 = new System.Windows.Forms.Button();
            this.btnAnnexeDocument2 = new System.Windows.Forms.Button();
            this.btnAnnexeDocument3 = new System.Windows.Forms.Button();
            this.btnFacture = new System.Windows.Forms.Button();
            this.labelVir2 = new System.Windows.Forms.Label();
            this.panelCompta2 = new System.Windows.Forms.Panel();
            this.cGenericWebBrowser2 = new CyteNor.Common.Windows.Controls.cGenericWebBrowser();
            this.label4 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtPrintAll = new System.Windows.Forms.ToolStripButton();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.flowLayoutPanelDocument1.SuspendLayout();
            this.panelCompta1.SuspendLayout();
            this.flowLayoutPanelDocument2.SuspendLayout();
            this.panelCompta2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Location = new System.Drawing.Point(12, 82);
            this.panel1.Size = new System.Drawing.Size(811, 577);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(780, 665);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.Text = "< titre >";
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(12, 33);
            this.panel2.Size = new System.Drawing.Size(811, 42);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(12, 665);
            this.btOk.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flowLayoutPanelDocument1);
            this.splitContainer1.Panel1.Controls.Add(this.panelCompta1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanelDocument2);
            this.splitContainer1.Panel2.Controls.Add(this.panelCompta2);
            this.splitContainer1.Size = new System.Drawing.Size(811, 577);
            this.splitContainer1.SplitterDistance = 400;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.Text = "splitContainer1";
            // 
            // flowLayoutPanelDocument1
            // 
            this.flowLayoutPanelDocument1.Controls.Add(this.btPrintVir1);
            this.flowLayoutPanelDocument1.Controls.Add(this.labelVir1);
            this.flowLayoutPanelDocument1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanelDocument1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelDocument1.Name = "flowLayoutPanelDocument1";
            this.flowLayoutPanelDocument1.Size = new System.Drawing.Size(398, 25);
            this.flowLayoutPanelDocument1.TabIndex = 3;
            // 
            // btPrintVir1
            // 
            this.btPrintVir1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPrintVir1.Image = global::CyteNor.Common.Windows.Properties.Resources.printer16x16;
            this.btPrintVir1.Location = new System.Drawing.Point(3, 3);
            this.btPrintVir1.Name = "btPrintVir1";
            this.btPrintVir1.Size = new System.Drawing.Size(24, 22);
            this.btPrintVir1.TabIndex = 2;
            this.toolTips.SetToolTip(this.btPrintVir1, "Imprimer la page ci-dessous");
            this.btPrintVir1.Click += new System.EventHandler(this.btPrintVir1_Click);
            // 
            // labelVir1
            // 
            this.labelVir1.AutoSize = true;
            this.labelVir1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVir1.Location = new System.Drawing.Point(33, 4);
            this.labelVir1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.labelVir1.Name = "labelVir1";
            this.labelVir1.Size = new System.Drawing.Size(60, 14);
            this.labelVir1.TabIndex = 0;
            this.labelVir1.Text = "document1";
            // 
            // panelCompta1
            // 
            this.panelCompta1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCompta1.Controls.Add(this.cGenericWebBrowser1);
            this.panelCompta1.Location = new System.Drawing.Point(3, 26);
            this.panelCompta1.Name = "panelCompta1";
            this.panelCompta1.Size = new System.Drawing.Size(392, 546);
            this.panelCompta1.TabIndex = 1;
            // 
            // cGenericWebBrowser1
            // 
            this.cGenericWebBrowser1.Arguments = xsltArgumentList1;
            this.cGenericWebBrowser1.BolDisplayPrintInfo = true;
            this.cGenericWebBrowser1.BolPrint = false;
            this.cGenericWebBrowser1.BolPrinted = false;
            this.cGenericWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cGenericWebBrowser1.Location = new System.Drawing.Point(0, 0);
            this.cGenericWebBrowser1.Name = "cGenericWebBrowser1";
            this.cGenericWebBrowser1.Size = new System.Drawing.Size(392, 546);
            this.cGenericWebBrowser1.TabIndex = 0;
            this.cGenericWebBrowser1.XsltStreamConversionTypeVoie = null;
            this.cGenericWebBrowser1.XsltStreamDocument = null;
            this.cGenericWebBrowser1.XsltStreamMidTransformation = null;
            this.cGenericWebBrowser1.XsltStreamRemoveNameSpace = null;
            this.cGenericWebBrowser1.Zoom = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // flowLayoutPanelDocument2
            // 
            this.flowLayoutPanelDocument2.Controls.Add(this.btPrintVir2);
            this.flowLayoutPanelDocument2.Controls.Add(this.btnAnnexeDocument1);
            this.flowLayoutPanelDocument2.Controls.Add(this.btnAnnexeDocument2);
            this.flowLayoutPanelDocument2.Controls.Add(this.btnAnnexeDocument3);
            this.flowLayoutPanelDocument2.Controls.Add(this.btnFacture);
            this.flowLayoutPanelDocument2.Controls.Add(this.labelVir2);
            this.flowLayoutPanelDocument2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanelDocument2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelDocument2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelDocument2.Name = "flowLayoutPanelDocument2";
            this.flowLayoutPanelDocument2.Size = new System.Drawing.Size(405, 25);
            this.flowLayoutPanelDocument2.TabIndex = 4;
            // 
            // btPrintVir2
            // 
            this.btPrintVir2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPrintVir2.Image = global::CyteNor.Common.Windows.Properties.Resources.printer16x16;
            this.btPrintVir2.Location = new System.Drawing.Point(3, 3);
            this.btPrintVir2.Name = "btPrintVir2";
            this.btPrintVir2.Size = new System.Drawing.Size(24, 22);
            this.btPrintVir2.TabIndex = 3;
            this.toolTips.SetToolTip(this.btPrintVir2, "Imprimer la page ci-dessous");
            this.btPrintVir2.Click += new System.EventHandler(this.btPrintVir2_Click);
            // 
            // btnAnnexeDocument1
            // 
            this.btnAnnexeDocument1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnnexeDocument1.Image = global::CyteNor.Common.Windows.Properties.Resources.AdobePdf;
            this.btnAnnexeDocument1.Location = new System.Drawing.Point(33, 3);
            this.btnAnnexeDocument1.Name = "btnAnnexeDocument1";
            this.btnAnnexeDocument1.Size = new System.Drawing.Size(24, 22);
            this.btnAnnexeDocument1.TabIndex = 3;
            this.toolTips.SetToolTip(this.btnAnnexeDocument1, "Ouvrir le document en annexe");
            this.btnAnnexeDocument1.Visible = false;
            this.btnAnnexeDocument1.Click += new System.EventHandler(this.btnAnnexeDocument1_Click);
            // 
            // btnAnnexeDocument2
            // 
            this.btnAnnexeDocument2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnnexeDocument2.Image = global::CyteNor.Common.Windows.Properties.Resources.AdobePdf;
            this.btnAnnexeDocument2.Location = new System.Drawing.Point(63, 3);
            this.btnAnnexeDocument2.Name = "btnAnnexeDocument2";
            this.btnAnnexeDocument2.Size = new System.Drawing.Size(24, 22);
            this.btnAnnexeDocument2.TabIndex = 4;
            this.toolTips.SetToolTip(this.btnAnnexeDocument2, "Ouvrir le document en annexe");
            this.btnAnnexeDocument2.Visible = false;
            this.btnAnnexeDocument2.Click += new System.EventHandler(this.btnAnnexeDocument2_Click);
            // 
            // btnAnnexeDocument3
            // 
            this.btnAnnexeDocument3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnnexeDocument3.Image = global::CyteNor.Common.Windows.Properties.Resources.AdobePdf;
            this.btnAnnexeDocument3.Location = new System.Drawing.Point(93, 3);
            this.btnAnnexeDocument3.Name = "btnAnnexeDocument3";
            this.btnAnnexeDocument3.Size = new System.Drawing.Size(24, 22);
            this.btnAnnexeDocument3.TabIndex = 5;
            this.toolTips.SetToolTip(this.btnAnnexeDocument3, "Ouvrir le document en annexe");
            this.btnAnnexeDocument3.Visible = false;
            this.btnAnnexeDocument3.Click += new System.EventHandler(this.btnAnnexeDocument3_Click);
            // 
            // btnFacture
            // 
            this.btnFacture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFacture.Image = global::CyteNor.Common.Windows.Properties.Resources.CenterText_16x16;
            this.btnFacture.Location = new System.Drawing.Point(123, 3);
            this.btnFacture.Name = "btnFacture";
            this.btnFacture.Size = new System.Drawing.Size(24, 22);
            this.btnFacture.TabIndex = 6;
            this.toolTips.SetToolTip(this.btnFacture, "Ouvrir la facture dématérialisée");
            this.btnFacture.Visible = false;
            this.btnFacture.Click += new System.EventHandler(this.btnFacture_Click);
            // 
            // labelVir2
            // 
            this.labelVir2.AutoSize = true;
            this.labelVir2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVir2.Location = new System.Drawing.Point(153, 4);
            this.labelVir2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.labelVir2.Name = "labelVir2";
            this.labelVir2.Size = new System.Drawing.Size(60, 14);
            this.labelVir2.TabIndex = 1;
            this.labelVir2.Text = "document2";
            // 
            // panelCompta2
            // 
            this.panelCompta2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCompta2.Controls.Add(this.cGenericWebBrowser2);
            this.panelCompta2.Location = new System.Drawing.Point(4, 26);
            this.panelCompta2.Name = "panelCompta2";
            this.panelCompta2.Size = new System.Drawing.Size(398, 546);
            this.panelCompta2.TabIndex = 2;
            // 
            // cGenericWebBrowser2
            // 
            this.cGenericWebBrowser2.Arguments = xsltArgumentList2;
            this.cGenericWebBrowser2.BolDisplayPrintInfo = true;
            this.cGenericWebBrowser2.BolPrint = false;
            this.cGenericWebBrowser2.BolPrinted = false;
            this.cGenericWebBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cGenericWebBrowser2.Location = new System.Drawing.Point(0, 0);
            this.cGenericWebBrowser2.Name = "cGenericWebBrowser2";
            this.cGenericWebBrowser2.Size = new System.Drawing.Size(398, 546);
            this.cGenericWebBrowser2.TabIndex = 0;
            this.cGenericWebBrowser2.XsltStreamConversionTypeVoie = null;
            this.cGenericWebBrowser2.XsltStreamDocument = null;
            this.cGenericWebBrowser2.XsltStreamMidTransformation = null;
            this.cGenericWebBrowser2.XsltStreamRemoveNameSpace = null;
            this.cGenericWebBrowser2.Zoom = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(167, 687);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 14);
            this.label4.TabIndex = 18;
            this.label4.Text = "Zoom";
            // 
            // trackBar1
            // 
            this.trackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar1.LargeChange = 3;
            this.trackBar1.Location = new System.Drawing.Point(207, 676);
            this.trackBar1.Maximum = 40;
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(442, 45);
            this.trackBar1.TabIndex = 10;
            this.trackBar1.Value = 20;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtPrintAll});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(835, 25);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBtPrintAll
            // 
            this.tsBtPrintAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtPrintAll.Image = global::CyteNor.Common.Windows.Properties.Resources.printer16x16;
            this.tsBtPrintAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtPrintAll.Name = "tsBtPrintAll";
            this.tsBtPrintAll.Size = new System.Drawing.Size(23, 22);
            this.tsBtPrintAll.Text = "toolStripButton1";
            this.tsBtPrintAll.ToolTipText = "Imprimer les deux documents";
            this.tsBtPrintAll.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // CompareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 713);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.trackBar1);
            this.Name = "CompareForm";
            this.ShowInTaskbar = true;
            this.Text = "< titre >";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CompareForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CompareForm_FormClosed);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btCancel, 0);
            this.Controls.SetChildIndex(this.btOk, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.trackBar1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.flowLayoutPanelDocument1.ResumeLayout(false);
            this.flowLayoutPanelDocument1.PerformLayout();
            this.panelCompta1.ResumeLayout(false);
            this.flowLayoutPanelDocument2.ResumeLayout(false);
            this.flowLayoutPanelDocument2.PerformLayout();
            this.panelCompta2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Controls are protected so derived forms can reach the browsers, slider and buttons.
        /// </summary>
        protected SplitContainer splitContainer1;
        protected Panel panelCompta1;
        protected cGenericWebBrowser cGenericWebBrowser1;
        protected Label labelVir1;
        protected Panel panelCompta2;
        protected cGenericWebBrowser cGenericWebBrowser2;
        protected Label labelVir2;
        protected Label label4;
        protected TrackBar trackBar1;
        protected ToolStrip toolStrip1;
        protected ToolStripButton tsBtPrintAll;
        protected Button btPrintVir1;
        protected Button btPrintVir2;
        private FlowLayoutPanel flowLayoutPanelDocument2;
        protected Button btnAnnexeDocument1;
        private FlowLayoutPanel flowLayoutPanelDocument1;
        private System.Windows.Forms.ToolTip toolTips;
        protected Button btnAnnexeDocument2;
        protected Button btnAnnexeDocument3;
        protected Button btnFacture;

    }
}
