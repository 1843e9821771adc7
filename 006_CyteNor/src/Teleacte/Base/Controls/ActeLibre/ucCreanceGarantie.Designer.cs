namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    partial class ucCreanceGarantie
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.roundRectShape1 = new Telerik.WinControls.RoundRectShape(this.components);
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.lblSurete = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblMontantPret = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblDateExigibilite = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblTauxInteret = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblMontantAccessoires = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblSommeRechargeable = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblDateFinEffet = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPanel1
            // 
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.BackColor = System.Drawing.Color.Transparent;
            this.radPanel1.Controls.Add(this.lblSurete);
            this.radPanel1.Controls.Add(this.lblMontantPret);
            this.radPanel1.Controls.Add(this.lblDateExigibilite);
            this.radPanel1.Controls.Add(this.lblTauxInteret);
            this.radPanel1.Controls.Add(this.lblMontantAccessoires);
            this.radPanel1.Controls.Add(this.lblSommeRechargeable);
            this.radPanel1.Controls.Add(this.lblDateFinEffet);
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(318, 178);
            this.radPanel1.TabIndex = 0;
            // 
            // lblSurete
            // 
            this.lblSurete.AllowDrop = true;
            this.lblSurete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSurete.BackColor = System.Drawing.Color.Transparent;
            this.lblSurete.BolIsReadOnly = false;
            this.lblSurete.bolIsRequired = true;
            this.lblSurete.BolReadOnly = false;
            this.lblSurete.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblSurete.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblSurete.IsActivated = false;
            this.lblSurete.Location = new System.Drawing.Point(5, 5);
            this.lblSurete.Margin = new System.Windows.Forms.Padding(0);
            this.lblSurete.Name = "lblSurete";
            this.lblSurete.Size = new System.Drawing.Size(308, 19);
            this.lblSurete.TabIndex = 1;
            // 
            // lblMontantPret
            // 
            this.lblMontantPret.AllowDrop = true;
            this.lblMontantPret.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMontantPret.BackColor = System.Drawing.Color.Transparent;
            this.lblMontantPret.BolIsReadOnly = false;
            this.lblMontantPret.bolIsRequired = true;
            this.lblMontantPret.BolReadOnly = false;
            this.lblMontantPret.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblMontantPret.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblMontantPret.IsActivated = false;
            this.lblMontantPret.Location = new System.Drawing.Point(5, 29);
            this.lblMontantPret.Margin = new System.Windows.Forms.Padding(0);
            this.lblMontantPret.Name = "lblMontantPret";
            this.lblMontantPret.Size = new System.Drawing.Size(308, 19);
            this.lblMontantPret.TabIndex = 2;
            // 
            // lblDateExigibilite
            // 
            this.lblDateExigibilite.AllowDrop = true;
            this.lblDateExigibilite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateExigibilite.BackColor = System.Drawing.Color.Transparent;
            this.lblDateExigibilite.BolIsReadOnly = false;
            this.lblDateExigibilite.bolIsRequired = true;
            this.lblDateExigibilite.BolReadOnly = false;
            this.lblDateExigibilite.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblDateExigibilite.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblDateExigibilite.IsActivated = false;
            this.lblDateExigibilite.Location = new System.Drawing.Point(5, 53);
            this.lblDateExigibilite.Margin = new System.Windows.Forms.Padding(0);
            this.lblDateExigibilite.Name = "lblDateExigibilite";
            this.lblDateExigibilite.Size = new System.Drawing.Size(308, 19);
            this.lblDateExigibilite.TabIndex = 3;
            // 
            // lblTauxInteret
            // 
            this.lblTauxInteret.AllowDrop = true;
            this.lblTauxInteret.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTauxInteret.BackColor = System.Drawing.Color.Transparent;
            this.lblTauxInteret.BolIsReadOnly = false;
            this.lblTauxInteret.bolIsRequired = true;
            this.lblTauxInteret.BolReadOnly = false;
            this.lblTauxInteret.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblTauxInteret.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblTauxInteret.IsActivated = false;
            this.lblTauxInteret.Location = new System.Drawing.Point(5, 77);
            this.lblTauxInteret.Margin = new System.Windows.Forms.Padding(0);
            this.lblTauxInteret.Name = "lblTauxInteret";
            this.lblTauxInteret.Size = new System.Drawing.Size(308, 19);
            this.lblTauxInteret.TabIndex = 4;
            // 
            // lblMontantAccessoires
            // 
            this.lblMontantAccessoires.AllowDrop = true;
            this.lblMontantAccessoires.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMontantAccessoires.BackColor = System.Drawing.Color.Transparent;
            this.lblMontantAccessoires.BolIsReadOnly = false;
            this.lblMontantAccessoires.bolIsRequired = true;
            this.lblMontantAccessoires.BolReadOnly = false;
            this.lblMontantAccessoires.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblMontantAccessoires.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblMontantAccessoires.IsActivated = false;
            this.lblMontantAccessoires.Location = new System.Drawing.Point(5, 101);
            this.lblMontantAccessoires.Margin = new System.Windows.Forms.Padding(0);
            this.lblMontantAccessoires.Name = "lblMontantAccessoires";
            this.lblMontantAccessoires.Size = new System.Drawing.Size(308, 19);
            this.lblMontantAccessoires.TabIndex = 5;
            // 
            // lblSommeRechargeable
            // 
            this.lblSommeRechargeable.AllowDrop = true;
            this.lblSommeRechargeable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSommeRechargeable.BackColor = System.Drawing.Color.Transparent;
            this.lblSommeRechargeable.BolIsReadOnly = false;
            this.lblSommeRechargeable.bolIsRequired = true;
            this.lblSommeRechargeable.BolReadOnly = false;
            this.lblSommeRechargeable.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblSommeRechargeable.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblSommeRechargeable.IsActivated = false;
            this.lblSommeRechargeable.Location = new System.Drawing.Point(5, 125);
            this.lblSommeRechargeable.Margin = new System.Windows.Forms.Padding(0);
            this.lblSommeRechargeable.Name = "lblSommeRechargeable";
            this.lblSommeRechargeable.Size = new System.Drawing.Size(308, 19);
            this.lblSommeRechargeable.TabIndex = 6;
            // 
            // lblDateFinEffet
            // 
            this.lblDateFinEffet.AllowDrop = true;
            this.lblDateFinEffet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateFinEffet.BackColor = System.Drawing.Color.Transparent;
            this.lblDateFinEffet.BolIsReadOnly = false;
            this.lblDateFinEffet.bolIsRequired = true;
            this.lblDateFinEffet.BolReadOnly = false;
            this.lblDateFinEffet.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblDateFinEffet.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblDateFinEffet.IsActivated = false;
            this.lblDateFinEffet.Location = new System.Drawing.Point(5, 149);
            this.lblDateFinEffet.Margin = new System.Windows.Forms.Padding(0);
            this.lblDateFinEffet.Name = "lblDateFinEffet";
            this.lblDateFinEffet.Size = new System.Drawing.Size(308, 19);
            this.lblDateFinEffet.TabIndex = 7;
            // 
            // ucCreanceGarantie
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.radPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucCreanceGarantie";
            this.Size = new System.Drawing.Size(318, 178);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
