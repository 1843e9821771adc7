namespace CyteNor.Common.Windows.Forms
{
    partial class GenericPreviewForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.cGenericWebBrowser1 = new CyteNor.Common.Windows.Controls.cGenericWebBrowser();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cGenericWebBrowser1);
            // 
            // label1
            // 
            this.label1.Size = new System.Drawing.Size(123, 24);
            this.label1.Text = "Visualisation";
            // 
            // btOk
            // 
            this.btOk.Visible = false;
            // 
            // cGenericWebBrowser1
            // 
            this.cGenericWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cGenericWebBrowser1.Location = new System.Drawing.Point(0, 0);
            this.cGenericWebBrowser1.Name = "cGenericWebBrowser1";
            this.cGenericWebBrowser1.Size = new System.Drawing.Size(696, 397);
            this.cGenericWebBrowser1.TabIndex = 0;
            // 
            // GenericPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(722, 515);
            this.Name = "GenericPreviewForm";
            this.Text = "Visualisation";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GenericPreviewForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GenericPreviewForm_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CyteNor.Common.Windows.Controls.cGenericWebBrowser cGenericWebBrowser1;
    }
}
