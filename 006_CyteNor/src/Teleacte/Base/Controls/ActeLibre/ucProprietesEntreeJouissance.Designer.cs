namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    partial class ucProprietesEntreeJouissance
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.roundRectShape1 = new Telerik.WinControls.RoundRectShape(this.components);
            this.Container = new Telerik.WinControls.UI.RadPanel();
            this.cbxTransfertProprietes = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox();
            ((System.ComponentModel.ISupportInitialize)(this.Container)).BeginInit();
            this.Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // Container
            // 
            this.Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Container.BackColor = System.Drawing.Color.Transparent;
            this.Container.Controls.Add(this.cbxTransfertProprietes);
            this.Container.Location = new System.Drawing.Point(0, 0);
            this.Container.Name = "Container";
            this.Container.Size = new System.Drawing.Size(318, 32);
            this.Container.TabIndex = 0;
            // 
            // cbxTransfertProprietes
            // 
            this.cbxTransfertProprietes.AllowDrop = true;
            this.cbxTransfertProprietes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTransfertProprietes.BackColor = System.Drawing.Color.Transparent;
            this.cbxTransfertProprietes.BolIsReadOnly = false;
            this.cbxTransfertProprietes.bolIsRequired = true;
            this.cbxTransfertProprietes.BolReadOnly = false;
            this.cbxTransfertProprietes.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.cbxTransfertProprietes.DataState = default(CyteNor.Common.Xml.cDataState);
            this.cbxTransfertProprietes.Location = new System.Drawing.Point(5, 5);
            this.cbxTransfertProprietes.Margin = new System.Windows.Forms.Padding(0);
            this.cbxTransfertProprietes.Name = "cbxTransfertProprietes";
            this.cbxTransfertProprietes.Size = new System.Drawing.Size(308, 22);
            this.cbxTransfertProprietes.TabIndex = 1;
            // 
            // ucProprietesEntreeJouissance
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Container);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucProprietesEntreeJouissance";
            this.Size = new System.Drawing.Size(318, 32);
            ((System.ComponentModel.ISupportInitialize)(this.Container)).EndInit();
            this.Container.ResumeLayout(false);
            this.Container.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
