namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    partial class ucDroitAcquereur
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
            this.ucPrintableRepeater1 = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater();
            this.cbxTypesDroits = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox();
            this.cbxAcquereurs = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.SuspendLayout();
            // 
            // ucPrintableRepeater1
            // 
            this.ucPrintableRepeater1.AutoSize = true;
            this.ucPrintableRepeater1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPrintableRepeater1.BackColor = System.Drawing.Color.Transparent;
            this.ucPrintableRepeater1.BolIsReadOnly = false;
            this.ucPrintableRepeater1.bolIsRequired = true;
            this.ucPrintableRepeater1.BolReadOnly = false;
            this.ucPrintableRepeater1.DataState = default(CyteNor.Common.Xml.cDataState);
            this.ucPrintableRepeater1.Location = new System.Drawing.Point(3, 34);
            this.ucPrintableRepeater1.Name = "ucPrintableRepeater1";
            this.ucPrintableRepeater1.ObjectType = null;
            this.ucPrintableRepeater1.Size = new System.Drawing.Size(252, 58);
            this.ucPrintableRepeater1.TabIndex = 19;
            this.ucPrintableRepeater1.Title = "Type";
            // 
            // cbxTypesDroits
            // 
            this.cbxTypesDroits.AllowDrop = true;
            this.cbxTypesDroits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTypesDroits.AutoSize = true;
            this.cbxTypesDroits.BackColor = System.Drawing.Color.Transparent;
            this.cbxTypesDroits.BolIsReadOnly = false;
            this.cbxTypesDroits.bolIsRequired = true;
            this.cbxTypesDroits.BolReadOnly = false;
            this.cbxTypesDroits.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.cbxTypesDroits.DataState = default(CyteNor.Common.Xml.cDataState);
            this.cbxTypesDroits.Location = new System.Drawing.Point(2, 26);
            this.cbxTypesDroits.Margin = new System.Windows.Forms.Padding(0);
            this.cbxTypesDroits.Name = "cbxTypesDroits";
            this.cbxTypesDroits.Size = new System.Drawing.Size(291, 22);
            this.cbxTypesDroits.TabIndex = 23;
            // 
            // cbxAcquereurs
            // 
            this.cbxAcquereurs.AllowDrop = true;
            this.cbxAcquereurs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxAcquereurs.BackColor = System.Drawing.Color.Transparent;
            this.cbxAcquereurs.BolIsReadOnly = false;
            this.cbxAcquereurs.bolIsRequired = true;
            this.cbxAcquereurs.BolReadOnly = false;
            this.cbxAcquereurs.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.cbxAcquereurs.DataState = default(CyteNor.Common.Xml.cDataState);
            this.cbxAcquereurs.Location = new System.Drawing.Point(71, 1);
            this.cbxAcquereurs.Margin = new System.Windows.Forms.Padding(0);
            this.cbxAcquereurs.Name = "cbxAcquereurs";
            this.cbxAcquereurs.Size = new System.Drawing.Size(222, 22);
            this.cbxAcquereurs.TabIndex = 24;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(2, 2);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(72, 16);
            this.radLabel1.TabIndex = 25;
            this.radLabel1.Text = "Acquereur n°";
            // 
            // ucDroitAcquereur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.cbxAcquereurs);
            this.Controls.Add(this.cbxTypesDroits);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucDroitAcquereur";
            this.Size = new System.Drawing.Size(293, 48);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater ucPrintableRepeater1;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox cbxTypesDroits;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox cbxAcquereurs;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
