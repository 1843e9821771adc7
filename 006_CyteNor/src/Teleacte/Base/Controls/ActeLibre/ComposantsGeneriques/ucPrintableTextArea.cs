using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CyteNor.Teleacte.Base.BAL.Enums;
using System.Drawing.Printing;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques
{
	/// <summary>
	/// Texte saise sur plusieur lignes
	/// </summary>
	public class ucPrintableTextArea : cSerializableControl
	{
		#region Variables
		private CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID _complexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
		private bool _bolIsReadOnly = false;
		private System.ComponentModel.IContainer components = null;
		private Label lblTitle;

		private RichTextBox lblValue;
		#endregion

		#region methode de base
		public ucPrintableTextArea()
		{
			InitializeComponent();
		} 
		#endregion

		#region propriete
		/// <summary>
		/// Obient ou definit le type complexe rep
		/// </summary>
		public CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID ComplexDataType
		{
			get { return _complexDataType; }
			set { _complexDataType = value; }
		}

		/// <summary>
		/// Obient le nom de la balise xml
		/// </summary>
		public override string TagName
		{
			get
			{
				return "multilineItem";
			}
		}

		/// <summary>
		/// donne accées au label titre
		/// </summary>
		public Label LabelTitre
		{
			get { return lblTitle; }
		}

		/// <summary>
		/// Donne accées au label value
		/// </summary>
		public RichTextBox LabelValue
		{
			get { return lblValue; }
			set { lblValue = value; }
		}
		/// <summary>
		/// Obtient ou definit si le UC est en mode lecture seul
		/// </summary>
		public bool BolIsReadOnly
		{
			get { return _bolIsReadOnly; }
			set
			{
				_bolIsReadOnly = value;
				if (_bolIsReadOnly)
				{
				}
			}
		} 
		#endregion

		#region event UC
		/// <summary>
		/// Drag events on the text box are forwarded to the base control's handling, so a drop on
		/// the value acts as a drop on the component.
		/// </summary>
		private void lblValue_DragLeave(object sender, EventArgs e)
		{
			base.OnDragLeave(sender, e);
		}
		/// <summary>
		/// DragEnter de la donnee (lblValue)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblValue_DragEnter(object sender, DragEventArgs e)
		{
			base.OnDragEnter(sender, e);
		}

		/// <summary>
		/// DragDrop de la donnee (lblValue)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblValue_DragDrop(object sender, DragEventArgs e)
		{
			base.OnDragDrop(sender, e);
		}

		/// <summary>
		/// Sizes the box to its content height. Scroll bars are off, so the box must grow to show
		/// every line, and the control grows and shrinks with it.
		/// </summary>
		private void Donnee_ContentsResized(object sender, ContentsResizedEventArgs e)
		{
			RichTextBox box = sender as RichTextBox;
			if (box != null)
			{
				box.Size = new Size(box.Size.Width, e.NewRectangle.Height);
			}
		}
		#endregion

		#region methode cSerializableControl
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			// RichTextBox.Text is plain text, so any formatting in the box is not saved.
			this.AddAttributeToNode(pSerialisedNode, "name", this.lblTitle.Text, false);
			this.AddAttributeToNode(pSerialisedNode, "value", this.lblValue.Text, false);
		}

		private void lblValue_ContentsResized(object sender, ContentsResizedEventArgs e)
		{
			// Same sizing as Donnee_ContentsResized plus a 5-pixel margin. Example: content of 40
			// gives a box of 45.
			lblValue.Size = new System.Drawing.Size(lblValue.Size.Width, e.NewRectangle.Height + 5);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblValue = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(0, 2);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Padding = new System.Windows.Forms.Padding(1);
			this.lblTitle.Size = new System.Drawing.Size(35, 15);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Titre";
			// 
			// lblValue
			// 
			this.lblValue.BackColor = System.Drawing.Color.White;
			this.lblValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblValue.Location = new System.Drawing.Point(3, 20);
			this.lblValue.Name = "lblValue";
			this.lblValue.ReadOnly = true;
			this.lblValue.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.lblValue.Size = new System.Drawing.Size(257, 45);
			this.lblValue.TabIndex = 12;
			this.lblValue.Text = "";
			this.lblValue.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.Donnee_ContentsResized);
			// 
			// ucPrintableTextArea
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblValue);
			this.Controls.Add(this.lblTitle);
			this.Name = "ucPrintableTextArea";
			this.Size = new System.Drawing.Size(263, 68);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
