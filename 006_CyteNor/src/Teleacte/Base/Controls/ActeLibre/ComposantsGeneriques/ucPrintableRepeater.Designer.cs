namespace CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques
{
	partial class ucPrintableRepeater
	{
		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.container = new Telerik.WinControls.UI.RadPageView();
			((System.ComponentModel.ISupportInitialize)(this.container)).BeginInit();
			this.SuspendLayout();
			// 
			// container
			// 
			this.container.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
			this.container.BackColor = System.Drawing.Color.White;
			this.container.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.container.Location = new System.Drawing.Point(0, 0);
			this.container.Name = "container";
			this.container.Size = new System.Drawing.Size(318, 45);
			this.container.TabIndex = 0;
			this.container.ViewMode = Telerik.WinControls.UI.PageViewMode.ExplorerBar;
			this.container.PageExpanding += new System.EventHandler<Telerik.WinControls.UI.RadPageViewCancelEventArgs>(this.container_PageExpanding);
			this.container.PageCollapsing += new System.EventHandler<Telerik.WinControls.UI.RadPageViewCancelEventArgs>(this.container_PageCollapsing);
			this.container.SelectedPageChanging += new System.EventHandler<Telerik.WinControls.UI.RadPageViewCancelEventArgs>(this.container_SelectedPageChanging);
			this.container.SelectedPageChanged += new System.EventHandler(this.container_SelectedPageChanged);
			// 
			// ucPrintableRepeater
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.container);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ucPrintableRepeater";
			this.Size = new System.Drawing.Size(318, 45);
			((System.ComponentModel.ISupportInitialize)(this.container)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
