namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    partial class ucEffetRelatif
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNumeroImmeuble = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.repeaterEffetRelatif = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblNumeroImmeuble
            // 
            this.lblNumeroImmeuble.AllowDrop = true;
            this.lblNumeroImmeuble.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumeroImmeuble.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroImmeuble.BolIsReadOnly = false;
            this.lblNumeroImmeuble.bolIsRequired = true;
            this.lblNumeroImmeuble.BolReadOnly = false;
            this.lblNumeroImmeuble.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblNumeroImmeuble.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblNumeroImmeuble.Location = new System.Drawing.Point(0, 0);
            this.lblNumeroImmeuble.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumeroImmeuble.Name = "lblNumeroImmeuble";
            this.lblNumeroImmeuble.Size = new System.Drawing.Size(305, 19);
            this.lblNumeroImmeuble.TabIndex = 2;
            // 
            // repeaterEffetRelatif
            // 
            this.repeaterEffetRelatif.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.repeaterEffetRelatif.AutoSize = true;
            this.repeaterEffetRelatif.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterEffetRelatif.BackColor = System.Drawing.Color.Transparent;
            this.repeaterEffetRelatif.BolIsReadOnly = false;
            this.repeaterEffetRelatif.bolIsRequired = true;
            this.repeaterEffetRelatif.BolReadOnly = false;
            this.repeaterEffetRelatif.DataState = default(CyteNor.Common.Xml.cDataState);
            this.repeaterEffetRelatif.Location = new System.Drawing.Point(1, 24);
            this.repeaterEffetRelatif.Name = "repeaterEffetRelatif";
            this.repeaterEffetRelatif.ObjectType = null;
            this.repeaterEffetRelatif.Size = new System.Drawing.Size(304, 65);
            this.repeaterEffetRelatif.TabIndex = 3;
            this.repeaterEffetRelatif.Title = "Type";
            // 
            // ucEffetRelatif
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblNumeroImmeuble);
            this.Controls.Add(this.repeaterEffetRelatif);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucEffetRelatif";
            this.Size = new System.Drawing.Size(308, 92);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblNumeroImmeuble;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater repeaterEffetRelatif;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
