/*
 * Shows a title label followed by a drop-down list, and keeps its own retained position separate
 * from the index the list displays. User choices arrive through the list's SelectedIndexChanged,
 * and program choices come from SetSelectedIndex or SetItemFromString. Both go to ChangeSelection,
 * which asks OnSelectedChanging and then either shows the retained position again or adopts the
 * new one and raises OnSelectedChanged. Two shared flags stop list updates made by the code from
 * re-entering this logic, and silence OnSelectedChanged for changes made from inside a changing
 * handler. Serialization writes the title and the text of the retained item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using CyteNor.Teleacte.Base.BAL.Enums;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques
{
	/// <summary>
	/// Ligne titre + liste de choix. Chaque changement de choix, par l'utilisateur ou par
	/// SetSelectedIndex, passe d'abord par OnSelectedChanging, qui peut l'annuler, puis par
	/// OnSelectedChanged. Un choix fait par un gestionnaire de OnSelectedChanging pour revenir en
	/// arrière n'est pas signalé par OnSelectedChanged.
	/// </summary>
	public class ucPrintableCombobox : cSerializableControl
	{
		#region Variables
		/// <summary>
		/// Only stored and returned through ComplexDataType in this class.
		/// </summary>
		private ComplexDataTypeID _complexDataType = ComplexDataTypeID.NULL;
		private bool _bolIsReadOnly = false;
		/// <summary>
		/// Position retenue, celle que rendent GetSelectedItem et la sérialisation
		/// </summary>
		private int _i32SelectedIndex = -1;
		/// <summary>
		/// True while ShowIndex writes the list's index, so the SelectedIndexChanged raised by that
		/// write is not taken for a user choice.
		/// </summary>
		private bool _bolIsSettingIndex = false;
		/// <summary>
		/// True while OnSelectedChanging handlers run; a nested ChangeSelection started from such a
		/// handler then skips OnSelectedChanged.
		/// </summary>
		private bool _bolIsInChanging = false;
		private System.ComponentModel.IContainer components = null;
		private Label lblTitle;
		private ComboBox cbxValues;
		#endregion

		#region Delegates
		public delegate void SelectedChangedHandler(object sender, PositionChangedEventArgs e);
		public event SelectedChangedHandler OnSelectedChanged;

		public delegate void SelectedChangingHandler(object sender, PositionChangingCancelEventArgs e);
		public event SelectedChangingHandler OnSelectedChanging;
		#endregion

		#region methode de base
		public ucPrintableCombobox()
		{
			InitializeComponent();
		}
		#endregion

		#region propriete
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

		/// <summary>
		/// En lecture seule la liste est figée sur son choix
		/// </summary>
		public bool BolIsReadOnly
		{
			get { return _bolIsReadOnly; }
			set
			{
				_bolIsReadOnly = value;
				// Disabling the list stops only user choices; SetSelectedIndex and
				// SetItemFromString still change the position.
				cbxValues.Enabled = !_bolIsReadOnly;
			}
		}
		#endregion

		#region methodes publiques
		public void AddComboValue(RadListDataItem pItem)
		{
			cbxValues.Items.Add(pItem);
		}

		public int GetComboValuesCount()
		{
			return cbxValues.Items.Count;
		}

		public RadListDataItem GetSelectedItem()
		{
			return GetItemFromIndex(_i32SelectedIndex);
		}

		/// <summary>
		/// Null hors de la liste (-1 compris)
		/// </summary>
		public RadListDataItem GetItemFromIndex(int pI32Index)
		{
			if (pI32Index < 0 || pI32Index >= cbxValues.Items.Count)
				return null;
			return cbxValues.Items[pI32Index] as RadListDataItem;
		}

		public void SetSelectedIndex(int pI32Index)
		{
			// Asking again for the retained position raises no event at all.
			if (pI32Index != _i32SelectedIndex)
			{
				ChangeSelection(pI32Index);
			}
		}

		/// <summary>
		/// Choisit l'élément de ce texte; un texte absent de la liste ne laisse aucun choix
		/// </summary>
		public void SetItemFromString(string pStrText)
		{
			int i32Index = -1;
			// Stops at the first match, compared ordinally and ignoring case: with items "Oui" and
			// "Non", the text "non" gives index 1, while a text with no match leaves -1.
			for (int i = 0; i < cbxValues.Items.Count && i32Index < 0; i++)
			{
				RadListDataItem item = cbxValues.Items[i] as RadListDataItem;
				if (item != null && string.Equals(item.Text, pStrText, StringComparison.OrdinalIgnoreCase))
					i32Index = i;
			}
			SetSelectedIndex(i32Index);
		}
		#endregion

		#region event UC
		/// <summary>
		/// Annulé, le changement remet la liste sur la position retenue
		/// </summary>
		private void ChangeSelection(int pI32Index)
		{
			PositionChangingCancelEventArgs argsChanging = new PositionChangingCancelEventArgs(pI32Index);
			// The previous value is restored rather than cleared, so a nested call made from a
			// handler does not end the outer call's changing phase early.
			bool bolWasInChanging = _bolIsInChanging;
			_bolIsInChanging = true;
			if (OnSelectedChanging != null)
				OnSelectedChanging(this, argsChanging);
			_bolIsInChanging = bolWasInChanging;

			if (argsChanging.Cancel)
			{
				// On cancel the list is shown back on the retained position; if a handler already
				// changed it through a nested call, that new position is the one shown.
				ShowIndex(_i32SelectedIndex);
				return;
			}

			// Retained before the list is updated, so OnSelectedChanged handlers already get the
			// new item from GetSelectedItem.
			_i32SelectedIndex = pI32Index;
			ShowIndex(pI32Index);
			if (OnSelectedChanged != null && !_bolIsInChanging)
				OnSelectedChanged(this, new PositionChangedEventArgs(pI32Index));
		}

		/// <summary>
		/// Moves the displayed list without going through ChangeSelection; saving and restoring the
		/// flag keeps it right when calls nest.
		/// </summary>
		private void ShowIndex(int pI32Index)
		{
			bool bolWasSetting = _bolIsSettingIndex;
			_bolIsSettingIndex = true;
			cbxValues.SelectedIndex = pI32Index;
			_bolIsSettingIndex = bolWasSetting;
		}

		private void cbxValues_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignores writes made by ShowIndex and any index already retained, so only a real user
			// change reaches ChangeSelection.
			if (!_bolIsSettingIndex && cbxValues.SelectedIndex != _i32SelectedIndex)
			{
				ChangeSelection(cbxValues.SelectedIndex);
			}
		}

		/// <summary>
		/// Les éléments gardent la police et la couleur qui leur sont données (en-têtes de groupe)
		/// </summary>
		private void cbxValues_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			// An index of -1 draws only the background and the focus rectangle.
			if (e.Index >= 0)
			{
				RadListDataItem item = cbxValues.Items[e.Index] as RadListDataItem;
				Font font = (item != null && item.Font != null) ? item.Font : e.Font;
				// The item's own colour is used only on rows that are not selected, so a selected
				// row takes the text colour passed in e.
				Color color = (item != null && !item.ForeColor.IsEmpty && (e.State & DrawItemState.Selected) == 0) ? item.ForeColor : e.ForeColor;
				TextRenderer.DrawText(e.Graphics, Convert.ToString(cbxValues.Items[e.Index]), font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			}
			e.DrawFocusRectangle();
		}

		/// <summary>
		/// La liste occupe la place laissée par le titre
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// Returns while the list has not been created yet.
			if (cbxValues == null)
				return;
			cbxValues.Location = new Point(lblTitle.Right + 2, 0);
			// Example: a title ending at x 35 puts the list at x 37, and in a control 308 wide the
			// list gets 271 pixels; it never gets less than 40, even when the title fills the
			// control.
			cbxValues.Width = Math.Max(40, this.Width - cbxValues.Left);
		}
		#endregion

		#region methode cSerializableControl
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			RadListDataItem item = GetSelectedItem();
			this.AddAttributeToNode(pSerialisedNode, "name", this.lblTitle.Text, false);
			// With no retained item (-1 or out of range), the value is written as an empty string.
			this.AddAttributeToNode(pSerialisedNode, "value", item != null ? item.Text : string.Empty, false);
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
		/// Builds the title and an owner-drawn, drop-down-only list, and wires its DrawItem and
		/// SelectedIndexChanged to the handlers above; OnLayout replaces the fixed list position
		/// set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.cbxValues = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(0, 4);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(35, 13);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Titre";
			// 
			// cbxValues
			// 
			this.cbxValues.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbxValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxValues.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbxValues.Location = new System.Drawing.Point(140, 0);
			this.cbxValues.Name = "cbxValues";
			this.cbxValues.Size = new System.Drawing.Size(168, 21);
			this.cbxValues.TabIndex = 1;
			this.cbxValues.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbxValues_DrawItem);
			this.cbxValues.SelectedIndexChanged += new System.EventHandler(this.cbxValues_SelectedIndexChanged);
			// 
			// ucPrintableCombobox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.cbxValues);
			this.Controls.Add(this.lblTitle);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ucPrintableCombobox";
			this.Size = new System.Drawing.Size(308, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
