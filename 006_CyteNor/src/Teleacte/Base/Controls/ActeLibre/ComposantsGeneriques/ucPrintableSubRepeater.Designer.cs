namespace CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques
{
	partial class ucPrintableSubRepeater
	{
		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.roundRectShape1 = new Telerik.WinControls.RoundRectShape(this.components);
			this.panel = new Telerik.WinControls.UI.RadGroupBox();
			this.Container = new System.Windows.Forms.FlowLayoutPanel();
			this.btnAdd = new Telerik.WinControls.UI.RadButton();
			this.btnDelete = new Telerik.WinControls.UI.RadButton();
			((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.AutoSize = true;
			this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel.BackColor = System.Drawing.Color.Transparent;
			this.panel.Controls.Add(this.Container);
			this.panel.Controls.Add(this.btnAdd);
			this.panel.Controls.Add(this.btnDelete);
			this.panel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(304, 32);
			this.panel.TabIndex = 0;
			this.panel.Text = "Type";
			// 
			// Container
			// 
			this.Container.AutoSize = true;
			this.Container.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Container.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.Container.Location = new System.Drawing.Point(2, 18);
			this.Container.Margin = new System.Windows.Forms.Padding(0);
			this.Container.MinimumSize = new System.Drawing.Size(300, 10);
			this.Container.Name = "Container";
			this.Container.Size = new System.Drawing.Size(300, 10);
			this.Container.TabIndex = 0;
			this.Container.WrapContents = false;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(250, 0);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(22, 16);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "+";
			this.btnAdd.Visible = false;
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(274, 0);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(22, 16);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "-";
			this.btnDelete.Visible = false;
			// 
			// ucPrintableSubRepeater
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.panel);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ucPrintableSubRepeater";
			this.Size = new System.Drawing.Size(304, 32);
			((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
