namespace CyteNor.Teleacte.Base.Forms
{
    partial class frmShowCADDeedPreview
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PageView = new Telerik.WinControls.UI.RadPageView();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.btnQuit = new Telerik.WinControls.UI.RadButton();
            this.radMenu1 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.menuPrint = new Telerik.WinControls.UI.RadMenuItem();
            this.menuOpenWidth = new Telerik.WinControls.UI.RadMenuItem();
            this.menuBurn = new Telerik.WinControls.UI.RadMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._tmInit = new System.Windows.Forms.Timer(this.components);
            this._tmDisplay = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PageView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            this.pnlMenu.SuspendLayout();
            this.radMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PageView
            // 
            this.PageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PageView.Location = new System.Drawing.Point(0, 32);
            this.PageView.Name = "PageView";
            this.PageView.Size = new System.Drawing.Size(1134, 729);
            this.PageView.TabIndex = 0;
            this.PageView.SelectedPageChanged += new System.EventHandler(this.PageView_SelectedPageChanged);
            // 
            // pnlMenu
            // 
            this.pnlMenu.BackColor = System.Drawing.Color.White;
            this.pnlMenu.ContextMenuStrip = this.radMenu1;
            this.pnlMenu.Controls.Add(this.btnQuit);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(1134, 32);
            this.pnlMenu.TabIndex = 1;
            this.toolTip.SetToolTip(this.pnlMenu, "Clic droit : imprimer, modifier les sections");
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuit.Location = new System.Drawing.Point(1040, 4);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(86, 24);
            this.btnQuit.TabIndex = 0;
            this.btnQuit.Text = "Fermer";
            this.toolTip.SetToolTip(this.btnQuit, "Fermer la visualisation");
            this.btnQuit.Click += new System.EventHandler(this.rbtnClose_Click);
            // 
            // radMenu1
            // 
            this.radMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPrint,
            this.menuOpenWidth,
            this.menuBurn});
            this.radMenu1.Name = "radMenu1";
            // 
            // menuPrint
            // 
            this.menuPrint.Name = "menuPrint";
            this.menuPrint.Text = "Imprimer";
            this.menuPrint.Click += new System.EventHandler(this.rbtnPrint_Click);
            // 
            // menuOpenWidth
            // 
            this.menuOpenWidth.Name = "menuOpenWidth";
            this.menuOpenWidth.Text = "Modifier les sections";
            this.menuOpenWidth.Click += new System.EventHandler(this.rbtnSectionMapper_Click);
            // 
            // menuBurn
            // 
            this.menuBurn.Name = "menuBurn";
            this.menuBurn.Text = "Graver";
            this.menuBurn.Visible = false;
            // 
            // _tmInit
            // 
            this._tmInit.Interval = 50;
            this._tmInit.Tick += new System.EventHandler(this.tmFadeOut_Tick);
            // 
            // _tmDisplay
            // 
            this._tmDisplay.Interval = 50;
            this._tmDisplay.Tick += new System.EventHandler(this.tmFadeIn_Tick);
            // 
            // frmShowCADDeedPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1134, 761);
            this.ContextMenuStrip = this.radMenu1;
            this.Controls.Add(this.PageView);
            this.Controls.Add(this.pnlMenu);
            this.Name = "frmShowCADDeedPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visualisation des données structurées de l'acte";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShowCADDeedPreview_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.frmShowCADDeedPreview_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.PageView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            this.pnlMenu.ResumeLayout(false);
            this.radMenu1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
