namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    partial class ucModalitePaiement
    {
        #region elements
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox cbxModalitePaiement;
        #endregion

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

        #region Composant Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbxModalitePaiement = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // cbxModalitePaiement
            // 
            this.cbxModalitePaiement.AllowDrop = true;
            this.cbxModalitePaiement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxModalitePaiement.BackColor = System.Drawing.Color.Transparent;
            this.cbxModalitePaiement.BolIsReadOnly = false;
            this.cbxModalitePaiement.bolIsRequired = true;
            this.cbxModalitePaiement.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.cbxModalitePaiement.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.cbxModalitePaiement.Location = new System.Drawing.Point(0, 0);
            this.cbxModalitePaiement.Margin = new System.Windows.Forms.Padding(0);
            this.cbxModalitePaiement.Name = "cbxModalitePaiement";
            this.cbxModalitePaiement.Size = new System.Drawing.Size(245, 20);
            this.cbxModalitePaiement.TabIndex = 1;
            // 
            // ucModalitePaiement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cbxModalitePaiement);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucModalitePaiement";
            this.Size = new System.Drawing.Size(245, 20);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
