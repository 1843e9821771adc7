namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
	partial class ucInscriptionInitiale
	{
		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.roundRectShape1 = new Telerik.WinControls.RoundRectShape(this.components);
			this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
			this.lblCH = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
			this.lblDonnee1 = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
			this.lblDonnee2 = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
			this.lblDonnee3 = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
			this.radPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// radPanel1
			// 
			this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radPanel1.BackColor = System.Drawing.Color.Transparent;
			this.radPanel1.Controls.Add(this.lblCH);
			this.radPanel1.Controls.Add(this.lblDonnee1);
			this.radPanel1.Controls.Add(this.lblDonnee2);
			this.radPanel1.Controls.Add(this.lblDonnee3);
			this.radPanel1.Location = new System.Drawing.Point(0, 0);
			this.radPanel1.Name = "radPanel1";
			this.radPanel1.Size = new System.Drawing.Size(318, 106);
			this.radPanel1.TabIndex = 0;
			// 
			// lblCH
			// 
			this.lblCH.AllowDrop = true;
			this.lblCH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCH.BackColor = System.Drawing.Color.Transparent;
			this.lblCH.BolIsReadOnly = false;
			this.lblCH.bolIsRequired = true;
			this.lblCH.BolReadOnly = false;
			this.lblCH.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
			this.lblCH.DataState = default(CyteNor.Common.Xml.cDataState);
			this.lblCH.IsActivated = false;
			this.lblCH.Location = new System.Drawing.Point(5, 5);
			this.lblCH.Margin = new System.Windows.Forms.Padding(0);
			this.lblCH.Name = "lblCH";
			this.lblCH.Size = new System.Drawing.Size(308, 19);
			this.lblCH.TabIndex = 1;
			// 
			// lblDonnee1
			// 
			this.lblDonnee1.AllowDrop = true;
			this.lblDonnee1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDonnee1.BackColor = System.Drawing.Color.Transparent;
			this.lblDonnee1.BolIsReadOnly = false;
			this.lblDonnee1.bolIsRequired = true;
			this.lblDonnee1.BolReadOnly = false;
			this.lblDonnee1.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
			this.lblDonnee1.DataState = default(CyteNor.Common.Xml.cDataState);
			this.lblDonnee1.IsActivated = false;
			this.lblDonnee1.Location = new System.Drawing.Point(5, 29);
			this.lblDonnee1.Margin = new System.Windows.Forms.Padding(0);
			this.lblDonnee1.Name = "lblDonnee1";
			this.lblDonnee1.Size = new System.Drawing.Size(308, 19);
			this.lblDonnee1.TabIndex = 2;
			// 
			// lblDonnee2
			// 
			this.lblDonnee2.AllowDrop = true;
			this.lblDonnee2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDonnee2.BackColor = System.Drawing.Color.Transparent;
			this.lblDonnee2.BolIsReadOnly = false;
			this.lblDonnee2.bolIsRequired = true;
			this.lblDonnee2.BolReadOnly = false;
			this.lblDonnee2.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
			this.lblDonnee2.DataState = default(CyteNor.Common.Xml.cDataState);
			this.lblDonnee2.IsActivated = false;
			this.lblDonnee2.Location = new System.Drawing.Point(5, 53);
			this.lblDonnee2.Margin = new System.Windows.Forms.Padding(0);
			this.lblDonnee2.Name = "lblDonnee2";
			this.lblDonnee2.Size = new System.Drawing.Size(308, 19);
			this.lblDonnee2.TabIndex = 3;
			// 
			// lblDonnee3
			// 
			this.lblDonnee3.AllowDrop = true;
			this.lblDonnee3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDonnee3.BackColor = System.Drawing.Color.Transparent;
			this.lblDonnee3.BolIsReadOnly = false;
			this.lblDonnee3.bolIsRequired = true;
			this.lblDonnee3.BolReadOnly = false;
			this.lblDonnee3.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
			this.lblDonnee3.DataState = default(CyteNor.Common.Xml.cDataState);
			this.lblDonnee3.IsActivated = false;
			this.lblDonnee3.Location = new System.Drawing.Point(5, 77);
			this.lblDonnee3.Margin = new System.Windows.Forms.Padding(0);
			this.lblDonnee3.Name = "lblDonnee3";
			this.lblDonnee3.Size = new System.Drawing.Size(308, 19);
			this.lblDonnee3.TabIndex = 4;
			// 
			// ucInscriptionInitiale
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.radPanel1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ucInscriptionInitiale";
			this.Size = new System.Drawing.Size(318, 106);
			((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
			this.radPanel1.ResumeLayout(false);
			this.radPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
