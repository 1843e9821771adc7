namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    partial class ucRedacteur
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.roundRectShape1 = new Telerik.WinControls.RoundRectShape(this.components);
            this.rpContainer = new Telerik.WinControls.UI.RadPanel();
            this.lblNom = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblLocalite = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblNomSignataire = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblDNSignataire = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblDateSignature = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            ((System.ComponentModel.ISupportInitialize)(this.rpContainer)).BeginInit();
            this.rpContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // rpContainer
            // 
            this.rpContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rpContainer.BackColor = System.Drawing.Color.Transparent;
            this.rpContainer.Controls.Add(this.lblNom);
            this.rpContainer.Controls.Add(this.lblLocalite);
            this.rpContainer.Controls.Add(this.lblNomSignataire);
            this.rpContainer.Controls.Add(this.lblDNSignataire);
            this.rpContainer.Controls.Add(this.lblDateSignature);
            this.rpContainer.Location = new System.Drawing.Point(0, 0);
            this.rpContainer.Name = "rpContainer";
            this.rpContainer.Size = new System.Drawing.Size(318, 58);
            this.rpContainer.TabIndex = 0;
            // 
            // lblNom
            // 
            this.lblNom.AllowDrop = true;
            this.lblNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNom.BackColor = System.Drawing.Color.Transparent;
            this.lblNom.BolIsReadOnly = false;
            this.lblNom.bolIsRequired = true;
            this.lblNom.BolReadOnly = false;
            this.lblNom.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblNom.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblNom.IsActivated = false;
            this.lblNom.Location = new System.Drawing.Point(5, 5);
            this.lblNom.Margin = new System.Windows.Forms.Padding(0);
            this.lblNom.Name = "lblNom";
            this.lblNom.Size = new System.Drawing.Size(308, 19);
            this.lblNom.TabIndex = 1;
            // 
            // lblLocalite
            // 
            this.lblLocalite.AllowDrop = true;
            this.lblLocalite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocalite.BackColor = System.Drawing.Color.Transparent;
            this.lblLocalite.BolIsReadOnly = false;
            this.lblLocalite.bolIsRequired = true;
            this.lblLocalite.BolReadOnly = false;
            this.lblLocalite.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblLocalite.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblLocalite.IsActivated = false;
            this.lblLocalite.Location = new System.Drawing.Point(5, 29);
            this.lblLocalite.Margin = new System.Windows.Forms.Padding(0);
            this.lblLocalite.Name = "lblLocalite";
            this.lblLocalite.Size = new System.Drawing.Size(308, 19);
            this.lblLocalite.TabIndex = 2;
            // 
            // lblNomSignataire
            // 
            this.lblNomSignataire.AllowDrop = true;
            this.lblNomSignataire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNomSignataire.BackColor = System.Drawing.Color.Transparent;
            this.lblNomSignataire.BolIsReadOnly = false;
            this.lblNomSignataire.bolIsRequired = true;
            this.lblNomSignataire.BolReadOnly = false;
            this.lblNomSignataire.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblNomSignataire.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblNomSignataire.IsActivated = false;
            this.lblNomSignataire.Location = new System.Drawing.Point(5, 53);
            this.lblNomSignataire.Margin = new System.Windows.Forms.Padding(0);
            this.lblNomSignataire.Name = "lblNomSignataire";
            this.lblNomSignataire.Size = new System.Drawing.Size(308, 19);
            this.lblNomSignataire.TabIndex = 3;
            // 
            // lblDNSignataire
            // 
            this.lblDNSignataire.AllowDrop = true;
            this.lblDNSignataire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDNSignataire.BackColor = System.Drawing.Color.Transparent;
            this.lblDNSignataire.BolIsReadOnly = false;
            this.lblDNSignataire.bolIsRequired = true;
            this.lblDNSignataire.BolReadOnly = false;
            this.lblDNSignataire.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblDNSignataire.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblDNSignataire.IsActivated = false;
            this.lblDNSignataire.Location = new System.Drawing.Point(5, 77);
            this.lblDNSignataire.Margin = new System.Windows.Forms.Padding(0);
            this.lblDNSignataire.Name = "lblDNSignataire";
            this.lblDNSignataire.Size = new System.Drawing.Size(308, 19);
            this.lblDNSignataire.TabIndex = 4;
            // 
            // lblDateSignature
            // 
            this.lblDateSignature.AllowDrop = true;
            this.lblDateSignature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateSignature.BackColor = System.Drawing.Color.Transparent;
            this.lblDateSignature.BolIsReadOnly = false;
            this.lblDateSignature.bolIsRequired = true;
            this.lblDateSignature.BolReadOnly = false;
            this.lblDateSignature.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblDateSignature.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblDateSignature.IsActivated = false;
            this.lblDateSignature.Location = new System.Drawing.Point(5, 101);
            this.lblDateSignature.Margin = new System.Windows.Forms.Padding(0);
            this.lblDateSignature.Name = "lblDateSignature";
            this.lblDateSignature.Size = new System.Drawing.Size(308, 19);
            this.lblDateSignature.TabIndex = 5;
            // 
            // ucRedacteur
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.rpContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucRedacteur";
            this.Size = new System.Drawing.Size(318, 58);
            this.MouseEnter += new System.EventHandler(this.ucRedacteur_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ucRedacteur_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.rpContainer)).EndInit();
            this.rpContainer.ResumeLayout(false);
            this.rpContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
