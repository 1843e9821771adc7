namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    partial class ucDroit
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
            this.lblNumero = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblBaseTaxable = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblNumero
            // 
            this.lblNumero.AllowDrop = true;
            this.lblNumero.BackColor = System.Drawing.Color.Transparent;
            this.lblNumero.BolIsReadOnly = false;
            this.lblNumero.bolIsRequired = true;
            this.lblNumero.BolReadOnly = false;
            this.lblNumero.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblNumero.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblNumero.Location = new System.Drawing.Point(0, 0);
            this.lblNumero.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(282, 19);
            this.lblNumero.TabIndex = 14;
            // 
            // lblBaseTaxable
            // 
            this.lblBaseTaxable.AllowDrop = true;
            this.lblBaseTaxable.BackColor = System.Drawing.Color.Transparent;
            this.lblBaseTaxable.BolIsReadOnly = false;
            this.lblBaseTaxable.bolIsRequired = true;
            this.lblBaseTaxable.BolReadOnly = false;
            this.lblBaseTaxable.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblBaseTaxable.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblBaseTaxable.Location = new System.Drawing.Point(0, 21);
            this.lblBaseTaxable.Margin = new System.Windows.Forms.Padding(0);
            this.lblBaseTaxable.Name = "lblBaseTaxable";
            this.lblBaseTaxable.Size = new System.Drawing.Size(282, 19);
            this.lblBaseTaxable.TabIndex = 15;
            // 
            // ucDroit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblNumero);
            this.Controls.Add(this.lblBaseTaxable);
            this.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.Name = "ucDroit";
            this.Size = new System.Drawing.Size(282, 40);
            this.ResumeLayout(false);
        }

        #endregion

        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblNumero;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblBaseTaxable;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
