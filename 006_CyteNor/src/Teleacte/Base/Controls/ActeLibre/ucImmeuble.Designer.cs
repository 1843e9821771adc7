namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    partial class ucImmeuble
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
            this.lblPays = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblLocalite = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblCodePostal = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblLieuDit = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblVoie = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblNumVoie = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblExtVoie = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.ucPrintableRepeater1 = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater();
            this.lblAdresse = new Telerik.WinControls.UI.RadLabel();
            this.cbxTypeVoie = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox();
            this.lblLigne3 = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblLigne2 = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblNumero = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.cbxNature = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox();
            this.flpContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.repeaterVolumeCadastre = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater();
            this.repeaterLots = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater();
            this.taDescription = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableTextArea();
            this.repeaterAutresFormalitesPubliees = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lblAdresse)).BeginInit();
            this.flpContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPays
            // 
            this.lblPays.AllowDrop = true;
            this.lblPays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPays.BackColor = System.Drawing.Color.Transparent;
            this.lblPays.BolIsReadOnly = false;
            this.lblPays.bolIsRequired = true;
            this.lblPays.BolReadOnly = false;
            this.lblPays.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblPays.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPays.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblPays.IsActivated = false;
            this.lblPays.Location = new System.Drawing.Point(0, 267);
            this.lblPays.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblPays.Name = "lblPays";
            this.lblPays.Size = new System.Drawing.Size(308, 19);
            this.lblPays.TabIndex = 12;
            // 
            // lblLocalite
            // 
            this.lblLocalite.AllowDrop = true;
            this.lblLocalite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocalite.BackColor = System.Drawing.Color.Transparent;
            this.lblLocalite.BolIsReadOnly = false;
            this.lblLocalite.bolIsRequired = true;
            this.lblLocalite.BolReadOnly = false;
            this.lblLocalite.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblLocalite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLocalite.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblLocalite.IsActivated = false;
            this.lblLocalite.Location = new System.Drawing.Point(0, 246);
            this.lblLocalite.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblLocalite.Name = "lblLocalite";
            this.lblLocalite.Size = new System.Drawing.Size(308, 19);
            this.lblLocalite.TabIndex = 11;
            // 
            // lblCodePostal
            // 
            this.lblCodePostal.AllowDrop = true;
            this.lblCodePostal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCodePostal.BackColor = System.Drawing.Color.Transparent;
            this.lblCodePostal.BolIsReadOnly = false;
            this.lblCodePostal.bolIsRequired = true;
            this.lblCodePostal.BolReadOnly = false;
            this.lblCodePostal.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblCodePostal.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodePostal.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblCodePostal.IsActivated = false;
            this.lblCodePostal.Location = new System.Drawing.Point(0, 225);
            this.lblCodePostal.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblCodePostal.Name = "lblCodePostal";
            this.lblCodePostal.Size = new System.Drawing.Size(308, 19);
            this.lblCodePostal.TabIndex = 10;
            // 
            // lblLieuDit
            // 
            this.lblLieuDit.AllowDrop = true;
            this.lblLieuDit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLieuDit.BackColor = System.Drawing.Color.Transparent;
            this.lblLieuDit.BolIsReadOnly = false;
            this.lblLieuDit.bolIsRequired = true;
            this.lblLieuDit.BolReadOnly = false;
            this.lblLieuDit.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblLieuDit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLieuDit.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblLieuDit.IsActivated = false;
            this.lblLieuDit.Location = new System.Drawing.Point(0, 204);
            this.lblLieuDit.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblLieuDit.Name = "lblLieuDit";
            this.lblLieuDit.Size = new System.Drawing.Size(308, 19);
            this.lblLieuDit.TabIndex = 9;
            // 
            // lblVoie
            // 
            this.lblVoie.AllowDrop = true;
            this.lblVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblVoie.BolIsReadOnly = false;
            this.lblVoie.bolIsRequired = true;
            this.lblVoie.BolReadOnly = false;
            this.lblVoie.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblVoie.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVoie.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblVoie.IsActivated = false;
            this.lblVoie.Location = new System.Drawing.Point(0, 141);
            this.lblVoie.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblVoie.Name = "lblVoie";
            this.lblVoie.Size = new System.Drawing.Size(308, 19);
            this.lblVoie.TabIndex = 7;
            // 
            // lblNumVoie
            // 
            this.lblNumVoie.AllowDrop = true;
            this.lblNumVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblNumVoie.BolIsReadOnly = false;
            this.lblNumVoie.bolIsRequired = true;
            this.lblNumVoie.BolReadOnly = false;
            this.lblNumVoie.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblNumVoie.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumVoie.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblNumVoie.IsActivated = false;
            this.lblNumVoie.Location = new System.Drawing.Point(0, 75);
            this.lblNumVoie.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblNumVoie.Name = "lblNumVoie";
            this.lblNumVoie.Size = new System.Drawing.Size(308, 19);
            this.lblNumVoie.TabIndex = 5;
            // 
            // lblExtVoie
            // 
            this.lblExtVoie.AllowDrop = true;
            this.lblExtVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExtVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblExtVoie.BolIsReadOnly = false;
            this.lblExtVoie.bolIsRequired = true;
            this.lblExtVoie.BolReadOnly = false;
            this.lblExtVoie.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblExtVoie.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExtVoie.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblExtVoie.IsActivated = false;
            this.lblExtVoie.Location = new System.Drawing.Point(0, 96);
            this.lblExtVoie.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblExtVoie.Name = "lblExtVoie";
            this.lblExtVoie.Size = new System.Drawing.Size(308, 19);
            this.lblExtVoie.TabIndex = 4;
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
            // lblAdresse
            // 
            this.lblAdresse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdresse.Location = new System.Drawing.Point(0, 55);
            this.lblAdresse.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblAdresse.Name = "lblAdresse";
            this.lblAdresse.Size = new System.Drawing.Size(51, 18);
            this.lblAdresse.TabIndex = 14;
            this.lblAdresse.Text = "Adresse :";
            // 
            // cbxTypeVoie
            // 
            this.cbxTypeVoie.AllowDrop = true;
            this.cbxTypeVoie.BackColor = System.Drawing.Color.Transparent;
            this.cbxTypeVoie.BolIsReadOnly = false;
            this.cbxTypeVoie.bolIsRequired = true;
            this.cbxTypeVoie.BolReadOnly = false;
            this.cbxTypeVoie.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.cbxTypeVoie.DataState = default(CyteNor.Common.Xml.cDataState);
            this.cbxTypeVoie.Location = new System.Drawing.Point(0, 117);
            this.cbxTypeVoie.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cbxTypeVoie.Name = "cbxTypeVoie";
            this.cbxTypeVoie.Size = new System.Drawing.Size(308, 22);
            this.cbxTypeVoie.TabIndex = 13;
            // 
            // lblLigne3
            // 
            this.lblLigne3.AllowDrop = true;
            this.lblLigne3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLigne3.BackColor = System.Drawing.Color.Transparent;
            this.lblLigne3.BolIsReadOnly = false;
            this.lblLigne3.bolIsRequired = true;
            this.lblLigne3.BolReadOnly = false;
            this.lblLigne3.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblLigne3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLigne3.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblLigne3.IsActivated = false;
            this.lblLigne3.Location = new System.Drawing.Point(0, 183);
            this.lblLigne3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblLigne3.Name = "lblLigne3";
            this.lblLigne3.Size = new System.Drawing.Size(308, 19);
            this.lblLigne3.TabIndex = 30;
            // 
            // lblLigne2
            // 
            this.lblLigne2.AllowDrop = true;
            this.lblLigne2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLigne2.BackColor = System.Drawing.Color.Transparent;
            this.lblLigne2.BolIsReadOnly = false;
            this.lblLigne2.bolIsRequired = true;
            this.lblLigne2.BolReadOnly = false;
            this.lblLigne2.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblLigne2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLigne2.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblLigne2.IsActivated = false;
            this.lblLigne2.Location = new System.Drawing.Point(0, 162);
            this.lblLigne2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblLigne2.Name = "lblLigne2";
            this.lblLigne2.Size = new System.Drawing.Size(308, 19);
            this.lblLigne2.TabIndex = 29;
            // 
            // lblNumero
            // 
            this.lblNumero.AllowDrop = true;
            this.lblNumero.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumero.BackColor = System.Drawing.Color.Transparent;
            this.lblNumero.BolIsReadOnly = false;
            this.lblNumero.bolIsRequired = true;
            this.lblNumero.BolReadOnly = false;
            this.lblNumero.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblNumero.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumero.DataState = default(CyteNor.Common.Xml.cDataState);
            this.lblNumero.IsActivated = false;
            this.lblNumero.Location = new System.Drawing.Point(0, 0);
            this.lblNumero.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(308, 19);
            this.lblNumero.TabIndex = 26;
            // 
            // cbxNature
            // 
            this.cbxNature.AllowDrop = true;
            this.cbxNature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxNature.BackColor = System.Drawing.Color.Transparent;
            this.cbxNature.BolIsReadOnly = false;
            this.cbxNature.bolIsRequired = true;
            this.cbxNature.BolReadOnly = false;
            this.cbxNature.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.cbxNature.DataState = default(CyteNor.Common.Xml.cDataState);
            this.cbxNature.Location = new System.Drawing.Point(0, 21);
            this.cbxNature.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.cbxNature.Name = "cbxNature";
            this.cbxNature.Size = new System.Drawing.Size(308, 22);
            this.cbxNature.TabIndex = 22;
            // 
            // flpContainer
            // 
            this.flpContainer.AllowDrop = true;
            this.flpContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpContainer.AutoSize = true;
            this.flpContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpContainer.Controls.Add(this.lblNumero);
            this.flpContainer.Controls.Add(this.cbxNature);
            this.flpContainer.Controls.Add(this.lblAdresse);
            this.flpContainer.Controls.Add(this.lblNumVoie);
            this.flpContainer.Controls.Add(this.lblExtVoie);
            this.flpContainer.Controls.Add(this.cbxTypeVoie);
            this.flpContainer.Controls.Add(this.lblVoie);
            this.flpContainer.Controls.Add(this.lblLigne2);
            this.flpContainer.Controls.Add(this.lblLigne3);
            this.flpContainer.Controls.Add(this.lblLieuDit);
            this.flpContainer.Controls.Add(this.lblCodePostal);
            this.flpContainer.Controls.Add(this.lblLocalite);
            this.flpContainer.Controls.Add(this.lblPays);
            this.flpContainer.Controls.Add(this.repeaterVolumeCadastre);
            this.flpContainer.Controls.Add(this.repeaterLots);
            this.flpContainer.Controls.Add(this.taDescription);
            this.flpContainer.Controls.Add(this.repeaterAutresFormalitesPubliees);
            this.flpContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpContainer.Location = new System.Drawing.Point(0, 0);
            this.flpContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flpContainer.Name = "flpContainer";
            this.flpContainer.Size = new System.Drawing.Size(308, 512);
            this.flpContainer.TabIndex = 0;
            this.flpContainer.WrapContents = false;
            this.flpContainer.SizeChanged += new System.EventHandler(this.flpContainer_SizeChanged);
            // 
            // repeaterVolumeCadastre
            // 
            this.repeaterVolumeCadastre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.repeaterVolumeCadastre.AutoSize = true;
            this.repeaterVolumeCadastre.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterVolumeCadastre.BackColor = System.Drawing.Color.Transparent;
            this.repeaterVolumeCadastre.BolIsReadOnly = false;
            this.repeaterVolumeCadastre.bolIsRequired = true;
            this.repeaterVolumeCadastre.BolReadOnly = false;
            this.repeaterVolumeCadastre.DataState = default(CyteNor.Common.Xml.cDataState);
            this.repeaterVolumeCadastre.Location = new System.Drawing.Point(0, 296);
            this.repeaterVolumeCadastre.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.repeaterVolumeCadastre.Name = "repeaterVolumeCadastre";
            this.repeaterVolumeCadastre.ObjectType = null;
            this.repeaterVolumeCadastre.Size = new System.Drawing.Size(308, 50);
            this.repeaterVolumeCadastre.TabIndex = 36;
            this.repeaterVolumeCadastre.Title = "Type";
            // 
            // repeaterLots
            // 
            this.repeaterLots.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.repeaterLots.AutoSize = true;
            this.repeaterLots.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterLots.BackColor = System.Drawing.Color.Transparent;
            this.repeaterLots.BolIsReadOnly = false;
            this.repeaterLots.bolIsRequired = true;
            this.repeaterLots.BolReadOnly = false;
            this.repeaterLots.DataState = default(CyteNor.Common.Xml.cDataState);
            this.repeaterLots.Location = new System.Drawing.Point(0, 356);
            this.repeaterLots.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.repeaterLots.Name = "repeaterLots";
            this.repeaterLots.ObjectType = null;
            this.repeaterLots.Size = new System.Drawing.Size(308, 50);
            this.repeaterLots.TabIndex = 38;
            this.repeaterLots.Title = "Type";
            // 
            // taDescription
            // 
            this.taDescription.AllowDrop = true;
            this.taDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.taDescription.AutoSize = true;
            this.taDescription.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.taDescription.BackColor = System.Drawing.Color.Transparent;
            this.taDescription.BolIsReadOnly = false;
            this.taDescription.bolIsRequired = true;
            this.taDescription.BolReadOnly = false;
            this.taDescription.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.taDescription.DataState = default(CyteNor.Common.Xml.cDataState);
            this.taDescription.Location = new System.Drawing.Point(0, 416);
            this.taDescription.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.taDescription.Name = "taDescription";
            this.taDescription.Size = new System.Drawing.Size(308, 36);
            this.taDescription.TabIndex = 39;
            // 
            // repeaterAutresFormalitesPubliees
            // 
            this.repeaterAutresFormalitesPubliees.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.repeaterAutresFormalitesPubliees.AutoSize = true;
            this.repeaterAutresFormalitesPubliees.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterAutresFormalitesPubliees.BackColor = System.Drawing.Color.Transparent;
            this.repeaterAutresFormalitesPubliees.BolIsReadOnly = false;
            this.repeaterAutresFormalitesPubliees.bolIsRequired = true;
            this.repeaterAutresFormalitesPubliees.BolReadOnly = false;
            this.repeaterAutresFormalitesPubliees.DataState = default(CyteNor.Common.Xml.cDataState);
            this.repeaterAutresFormalitesPubliees.Location = new System.Drawing.Point(0, 462);
            this.repeaterAutresFormalitesPubliees.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.repeaterAutresFormalitesPubliees.Name = "repeaterAutresFormalitesPubliees";
            this.repeaterAutresFormalitesPubliees.ObjectType = null;
            this.repeaterAutresFormalitesPubliees.Size = new System.Drawing.Size(308, 50);
            this.repeaterAutresFormalitesPubliees.TabIndex = 43;
            this.repeaterAutresFormalitesPubliees.Title = "Type";
            // 
            // ucImmeuble
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flpContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucImmeuble";
            this.Size = new System.Drawing.Size(308, 515);
            ((System.ComponentModel.ISupportInitialize)(this.lblAdresse)).EndInit();
            this.flpContainer.ResumeLayout(false);
            this.flpContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblPays;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblLocalite;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblCodePostal;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblLieuDit;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblVoie;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblNumVoie;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblExtVoie;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater ucPrintableRepeater1;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox cbxTypeVoie;
        private Telerik.WinControls.UI.RadLabel lblAdresse;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox cbxNature;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblLigne3;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblLigne2;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblNumero;
        private System.Windows.Forms.FlowLayoutPanel flpContainer;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater repeaterVolumeCadastre;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater repeaterLots;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableTextArea taDescription;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater repeaterAutresFormalitesPubliees;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
