/*
 * Provides a WinForms lookup control that pairs a code box with a value field and resolves both
 * against the rows of a DataTable. Typing a code runs a prefix LIKE filter on the code column, and
 * typing a value runs a contains LIKE filter on the value column; both sort by the value column. A
 * single exact hit swaps a value TextBox into the last layout column and fills the other field.
 * Otherwise a ComboBox listing the candidates is swapped in, and its Tag holds the matching rows
 * in item order. Cancel flags fence programmatic text writes so the TextChanged handlers do not
 * start a new search, and three events report the results.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace CyteNor.Common.Windows.Controls
{
	/// <summary>
	/// Summary description for SearchTextBox.
	/// </summary>
	public class SearchTextBox : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds the code label in column 0 for the life of the control, and SetPanelColumns
		/// rebuilds every column after it. Removals go by Controls collection index, so that order
		/// has to match the column order.
		/// </summary>
		private TableLayoutPanel _LayoutPanel;
		/// <summary>
		/// Created in the constructor, not in InitializeComponent, and placed in column 1 only
		/// while the code part is shown.
		/// </summary>
		private TextBox	_CodeTextBox = null;
		private Label	_CodeLabel;
		private Label	_ValueLabel = null;
		/// <summary>
		/// The ComboBox and the TextBox below share the value column, and only one of them is in
		/// the panel at a time.
		/// </summary>
		private ComboBox _ValueComboBox = null;
		private TextBox _ValueTextBox = null;
		/// <summary>
		/// Text of the CustomMember column of the last resolved row. It is null after a lookup that
		/// did not resolve to one row.
		/// </summary>
		private string	_strCustomValue = null;
		/// <summary>
		/// Column index of whichever value control is in the panel: 3 when the code box and value
		/// label are shown, 1 when they are not. It also serves as the index into the panel's
		/// Controls collection.
		/// </summary>
		private int		_i32ValueId = 1;
		/// <summary>
		/// While true, UpdateCodeText does nothing, so code text written by a value lookup does not
		/// start a new code search.
		/// </summary>
		private bool	_CodeTextBoxCancelUpdate = false;
		/// <summary>
		/// While true, the typing path of UpdateValueText skips its search. It guards writes to
		/// both the value TextBox and the ComboBox.
		/// </summary>
		private bool	_ValueComboBoxCancelUpdate = false;
		/// <summary>
		/// Set after a committed combo selection so that the next typing-path update skips its
		/// search once; that update clears it again.
		/// </summary>
		private bool	_bolCancel = false;
		/// <summary>
		/// Rows searched by both lookups. With no table, typing runs no search and raises no change
		/// events.
		/// </summary>
		private DataTable		_dtBindings = null;
		/// <summary>
		/// Column names go unquoted into the DataTable.Select filters. Both the code member and the
		/// value member must be non-empty for any search to run, and the value member also sorts
		/// the results.
		/// </summary>
		private string			_strCodeDatasourceMember = string.Empty;
		private string			_strValueDatasourceMember = string.Empty;
		/// <summary>
		/// Optional column copied into _strCustomValue on a single-row match. When it is empty,
		/// CustomValueChanged is never raised.
		/// </summary>
		private string			_strCustomValueDatasourceMember = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SearchTextBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The remaining child controls are built here after InitializeComponent, which creates
			// only the panel and the code label; SetPanelColumns later adds them to the panel.
			_CodeTextBox = new System.Windows.Forms.TextBox();
			this._CodeTextBox.TextChanged += new EventHandler(this._CodeTextBox_TextChanged);
			_ValueLabel = new System.Windows.Forms.Label();
			_ValueComboBox = new System.Windows.Forms.ComboBox();
			// Typing and list selection both end in UpdateValueText, with a flag choosing the
			// selection path or the typing path.
			this._ValueComboBox.TextChanged += new System.EventHandler(this._ValueComboBox_TextChanged);
			this._ValueComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._ValueComboBox_KeyDown);
			this._ValueComboBox.SelectionChangeCommitted += new System.EventHandler(this._ValueComboBox_SelectionChangeCommitted);
			_ValueTextBox = new System.Windows.Forms.TextBox();
			this._ValueTextBox.TextChanged += new System.EventHandler(this._ValueTextBox_TextChanged);
			// 
			// _CodeTextBox
			// 
			this._CodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._CodeTextBox.Location = new System.Drawing.Point(38, 4);
			this._CodeTextBox.Name = "_CodeTextBox";
			this._CodeTextBox.Size = new System.Drawing.Size(137, 20);
			this._CodeTextBox.TabIndex = 1;
			// 
			// _ValueLabel
			// 
			this._ValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._ValueLabel.AutoSize = true;
			this._ValueLabel.Location = new System.Drawing.Point(170, 1);
			this._ValueLabel.Name = "_ValueLabel";
			this._ValueLabel.Size = new System.Drawing.Size(30, 25);
			this._ValueLabel.TabIndex = 2;
			this._ValueLabel.Text = "Value";
			this._ValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _ValueComboBox
			// 
			this._ValueComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._ValueComboBox.FormattingEnabled = true;
			this._ValueComboBox.Location = new System.Drawing.Point(206, 4);
			this._ValueComboBox.Name = "_ValueComboBox";
			this._ValueComboBox.Size = new System.Drawing.Size(304, 21);
			this._ValueComboBox.TabIndex = 3;
			this._ValueComboBox.Visible = true;
			// 
			// _ValueTextBox
			// 
			this._ValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._ValueTextBox.Location = new System.Drawing.Point(206, 4);
			this._ValueTextBox.Name = "_ValueTextBox";
			this._ValueTextBox.Size = new System.Drawing.Size(304, 21);
			this._ValueTextBox.TabIndex = 3;
			// The ComboBox starts as the value control; the TextBox stays hidden and out of the
			// panel until a lookup resolves a single row.
			this._ValueTextBox.Visible = false;
			// 
			// SearchTextBox
			//
			this.SetPanelColumns(true);
		}

		#region Public Events
		/// <summary>
		/// These events are raised only from the lookup methods. The code and value events pass
		/// this with null arguments, and CustomValueChanged passes null for both.
		/// </summary>
		[Category("Property Changed"), Description("Code TextBox Changed")]
		public event EventHandler	CodeTextBoxChanged;
		[Category("Property Changed"), Description("Value TextBox Changed")]
		public event EventHandler	ValueTextBoxChanged;
		[Category("Property Changed"), Description("Custom Value Changed")]
		public event EventHandler	CustomValueChanged;
		#endregion

		#region Public Properties
		#region Content Properties
		[Category("Appearance"), Description("Code's value Property")]
		public string Code_Text
		{
			get
			{
				return this._CodeTextBox.Text;
			}
			set
			{
				// Null becomes empty text. A changed value raises TextChanged, which runs
				// UpdateCodeText, so setting a code performs the lookup and may swap the value
				// control.
				if(!string.IsNullOrEmpty(value))
					this._CodeTextBox.Text = value;
				else
					this._CodeTextBox.Text = string.Empty;
			}
		}
		[Category("Appearance"), Description("Value's value Property")]
		public string Value_Text
		{
			get
			{
				string strValueText = null;
				// Reads whichever value control is visible. If the ComboBox is showing but empty
				// while the hidden TextBox still holds text from an earlier match, that text is
				// returned instead.
				if(this._ValueTextBox.Visible)
					strValueText = this._ValueTextBox.Text;
				else
					strValueText = this._ValueComboBox.Text;
				if(string.IsNullOrEmpty(strValueText) && (!this._ValueTextBox.Visible) && (!string.IsNullOrEmpty(this._ValueTextBox.Text)))
					strValueText = this._ValueTextBox.Text;
				return strValueText;
			}
			set
			{
				// Forces the ComboBox back into the panel before the write, so the assignment goes
				// through the typing path of UpdateValueText unless a cancel flag is set.
				this.SwitchValueControl(this._ValueComboBox);
				this._ValueComboBox.Text = (value == null) ? string.Empty : value;
				// Puts the caret one place before the end: for "abc" the selection starts at index
				// 2 with length 0. Empty text is skipped because the start would be -1.
				if(this._ValueComboBox.Text.Length > 0)
					this._ValueComboBox.Select(this._ValueComboBox.Text.Length - 1, 0);
			}
		}
		[Category("Appearance"), Description("Custom value Property")]
		public string CustomValue_Text
		{
			get
			{
				// Stays null until a lookup resolves a row while CustomMember is set.
				return this._strCustomValue;
			}
		}
		#region Colors and Font
		[Category("Appearance"), Description("Code Text Control back color Property")]
		public Color CodeBackColor
		{
			get
			{
				return this._CodeTextBox.BackColor;
			}
			set
			{
				this._CodeTextBox.BackColor = value;
			}
		}
		[Category("Appearance"), Description("Text Controls back color Property")]
		public Color ValueBackColor
		{
			get
			{
				return this._ValueTextBox.BackColor;
			}
			set
			{
				// Reads the TextBox colour but writes both value controls, so the two stay in step
				// when they swap.
				this._ValueTextBox.BackColor = value;
				this._ValueComboBox.BackColor = value;
			}
		}
		[Category("Appearance"), Description("Text Controls font Property")]
		public Font TextFont
		{
			get
			{
				return this._CodeTextBox.Font;
			}
			set
			{
				this._CodeTextBox.Font = value;
				this._ValueTextBox.Font = value;
				this._ValueComboBox.Font = value;
			}
		}
		#endregion
		#endregion

		#region Behavior Properties
		[Category("Behavior"), Description("Code's value Visible Property")]
		public bool	Code_Visible
		{
			get
			{
				// True only while the four-column layout is in place.
				return (this._i32ValueId == 3) ? true : false;
			}
			set
			{
				// Compares the wanted column index (3 for shown, 1 for hidden) with the current
				// one, so the panel is rebuilt only on a real change.
				if(this._i32ValueId != ((value) ? 3 : 1))
					this.SetPanelColumns(value);
			}
		}
		[Category("Behavior"), Description("The Code label contained into the Search TextBox")]
		public string CodeLabel_Text
		{
			get
			{
				return this._CodeLabel.Text;
			}
			set
			{
				this._CodeLabel.Text = value;
			}
		}
		[Category("Behavior"), Description("The Value label contained into the Search TextBox")]
		public string ValueLabel_Text
		{
			get
			{
				return this._ValueLabel.Text;
			}
			set
			{
				this._ValueLabel.Text = value;
			}
		}
		#region Layout
		[Category("Layout Styles"), Description("The Code label size type of the Search TextBox")]
		public SizeType CodeLabelLayoutSizeType
		{
			get
			{
				return this._LayoutPanel.ColumnStyles[0].SizeType;
			}
			set
			{
				this._LayoutPanel.ColumnStyles[0].SizeType = value;
			}
		}
		[Category("Layout Styles"), Description("The Code textbox size type of the Search TextBox")]
		public SizeType CodeTextLayoutSizeType
		{
			get
			{
				// With the code part hidden, column 1 holds the value control, so the code-box
				// style reads as AutoSize and writes are dropped.
				SizeType sType = SizeType.AutoSize;
				if(this._i32ValueId == 3)
					sType = this._LayoutPanel.ColumnStyles[1].SizeType;
				return sType;
			}
			set
			{
				if(this._i32ValueId == 3)
					this._LayoutPanel.ColumnStyles[1].SizeType = value;
			}
		}
		[Category("Layout Styles"), Description("The Value label size type of the Search TextBox")]
		public SizeType ValueLabelLayoutSizeType
		{
			get
			{
				// Follows the same rule as the code box style: it applies only in the four-column
				// layout; otherwise it reads AutoSize and ignores writes.
				SizeType sType = SizeType.AutoSize;
				if(this._i32ValueId == 3)
					sType = this._LayoutPanel.ColumnStyles[2].SizeType;
				return sType;
			}
			set
			{
				if(this._i32ValueId == 3)
					this._LayoutPanel.ColumnStyles[2].SizeType = value;
			}
		}
		[Category("Layout Styles"), Description("The Value textbox size type of the Search TextBox")]
		public SizeType ValueTextLayoutSizeType
		{
			get
			{
				SizeType sType = SizeType.AutoSize;
				// Maps to column 3 in the four-column layout and to column 1 in the two-column
				// one.
				if(this._i32ValueId == 3)
					sType = this._LayoutPanel.ColumnStyles[3].SizeType;
				else
					sType = this._LayoutPanel.ColumnStyles[1].SizeType;
				return sType;
			}
			set
			{
				if(this._i32ValueId == 3)
					this._LayoutPanel.ColumnStyles[3].SizeType = value;
				else
					this._LayoutPanel.ColumnStyles[1].SizeType = value;
			}
		}
		[Category("Layout Styles"), Description("The Code label size of the Search TextBox")]
		public float CodeLabelLayoutSize
		{
			get
			{
				return this._LayoutPanel.ColumnStyles[0].Width;
			}
			set
			{
				this._LayoutPanel.ColumnStyles[0].Width = value;
			}
		}
		[Category("Layout Styles"), Description("The Code textbox size of the Search TextBox")]
		public float CodeTextLayoutSize
		{
			get
			{
				// Returns 0 and ignores writes while the code part is hidden.
				float fWidth = 0;
				if(this._i32ValueId == 3)
					fWidth = this._LayoutPanel.ColumnStyles[1].Width;
				return fWidth;
			}
			set
			{
				if(this._i32ValueId == 3)
					this._LayoutPanel.ColumnStyles[1].Width = value;
			}
		}
		[Category("Layout Styles"), Description("The Value label size of the Search TextBox")]
		public float ValueLabelLayoutSize
		{
			get
			{
				float fWidth = 0;
				if(this._i32ValueId == 3)
					fWidth = this._LayoutPanel.ColumnStyles[2].Width;
				return fWidth;
			}
			set
			{
				if(this._i32ValueId == 3)
					this._LayoutPanel.ColumnStyles[2].Width = value;
			}
		}
		[Category("Layout Styles"), Description("The Value textbox size of the Search TextBox")]
		public float ValueTextLayoutSize
		{
			get
			{
				// Uses the value column index directly, which is 3 or 1 depending on the layout.
				return this._LayoutPanel.ColumnStyles[_i32ValueId].Width;
			}
			set
			{
				this._LayoutPanel.ColumnStyles[_i32ValueId].Width = value;
			}
		}
		[Category("Layout Styles"), Description("code max value length")]
		public int CodeMaxLength
		{
			get
			{
				return this._CodeTextBox.MaxLength;
			}
			set
			{
				this._CodeTextBox.MaxLength = value;
			}
		}
		#endregion
		#endregion

		#region Data Properties
		[Category("Data"), Description("The Search TextBox data source")]
		public DataTable DataSource
		{
			get
			{
				return this._dtBindings;
			}
			set
			{
				// Only stored; no search runs on assignment, and the next text change uses the new
				// table.
				this._dtBindings = value;
			}
		}
		[Category("Data"), Description("The Search TextBox's Code data source member")]
		public string CodeMember
		{
			get
			{
				return this._strCodeDatasourceMember;
			}
			set
			{
				this._strCodeDatasourceMember = value;
			}
		}
		[Category("Data"), Description("The Search TextBox's Value data source member")]
		public string ValueMember
		{
			get
			{
				return this._strValueDatasourceMember;
			}
			set
			{
				this._strValueDatasourceMember = value;
			}
		}
		[Category("Data"), Description("The Search Custom Value data source member")]
		public string CustomMember
		{
			get
			{
				return this._strCustomValueDatasourceMember;
			}
			set
			{
				this._strCustomValueDatasourceMember = value;
			}
		}
		#endregion
		#endregion

		#region Events
		private void _CodeTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Each change in the code box re-runs the prefix search.
			this.UpdateCodeText(this._CodeTextBox.Text);
		}
		private void _ValueTextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.UpdateValueText(this._ValueTextBox, this._ValueTextBox.Text, false);
		}
		private void _ValueComboBox_TextChanged(object sender, System.EventArgs e)
		{
			this.UpdateValueText(this._ValueComboBox, this._ValueComboBox.Text, false);
		}
		private void _ValueComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Raised for a choice from the list, and the only path where the chosen row is taken
			// from the Tag array.
			this.UpdateValueText(this._ValueComboBox, this._ValueComboBox.Text, true);
		}
		private void _ValueComboBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		protected override void OnResize(EventArgs e)
		{
			// Height is pinned to 27 pixels, the designed height of the single-row panel, on every
			// resize, so only the width can change.
			this.Height = 27;
			base.OnResize(e);
		}
		#endregion

		#region Methods
		private void SwitchValueControl(System.Windows.Forms.Control ctrl)
		{
			// Compares by Controls index, which works because the value control is always the last
			// one added. With code shown the order is label, code box, value label, value control,
			// so index 3 is also column 3.
			if(this._LayoutPanel.Controls[this._i32ValueId] != ctrl)
			{
				// Held during the swap so that any TextChanged raised while the control is
				// re-parented is ignored by UpdateValueText.
				this._ValueComboBoxCancelUpdate = true;
				this._LayoutPanel.SuspendLayout();
				this._LayoutPanel.Controls.RemoveAt(this._i32ValueId);
				// Add appends the control to the end of the collection and places it in the value
				// column, keeping the collection index and the column aligned.
				this._LayoutPanel.Controls.Add(ctrl, this._i32ValueId, 0);
				this._LayoutPanel.ResumeLayout();
				this._ValueComboBoxCancelUpdate = false;
				this._ValueTextBox.Visible = (ctrl == this._ValueTextBox) ? true : false;
				this._ValueComboBox.Visible = (ctrl == this._ValueComboBox) ? true : false;
			}
		}
		private void SetPanelColumns(bool bWithCode)
		{
			this.SuspendLayout();
			// Layout is suspended around the rebuild so the panel is laid out once with the final
			// column set.
			this._LayoutPanel.SuspendLayout();
			if(this._LayoutPanel.ColumnCount > 1)
			{
				// Walks down from the last column to 1, removing one control and one style per
				// step, so column 0 and the code label stay. Counting down keeps the lower indices
				// valid as items are removed.
				for(int i32Id = this._LayoutPanel.ColumnCount - 1; i32Id > 0; i32Id --)
				{
					this._LayoutPanel.Controls.RemoveAt(i32Id);
					this._LayoutPanel.ColumnStyles.RemoveAt(i32Id);
				}
			}
			if(bWithCode)
			{
				// Four columns: code label, code box at 30 percent, value label sized to its
				// content, value control at 70 percent. The existing column 0 style is kept.
				this._LayoutPanel.ColumnCount = 4;
				this._LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
				this._LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 0));
				this._LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70));
				this._LayoutPanel.Controls.Add(this._CodeTextBox, 1, 0);
				this._LayoutPanel.Controls.Add(this._ValueLabel, 2, 0);
				this._LayoutPanel.Controls.Add(this._ValueComboBox, 3, 0);
			}
			else
			{
				// Two columns: the code label stays in column 0 and the value control takes column
				// 1 at 70 percent.
				this._LayoutPanel.ColumnCount = 2;
				this._LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70));
				this._LayoutPanel.Controls.Add(this._ValueComboBox, 1, 0);
			}
			// After a rebuild the ComboBox is the value control, so any TextBox from a resolved
			// match is dropped from the panel.
			this._ValueTextBox.Visible = false;
			this._ValueComboBox.Visible = true;
			// Becomes 3 or 1, the index later used by SwitchValueControl and the layout
			// properties.
			this._i32ValueId = this._LayoutPanel.ColumnCount - 1;
			this._LayoutPanel.ResumeLayout();
			this.ResumeLayout();
		}
		private void UpdateCodeText(string strCodeText)
		{
			this.Cursor = Cursors.WaitCursor;
			// The whole lookup, including its events, is skipped with no table, with either member
			// name empty, or while the code cancel flag is set.
			if((this._dtBindings != null) && (!this._CodeTextBoxCancelUpdate))
			{
				if((!string.IsNullOrEmpty(this._strCodeDatasourceMember)) && (!string.IsNullOrEmpty(this._strValueDatasourceMember)))
				{
					DataRow[] rows = null;
					if(!string.IsNullOrEmpty(strCodeText))
					{
						// Escapes the input for the LIKE syntax: % is stripped, [ and * are
						// wrapped in brackets, and quotes are doubled. [ is handled first so the
						// brackets added around * are not escaped again. Example: input A*1' gives
						// Code LIKE 'A[*]1''%' for a code member named Code.
						string strCode = strCodeText.Replace("%", "");
						strCode = strCode.Replace("[", "[[]").Replace("*", "[*]");
						strCode = strCode.Replace("'", "''");
						StringBuilder strSelect = new StringBuilder(string.Empty);
						strSelect.Append(this._strCodeDatasourceMember);
						strSelect.Append(" LIKE '");
						strSelect.Append(strCode);
						strSelect.Append("%'");
						// Rows come back sorted by the value column, which is also the order of
						// the combo items.
						rows = this._dtBindings.Select(strSelect.ToString(), this._strValueDatasourceMember);
					}
					// Resolves only when exactly one row matches and its code equals the typed
					// text by string.Compare, which is case-sensitive. Example: with codes 10 and
					// 100, typing 10 matches both and lists them, while typing 100 matches one row
					// and resolves.
					if((rows != null) && (rows.Length == 1) && (string.Compare(strCodeText, rows[0][this._strCodeDatasourceMember].ToString()) == 0))
					{
						this.SwitchValueControl(this._ValueTextBox);
						// The flag stops the value TextBox write from starting a value-side
						// search.
						this._ValueComboBoxCancelUpdate = true;
						this._ValueTextBox.Text = rows[0][this._strValueDatasourceMember].ToString();
						this._ValueComboBoxCancelUpdate = false;
						if(!string.IsNullOrEmpty(this._strCustomValueDatasourceMember))
						{
							// If reading the column throws, the previous custom value stays. An
							// exception from the handler is swallowed after the new value is
							// stored.
							try
							{
								this._strCustomValue = rows[0][this._strCustomValueDatasourceMember].ToString();
								this.CustomValueChanged(null, null);
							}
							catch
							{
							}
						}
					}
					else
					{
						this.SwitchValueControl(this._ValueComboBox);
						this._ValueComboBox.BeginUpdate();
						// Tag receives the same array the items are built from, so item index i is
						// row i. With empty code text, rows is null, so the list ends empty and
						// Tag is null.
						this._ValueComboBox.Items.Clear();
						this._ValueComboBox.Tag = rows;
						if(rows != null)
							foreach(DataRow drRow in rows)
								this._ValueComboBox.Items.Add(drRow[this._strValueDatasourceMember].ToString());
						this._ValueComboBox.EndUpdate();
						// Clearing the combo text under the flag leaves the typed code as the only
						// input and starts no value search.
						this._ValueComboBoxCancelUpdate = true;
						this._ValueComboBox.Text = string.Empty;
						this._ValueComboBoxCancelUpdate = false;
						if(!string.IsNullOrEmpty(this._strCustomValueDatasourceMember))
						{
							// No single row was found, so the custom value is reset to null and
							// listeners are told.
							this._strCustomValue = null;
							if(this.CustomValueChanged != null) this.CustomValueChanged(null, null);
						}
					}
					// Raised after every lookup that ran, whether or not it resolved.
					if(this.CodeTextBoxChanged != null) this.CodeTextBoxChanged(this, null);
				}
			}
			this.Cursor = Cursors.Default;
		}
		private void UpdateValueText(Control ctrl, string strValue, bool bComboSelection)
		{
			// A true bComboSelection is a committed list choice that copies its row into both
			// fields; false means typing in a value control, which runs the contains search.
			if(bComboSelection)
			{
				// SelectedIndex -1 means nothing was chosen, and nothing happens.
				if(this._ValueComboBox.SelectedIndex >= 0)
				{
					// Tag holds the rows array filled alongside the items, so the selected index
					// picks the matching row.
					DataRow[] rows = (DataRow[])this._ValueComboBox.Tag;
					DataRow dr = rows[this._ValueComboBox.SelectedIndex];
					// The code text is written under its flag so UpdateCodeText does not search
					// again and replace the list.
					this._CodeTextBoxCancelUpdate = true;
					this._CodeTextBox.Text = dr[this._strCodeDatasourceMember].ToString();
					this._CodeTextBoxCancelUpdate = false;
					this._CodeTextBox.DeselectAll();
					this.SwitchValueControl(this._ValueTextBox);
					this._ValueComboBoxCancelUpdate = true;
					this._ValueTextBox.Text = dr[this._strValueDatasourceMember].ToString();
					this._ValueComboBoxCancelUpdate = false;
					this._ValueTextBox.Focus();
					this._ValueTextBox.DeselectAll();
					if(this.CodeTextBoxChanged != null) this.CodeTextBoxChanged(this, null);
					if(this.ValueTextBoxChanged != null) this.ValueTextBoxChanged(this, null);
					if(!string.IsNullOrEmpty(this._strCustomValueDatasourceMember))
					{
						try
						{
							this._strCustomValue = dr[this._strCustomValueDatasourceMember].ToString();
							this.CustomValueChanged(null, null);
						}
						catch
						{
						}
					}
					// Marks the next typing-path call, such as one from a combo text change that
					// can follow the commit, to skip its search once.
					this._bolCancel = true;
				}
			}
			else
			{
				this.Cursor = Cursors.WaitCursor;
				// Skipped when there is no table, while a write is fenced by the value flag, or
				// once after a committed selection.
				if((this._dtBindings != null) && (!this._ValueComboBoxCancelUpdate) && (!this._bolCancel))
				{
					if((!string.IsNullOrEmpty(this._strCodeDatasourceMember)) && (!string.IsNullOrEmpty(this._strValueDatasourceMember)))
					{
						DataRow[] rows = null;
						if(!string.IsNullOrEmpty(strValue))
						{
							// Uses the same escaping as the code search, but the pattern has % on
							// both sides, so it finds the text anywhere in the value. Example:
							// typing ith lists both Smith and Keith.
							string strVal = strValue.Replace("%", "");
							strVal = strVal.Replace("[", "[[]").Replace("*", "[*]");
							strVal = strVal.Replace("'", "''");
							StringBuilder strSelect = new StringBuilder(string.Empty);
							strSelect.Append(this._strValueDatasourceMember);
							strSelect.Append(" LIKE '%");
							strSelect.Append(strVal);
							strSelect.Append("%'");
							rows = this._dtBindings.Select(strSelect.ToString(), this._strValueDatasourceMember);
						}
						// Here the equality test upper-cases both sides, so typing smith resolves
						// when Smith is the only row containing it.
						if((rows != null) && (rows.Length == 1) && (string.Compare(strValue.ToUpper(), rows[0][this._strValueDatasourceMember].ToString().ToUpper()) == 0))
						{
							this._CodeTextBoxCancelUpdate = true;
							// The matching code fills the code box under its flag, and the value
							// control becomes the TextBox showing the row's value.
							this._CodeTextBox.Text = rows[0][this._strCodeDatasourceMember].ToString();
							this._CodeTextBoxCancelUpdate = false;
							this.SwitchValueControl(this._ValueTextBox);
							this._ValueComboBoxCancelUpdate = true;
							this._ValueTextBox.Text = rows[0][this._strValueDatasourceMember].ToString();
							this._ValueComboBoxCancelUpdate = false;
							if(!string.IsNullOrEmpty(this._strCustomValueDatasourceMember))
							{
								try
								{
									this._strCustomValue = rows[0][this._strCustomValueDatasourceMember].ToString();
									this.CustomValueChanged(null, null);
								}
								catch
								{
								}
							}
						}
						else
						{
							// With no single match, the ComboBox comes back with the candidates
							// and the code box is emptied under its flag. The typed text is then
							// written into the combo, so typing that began in the value TextBox
							// carries on in the list.
							this.SwitchValueControl(this._ValueComboBox);
							this._ValueComboBox.BeginUpdate();
							this._ValueComboBox.Items.Clear();
							this._ValueComboBox.Tag = rows;
							if(rows != null)
								foreach(DataRow drRow in rows)
									this._ValueComboBox.Items.Add(drRow[this._strValueDatasourceMember].ToString());
							this._ValueComboBox.EndUpdate();
							this._CodeTextBoxCancelUpdate = true;
							this._CodeTextBox.Text = string.Empty;
							this._CodeTextBoxCancelUpdate = false;
							this._ValueComboBoxCancelUpdate = true;
							this._ValueComboBox.Text = strValue;
							this._ValueComboBoxCancelUpdate = false;
							// Focus and a caret placed after the last character let the user keep
							// typing without the text being selected.
							this._ValueComboBox.Focus();
							this._ValueComboBox.SelectionLength = 0;
							this._ValueComboBox.SelectionStart = this._ValueComboBox.Text.Length;
							if(!string.IsNullOrEmpty(this._strCustomValueDatasourceMember))
							{
								this._strCustomValue = null;
								if(this.CustomValueChanged != null) this.CustomValueChanged(null, null);
							}
						}
					}
					// These fire after any call that passed the outer check, even when a member
					// name is empty and no search happened.
					if(this.CodeTextBoxChanged != null) this.CodeTextBoxChanged(this, null);
					if(this.ValueTextBoxChanged != null) this.ValueTextBoxChanged(this, null);
				}
				// Cleared on every typing-path call, so a committed selection suppresses at most
				// one search.
				this._bolCancel = false;
				this.Cursor = Cursors.Default;
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._CodeLabel = new System.Windows.Forms.Label();
			this._LayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _LayoutPanel
			// 
			this._LayoutPanel.ColumnCount = 1;
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.Controls.Add(this._CodeLabel, 0, 0);
			this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._LayoutPanel.Location = new System.Drawing.Point(0, 0);
			this._LayoutPanel.Name = "_LayoutPanel";
			this._LayoutPanel.Padding = new System.Windows.Forms.Padding(1);
			this._LayoutPanel.RowCount = 1;
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.Size = new System.Drawing.Size(514, 27);
			this._LayoutPanel.TabIndex = 0;
			// 
			// _CodeLabel
			// 
			this._CodeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._CodeLabel.AutoSize = true;
			this._CodeLabel.Location = new System.Drawing.Point(4, 1);
			this._CodeLabel.Name = "_CodeLabel";
			this._CodeLabel.Size = new System.Drawing.Size(28, 25);
			this._CodeLabel.TabIndex = 0;
			this._CodeLabel.Text = "Code";
			this._CodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SearchTextBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this._LayoutPanel);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "SearchTextBox";
			this.Size = new System.Drawing.Size(514, 27);
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
