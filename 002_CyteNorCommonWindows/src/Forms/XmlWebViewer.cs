/*
 * A maximized viewing dialog built on CommonForm. It docks an XmlWebBrowser to fill the inherited
 * panel1, hides the inherited OK button, and adds a print button at the bottom left. Callers set
 * the heading through Title and load or inspect content through WebBrowser.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using UIResources = CyteNor.Common.Windows.Properties.Resources;

namespace CyteNor.Common.Windows.Forms
{
	public class XmlWebViewer
        : CommonForm
	{   /// <summary>
        /// Contrôle Visionneuse de page Web
        /// </summary>
        private CyteNor.Common.Windows.Controls.XmlWebBrowser HTMLWebBrowser;

        /// <summary>
        /// Impression
        /// </summary>
        private Button PreviewButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public XmlWebViewer()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on explicit disposal, while base.Dispose
			// runs in both paths.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.HTMLWebBrowser = new CyteNor.Common.Windows.Controls.XmlWebBrowser();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.HTMLWebBrowser);
            this.panel1.TabIndex = 1;
            // 
            // btCancel
            // 
            this.btCancel.TabIndex = 3;
            // 
            // btOk
            // 
            this.btOk.Visible = false;
            // 
            // label1
            // 
            this.label1.Size = new System.Drawing.Size(123, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Visualisation";
            // 
            // panel2
            // 
            this.panel2.TabIndex = 0;
            // 
            // HTMLWebBrowser
            // 
            this.HTMLWebBrowser.bolApplyNoNamespaceFilter = false;
            this.HTMLWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HTMLWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.HTMLWebBrowser.Name = "HTMLWebBrowser";
            this.HTMLWebBrowser.Size = new System.Drawing.Size(695, 388);
            // 
            // PreviewButton
            // 
            this.PreviewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PreviewButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PreviewButton.Image = ((System.Drawing.Image)(CyteNor.Common.Windows.Properties.Resources.Print1));
            this.PreviewButton.Location = new System.Drawing.Point(12, 465);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(43, 36);
            this.PreviewButton.TabIndex = 2;
            this.PreviewButton.Click += new System.EventHandler(this.PreviewButton_Click);
            // 
            // XmlWebViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(722, 515);
            this.Controls.Add(this.PreviewButton);
            this.Name = "XmlWebViewer";
            this.Text = "Visualisation...";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btCancel, 0);
            this.Controls.SetChildIndex(this.btOk, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.PreviewButton, 0);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Propriète pour affecter le titre de la form
        /// </summary>
        public string Title
        {
            set
            {
                // Changes only the header label, which InitializeComponent sets to Visualisation;
                // the window caption stays as it was set there.
                this.label1.Text = value;
            }
            get
            {
                return this.label1.Text;
            }
        }
         /// <summary>
        /// Contrôle de visionneuse web
        /// </summary>
        public CyteNor.Common.Windows.Controls.XmlWebBrowser WebBrowser
        {
            get
            {
                return this.HTMLWebBrowser;
            }
        }

        #region Impression

        private void PreviewButton_Click(object sender, System.EventArgs e)
        {
            // Printing is handed wholly to the embedded browser, and the form keeps no print state
            // of its own.
            this.HTMLWebBrowser.ShowPrintDialog();
        }

        #endregion
    }
}
