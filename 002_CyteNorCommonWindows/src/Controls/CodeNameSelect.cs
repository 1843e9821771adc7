/*
 * Provides an abstract Windows Forms control that resolves a (code, name) pair from a code text
 * box and a name text box, where the name text box sits on a panel laid over a combo box. Typing
 * marks the pair as changed and raises CodeNameChanged. Leaving a box, or pressing Enter, runs
 * LookForCodeName, which asks the subclass's _Populate for matches. No match raises
 * UnknownCodeName, one match fills both boxes, and several matches turn the combo box into a
 * drop-down list. Two counters, _iModifyingData and _iResizingControls, keep programmatic text
 * changes and nested Resize events from re-entering the handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyteNor.Common;
using CyteNor.Common.Code;

namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// The subclass supplies _Populate. T is a reference type exposing strCode and strName, so the
    /// control can copy them into the text boxes and list items in the combo box.
    /// </summary>
    [Description("Look for a (code, name) pair, given its code or its name.")]
    [DesignerCategory("CyteNor")]
    public abstract class CodeNameSelect<T> : UserControl
        where T: class, CodeNameSelect<T>.iCodeNameItem
    {
        private const string _CATEGORY = "CyteNor";

        #region Properties

        #region Backcolor, Font, Forecolor

        /// <summary>
        /// The ShouldSerializeX and ResetX pairs below follow the designer's naming convention. A
        /// property is written to designer code only when a child's value differs from the matching
        /// _DEFAULT_VALUES entry.
        /// </summary>
        [Category(_CATEGORY), Description("Background of the code TextBox")]
        public Color BackColorCode { get { return txtCode.BackColor; } set { txtCode.BackColor = value; } }
        public virtual void ResetBackColorCode() { BackColorCode = _DEFAULT_VALUES.BACKCOLOR_CODE; }
        private bool ShouldSerializeBackColorCode() { if (!_DEFAULT_VALUES.BACKCOLOR_CODE.Equals(txtCode.BackColor)) return true; else return false; }

        /// <summary>
        /// Write-only property. The loop visits only the direct children (panName, lblCode,
        /// txtCode, lblName and cmbName). txtName lives inside panName, so it is not visited
        /// itself.
        /// </summary>
        [Category(_CATEGORY), Description("Set background color of all controls")]
        public Color BackColorControls { set { foreach (Control ctr in Controls) ctr.BackColor = value; } }
        public virtual void ResetBackColorControls() { BackColorControls = _DEFAULT_VALUES.BACKCOLOR_CONTROLS; }

        /// <summary>
        /// Returns true as soon as any direct child differs from the default, so a single changed
        /// child is enough to serialize the whole property.
        /// </summary>
        private bool ShouldSerializeBackColorControls() {
            foreach (Control ctr in Controls)
                if (!_DEFAULT_VALUES.BACKCOLOR_CONTROLS.Equals(ctr.BackColor)) return true;
            return false;
        }

        [Category(_CATEGORY), Description("Background color of labels")]
        public Color BackColorLabel { get { return lblCode.BackColor; } set { lblCode.BackColor = lblName.BackColor = value; } }
        public virtual void ResetBackColorLabel() { BackColorLabel = _DEFAULT_VALUES.BACKCOLOR_LABEL; }
        private bool ShouldSerializeBackColorLabel() { if (!_DEFAULT_VALUES.BACKCOLOR_LABEL.Equals(lblCode.BackColor)) return true; else if (!_DEFAULT_VALUES.BACKCOLOR_LABEL.Equals(lblName.BackColor)) return true; else return false; }
        /// <summary>
        /// The getter reads only txtName, while the setter paints panName and cmbName too so the
        /// overlaid name box blends into the combo box.
        /// </summary>
        [Category(_CATEGORY), Description("Background of the name TextBox and ComboBox")]
        public Color BackColorName { get { return txtName.BackColor; } set { panName.BackColor = cmbName.BackColor = txtName.BackColor = value; } }
        public virtual void ResetBackColorName() { BackColorName = _DEFAULT_VALUES.BACKCOLOR_NAME; }
        private bool ShouldSerializeBackColorName() { if (!_DEFAULT_VALUES.BACKCOLOR_NAME.Equals(panName.BackColor)) return true; else if (!_DEFAULT_VALUES.BACKCOLOR_NAME.Equals(cmbName.BackColor)) return true; else if (!_DEFAULT_VALUES.BACKCOLOR_NAME.Equals(txtName.BackColor)) return true; else return false; }

        /// <summary>
        /// The getter reports only txtCode's color, although the setter applies the value to all
        /// four text-like controls.
        /// </summary>
        [Category(_CATEGORY), Description("Background color of text boxes and Combobox")]
        public Color BackColorText { get { return txtCode.BackColor; } set { txtCode.BackColor = panName.BackColor = cmbName.BackColor = txtName.BackColor = value; } }
        public virtual void ResetBackColorText() { BackColorText = _DEFAULT_VALUES.BACKCOLOR_TEXT; }
        private bool ShouldSerializeBackColorText() { if (!_DEFAULT_VALUES.BACKCOLOR_TEXT.Equals(txtCode.BackColor)) return true; else if (!_DEFAULT_VALUES.BACKCOLOR_TEXT.Equals(panName.BackColor)) return true; else if (!_DEFAULT_VALUES.BACKCOLOR_TEXT.Equals(cmbName.BackColor)) return true; else if (!_DEFAULT_VALUES.BACKCOLOR_TEXT.Equals(txtName.BackColor)) return true; else return false; }

        /// <summary>
        /// Changing fonts changes control heights and label widths, so the layout is recomputed
        /// after assignment.
        /// </summary>
        [Category(_CATEGORY), Description("Set font of all controls")]
        public Font FontControls { set { foreach (Control ctr in Controls) ctr.Font = value; _ResizeControls(); } }
        public virtual void ResetFontControls() { FontControls = _DEFAULT_VALUES.FONT_CONTROLS; }
        private bool ShouldSerializeFontControls() {
            foreach (Control ctr in Controls)
                if (!_DEFAULT_VALUES.FONT_CONTROLS.Equals(ctr.Font)) return true;
            return false;
        }

        /// <summary>
        /// Returns a clone of lblCode's font rather than the control's own Font instance.
        /// </summary>
        [Category(_CATEGORY), Description("Font for labels")]
        public Font FontLabel { get { return lblCode.Font.Clone() as Font; } set { lblCode.Font = lblName.Font = value; _ResizeControls(); } }
        public virtual void ResetFontLabel() { FontLabel = _DEFAULT_VALUES.FONT_LABEL; }
        private bool ShouldSerializeFontLabel() { if (!_DEFAULT_VALUES.FONT_LABEL.Equals(lblCode.Font)) return true; else if (!_DEFAULT_VALUES.FONT_LABEL.Equals(lblName.Font)) return true; else return false; }
        [Category(_CATEGORY), Description("Font of text boxes and combobox")]
        public Font FontText { get { return txtCode.Font.Clone() as Font; } set { txtCode.Font = cmbName.Font = txtName.Font = value; _ResizeControls(); } }
        public virtual void ResetFontText() { FontText = _DEFAULT_VALUES.FONT_TEXT; }
        private bool ShouldSerializeFontText() { if (!_DEFAULT_VALUES.FONT_TEXT.Equals(txtCode.Font)) return true; else if (!_DEFAULT_VALUES.FONT_TEXT.Equals(cmbName.Font)) return true; else if (!_DEFAULT_VALUES.FONT_TEXT.Equals(txtName.Font)) return true; else return false; }

        [Category(_CATEGORY), Description("Set foreground color of all controls")]
        public Color ForeColorControls { set { foreach (Control ctr in Controls) ctr.ForeColor = value; } }
        public virtual void ResetForeColorControls() { ForeColorControls = _DEFAULT_VALUES.FORECOLOR_CONTROLS; }
        private bool ShouldSerializeForeColorControls() {
            foreach (Control ctr in Controls)
                if (!_DEFAULT_VALUES.FORECOLOR_CONTROLS.Equals(ctr.ForeColor)) return true;
            return false;
        }

        [Category(_CATEGORY), Description("Foreground color of labels")]
        public Color ForeColorLabel { get { return lblCode.ForeColor; } set { lblCode.ForeColor = lblName.ForeColor = value; } }
        public virtual void ResetForeColorLabel() { ForeColorLabel = _DEFAULT_VALUES.FORECOLOR_LABEL; }
        private bool ShouldSerializeForeColorLabel() { if (!_DEFAULT_VALUES.FORECOLOR_LABEL.Equals(lblCode.ForeColor)) return true; else if (!_DEFAULT_VALUES.FORECOLOR_LABEL.Equals(lblName.ForeColor)) return true; else return false; }
        [Category(_CATEGORY), Description("Foreground color of text boxes and Combobox")]
        public Color ForeColorText { get { return txtCode.ForeColor; } set { txtCode.ForeColor = cmbName.ForeColor = txtName.ForeColor = value; } }
        public virtual void ResetForeColorText() { ForeColorText = _DEFAULT_VALUES.FORECOLOR_TEXT; }
        private bool ShouldSerializeForeColorText() { if (!_DEFAULT_VALUES.FORECOLOR_TEXT.Equals(txtCode.ForeColor)) return true; else if (!_DEFAULT_VALUES.FORECOLOR_TEXT.Equals(cmbName.ForeColor)) return true; else if (!_DEFAULT_VALUES.FORECOLOR_TEXT.Equals(txtName.ForeColor)) return true; else return false; }

        #endregion

        #region General

        [Category(_CATEGORY), Description("Code label horizontal alignment"),
         DefaultValue(ContentAlignment.MiddleRight)]
        public ContentAlignment CodeLabelTextAlign { get { return lblCode.TextAlign; } set { lblCode.TextAlign = value; } }

        [Category(_CATEGORY), Description("Name label horizontal alignment"),
         DefaultValue(ContentAlignment.MiddleRight)]
        public ContentAlignment NameLabelTextAlign { get { return lblName.TextAlign; } set { lblName.TextAlign = value; } }

        /// <summary>
        /// Disabling also relayouts, although _ResizeControls uses only Visible and sizes, not
        /// Enabled.
        /// </summary>
        [Category(_CATEGORY), Description("Determines whether the code label and TextBox are enabled or not"),
         DefaultValue(true)]
        public bool CodeLabelAndTextEnabled
        {
            get { return txtCode.Enabled; }
            set { lblCode.Enabled = txtCode.Enabled = value; _ResizeControls(); }
        }

        /// <summary>
        /// Hiding the code pair removes it from the horizontal layout, so the name label and combo
        /// box shift left.
        /// </summary>
        [Category(_CATEGORY), Description("Visibility of the code label and TextBox"),
         DefaultValue(true)]
        public bool CodeLabelAndTextVisible
        {
            get { return txtCode.Visible; }
            set { lblCode.Visible = txtCode.Visible = value; _ResizeControls(); }
        }

        [Category(_CATEGORY), Description("Visibility of the name label"),
         DefaultValue(true)]
        public bool NameLabelVisible { get { return lblName.Visible; } set { lblName.Visible = value; _ResizeControls(); } }

        #endregion

        #region Data

        /// <summary>
        /// Only consecutive duplicates are dropped in LookForCodeName. _Populate must return equal
        /// pairs next to each other for this setting to remove them all.
        /// </summary>
        private bool _bolDistinct = false;

        [Category(_CATEGORY), Description("Determine whether the list is populated on distinct Code/Name pairs."),
         DefaultValue(false)]
        public bool Distinct { get { return _bolDistinct; } set { _bolDistinct = value; } }

        private bool _bolEmptyCodeAndNameIfNoResult = false;

        [Category(_CATEGORY), Description("If the looked code or name doesn't exist, empties the code and name textboxes."),
         DefaultValue(false)]
        public bool EmptyCodeAndNameIfNoResult { get { return _bolEmptyCodeAndNameIfNoResult; } set { _bolEmptyCodeAndNameIfNoResult = value; } }

        /// <summary>
        /// Set by user typing in either box and cleared at the start of every lookup. The Leave
        /// handlers read it to decide whether to query again.
        /// </summary>
        private bool _bolCodeNameChanged = false;

        [Category(_CATEGORY), Description("Determine whether the code or the name has changed."),
         DefaultValue(false)]
        public bool HasCodeNameChanged { get { return _bolCodeNameChanged; } set { _bolCodeNameChanged = value; } }

        /// <summary>
        /// A counter rather than a flag, so nested programmatic updates restore the guard
        /// correctly. While it is above zero, the TextChanged and SelectedIndexChanged handlers do
        /// nothing.
        /// </summary>
        private int _iModifyingData = 0;

        [Category(_CATEGORY), Description("Item selected by the user."),
         Browsable(false)]
        protected T _SelectedItem
        {
            // Returns null when nothing is selected or the selected item is not a T.
            get { return cmbName.SelectedItem as T; }
            set
            {
                // Raising the guard keeps the text assignments below from marking the pair as
                // changed and keeps the index change from raising SelectionChange.
                _iModifyingData++;
                if (value == null)
                {
                    // With the option off, a failed lookup leaves whatever the user typed in the
                    // boxes.
                    if (_bolEmptyCodeAndNameIfNoResult)
                    {
                        txtCode.Text = string.Empty;
                        txtName.Text = string.Empty;
                    }
                    cmbName.SelectedItem = null;
                }
                else
                {
                    txtCode.Text = value.strCode;
                    txtName.Text = value.strName;

                    // A resolved pair replaces the whole list, leaving the combo box with exactly
                    // that one item, selected.
                    cmbName.Items.Clear();
                    cmbName.Items.Add(value);
                    cmbName.SelectedIndex = 0;
                }
                _iModifyingData--;
            }
        }

        #endregion

        #region Label

        [Category(_CATEGORY), Description("Code label")]
        [DefaultValue("Code")]
        public string CodeLabel { get { return lblCode.Text; } set { lblCode.Text = value; } }

        /// <summary>
        /// Assigning from code runs txtCode's TextChanged handler unguarded, so it sets
        /// HasCodeNameChanged and raises CodeNameChanged.
        /// </summary>
        [Category(_CATEGORY), Description("Code text")]
        [DefaultValue("")]
        public string CodeText { get { return txtCode.Text; } set { txtCode.Text = value; } }

        [Category(_CATEGORY), Description("Name label")]
        [DefaultValue("Name")]
        public string NameLabel { get { return lblName.Text; } set { lblName.Text = value; } }

        /// <summary>
        /// cmbName.Text is set as well so the combo box agrees with the overlaid text box. As with
        /// CodeText, this counts as a change.
        /// </summary>
        [Category(_CATEGORY), Description("Name text")]
        [DefaultValue("")]
        public string NameText { get { return txtName.Text; } set { cmbName.Text = txtName.Text = value; } }

        #endregion

        #region Misc

        private bool _bolNameTextAutoDropDown = true;
        private bool _bolNameTextNonAccentuated = true;
        private bool _bolNameTextUpperCase = true;

        [Category(_CATEGORY), Description("Automatically drops down the name ComboBox when populating several search results"),
         DefaultValue(true)]
        public bool NameTextAutoDropDown { get { return _bolNameTextAutoDropDown; } set { _bolNameTextAutoDropDown = value; } }

        [Category(_CATEGORY), Description("Replace accentuated characters by their non-accentuated equivalent when populating search results"),
         DefaultValue(true)]
        public bool NameTextNonAccentuated { get { return _bolNameTextNonAccentuated; } set { _bolNameTextNonAccentuated = value; } }

        [Category(_CATEGORY), Description("Set name to upper case when populating search results"),
         DefaultValue(true)]
        public bool NameTextUpperCase { get { return _bolNameTextUpperCase; } set { _bolNameTextUpperCase = value; } }

        #endregion

        #region Widths

        private int _i32CodeLabelMinimumWidth = _DEFAULT_VALUES.CODE_LABEL_MINIMUM_WIDTH;

        /// <summary>
        /// Zero means the label keeps its caption width. A positive value is never stored below the
        /// label's current width; with a 32-pixel label, setting 20 stores 32 and setting 50 stores
        /// 50, which adds 18 pixels of padding after the label in _ResizeControls.
        /// </summary>
        [Category(_CATEGORY), Description("Width of the code label (0 = fit to caption)"),
         DefaultValue(_DEFAULT_VALUES.CODE_LABEL_MINIMUM_WIDTH)]
        public int CodeLabelWidth
        {
            get { return _i32CodeLabelMinimumWidth; }
            set { if (value > 0) { if (value > lblCode.Width) _i32CodeLabelMinimumWidth = value; else _i32CodeLabelMinimumWidth = lblCode.Width; } else _i32CodeLabelMinimumWidth = 0; _ResizeControls(); }
        }
        /// <summary>
        /// Negative widths are clamped to zero. A zero width makes txtCode_Enter pass focus on to
        /// the name box.
        /// </summary>
        [Category(_CATEGORY), Description("Width of the code TextBox"),
         DefaultValue(_DEFAULT_VALUES.CODE_TEXT_WIDTH)]
        public int CodeTextWidth { get { return txtCode.Width; } set { if (value > 0) txtCode.Width = value; else txtCode.Width = 0; _ResizeControls(); } }

        private int _i32NameLabelMinimumWidth = _DEFAULT_VALUES.NAME_LABEL_MINIMUM_WIDTH;

        /// <summary>
        /// Any shortfall is added as padding before the name label, which pushes the label to the
        /// right.
        /// </summary>
        [Category(_CATEGORY), Description("Minimal width of the name label"),
         DefaultValue(_DEFAULT_VALUES.NAME_LABEL_MINIMUM_WIDTH)]
        public int NameLabelMinimumWidth { get { return _i32NameLabelMinimumWidth; } set { if (value > 0) _i32NameLabelMinimumWidth = value; else _i32NameLabelMinimumWidth = 0; _ResizeControls(); } }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// The counter suppresses layout while InitializeComponent assigns sizes that raise Resize
        /// events on a half-built control. A single full layout pass follows.
        /// </summary>
        public CodeNameSelect()
        {
            _iResizingControls++;
            InitializeComponent();
            _iResizingControls--;
            _ResizeControls();
        }

        #endregion

        #region Methods

        public void FocusCodeText() { FocusCodeText(false); }
        /// <summary>
        /// Text is selected only on request and only when there is some, so focusing an empty box
        /// leaves the caret alone.
        /// </summary>
        public void FocusCodeText(bool pBolSelectAllText)
        {
            txtCode.Focus();
            if ((txtCode.Text.Length > 0) && pBolSelectAllText)
            {
                txtCode.SelectionStart = 0;
                txtCode.SelectionLength = txtCode.Text.Length;
            }
        }
        public void FocusNameText() { FocusNameText(false); }
        public void FocusNameText(bool pBolSelectAllText)
        {
            txtName.Focus();
            if ((txtName.Text.Length > 0) && pBolSelectAllText)
            {
                txtName.SelectionStart = 0;
                txtName.SelectionLength = txtName.Text.Length;
            }
        }

        /// <summary>
        /// This method attempts to find a (code, name) pair corresponding to the pStrCode or pStrName value passed.
        /// _Populate returns the list of all code name pairs (T) matching the pStrCode and/or pStrName values.
        /// </summary>
        public virtual void LookForCodeName(string pStrCode, string pStrName)
        {
            // If cWin32Api.GetCursor returns IntPtr.Zero, the arrow cursor's handle is passed to
            // SetCursor before the lookup starts.
            if (cWin32Api.GetCursor() == IntPtr.Zero) 
                cWin32Api.SetCursor(Cursors.Arrow.Handle);
            // The combo box is reset to a disabled, empty DropDownList before every query. Only a
            // multi-result lookup turns it back into an editable, enabled drop-down.
            cmbName.Enabled = false;
            cmbName.Items.Clear();
            cmbName.Text = string.Empty;
            cmbName.DropDownStyle = ComboBoxStyle.DropDownList;

            _bolCodeNameChanged = false;

            if (pStrCode != null) 
                pStrCode = pStrCode.Trim();

            // The name is trimmed, upper-cased and stripped of accents according to the options
            // before _Populate sees it, so _Populate receives the normalized form. For example, "
            // été " becomes "ÉTÉ" and is then passed through _ReplaceAccentuatedCharacters.
            if (pStrName != null)
            {
                pStrName = pStrName.Trim();
                if (_bolNameTextUpperCase) pStrName = pStrName.ToUpper();
                if (_bolNameTextNonAccentuated) pStrName = _ReplaceAccentuatedCharacters(pStrName);
            }

            // With nothing to search for, the lookup stops with the list cleared and the text
            // boxes untouched. UnknownCodeName is not raised.
            if ((string.IsNullOrEmpty(pStrCode)) && (string.IsNullOrEmpty(pStrName)))
            {
                return;
            }

            T[] lt = _Populate(pStrCode, pStrName);
            if (lt.Length > 0)
                if (_bolDistinct)
                {
                    // Each key is compared only with the previously added key. Because every key
                    // contains "\0", the first item never equals the empty start value and is
                    // always added. The separator keeps ("AB","C") and ("A","BC") distinct.
                    string s = string.Empty;
                    foreach (T v in lt)
                    {
                        string i = v.strCode + "\0" + v.strName;
                        if (!s.Equals(i)) { cmbName.Items.Add(v); s = i; }
                    }
                }
                else foreach (T v in lt) cmbName.Items.Add(v);

            // Branches on how many pairs survived, not on lt.Length, so Distinct can reduce
            // several rows to the single-match case.
            switch (cmbName.Items.Count)
            {
                case 0:
                    // This may empty the boxes (see EmptyCodeAndNameIfNoResult). UnknownCodeName
                    // is raised with null EventArgs.
                    _SelectedItem = null;
                    if (UnknownCodeName != null) UnknownCodeName(this, null);
                    break;
                case 1:
                    // The counter is zero here, so cmbName_SelectedIndexChanged fills both boxes
                    // and raises SelectionChange. The _SelectedItem assignment then rebuilds the
                    // list under the guard without raising it again. lt[0] is the same pair as the
                    // only list item, because the first row is always added.
                    cmbName.SelectedIndex = 0;
                    _SelectedItem = lt[0];
                    break;
                default:
                    cmbName.DropDownStyle = ComboBoxStyle.DropDown;
                    cmbName.Enabled = true;
                    // FindString does a prefix search using the normalized name and returns -1
                    // when nothing matches, which leaves no item selected. A code-only lookup
                    // passes a null name, so nothing is preselected.
                    if (pStrName != null) cmbName.SelectedIndex = cmbName.FindString(pStrName);
                    if (_bolNameTextAutoDropDown) { cmbName.DroppedDown = true; cmbName.Focus(); }
                    break;
            }
        }
        /// <summary>
        /// Must return an array, possibly empty. LookForCodeName reads its Length and indexes
        /// element zero, and either argument may be null or empty.
        /// </summary>
        protected abstract T[] _Populate(string pStrCode, string pStrName);

        #region Private

        /// <summary>
        /// Each character of the first row is replaced by the character at the same index of the
        /// second row, so the second row must be at least as long as the first. The caller
        /// guarantees pStrValue is not null.
        /// </summary>
        private string _ReplaceAccentuatedCharacters(string pStrValue)
        {
            string[] l = new string[]{"áàâäçéèêëíìîïóòôöúùûüýÿñÁÀÂÄÇÉÈÊËÍÌÎÏÓÒÔÖÚÙÛÜÝŸÑ",
                                      "________________________________________________"};
            string s = pStrValue.Replace(l[0][0], l[1][0]);
            for (int i = 1; i < l[0].Length; i++) s = s.Replace(l[0][i], l[1][i]);
            return s;
        }

        /// <summary>
        /// Guards _ResizeControls against itself. Moving and sizing children, and setting
        /// this.Height or this.Width, raise Resize events that are wired back to it.
        /// </summary>
        private int _iResizingControls = 0;

        private void _ResizeControls()
        {
            if (_iResizingControls > 0) return;
            _iResizingControls++;

            // vertical resize
            int h = 0;
            // The row height is the tallest visible child. With the designer sizes (13, 20, 13,
            // 21) it is 21, and with a zero Margin the control becomes 21 pixels high.
            if (lblCode.Visible && (lblCode.Height > h)) h = lblCode.Height;
            if (txtCode.Visible && (txtCode.Height > h)) h = txtCode.Height;
            if (lblName.Visible && (lblName.Height > h)) h = lblName.Height;
            if (cmbName.Visible && (cmbName.Height > h)) h = cmbName.Height;
            this.Height = h + this.Margin.Vertical;

            // horizontal resize
            int i = Margin.Left;

            if (lblCode.Visible)
            {
                // Each child is centered vertically by halving the spare height with a shift: a
                // 13-pixel label in a 21-pixel row sits at (21 - 13) >> 1 = 4.
                lblCode.Location = new Point(i, Margin.Top + ((h - lblCode.Height) >> 1));
                i += lblCode.Width;
                if (_i32CodeLabelMinimumWidth > lblCode.Width) i += _i32CodeLabelMinimumWidth - lblCode.Width;
                lblCode.Refresh();
            }

            if (txtCode.Visible)
            {
                txtCode.Location = new Point(i, Margin.Top + ((h - txtCode.Height) >> 1));
                i += txtCode.Width;
                txtCode.Refresh();
            }

            if (lblName.Visible)
            {
                if (_i32NameLabelMinimumWidth > lblName.Width) i += _i32NameLabelMinimumWidth - lblName.Width;
                lblName.Location = new Point(i, Margin.Top + ((h - lblName.Height) >> 1));
                i += lblName.Width;
                lblName.Refresh();
            }

            if (cmbName.Visible)
            {
                cmbName.Location = new Point(i, Margin.Top + ((h - cmbName.Height) >> 1));
                // The combo box absorbs whatever width remains, so it stretches with the control.
                cmbName.Width = this.Width - Margin.Right - i;

                // The name panel sits 2 pixels inside the combo box. It leaves a strip on the
                // right as wide as the combo box is tall, plus 2 pixels, uncovered.
                panName.Location = new Point(cmbName.Left + 2, cmbName.Top + 2);
                panName.Size = new Size(cmbName.Width - cmbName.Height - 2, cmbName.Height - 4);

                // txtName is centered vertically within the panel and given the same width as the
                // panel.
                txtName.Location = new Point(0, (panName.Height - txtName.Height) >> 1);
                txtName.Width = cmbName.Width - cmbName.Height - 2;

                i += cmbName.Width;
                cmbName.Refresh(); txtName.Refresh();
            }
            else
            {
                // Without the combo box there is nothing to stretch, so the control shrinks to fit
                // its visible children.
                this.Width = i + Margin.Right;
            }
            _iResizingControls--;
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// All three events are raised with null EventArgs, so handlers must not read the argument.
        /// </summary>
        [Category(_CATEGORY), Description("The code and/or the name has been changed")]
        public event EventHandler CodeNameChanged;
        [Category(_CATEGORY), Description("A (code, name) pair has been selected")]
        public event EventHandler SelectionChange;
        [Category(_CATEGORY), Description("The looked code/name does not match any name/code in the database")]
        public event EventHandler UnknownCodeName;

        #endregion

        #region Event handler

        private void CodeNameSelect_Resize(object sender, EventArgs e) { _ResizeControls(); }

        private void cmbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Programmatic selections made under the guard are ignored, so only user choices and
            // unguarded index changes copy the pair and notify.
            if (_iModifyingData > 0) return;
            _iModifyingData++;

            T v = cmbName.SelectedItem as T;

            // A cleared selection empties both boxes, and SelectionChange is still raised.
            if (v == null)
            {
                txtCode.Text = string.Empty;
                txtName.Text = string.Empty;
            }
            else
            {
                txtCode.Text = v.strCode;
                txtName.Text = v.strName;
            }

            _iModifyingData--;

            // Raised after the guard is released, so a subscriber that edits the boxes is treated
            // like user input.
            if (SelectionChange != null) SelectionChange(this, null);
        }

        private void lblCode_Resize(object sender, EventArgs e) { _ResizeControls(); }

        private void lblName_Resize(object sender, EventArgs e) { _ResizeControls(); }

        private void panName_Resize(object sender, EventArgs e) { _ResizeControls(); }

        #region txtCode

        /// <summary>
        /// Skips over a code box that cannot be used, moving focus straight to the name box.
        /// </summary>
        private void txtCode_Enter(object sender, EventArgs e) { if ((txtCode.Width == 0) || !txtCode.Visible) txtName.Focus(); }
        /// <summary>
        /// Queries by code only when the text changed since the last lookup, so tabbing through an
        /// unchanged box costs nothing.
        /// </summary>
        private void txtCode_Leave(object sender, EventArgs e) { if (_bolCodeNameChanged) { LookForCodeName(txtCode.Text, null); _bolCodeNameChanged = false; } }
        /// <summary>
        /// Setting IsInputKey to false tells the text box not to treat Enter as input. Clearing the
        /// flag afterwards keeps the following Leave from running the same query again.
        /// </summary>
        private void txtCode_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) { if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter)) { LookForCodeName(txtCode.Text, null); _bolCodeNameChanged = false; e.IsInputKey = false; } }
        private void txtCode_Resize(object sender, EventArgs e) { _ResizeControls(); }
        /// <summary>
        /// Ignores guarded programmatic writes. Every other edit, including CodeText assignments,
        /// marks the pair changed and raises CodeNameChanged on each keystroke.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e) { if (_iModifyingData > 0) return; _bolCodeNameChanged = true; if (CodeNameChanged != null) CodeNameChanged(this, null); }

        #endregion

        #region txtName

        /// <summary>
        /// Upper-casing happens under the guard, so a change of case alone does not count as an
        /// edit. The lookup then runs only if the user actually typed.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e) { if (_bolNameTextUpperCase) { _iModifyingData++; txtName.Text = txtName.Text.ToUpper(); _iModifyingData--; } if (_bolCodeNameChanged) { LookForCodeName(null, txtName.Text); _bolCodeNameChanged = false; } }
        /// <summary>
        /// The Down key also triggers a name lookup, which lets the user open the match list
        /// straight from the name box.
        /// </summary>
        private void txtName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) { if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Down)) { LookForCodeName(null, txtName.Text); _bolCodeNameChanged = false; e.IsInputKey = false; } }
        private void txtName_Resize(object sender, EventArgs e) { _ResizeControls(); }
        private void txtName_TextChanged(object sender, EventArgs e) { if (_iModifyingData > 0) return; _bolCodeNameChanged = true; if (CodeNameChanged != null) CodeNameChanged(this, null); }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Standard designer container, disposed together with the control in Dispose.
        /// </summary>
        private IContainer components = null;

        private Label lblCode;
        private TextBox txtCode;
        private Label lblName;
        private ComboBox cmbName;
        private TextBox txtName;
        private Panel panName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cmbName starts disabled as a DropDownList with TabStop off, so keyboard focus moves from
        /// txtCode to txtName. panName is added to Controls first, which puts it at the front of
        /// the z-order, over cmbName.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.lblName = new Label();
            this.cmbName = new ComboBox();
            this.txtName = new TextBox();
            this.panName = new Panel();
            this.panName.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.Anchor = AnchorStyles.None;
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(5, 5);
            this.lblCode.Margin = new Padding(0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(32, 13);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code";
            this.lblCode.TextAlign = ContentAlignment.MiddleRight;
            this.lblCode.Resize += new EventHandler(this.lblCode_Resize);
            // 
            // txtCode
            // 
            this.txtCode.Anchor = AnchorStyles.None;
            this.txtCode.BackColor = SystemColors.Window;
            this.txtCode.Location = new Point(37, 2);
            this.txtCode.Margin = new Padding(0);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(52, 20);
            this.txtCode.TabIndex = 1;
            this.txtCode.Enter += new EventHandler(this.txtCode_Enter);
            this.txtCode.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtCode_PreviewKeyDown);
            this.txtCode.Leave += new EventHandler(this.txtCode_Leave);
            this.txtCode.Resize += new EventHandler(this.txtCode_Resize);
            this.txtCode.TextChanged += new EventHandler(this.txtCode_TextChanged);
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.None;
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(91, 5);
            this.lblName.Margin = new Padding(0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(35, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = ContentAlignment.MiddleRight;
            this.lblName.Resize += new EventHandler(this.lblName_Resize);
            // 
            // cmbName
            // 
            this.cmbName.Anchor = AnchorStyles.None;
            this.cmbName.BackColor = SystemColors.Window;
            this.cmbName.Cursor = Cursors.Default;
            this.cmbName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbName.Enabled = false;
            this.cmbName.FormattingEnabled = true;
            this.cmbName.Location = new Point(128, 1);
            this.cmbName.Margin = new Padding(0);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new Size(317, 21);
            this.cmbName.TabIndex = 3;
            this.cmbName.TabStop = false;
            this.cmbName.SelectedIndexChanged += new EventHandler(this.cmbName_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.Anchor = AnchorStyles.None;
            this.txtName.BorderStyle = BorderStyle.None;
            this.txtName.Location = new Point(0, 2);
            this.txtName.Margin = new Padding(0);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(297, 13);
            this.txtName.TabIndex = 4;
            this.txtName.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtName_PreviewKeyDown);
            this.txtName.Leave += new EventHandler(this.txtName_Leave);
            this.txtName.Resize += new EventHandler(this.txtName_Resize);
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
            // 
            // panName
            // 
            this.panName.Anchor = AnchorStyles.None;
            this.panName.BackColor = SystemColors.Window;
            this.panName.Controls.Add(this.txtName);
            this.panName.Location = new Point(130, 3);
            this.panName.Name = "panName";
            this.panName.Size = new Size(296, 17);
            this.panName.TabIndex = 5;
            this.panName.Resize += new EventHandler(this.panName_Resize);
            // 
            // CodeNameSelect
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panName);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cmbName);
            this.Margin = new Padding(0);
            this.Name = "CodeNameSelect";
            this.Size = new Size(451, 24);
            this.Resize += new EventHandler(this.CodeNameSelect_Resize);
            this.panName.ResumeLayout(false);
            this.panName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The fonts are properties, so they read the current DefaultFont on each access. The color
        /// fields are read once, when the type is initialized. The int and enum members are
        /// constants because DefaultValue attributes need compile-time values.
        /// </summary>
        private struct _DEFAULT_VALUES
        {
            #region Fonts

            public static Font FONT_CONTROLS { get { return DefaultFont; } }
            public static Font FONT_LABEL { get { return DefaultFont; } }
            public static Font FONT_TEXT { get { return DefaultFont; } }

            #endregion

            #region Colors

            public static Color BACKCOLOR_CODE = SystemColors.Window;
            public static Color BACKCOLOR_CONTROLS = DefaultBackColor;
            public static Color BACKCOLOR_LABEL = DefaultBackColor;
            public static Color BACKCOLOR_NAME = SystemColors.Window;
            public static Color BACKCOLOR_TEXT = SystemColors.Window;

            public static Color FORECOLOR_CONTROLS = DefaultForeColor;
            public static Color FORECOLOR_LABEL = DefaultForeColor;
            public static Color FORECOLOR_TEXT = SystemColors.WindowText;

            #endregion

            #region Texts

            public const string CODE_LABEL = "Code";
            public const string CODE_TEXT = "";

            public const string NAME_LABEL = "Name";
            public const string NAME_TEXT = "";

            #endregion

            #region Labels

            public const bool CODE_LABEL_AND_TEXT_ENABLED = true;
            public const bool CODE_LABEL_AND_TEXT_VISIBLE = true;
            public const int CODE_LABEL_MINIMUM_WIDTH = 0;
            public const ContentAlignment CODE_LABEL_TEXT_ALIGNMENT = ContentAlignment.MiddleRight;

            public const bool NAME_LABEL_VISIBLE = true;
            public const int NAME_LABEL_MINIMUM_WIDTH = 0;
            public const ContentAlignment NAME_LABEL_TEXT_ALIGNMENT = ContentAlignment.MiddleRight;

            #endregion

            #region Name combobox text

            public const bool NAME_TEXT_AUTO_DROPDOWN = true;
            public const bool NAME_TEXT_NON_ACCENTUATED = true;
            public const bool NAME_TEXT_UPPERCASE = true;

            #endregion

            #region Misc

            public const bool DISTINCT = false;
            public const bool EMPTY_CODE_AND_NAME_IF_NO_RESULT = false;
            public const bool HAS_CODE_NAME_CHANGED = false;

            #endregion

            #region Width

            public const int CODE_TEXT_WIDTH = 52;

            #endregion

        }

        #region Class/Interface definitions

        /// <summary>
        /// T must implement this. The control reads both properties when filling the boxes and
        /// building Distinct keys, and never writes them.
        /// </summary>
        public interface iCodeNameItem
        {
            #region Properties

            string strCode { get; set; }
            string strName { get; set; }

            #endregion

        }

        #endregion

    }
}
