namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    partial class ucLot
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

        #region Composant Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblLot = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblLot
            // 
            this.lblLot.AllowDrop = true;
            this.lblLot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLot.BackColor = System.Drawing.Color.Transparent;
            this.lblLot.BolIsReadOnly = false;
            this.lblLot.bolIsRequired = true;
            this.lblLot.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblLot.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblLot.Location = new System.Drawing.Point(0, 0);
            this.lblLot.Margin = new System.Windows.Forms.Padding(0);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(242, 19);
            this.lblLot.TabIndex = 0;
            // 
            // ucLot
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblLot);
            this.Name = "ucLot";
            this.Size = new System.Drawing.Size(242, 19);
            this.ResumeLayout(false);

        }

        #endregion

        #region elements

        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblLot;
        private System.Windows.Forms.ToolTip toolTip1;

        #endregion
    }
}
