/*
 * A user control that edits a cDateNaissance value through a text box and a calendar button. Text
 * typed in the box goes into the date object when the box loses focus; the box is then rewritten
 * from the object and ValueChanged is raised. The calendar button opens a picker form seeded from
 * the object and writes the chosen date back through strValue. Every size change of the control,
 * the text box or the button, and every appearance setter that affects size, goes through
 * _UpdateSize. A _bolSizing flag there stops the nested SizeChanged calls that its own resizing
 * triggers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using CyteNor.Common.ComposantGenerique;

namespace CyteNor.Common.Windows.Controls
{
    [Bindable(true)]
    [Description("Date naissance selector with calendar support")]
    [DesignerCategory("CyteNor.Common.Windows")]
    [ToolboxBitmap(typeof(DatePicker), "CyteNor.png")]
    public class cDateNaissancePicker : UserControl
    {
        /// <summary>
        /// All three category names are the same, so every property below appears under one group
        /// in the designer's property grid.
        /// </summary>
        private const string _CATEGORY_APPEARANCE = "CyteNor";
        private const string _CATEGORY_BEHAVIOR = "CyteNor";
        private const string _CATEGORY_DATA = "CyteNor";
        /// <summary>
        /// Win32 WM_KEYDOWN message code.
        /// </summary>
        private const int wMESSAGE_WM_KEYDOWN = 256;

        private Button btnCalendar;
        private TextBox txtDate;

        /// <summary>
        /// Win32 imports for posting a window message and for turning a virtual key into a
        /// character using the current keyboard state.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessageA")]
        private static extern int PostMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        [DllImport("User32.dll", EntryPoint = "ToAscii")]
        private static extern int ToAscii(int uVirtKey, int uScanCode, byte[] lpbKeyState, byte[] lpChar, int uFlags);
        [DllImport("User32.dll", EntryPoint = "GetKeyboardState")]
        private static extern int GetKeyboardState(byte[] pbKeyState);

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fields start from the _DEFAULT_VALUES constants, the same ones named in the DefaultValue
        /// attributes, so the designer treats untouched properties as defaults.
        /// </summary>
        private bool _bolAutoComplete = _DEFAULT_VALUES.AUTO_COMPLETE;
        private bool _bolButtonVisible = _DEFAULT_VALUES.BUTTON_VISIBLE;
        private bool _bolMayAppendASlash = false;
        /// <summary>
        /// Set while _UpdateSize runs, so the SizeChanged events it raises by resizing children
        /// return at once instead of recursing.
        /// </summary>
        private bool _bolSizing = false;
        /// <summary>
        /// The date object holds the value; the text box shows its strValue only after a setter
        /// calls RefreshControls.
        /// </summary>
        private cDateNaissance _dtValue = new cDateNaissance(0, false);
        private int _iButtonImagePadding = _DEFAULT_VALUES.BUTTON_IMAGE_PADDING;
        private int _iSpacing = _DEFAULT_VALUES.SPACING;

        public delegate void OnNonValidDate(object sender, EventArgs e);
        public delegate void OnValueChanged(object sender, EventArgs e);

        public event OnNonValidDate NonValidDate;
        /// <summary>
        /// Raised only from txtDate_Leave, on every leave of the text box even if the text is
        /// unchanged; setting strValue or DateNaissance, or picking from the calendar, does not
        /// raise it.
        /// </summary>
        public event OnValueChanged ValueChanged;

        public cDateNaissancePicker()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCalendar = new System.Windows.Forms.Button();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnCalendar
            // 
            this.btnCalendar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCalendar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalendar.Image = global::CyteNor.Common.Windows.Properties.Resources.calendar;
            this.btnCalendar.Location = new System.Drawing.Point(72, 0);
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.Size = new System.Drawing.Size(26, 21);
            this.btnCalendar.TabIndex = 1;
            this.btnCalendar.Click += new System.EventHandler(this.btnCalendar_Click);
            this.btnCalendar.SizeChanged += new System.EventHandler(this.btnCalendar_SizeChanged);
            // 
            // txtDate
            // 
            this.txtDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDate.Location = new System.Drawing.Point(0, 0);
            this.txtDate.MaxLength = 10;
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(66, 20);
            this.txtDate.TabIndex = 0;
            this.txtDate.Enter += new System.EventHandler(this.txtDate_Enter);
            this.txtDate.Leave += new System.EventHandler(this.txtDate_Leave);
            this.txtDate.SizeChanged += new System.EventHandler(this.txtDate_SizeChanged);
            // 
            // cDateNaissancePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.btnCalendar);
            this.Name = "DatePicker";
            this.Size = new System.Drawing.Size(98, 20);
            this.SizeChanged += new System.EventHandler(this.CytenorDateTimePicker_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        [Description("Background color of the calendar button.")]
        [Category(_CATEGORY_APPEARANCE)]
        public Color ButtonBackColor
        {
            get { return btnCalendar.BackColor; }
            set { btnCalendar.BackColor = value; }
        }

        [Description("The image that will be displayed on the calendar button.")]
        [Category(_CATEGORY_APPEARANCE)]
        public Image ButtonImage
        {
            get { return btnCalendar.Image; }
            set
            {
                btnCalendar.Image = value;
                // With an image set, the button is resized to the image size plus
                // ButtonImagePadding.
                _UpdateSize();
            }
        }

        [DefaultValue(_DEFAULT_VALUES.BUTTON_IMAGE_ALIGN)]
        [Description("Horizontal alignment of the image that will be displayed on the calendar button.")]
        [Category(_CATEGORY_APPEARANCE)]
        public ContentAlignment ButtonImageAlign
        {
            get { return btnCalendar.ImageAlign; }
            set { btnCalendar.ImageAlign = value; }
        }

        [Category(_CATEGORY_APPEARANCE)]
        [Description("Specifies the distance between the calendar button borders and its image.")]
        [DefaultValue(_DEFAULT_VALUES.BUTTON_IMAGE_PADDING)]
        public int ButtonImagePadding
        {
            get { return _iButtonImagePadding; }
            set
            {
                // Negative values are clamped to 0, for example -3 becomes 0.
                if (value > 0)
                    _iButtonImagePadding = value;
                else
                    _iButtonImagePadding = 0;
                _UpdateSize();
            }
        }

        [Category(_CATEGORY_BEHAVIOR)]
        [DefaultValue(_DEFAULT_VALUES.BUTTON_VISIBLE)]
        [Description("Is the calendar button visible or not ?")]
        public bool ButtonVisible
        {
            get { return _bolButtonVisible; }
            set
            {
                // The flag is kept so the Visible setter can hide the button and later restore it
                // to this choice.
                _bolButtonVisible = value;
                btnCalendar.Visible = _bolButtonVisible;
                _UpdateSize();
            }
        }

        [Description("Specifies the spacing between the inner text box and the calendar button.")]
        [Category(_CATEGORY_APPEARANCE)]
        [DefaultValue(_DEFAULT_VALUES.SPACING)]
        public int Spacing
        {
            get { return _iSpacing; }
            set
            {
                // Negative spacing is clamped to 0, the same as ButtonImagePadding.
                if (value > 0)
                    _iSpacing = value;
                else
                    _iSpacing = 0;
                _UpdateSize();
            }
        }

        [Description("Horizontal alignment of the inner text box.")]
        [DefaultValue(_DEFAULT_VALUES.TEXT_ALIGNMENT)]
        [Category(_CATEGORY_APPEARANCE)]
        public HorizontalAlignment TextAlign
        {
            get { return txtDate.TextAlign; }
            set { txtDate.TextAlign = value; }
        }

        [Category(_CATEGORY_APPEARANCE)]
        [Description("Background color of the inner text box.")]
        public Color TextBackColor
        {
            get { return txtDate.BackColor; }
            set { txtDate.BackColor = value; }
        }

        [Category(_CATEGORY_APPEARANCE)]
        [DefaultValue(_DEFAULT_VALUES.TEXT_BORDER_STYLE)]
        [Description("Indicates whether the inner text box should have a border.")]
        public BorderStyle TextBorderStyle
        {
            get { return txtDate.BorderStyle; }
            set
            {
                txtDate.BorderStyle = value;
                // The border style changes the text box height, and _UpdateSize takes the control
                // height from the text box.
                _UpdateSize();
            }
        }

        [Category(_CATEGORY_APPEARANCE)]
        [DefaultValue((object)null)]
        [Description("The font used to display text in the control.")]
        public Font TextFont
        {
            get { return txtDate.Font; }
            set { txtDate.Font = value; }
        }

        [Description("Foreground color of the inner text box.")]
        [Category(_CATEGORY_APPEARANCE)]
        public Color TextForeColor
        {
            get { return txtDate.ForeColor; }
            set { txtDate.ForeColor = value; }
        }

        [DefaultValue(_DEFAULT_VALUES.AUTO_COMPLETE)]
        [Description("Auto-complete date with current month and/or year if not provided by the user.")]
        [Category(_CATEGORY_BEHAVIOR)]
        public bool AutoComplete
        {
            get { return _bolAutoComplete; }
            set { _bolAutoComplete = value; }
        }

        [Category(_CATEGORY_BEHAVIOR)]
        [Description("Enables or disables the component.")]
        [DefaultValue(_DEFAULT_VALUES.ENABLED)]
        public new bool Enabled
        {
            // Hides the base property so that the button and the text box are switched along with
            // the control.
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                btnCalendar.Enabled = value;
                txtDate.Enabled = value;
            }
        }

        [DefaultValue(_DEFAULT_VALUES.VISIBLE)]
        [Description("Shows or hides the component.")]
        [Category(_CATEGORY_BEHAVIOR)]
        public new bool Visible
        {
            // Visibility is read from the text box, and the setter leaves base.Visible unchanged.
            get { return txtDate.Visible; }
            set
            {
                // The button shows only if ButtonVisible is also true: with ButtonVisible false,
                // Visible = true still leaves it hidden.
                btnCalendar.Visible = value ? _bolButtonVisible : false;
                txtDate.Visible = value;
            }
        }

        [Description("String content of the inner text box.")]
        [DefaultValue(_DEFAULT_VALUES.TEXT_VALUE)]
        [Category(_CATEGORY_DATA)]
        public string strValue
        {
            get { return _dtValue.strValue; }
            set
            {
                // The text goes through the date object, and the box then shows the object's
                // strValue rather than the raw input.
                _dtValue.strValue = value;
                RefreshControls();
            }
        }

        public cDateNaissance DateNaissance
        {
            get { return _dtValue; }
            set
            {
                // Replaces the whole date object, then shows its text.
                _dtValue = value;
                RefreshControls();
            }
        }

        private void RefreshControls()
        {
            // Shows strValue, while txtDate_Leave shows the object's ToString().
            txtDate.Text = _dtValue.strValue;
        }

        /// <summary>
        /// Lays out the children. Example: width 98, a 16x16 image and padding 8 give a 24x24
        /// button; the text box height of 20 is raised to 24; the button goes to left 74, top 0;
        /// the text box gets width 98-24-4 = 70 and top (24-20)/2 = 2.
        /// </summary>
        protected virtual void _UpdateSize()
        {
            if (!_bolSizing)
            {
                _bolSizing = true;
                // Height starts from the text box and can only grow to the button height below.
                this.Height = txtDate.Height;
                if (_bolButtonVisible)
                {
                    // The button size is its image plus the padding when there is an image;
                    // otherwise the current button size is kept.
                    if (btnCalendar.Image != null)
                    {
                        btnCalendar.Width = btnCalendar.Image.Width + _iButtonImagePadding;
                        btnCalendar.Height = btnCalendar.Image.Height + _iButtonImagePadding;
                    }
                    if (this.Height < btnCalendar.Height)
                    {
                        this.Height = btnCalendar.Height;
                    }
                    // The button sits on the right edge, and the text box fills what is left, less
                    // Spacing.
                    btnCalendar.Left = this.Width - btnCalendar.Width;
                    btnCalendar.Top = (this.Height - btnCalendar.Height) / 2;
                    txtDate.Width = this.Width - btnCalendar.Width - _iSpacing;
                    txtDate.Top = (this.Height - txtDate.Height) / 2;
                }
                else
                {
                    // With no button shown, the text box takes the full width and Spacing is
                    // ignored.
                    txtDate.Width = this.Width;
                    txtDate.Top = (this.Height - txtDate.Height) / 2;
                }
                // Cleared only at the end, so size events raised by the lines above are ignored.
                _bolSizing = false;
            }
        }

        public void FocusButton()
        {
            btnCalendar.Focus();
        }

        public void FocusText()
        {
            txtDate.Focus();
        }

        public void SelectAllText()
        {
            // The selection is reset only when the text is not already fully selected.
            if (txtDate.SelectionLength != txtDate.Text.Length)
            {
                txtDate.SelectionStart = 0;
                txtDate.SelectionLength = txtDate.Text.Length;
            }
        }

        public void UnselectText()
        {
            txtDate.SelectionStart = 0;
            txtDate.SelectionLength = 0;
        }

        private void btnCalendar_Click(object sender, EventArgs e)
        {
            // The picker opens on the date the object reports through GetDateValid.
            DateTime dtSelected = _dtValue.GetDateValid();
            // The value is written back only when SelectDateTime returns true; it hands the chosen
            // date back through the ref argument.
            if (CyteNor.Common.Windows.Forms.DateTimePickerForm.SelectDateTime(this, ref dtSelected))
            {
                // The chosen date is stored as day/month/year with slashes, the form the date
                // object's parser reads.
                strValue = dtSelected.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The button, the text box and the control itself all send their size changes to
        /// _UpdateSize.
        /// </summary>
        private void btnCalendar_SizeChanged(object sender, EventArgs e)
        {
            _UpdateSize();
        }

        private void CytenorDateTimePicker_SizeChanged(object sender, EventArgs e)
        {
            _UpdateSize();
        }

        private void txtDate_Enter(object sender, EventArgs e)
        {
            // Selecting everything on entry means typing replaces the whole date.
            txtDate.SelectAll();
        }

        private void txtDate_Leave(object sender, EventArgs e)
        {
            // Parses the typed text into the date object, then rewrites the box with the object's
            // ToString(), so the user sees the text as the object reads it.
            _dtValue.strValue = txtDate.Text;
            txtDate.Text = _dtValue.ToString();
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }

        private void txtDate_SizeChanged(object sender, EventArgs e)
        {
            _UpdateSize();
        }

        /// <summary>
        /// Constants shared by the field initialisers and the DefaultValue attributes; attributes
        /// accept only constant values.
        /// </summary>
        private struct _DEFAULT_VALUES
        {
            public const bool AUTO_COMPLETE = false;
            public const ContentAlignment BUTTON_IMAGE_ALIGN = ContentAlignment.MiddleCenter;
            public const int BUTTON_IMAGE_PADDING = 8;
            public const string BUTTON_TOOLTIP = "";
            public const bool BUTTON_VISIBLE = true;
            public const bool ENABLED = true;
            public const bool IS_VALUE_VALID = false;
            public const int SPACING = 4;
            public const HorizontalAlignment TEXT_ALIGNMENT = HorizontalAlignment.Left;
            public const BorderStyle TEXT_BORDER_STYLE = BorderStyle.Fixed3D;
            public const Font TEXT_FONT = null;
            public const string TEXT_TOOLTIP = "";
            public const string TEXT_TOOLTIP_DATE_FORMAT = "D";
            public const string TEXT_VALUE = "";
            public const bool VISIBLE = true;
        }
    } // End class cDateNaissancePicker
} // End namespace 
