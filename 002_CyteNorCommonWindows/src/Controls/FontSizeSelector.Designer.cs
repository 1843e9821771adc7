namespace CyteNor.Common.Windows.Controls
{
	partial class FontSizeSelector
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbSize = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// cmbSize
			// 
			this.cmbSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSize.FormattingEnabled = true;
			this.cmbSize.Items.AddRange(new object[] {
			"8",
			"9",
			"10",
			"11",
			"12",
			"14",
			"16",
			"18",
			"20",
			"22",
			"24",
			"26",
			"28",
			"36",
			"48",
			"72"});
			this.cmbSize.Location = new System.Drawing.Point(0, 0);
			this.cmbSize.Name = "cmbSize";
			this.cmbSize.Size = new System.Drawing.Size(50, 21);
			this.cmbSize.TabIndex = 1;
			this.cmbSize.Leave += new System.EventHandler(this.cmbSize_Leave);
			this.cmbSize.Enter += new System.EventHandler(this.cmbSize_Enter);
			this.cmbSize.SelectedIndexChanged += new System.EventHandler(this.cmbSize_SelectedIndexChanged);
			this.cmbSize.Resize += new System.EventHandler(this.cmbSize_Resize);
			this.cmbSize.TextChanged += new System.EventHandler(this.cmbSize_TextChanged);
			this.cmbSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSize_KeyDown);
			// 
			// FontSizeSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmbSize);
			this.Name = "FontSizeSelector";
			this.Size = new System.Drawing.Size(50, 21);
			this.Resize += new System.EventHandler(this.FontSizeSelector_Resize);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ComboBox cmbSize;
	}
}
