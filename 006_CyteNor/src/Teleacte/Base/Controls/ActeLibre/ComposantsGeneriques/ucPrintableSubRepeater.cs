/*
 * Lays out serializable child controls in a FlowLayoutPanel inside a Telerik group box whose
 * caption is the title, and serializes them under a "sublist" node. AddUserControl fits each child
 * to the panel's inner width and resizes the whole control, keeping the space around the panel
 * while the panel grows. Label and arrow clicks on children are forwarded through OnClickLabel and
 * OnClickArrow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques
{
	public partial class ucPrintableSubRepeater : cSerializableControl
	{
		public event TextEnterHandler OnFieldEnter;
		public event ClickLabelHandler OnClickLabel;
		public event ClickArrowHandler OnClickArrow;

		private FlowLayoutPanel Container;
		private RadGroupBox panel;
		private ToolTip ToolTip;

		#region ToolTipTextes
		private struct ToolTipTextes
		{
			public const string AJOUTER_MASCULIN = "Ajouter un ";
			public const string AJOUTER_FEMININ = "Ajouter une ";
			public const string SUPPRIMER_MASCULIN = "Supprimer un ";
			public const string SUPPRIMER_FEMININ = "Supprimer une ";
		}
		#endregion

		#region Variables
		private object _objectType = null;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Height of everything around Container, measured just before each child is added.
		/// </summary>
		private int heightDifference;
		private RadButton btnDelete;
		private RadButton btnAdd;
		private RoundRectShape roundRectShape1;
		private bool _bolIsReadOnly = false;
		#endregion

		#region init
		public ucPrintableSubRepeater()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Read-only mode is applied right after InitializeComponent, so the drag handlers are
		/// removed from the start.
		/// </summary>
		public ucPrintableSubRepeater(bool pBolIsReadonly) : this()
		{
			_bolIsReadOnly = pBolIsReadonly;
			if (_bolIsReadOnly)
			{
				SetReadonlyMode();
			}
		}
		#endregion

		#region events
		private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
		{
			if (OnFieldEnter != null)
			{
				OnFieldEnter(sender, fieldType, text);
			}
		}

		private void ClickLabel(object sender, EventArgs e)
		{
			if (OnClickLabel != null)
			{
				OnClickLabel(sender, e);
			}
		}

		private void ClickArrow(object sender, EventArgs e)
		{
			if (OnClickArrow != null)
			{
				OnClickArrow(sender, e);
			}
		}
		#endregion

		#region delegates
		public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, string text);
		public delegate void ClickLabelHandler(object sender, EventArgs e);
		public delegate void ClickArrowHandler(object sender, EventArgs e);
		#endregion

		#region Proprietes
		public object ObjectType
		{
			get { return _objectType; }
			set { _objectType = value; }
		}

		public string Title
		{
			get { return panel.Text; }
			set
			{
				panel.Text = value;
				SetToolTip(value);
			}
		}

		public RadButton boutonadd
		{
			get { return btnAdd; }
			set { btnAdd = value; }
		}

		public RadButton boutondelete
		{
			get { return btnDelete; }
			set { btnDelete = value; }
		}

		public bool BolIsReadOnly
		{
			get { return _bolIsReadOnly; }
			set
			{
				_bolIsReadOnly = value;
				// Only switching to read-only does anything; setting false afterwards does not
				// re-attach the drag handlers.
				if (_bolIsReadOnly)
				{
					SetReadonlyMode();
				}
			}
		}
		#endregion

		#region methodes
		public override string TagName
		{
			get { return "sublist"; }
		}

		public void AddUserControl(cSerializableControl pControl)
		{
			pControl.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(this.ClickLabel);
			pControl.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(this.ClickArrow);
			// Example: a control 100 high with a Container 70 high gives a difference of 30; if
			// Container grows to 150 after the add, the control becomes 180 high. This relies on
			// Container resizing itself when the child is added.
			this.heightDifference = this.Height - this.Container.Height;

			// Inner width is the panel width minus its left and right padding; the child's own
			// height is kept.
			pControl.Size = new System.Drawing.Size(Container.Size.Width
				- Container.Padding.Left - Container.Padding.Right, 
				pControl.Size.Height);

			this.Container.Controls.Add(pControl);
			this.Size = new System.Drawing.Size(this.Size.Width, Container.Height + heightDifference);
		}

		public void SetToolTip(string pStrTexte)
		{
		}

		/// <summary>
		/// Detaches these handlers from the control's drag events; calling this again, or when they
		/// were never attached, has no effect.
		/// </summary>
		public void SetReadonlyMode()
		{
			this.DragDrop -= new DragEventHandler(OnDragDrop);
			this.DragEnter -= new DragEventHandler(OnDragEnter);
			this.DragLeave -= new EventHandler(OnDragLeave);
		}

		/// <summary>
		/// Hides the group box header and content elements while leaving the control itself and its
		/// size in place.
		/// </summary>
		public void HideContainer()
		{
			panel.GroupBoxElement.Content.Visibility = ElementVisibility.Hidden;
			panel.GroupBoxElement.Header.Visibility = ElementVisibility.Hidden;
		}
		#endregion

		#region methode cSerializableControl
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			AddAttributeToNode(pSerialisedNode, "title", panel.Text);

			// Children are written in Controls collection order; each must be a
			// cSerializableControl or the foreach cast throws InvalidCastException.
			foreach (cSerializableControl oControl in Container.Controls)
			{
				oControl.Serialize(pSerialisedNode);
			}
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
	}
}
