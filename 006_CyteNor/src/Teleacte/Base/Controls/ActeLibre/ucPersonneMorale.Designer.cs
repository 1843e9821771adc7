namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    using CyteNor.Common.Xml;
    using CyteNor.Teleacte.Base.BAL.Enums;
    using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;

    partial class ucPersonneMorale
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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblRaisonSociale = new ucPrintableLabel();
            this.lblNumClient = new ucPrintableLabel();
            this.lblAdresse = new Telerik.WinControls.UI.RadLabel();
            this.lblNumVoie = new ucPrintableLabel();
            this.lblExtVoie = new ucPrintableLabel();
            this.cbxTypeVoie = new ucPrintableCombobox();
            this.lblVoie = new ucPrintableLabel();
            this.lblLigne2 = new ucPrintableLabel();
            this.lblLigne3 = new ucPrintableLabel();
            this.lblLieuDit = new ucPrintableLabel();
            this.lblCodePostal = new ucPrintableLabel();
            this.lblLocalite = new ucPrintableLabel();
            this.lblPays = new ucPrintableLabel();
            this.lblSociete = new Telerik.WinControls.UI.RadLabel();
            this.cbxSituationRCS = new ucPrintableCombobox();
            this.lblImmatriculation = new ucPrintableLabel();
            this.cbxCatJur = new ucPrintableCombobox();
            this.lblDateDepotStatus = new ucPrintableLabel();
            this.lblLieuDepotStatus = new ucPrintableLabel();
            this.lblDateDissolution = new ucPrintableLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblAdresse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSociete)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRaisonSociale
            // 
            this.lblRaisonSociale.AllowDrop = true;
            this.lblRaisonSociale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRaisonSociale.BackColor = System.Drawing.Color.Transparent;
            this.lblRaisonSociale.BolIsReadOnly = false;
            this.lblRaisonSociale.bolIsRequired = true;
            this.lblRaisonSociale.BolReadOnly = false;
            this.lblRaisonSociale.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblRaisonSociale.DataState = default(cDataState);
            this.lblRaisonSociale.IsActivated = false;
            this.lblRaisonSociale.Location = new System.Drawing.Point(0, 0);
            this.lblRaisonSociale.Margin = new System.Windows.Forms.Padding(0);
            this.lblRaisonSociale.Name = "lblRaisonSociale";
            this.lblRaisonSociale.Size = new System.Drawing.Size(308, 19);
            this.lblRaisonSociale.TabIndex = 0;
            // 
            // lblNumClient
            // 
            this.lblNumClient.AllowDrop = true;
            this.lblNumClient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumClient.BackColor = System.Drawing.Color.Transparent;
            this.lblNumClient.BolIsReadOnly = false;
            this.lblNumClient.bolIsRequired = true;
            this.lblNumClient.BolReadOnly = false;
            this.lblNumClient.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblNumClient.DataState = default(cDataState);
            this.lblNumClient.IsActivated = false;
            this.lblNumClient.Location = new System.Drawing.Point(0, 24);
            this.lblNumClient.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumClient.Name = "lblNumClient";
            this.lblNumClient.Size = new System.Drawing.Size(308, 19);
            this.lblNumClient.TabIndex = 1;
            // 
            // lblAdresse
            // 
            this.lblAdresse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdresse.Location = new System.Drawing.Point(5, 52);
            this.lblAdresse.Name = "lblAdresse";
            this.lblAdresse.Size = new System.Drawing.Size(150, 18);
            this.lblAdresse.TabIndex = 2;
            this.lblAdresse.Text = "Adresse ";
            // 
            // lblNumVoie
            // 
            this.lblNumVoie.AllowDrop = true;
            this.lblNumVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblNumVoie.BolIsReadOnly = false;
            this.lblNumVoie.bolIsRequired = true;
            this.lblNumVoie.BolReadOnly = false;
            this.lblNumVoie.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblNumVoie.DataState = default(cDataState);
            this.lblNumVoie.IsActivated = false;
            this.lblNumVoie.Location = new System.Drawing.Point(0, 74);
            this.lblNumVoie.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumVoie.Name = "lblNumVoie";
            this.lblNumVoie.Size = new System.Drawing.Size(308, 19);
            this.lblNumVoie.TabIndex = 3;
            // 
            // lblExtVoie
            // 
            this.lblExtVoie.AllowDrop = true;
            this.lblExtVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExtVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblExtVoie.BolIsReadOnly = false;
            this.lblExtVoie.bolIsRequired = true;
            this.lblExtVoie.BolReadOnly = false;
            this.lblExtVoie.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblExtVoie.DataState = default(cDataState);
            this.lblExtVoie.IsActivated = false;
            this.lblExtVoie.Location = new System.Drawing.Point(0, 98);
            this.lblExtVoie.Margin = new System.Windows.Forms.Padding(0);
            this.lblExtVoie.Name = "lblExtVoie";
            this.lblExtVoie.Size = new System.Drawing.Size(308, 19);
            this.lblExtVoie.TabIndex = 4;
            // 
            // cbxTypeVoie
            // 
            this.cbxTypeVoie.AllowDrop = true;
            this.cbxTypeVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTypeVoie.BackColor = System.Drawing.Color.Transparent;
            this.cbxTypeVoie.BolIsReadOnly = false;
            this.cbxTypeVoie.bolIsRequired = true;
            this.cbxTypeVoie.BolReadOnly = false;
            this.cbxTypeVoie.ComplexDataType = ComplexDataTypeID.NULL;
            this.cbxTypeVoie.DataState = default(cDataState);
            this.cbxTypeVoie.Location = new System.Drawing.Point(0, 122);
            this.cbxTypeVoie.Margin = new System.Windows.Forms.Padding(0);
            this.cbxTypeVoie.Name = "cbxTypeVoie";
            this.cbxTypeVoie.Size = new System.Drawing.Size(308, 22);
            this.cbxTypeVoie.TabIndex = 5;
            // 
            // lblVoie
            // 
            this.lblVoie.AllowDrop = true;
            this.lblVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblVoie.BolIsReadOnly = false;
            this.lblVoie.bolIsRequired = true;
            this.lblVoie.BolReadOnly = false;
            this.lblVoie.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblVoie.DataState = default(cDataState);
            this.lblVoie.IsActivated = false;
            this.lblVoie.Location = new System.Drawing.Point(0, 148);
            this.lblVoie.Margin = new System.Windows.Forms.Padding(0);
            this.lblVoie.Name = "lblVoie";
            this.lblVoie.Size = new System.Drawing.Size(308, 19);
            this.lblVoie.TabIndex = 6;
            // 
            // lblLigne2
            // 
            this.lblLigne2.AllowDrop = true;
            this.lblLigne2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLigne2.BackColor = System.Drawing.Color.Transparent;
            this.lblLigne2.BolIsReadOnly = false;
            this.lblLigne2.bolIsRequired = true;
            this.lblLigne2.BolReadOnly = false;
            this.lblLigne2.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblLigne2.DataState = default(cDataState);
            this.lblLigne2.IsActivated = false;
            this.lblLigne2.Location = new System.Drawing.Point(0, 172);
            this.lblLigne2.Margin = new System.Windows.Forms.Padding(0);
            this.lblLigne2.Name = "lblLigne2";
            this.lblLigne2.Size = new System.Drawing.Size(308, 19);
            this.lblLigne2.TabIndex = 7;
            // 
            // lblLigne3
            // 
            this.lblLigne3.AllowDrop = true;
            this.lblLigne3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLigne3.BackColor = System.Drawing.Color.Transparent;
            this.lblLigne3.BolIsReadOnly = false;
            this.lblLigne3.bolIsRequired = true;
            this.lblLigne3.BolReadOnly = false;
            this.lblLigne3.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblLigne3.DataState = default(cDataState);
            this.lblLigne3.IsActivated = false;
            this.lblLigne3.Location = new System.Drawing.Point(0, 196);
            this.lblLigne3.Margin = new System.Windows.Forms.Padding(0);
            this.lblLigne3.Name = "lblLigne3";
            this.lblLigne3.Size = new System.Drawing.Size(308, 19);
            this.lblLigne3.TabIndex = 8;
            // 
            // lblLieuDit
            // 
            this.lblLieuDit.AllowDrop = true;
            this.lblLieuDit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLieuDit.BackColor = System.Drawing.Color.Transparent;
            this.lblLieuDit.BolIsReadOnly = false;
            this.lblLieuDit.bolIsRequired = true;
            this.lblLieuDit.BolReadOnly = false;
            this.lblLieuDit.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblLieuDit.DataState = default(cDataState);
            this.lblLieuDit.IsActivated = false;
            this.lblLieuDit.Location = new System.Drawing.Point(0, 220);
            this.lblLieuDit.Margin = new System.Windows.Forms.Padding(0);
            this.lblLieuDit.Name = "lblLieuDit";
            this.lblLieuDit.Size = new System.Drawing.Size(308, 19);
            this.lblLieuDit.TabIndex = 9;
            // 
            // lblCodePostal
            // 
            this.lblCodePostal.AllowDrop = true;
            this.lblCodePostal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCodePostal.BackColor = System.Drawing.Color.Transparent;
            this.lblCodePostal.BolIsReadOnly = false;
            this.lblCodePostal.bolIsRequired = true;
            this.lblCodePostal.BolReadOnly = false;
            this.lblCodePostal.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblCodePostal.DataState = default(cDataState);
            this.lblCodePostal.IsActivated = false;
            this.lblCodePostal.Location = new System.Drawing.Point(0, 244);
            this.lblCodePostal.Margin = new System.Windows.Forms.Padding(0);
            this.lblCodePostal.Name = "lblCodePostal";
            this.lblCodePostal.Size = new System.Drawing.Size(308, 19);
            this.lblCodePostal.TabIndex = 10;
            // 
            // lblLocalite
            // 
            this.lblLocalite.AllowDrop = true;
            this.lblLocalite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocalite.BackColor = System.Drawing.Color.Transparent;
            this.lblLocalite.BolIsReadOnly = false;
            this.lblLocalite.bolIsRequired = true;
            this.lblLocalite.BolReadOnly = false;
            this.lblLocalite.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblLocalite.DataState = default(cDataState);
            this.lblLocalite.IsActivated = false;
            this.lblLocalite.Location = new System.Drawing.Point(0, 268);
            this.lblLocalite.Margin = new System.Windows.Forms.Padding(0);
            this.lblLocalite.Name = "lblLocalite";
            this.lblLocalite.Size = new System.Drawing.Size(308, 19);
            this.lblLocalite.TabIndex = 11;
            // 
            // lblPays
            // 
            this.lblPays.AllowDrop = true;
            this.lblPays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPays.BackColor = System.Drawing.Color.Transparent;
            this.lblPays.BolIsReadOnly = false;
            this.lblPays.bolIsRequired = true;
            this.lblPays.BolReadOnly = false;
            this.lblPays.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblPays.DataState = default(cDataState);
            this.lblPays.IsActivated = false;
            this.lblPays.Location = new System.Drawing.Point(0, 292);
            this.lblPays.Margin = new System.Windows.Forms.Padding(0);
            this.lblPays.Name = "lblPays";
            this.lblPays.Size = new System.Drawing.Size(308, 19);
            this.lblPays.TabIndex = 12;
            // 
            // lblSociete
            // 
            this.lblSociete.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSociete.Location = new System.Drawing.Point(5, 320);
            this.lblSociete.Name = "lblSociete";
            this.lblSociete.Size = new System.Drawing.Size(150, 18);
            this.lblSociete.TabIndex = 13;
            this.lblSociete.Text = "Informations sur la société";
            // 
            // cbxSituationRCS
            // 
            this.cbxSituationRCS.AllowDrop = true;
            this.cbxSituationRCS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSituationRCS.BackColor = System.Drawing.Color.Transparent;
            this.cbxSituationRCS.BolIsReadOnly = false;
            this.cbxSituationRCS.bolIsRequired = true;
            this.cbxSituationRCS.BolReadOnly = false;
            this.cbxSituationRCS.ComplexDataType = ComplexDataTypeID.NULL;
            this.cbxSituationRCS.DataState = default(cDataState);
            this.cbxSituationRCS.Location = new System.Drawing.Point(0, 342);
            this.cbxSituationRCS.Margin = new System.Windows.Forms.Padding(0);
            this.cbxSituationRCS.Name = "cbxSituationRCS";
            this.cbxSituationRCS.Size = new System.Drawing.Size(308, 22);
            this.cbxSituationRCS.TabIndex = 14;
            // 
            // lblImmatriculation
            // 
            this.lblImmatriculation.AllowDrop = true;
            this.lblImmatriculation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImmatriculation.BackColor = System.Drawing.Color.Transparent;
            this.lblImmatriculation.BolIsReadOnly = false;
            this.lblImmatriculation.bolIsRequired = true;
            this.lblImmatriculation.BolReadOnly = false;
            this.lblImmatriculation.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblImmatriculation.DataState = default(cDataState);
            this.lblImmatriculation.IsActivated = false;
            this.lblImmatriculation.Location = new System.Drawing.Point(0, 368);
            this.lblImmatriculation.Margin = new System.Windows.Forms.Padding(0);
            this.lblImmatriculation.Name = "lblImmatriculation";
            this.lblImmatriculation.Size = new System.Drawing.Size(308, 19);
            this.lblImmatriculation.TabIndex = 15;
            // 
            // cbxCatJur
            // 
            this.cbxCatJur.AllowDrop = true;
            this.cbxCatJur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCatJur.BackColor = System.Drawing.Color.Transparent;
            this.cbxCatJur.BolIsReadOnly = false;
            this.cbxCatJur.bolIsRequired = true;
            this.cbxCatJur.BolReadOnly = false;
            this.cbxCatJur.ComplexDataType = ComplexDataTypeID.NULL;
            this.cbxCatJur.DataState = default(cDataState);
            this.cbxCatJur.Location = new System.Drawing.Point(0, 392);
            this.cbxCatJur.Margin = new System.Windows.Forms.Padding(0);
            this.cbxCatJur.Name = "cbxCatJur";
            this.cbxCatJur.Size = new System.Drawing.Size(308, 22);
            this.cbxCatJur.TabIndex = 16;
            // 
            // lblDateDepotStatus
            // 
            this.lblDateDepotStatus.AllowDrop = true;
            this.lblDateDepotStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateDepotStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblDateDepotStatus.BolIsReadOnly = false;
            this.lblDateDepotStatus.bolIsRequired = true;
            this.lblDateDepotStatus.BolReadOnly = false;
            this.lblDateDepotStatus.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblDateDepotStatus.DataState = default(cDataState);
            this.lblDateDepotStatus.IsActivated = false;
            this.lblDateDepotStatus.Location = new System.Drawing.Point(0, 418);
            this.lblDateDepotStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblDateDepotStatus.Name = "lblDateDepotStatus";
            this.lblDateDepotStatus.Size = new System.Drawing.Size(308, 19);
            this.lblDateDepotStatus.TabIndex = 17;
            // 
            // lblLieuDepotStatus
            // 
            this.lblLieuDepotStatus.AllowDrop = true;
            this.lblLieuDepotStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLieuDepotStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblLieuDepotStatus.BolIsReadOnly = false;
            this.lblLieuDepotStatus.bolIsRequired = true;
            this.lblLieuDepotStatus.BolReadOnly = false;
            this.lblLieuDepotStatus.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblLieuDepotStatus.DataState = default(cDataState);
            this.lblLieuDepotStatus.IsActivated = false;
            this.lblLieuDepotStatus.Location = new System.Drawing.Point(0, 442);
            this.lblLieuDepotStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblLieuDepotStatus.Name = "lblLieuDepotStatus";
            this.lblLieuDepotStatus.Size = new System.Drawing.Size(308, 19);
            this.lblLieuDepotStatus.TabIndex = 18;
            // 
            // lblDateDissolution
            // 
            this.lblDateDissolution.AllowDrop = true;
            this.lblDateDissolution.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateDissolution.BackColor = System.Drawing.Color.Transparent;
            this.lblDateDissolution.BolIsReadOnly = false;
            this.lblDateDissolution.bolIsRequired = true;
            this.lblDateDissolution.BolReadOnly = false;
            this.lblDateDissolution.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblDateDissolution.DataState = default(cDataState);
            this.lblDateDissolution.IsActivated = false;
            this.lblDateDissolution.Location = new System.Drawing.Point(0, 466);
            this.lblDateDissolution.Margin = new System.Windows.Forms.Padding(0);
            this.lblDateDissolution.Name = "lblDateDissolution";
            this.lblDateDissolution.Size = new System.Drawing.Size(308, 19);
            this.lblDateDissolution.TabIndex = 19;
            // 
            // ucPersonneMorale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblRaisonSociale);
            this.Controls.Add(this.lblNumClient);
            this.Controls.Add(this.lblAdresse);
            this.Controls.Add(this.lblNumVoie);
            this.Controls.Add(this.lblExtVoie);
            this.Controls.Add(this.cbxTypeVoie);
            this.Controls.Add(this.lblVoie);
            this.Controls.Add(this.lblLigne2);
            this.Controls.Add(this.lblLigne3);
            this.Controls.Add(this.lblLieuDit);
            this.Controls.Add(this.lblCodePostal);
            this.Controls.Add(this.lblLocalite);
            this.Controls.Add(this.lblPays);
            this.Controls.Add(this.lblSociete);
            this.Controls.Add(this.cbxSituationRCS);
            this.Controls.Add(this.lblImmatriculation);
            this.Controls.Add(this.cbxCatJur);
            this.Controls.Add(this.lblDateDepotStatus);
            this.Controls.Add(this.lblLieuDepotStatus);
            this.Controls.Add(this.lblDateDissolution);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucPersonneMorale";
            this.Size = new System.Drawing.Size(308, 490);
            ((System.ComponentModel.ISupportInitialize)(this.lblAdresse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSociete)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private ucPrintableLabel lblRaisonSociale;
        private ucPrintableLabel lblNumClient;
        private Telerik.WinControls.UI.RadLabel lblAdresse;
        private ucPrintableLabel lblNumVoie;
        private ucPrintableLabel lblExtVoie;
        private ucPrintableCombobox cbxTypeVoie;
        private ucPrintableLabel lblVoie;
        private ucPrintableLabel lblLigne2;
        private ucPrintableLabel lblLigne3;
        private ucPrintableLabel lblLieuDit;
        private ucPrintableLabel lblCodePostal;
        private ucPrintableLabel lblLocalite;
        private ucPrintableLabel lblPays;
        private Telerik.WinControls.UI.RadLabel lblSociete;
        private ucPrintableCombobox cbxSituationRCS;
        private ucPrintableLabel lblImmatriculation;
        private ucPrintableCombobox cbxCatJur;
        private ucPrintableLabel lblDateDepotStatus;
        private ucPrintableLabel lblLieuDepotStatus;
        private ucPrintableLabel lblDateDissolution;
    }
}
