/*
 * Shows a bold title label above a thin blue horizontal line; setting StrTitle, directly or
 * through the constructor, copies the text to the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace CyteNor.Teleacte.Base.Controls
{
	/// <summary>
	/// Composant de l'acte libre avec titre + trait
	/// </summary>
	public class DSCADSectionTitle : UserControl
	{
		#region Variables
		/// <summary>
		/// Titre saisi
		/// </summary>
		private string _strTitle = null;
		private System.ComponentModel.IContainer components = null;
		private RadLabel lblTitle;
		private RadPanel ligne;
		#endregion

		#region Constructeurs
		public DSCADSectionTitle()
		{
			InitializeComponent();
		}

		public DSCADSectionTitle(string pStrTitle)
			:this()
		{
			this.StrTitle = pStrTitle;
		}
		#endregion

		#region Proprietes
		public string StrTitle
		{
			get { return this._strTitle; }
			set
			{
				this._strTitle = value;
				this.lblTitle.Text = this._strTitle;
			}
		}
		#endregion

		#region Fonctions privées
		/// <summary>
		/// Returns null for every input, whatever the type string.
		/// </summary>
		private Image GetImage(string pStrType)
		{
			if (pStrType == "Rédacteur")
			{
				return null;
			}
			else
			{
				return null;
			}
		}
		#endregion

		#region IDisposable Members
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The line and the label are disposed here whatever the disposing flag, before the
			// base disposal.
			this.ligne.Dispose();
			this.lblTitle.Dispose();
            base.Dispose(disposing);
		}
		#endregion

		#region Code généré par le Concepteur de composants
		/// <summary>
		/// The line is anchored left and right so it stretches with the control's width, and its
		/// border primitive's colour gives it its blue.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTitle = new Telerik.WinControls.UI.RadLabel();
			this.ligne = new Telerik.WinControls.UI.RadPanel();
			((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ligne)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblTitle.Location = new System.Drawing.Point(3, 3);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(42, 19);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "Titre";
			// 
			// ligne
			// 
			this.ligne.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ligne.Location = new System.Drawing.Point(3, 22);
			this.ligne.Name = "ligne";
			this.ligne.Size = new System.Drawing.Size(1027, 2);
			this.ligne.TabIndex = 12;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.ligne.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(131)))), ((int)(((byte)(238)))));
			// 
			// DSCADSectionTitle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ligne);
			this.Controls.Add(this.lblTitle);
			this.Name = "DSCADSectionTitle";
			this.Size = new System.Drawing.Size(1037, 30);
			((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ligne)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
