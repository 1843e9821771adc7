namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    partial class ucPrixModalitePaiement
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.roundRectShape1 = new Telerik.WinControls.RoundRectShape(this.components);
            this.Container = new Telerik.WinControls.UI.RadPanel();
            this.lblPrix = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblChargesAugmentatives = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.repeaterModalitePaiement = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater();
            ((System.ComponentModel.ISupportInitialize)(this.Container)).BeginInit();
            this.Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // Container
            // 
            this.Container.AutoSize = true;
            this.Container.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Container.BackColor = System.Drawing.Color.Transparent;
            this.Container.Controls.Add(this.lblPrix);
            this.Container.Controls.Add(this.lblChargesAugmentatives);
            this.Container.Controls.Add(this.repeaterModalitePaiement);
            this.Container.Location = new System.Drawing.Point(0, 0);
            this.Container.Name = "Container";
            this.Container.Size = new System.Drawing.Size(318, 124);
            this.Container.TabIndex = 0;
            // 
            // lblPrix
            // 
            this.lblPrix.AllowDrop = true;
            this.lblPrix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrix.BackColor = System.Drawing.Color.Transparent;
            this.lblPrix.BolIsReadOnly = false;
            this.lblPrix.bolIsRequired = true;
            this.lblPrix.BolReadOnly = false;
            this.lblPrix.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblPrix.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblPrix.IsActivated = false;
            this.lblPrix.Location = new System.Drawing.Point(5, 5);
            this.lblPrix.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrix.Name = "lblPrix";
            this.lblPrix.Size = new System.Drawing.Size(308, 19);
            this.lblPrix.TabIndex = 1;
            // 
            // lblChargesAugmentatives
            // 
            this.lblChargesAugmentatives.AllowDrop = true;
            this.lblChargesAugmentatives.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChargesAugmentatives.BackColor = System.Drawing.Color.Transparent;
            this.lblChargesAugmentatives.BolIsReadOnly = false;
            this.lblChargesAugmentatives.bolIsRequired = true;
            this.lblChargesAugmentatives.BolReadOnly = false;
            this.lblChargesAugmentatives.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblChargesAugmentatives.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblChargesAugmentatives.IsActivated = false;
            this.lblChargesAugmentatives.Location = new System.Drawing.Point(5, 29);
            this.lblChargesAugmentatives.Margin = new System.Windows.Forms.Padding(0);
            this.lblChargesAugmentatives.Name = "lblChargesAugmentatives";
            this.lblChargesAugmentatives.Size = new System.Drawing.Size(308, 19);
            this.lblChargesAugmentatives.TabIndex = 2;
            // 
            // repeaterModalitePaiement
            // 
            this.repeaterModalitePaiement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.repeaterModalitePaiement.AutoSize = true;
            this.repeaterModalitePaiement.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterModalitePaiement.BackColor = System.Drawing.Color.Transparent;
            this.repeaterModalitePaiement.BolIsReadOnly = false;
            this.repeaterModalitePaiement.bolIsRequired = true;
            this.repeaterModalitePaiement.BolReadOnly = false;
            this.repeaterModalitePaiement.DataState = default(CyteNor.Common.Xml.cDataState);
            this.repeaterModalitePaiement.Location = new System.Drawing.Point(5, 53);
            this.repeaterModalitePaiement.Name = "repeaterModalitePaiement";
            this.repeaterModalitePaiement.ObjectType = null;
            this.repeaterModalitePaiement.Size = new System.Drawing.Size(308, 65);
            this.repeaterModalitePaiement.TabIndex = 3;
            this.repeaterModalitePaiement.Title = "Type";
            // 
            // ucPrixModalitePaiement
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Container);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucPrixModalitePaiement";
            this.Size = new System.Drawing.Size(318, 124);
            ((System.ComponentModel.ISupportInitialize)(this.Container)).EndInit();
            this.Container.ResumeLayout(false);
            this.Container.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
