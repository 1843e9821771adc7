/*
 * Shows one line made of a title, a value, and two small glyphs, an arrow and a cross, which are
 * visible only while the line is activated. ActivateLine switches the highlight background and the
 * glyphs together, whereas the IsActivated setter changes only the flag. The constructor attaches
 * drag handlers to the title and value labels, and they are removed for good once the line becomes
 * read-only. The cross does not touch the value: it raises OnDeleteValue with the line's data
 * type. Serialization writes the title and value texts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CyteNor.Teleacte.Base.BAL.Enums;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques
{
	/// <summary>
	/// Ligne titre + valeur d'une donnée de l'acte. Un clic sur la ligne l'active : la flèche verte
	/// apparaît, un clic dessus reporte dans la valeur le texte sélectionné dans l'acte, la croix
	/// remet la valeur d'origine. Un texte glissé sur la ligne la met à jour aussi.
	/// </summary>
	public class ucPrintableLabel : cSerializableControl
	{
		#region Variables
		private ComplexDataTypeID _complexDataType = ComplexDataTypeID.NULL;
		private bool _bolIsReadOnly = false;
		private bool _bolIsActivated = false;
		/// <summary>
		/// Background shown while the line is activated.
		/// </summary>
		private Color _colorActivated = Color.FromArgb(255, 255, 192);
		private System.ComponentModel.IContainer components = null;
		private Label lblTitle;
		private Label lblValue;
		private Label lblArrow;
		private Label lblDelete;
		private ToolTip toolTip;
		#endregion

		#region Delegates
		public delegate void DeleteValueHandler(ucPrintableLabel sender, ComplexDataTypeID pTypeField);
		public event DeleteValueHandler OnDeleteValue;
		#endregion

		#region methode de base
		public ucPrintableLabel()
		{
			InitializeComponent();
			SetDragEvents();
		}
		#endregion

		#region propriete
		/// <summary>
		/// Type de la donnée portée par la ligne, transmis avec le texte saisi
		/// </summary>
		public ComplexDataTypeID ComplexDataType
		{
			get { return _complexDataType; }
			set { _complexDataType = value; }
		}

		public override string TagName
		{
			get { return "item"; }
		}

		public Label LabelTitre
		{
			get { return lblTitle; }
		}

		public Label LabelValue
		{
			get { return lblValue; }
		}

		public Label Arrow
		{
			get { return lblArrow; }
		}

		public string LabelValueText
		{
			get { return lblValue.Text; }
			set { lblValue.Text = value; }
		}

		/// <summary>
		/// Vrai tant que la ligne attend une valeur (flèche visible)
		/// </summary>
		public bool IsActivated
		{
			get { return _bolIsActivated; }
			set { _bolIsActivated = value; }
		}

		/// <summary>
		/// Une ligne en lecture seule ne prend plus de texte glissé
		/// </summary>
		public bool BolIsReadOnly
		{
			get { return _bolIsReadOnly; }
			set
			{
				_bolIsReadOnly = value;
				if (_bolIsReadOnly)
				{
					// Setting the property back to false does not attach the drag handlers again.
					UnsetDragEvents();
				}
			}
		}
		#endregion

		#region methodes publiques
		public void ActivateLine(bool pBolActivate)
		{
			ActivateLine(pBolActivate, false);
		}

		/// <summary>
		/// Active ou désactive la ligne; pBolValueUpdated affiche la valeur en gras, comme une
		/// valeur reportée
		/// </summary>
		public void ActivateLine(bool pBolActivate, bool pBolValueUpdated)
		{
			_bolIsActivated = pBolActivate;
			this.BackColor = pBolActivate ? _colorActivated : Color.Transparent;
			lblArrow.Visible = pBolActivate;
			lblDelete.Visible = pBolActivate;
			if (pBolValueUpdated)
			{
				// A new bold font is built from the current one; passing false keeps whatever font
				// the value already has, so bold stays until it is changed elsewhere.
				lblValue.Font = new Font(lblValue.Font, FontStyle.Bold);
			}
		}

		/// <summary>
		/// Retire le glisser-déposer de la ligne
		/// </summary>
		public void UnsetDragEvents()
		{
			this.AllowDrop = false;
			// Handlers added with one delegate instance can be removed with another, since
			// delegates compare by target and method; the control's own AllowDrop is cleared as
			// well.
			foreach (Label label in new Label[] { lblTitle, lblValue })
			{
				label.AllowDrop = false;
				label.DragEnter -= new DragEventHandler(OnDragEnter);
				label.DragDrop -= new DragEventHandler(OnDragDrop);
				label.DragLeave -= new EventHandler(OnDragLeave);
			}
		}
		#endregion

		#region event UC
		private void SetDragEvents()
		{
			// Called from the constructor; only the title and value labels get handlers, not the
			// glyphs.
			foreach (Label label in new Label[] { lblTitle, lblValue })
			{
				label.AllowDrop = true;
				label.DragEnter += new DragEventHandler(OnDragEnter);
				label.DragDrop += new DragEventHandler(OnDragDrop);
				label.DragLeave += new EventHandler(OnDragLeave);
			}
		}

		private void lblDelete_Click(object sender, EventArgs e)
		{
			if (OnDeleteValue != null)
			{
				// The line leaves its value as it is; only the event carries the request and the
				// data type.
				OnDeleteValue(this, _complexDataType);
			}
		}

		/// <summary>
		/// La valeur occupe la place laissée par le titre, la flèche et la croix
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (lblValue == null)
				return;
			int i32Right = this.Width - lblArrow.Width - lblDelete.Width;
			lblDelete.Location = new Point(this.Width - lblDelete.Width, 1);
			lblArrow.Location = new Point(i32Right, 1);
			lblValue.Location = new Point(lblTitle.Right, 2);
			lblValue.Size = new Size(Math.Max(0, i32Right - lblTitle.Right), lblTitle.Height);
		}
		#endregion

		#region methode cSerializableControl
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			this.AddAttributeToNode(pSerialisedNode, "name", this.lblTitle.Text, false);
			// The value text is written as displayed, empty when none was set.
			this.AddAttributeToNode(pSerialisedNode, "value", this.lblValue.Text, false);
		}
		#endregion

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
		/// Builds the four labels and the tooltip; clicks on the control, the title and the value
		/// all go to OnLabelClick, the arrow goes to OnArrowClick, and both glyphs start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblValue = new System.Windows.Forms.Label();
			this.lblArrow = new System.Windows.Forms.Label();
			this.lblDelete = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(0, 2);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(35, 13);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Titre";
			this.lblTitle.Click += new System.EventHandler(this.OnLabelClick);
			// 
			// lblValue
			// 
			this.lblValue.AutoEllipsis = true;
			this.lblValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblValue.Location = new System.Drawing.Point(35, 2);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(238, 13);
			this.lblValue.TabIndex = 1;
			this.lblValue.Click += new System.EventHandler(this.OnLabelClick);
			// 
			// lblArrow
			// 
			this.lblArrow.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblArrow.ForeColor = System.Drawing.Color.Green;
			this.lblArrow.Location = new System.Drawing.Point(273, 1);
			this.lblArrow.Name = "lblArrow";
			this.lblArrow.Size = new System.Drawing.Size(17, 17);
			this.lblArrow.TabIndex = 2;
			this.lblArrow.Text = "◄";
			this.lblArrow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblArrow.Visible = false;
			this.toolTip.SetToolTip(this.lblArrow, "Reporter le texte sélectionné");
			this.lblArrow.Click += new System.EventHandler(this.OnArrowClick);
			// 
			// lblDelete
			// 
			this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblDelete.ForeColor = System.Drawing.Color.Firebrick;
			this.lblDelete.Location = new System.Drawing.Point(290, 1);
			this.lblDelete.Name = "lblDelete";
			this.lblDelete.Size = new System.Drawing.Size(17, 17);
			this.lblDelete.TabIndex = 3;
			this.lblDelete.Text = "×";
			this.lblDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDelete.Visible = false;
			this.toolTip.SetToolTip(this.lblDelete, "Remettre à zéro la valeur");
			this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
			// 
			// ucPrintableLabel
			// 
			this.AllowDrop = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblValue);
			this.Controls.Add(this.lblArrow);
			this.Controls.Add(this.lblDelete);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ucPrintableLabel";
			this.Size = new System.Drawing.Size(308, 19);
			this.Click += new System.EventHandler(this.OnLabelClick);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
