using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using CyteNor.Common.Code;
using CyteNor.Common.Windows.Forms;

namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// Default Date selector with calendar support
    /// </summary>
    [DesignerCategory("CyteNor.Common.Windows"), ToolboxBitmap(typeof(DatePicker),"CyteNor.png"), 
     Bindable(true), Description("Default Date selector with calendar support")]
    public class DatePicker
        : UserControl
    {
        #region DEFAULT_VALUES

        /// <summary>
        /// Predefined default values of DatePicker properties
        /// </summary>
        private struct _DEFAULT_VALUES
        {
            #region DEFAULT_VALUES constants
            
            /// <summary>
            /// Predefined default value of AutoComplete property
            /// </summary>
            public const bool AUTO_COMPLETE = false;
            /// <summary>
            /// Predefined default value of ButtonImageAlign property
            /// </summary>
            public const ContentAlignment BUTTON_IMAGE_ALIGN = ContentAlignment.MiddleCenter;
            /// <summary>
            /// Predefined default value of ButtonImagePadding property
            /// </summary>
            public const int BUTTON_IMAGE_PADDING = 8;
            /// <summary>
            /// Predefined default value of ButtonToolTip property
            /// </summary>
            public const string BUTTON_TOOLTIP = "";
            /// <summary>
            /// Predefined default value of ButtonVisible property
            /// </summary>
            public const bool BUTTON_VISIBLE = true;
            /// <summary>
            /// Predefined default value of Enabled property
            /// </summary>
            public const bool ENABLED = true;
            /// <summary>
            /// Predefined default value of IsValueValid property
            /// </summary>
            public const bool IS_VALUE_VALID = false;
            /// <summary>
            /// Predefined default value of Spacing property
            /// </summary>
            public const int SPACING = 4;
            /// <summary>
            /// Predefined default value of TextAlign property
            /// </summary>
            public const HorizontalAlignment TEXT_ALIGNMENT = HorizontalAlignment.Left;
            /// <summary>
            /// Predefined default value of TextBorderStyle property
            /// </summary>
            public const BorderStyle TEXT_BORDER_STYLE = BorderStyle.Fixed3D;
            /// <summary>
            /// Predefined default value of TextFont property
            /// </summary>
            public const Font TEXT_FONT = null;
            /// <summary>
            /// Predefined default value of TextToolTip property
            /// </summary>
            public const string TEXT_TOOLTIP = "";
            /// <summary>
            /// Predefined default value of TextToolTipDateFormat property
            /// </summary>
            public const string TEXT_TOOLTIP_DATE_FORMAT = "D";
            /// <summary>
            /// Predefined default value of TextValue property
            /// </summary>
            public const string TEXT_VALUE = "";
            /// <summary>
            /// Predefined default value of Visible property
            /// </summary>
            public const bool VISIBLE = true;

            #endregion

            #region Attributes

            /// <summary>
            /// Predefined default value of MaxValue property
            /// </summary>
            public static DateTime MAX_VALUE { get { return DateTimePicker.MaximumDateTime; } }
            /// <summary>
            /// Predefined default value of MinValue property
            /// </summary>
            public static DateTime MIN_VALUE { get { return DateTimePicker.MinimumDateTime; } }

            #endregion
        };

        #endregion

        #region CONSTANTS

        /// <summary>
        /// All three category names are the same, so every property of this control appears under
        /// one heading in the designer's property grid.
        /// </summary>
        private const string _CATEGORY_APPEARANCE = "CyteNor";
        private const string _CATEGORY_BEHAVIOR = "CyteNor";
        private const string _CATEGORY_DATA = "CyteNor";
        /// <summary>
        /// Day/month/year with slashes, the form _CheckDate reads back, whatever the culture.
        /// </summary>
        private const string _TEXT_DATE_FORMAT = "dd/MM/yyyy";
        /// <summary>
        /// Message code for a key press. _txtDate_TextChanged posts it to the inner text box to add
        /// a slash automatically.
        /// </summary>
        private const int wMESSAGE_WM_KEYDOWN = 0x0100;

        #endregion

        #region COMPONENTS

        private Button btnCalendar;
        private TextBox txtDate;
        /// <summary>
        /// Designer components container
        /// </summary>
        private IContainer components = null;

        #endregion

        #region REMOTE ATTRIBUTES

        /// <summary>
        /// Posts a message in the message queue of a Window.
        /// </summary>
        /// <param name="hwnd">Window handle</param>
        /// <param name="wMsg">Message</param>
        /// <param name="wParam">First parameter</param>
        /// <param name="lParam">Second parameter</param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "PostMessageA")]
        private static extern int PostMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Retrieves translated data
        /// </summary>
        /// <param name="uVirtKey">Virtual-key code of the key to be translated</param>
        /// <param name="uScanCode">Hardware scan code of the key to be translated</param>
        /// <param name="lpbKeyState">Pointer to a 256-byte array that contains the current keyboard state</param>
        /// <param name="lpChar">Pointer to the buffer that receives the translated character or characters</param>
        /// <param name="uFlags">If this parameter is 1, a menu is active; otherwise, zero</param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern int ToAscii(int uVirtKey, int uScanCode, byte[] lpbKeyState, byte[] lpChar, int uFlags);
        /// <summary>
        /// Copies the status of the 256 virtual keys to the specified buffer.
        /// </summary>
        /// <param name="pbKeyState"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern int GetKeyboardState(byte[] pbKeyState);

        #endregion

        #region ATTRIBUTES

        /// <summary>
        /// Does the auto-completion be enabled or not?
        /// </summary>
        private bool _bolAutoComplete = _DEFAULT_VALUES.AUTO_COMPLETE;
        /// <summary>
        /// Is the calendar button visible or not ?
        /// </summary>
        private bool _bolButtonVisible = _DEFAULT_VALUES.BUTTON_VISIBLE;
        /// <summary>
        /// Will we append a slash (/) after the cursor ?
        /// </summary>
        private bool _bolMayAppendASlash = false;
        /// <summary>
        /// Does the design of the object is currently being done?
        /// </summary>
        private bool _bolSizing = false;
        /// <summary>
        /// DateTime value for the maximum date value when parsing a String
        /// </summary>
        private DateTime _dtMaxValue = _DEFAULT_VALUES.MAX_VALUE;
        /// <summary>
        /// DateTime value for the minimum date value when parsing a String
        /// </summary>
        private DateTime _dtMinValue = _DEFAULT_VALUES.MIN_VALUE;
        /// <summary>
        /// DateTime value for a empty or a non-valid parsing
        /// </summary>
        private DateTime _dtNullValue = _DEFAULT_VALUES.MIN_VALUE;
        /// <summary>
        /// DateTime value of the control
        /// </summary>
        private DateTime _dtValue = _DEFAULT_VALUES.MIN_VALUE;
        /// <summary>
        /// DateTime format bubbled by the TextToolTip property (leave empty to display the bare textbox content)
        /// </summary>
        private string _strTextToolTipDateFormat = _DEFAULT_VALUES.TEXT_TOOLTIP_DATE_FORMAT;
        /// <summary>
        /// Associated ToolTip
        /// </summary>
        private ToolTip _pToolTip = null;
        /// <summary>
        /// Padding around the image shown on the calendar button
        /// </summary>
        private int _iButtonImagePadding = _DEFAULT_VALUES.BUTTON_IMAGE_PADDING;
        /// <summary>
        /// Spacing between components
        /// </summary>
        private int _iSpacing = _DEFAULT_VALUES.SPACING;
        /// <summary>
        /// Anonymous delegate raised if the date isn't parsable
        /// </summary>
        private OnNonValidDate _eNonValidDate = null;
        /// <summary>
        /// Anonymous delegate raised when the value changes
        /// </summary>
        private OnValueChanged _eValueChanged = null;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Creates a new date selector
        /// </summary>
        public DatePicker()
        {
            InitializeComponent();
        }

        #endregion

        #region PROPERTIES

        #region Appearance

        /// <summary>
        /// Background color of the calendar button
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), Description("Background color of the calendar button.")]
        public Color ButtonBackColor
        {
            get { return btnCalendar.BackColor; }
            set { btnCalendar.BackColor = value; }
        }
        /// <summary>
        /// The image that will be displayed on the calendar button
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), Description("The image that will be displayed on the calendar button.")]
        public Image ButtonImage
        {
            get { return btnCalendar.Image; }
            set { btnCalendar.Image = value; _UpdateSize(); }
        }
        /// <summary>
        /// Horizontal alignment of the image that will be displayed on the calendar button
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), DefaultValue(_DEFAULT_VALUES.BUTTON_IMAGE_ALIGN), Description("Horizontal alignment of the image that will be displayed on the calendar button.")]
        public ContentAlignment ButtonImageAlign
        {
            get { return btnCalendar.ImageAlign; }
            set { btnCalendar.ImageAlign = value; }
        }
        /// <summary>
        /// Specifies the distance between the calendar button borders and its image
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), DefaultValue(_DEFAULT_VALUES.BUTTON_IMAGE_PADDING), Description("Specifies the distance between the calendar button borders and its image.")]
        public int ButtonImagePadding
        {
            get { return _iButtonImagePadding; }
            set
            {
                // Negative values are clamped to 0 so the button is never smaller than its image.
                _iButtonImagePadding = (value < 0 ? 0 : value);
                _UpdateSize();
            }
        }
	    /// <summary>
        /// Determines the ToolTip shown when the mouse hovers over the calendar button
	    /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), DefaultValue(_DEFAULT_VALUES.BUTTON_TOOLTIP), Description("Determines the ToolTip shown when the mouse hovers over the calendar button.")]
        public string ButtonToolTip
        {
            // Without a ToolTip component, the getter returns an empty string and the setter does
            // nothing.
            get { return (_pToolTip == null ? string.Empty : _pToolTip.GetToolTip(btnCalendar)); }
            set { if (_pToolTip != null) { _pToolTip.SetToolTip(btnCalendar,value); } }
        }
        /// <summary>
        /// Is the calendar button visible or not ?
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), DefaultValue(_DEFAULT_VALUES.BUTTON_VISIBLE), Description("Is the calendar button visible or not ?")]
        public bool ButtonVisible
        {
            get { return _bolButtonVisible; }
            // The field keeps the wanted visibility even when the whole control is hidden. Visible
            // uses it to restore the button when the control is shown again.
            set { _bolButtonVisible = value; btnCalendar.Visible=_bolButtonVisible; _UpdateSize(); }
        }
        /// <summary>
        /// Specifies the spacing between the inner text box and the calendar button
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), DefaultValue(_DEFAULT_VALUES.SPACING), Description("Specifies the spacing between the inner text box and the calendar button.")]
        public int Spacing
        {
            get { return _iSpacing; }
            // Negative spacing is clamped to 0, so the text box never overlaps the button.
            set { _iSpacing=(value < 0 ? 0 : value); _UpdateSize(); }
        }
        /// <summary>
        /// Horizontal alignment of the inner text box
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), DefaultValue(_DEFAULT_VALUES.TEXT_ALIGNMENT), Description("Horizontal alignment of the inner text box.")]
        public HorizontalAlignment TextAlign
        {
            get { return txtDate.TextAlign; }
            set { txtDate.TextAlign = value; }
        }
        /// <summary>
        /// Background color of the inner text box
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), Description("Background color of the inner text box.")]
        public Color TextBackColor
        {
            get { return txtDate.BackColor; }
            set { txtDate.BackColor = value; }
        }
        /// <summary>
        /// Indicates whether the inner text box should have a border
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), DefaultValue(_DEFAULT_VALUES.TEXT_BORDER_STYLE), Description("Indicates whether the inner text box should have a border.")]
        public BorderStyle TextBorderStyle
        {
            get { return txtDate.BorderStyle; }
            set { txtDate.BorderStyle = value; _UpdateSize(); }
        }
        /// <summary>
        /// The font used to display text in the control.
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), DefaultValue(_DEFAULT_VALUES.TEXT_FONT), Description("The font used to display text in the control.")]
        public Font TextFont
        {
            get { return txtDate.Font; }
            set { txtDate.Font = value; }
        }
        /// <summary>
        /// Foreground color of the inner text box
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), Description("Foreground color of the inner text box.")]
        public Color TextForeColor
        {
            get { return txtDate.ForeColor; }
            set { txtDate.ForeColor = value; }
        }
        /// <summary>
        /// Determines the ToolTip shown when the mouse hovers over the inner text box
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), DefaultValue(_DEFAULT_VALUES.TEXT_TOOLTIP), Description("Determines the ToolTip shown when the mouse hovers over the inner text box.")]
        public string TextToolTip
        {
            get { return (_pToolTip == null ? string.Empty : _pToolTip.GetToolTip(txtDate)); }
            set
            {
                // The value is applied only when TextToolTipDateFormat is empty. Otherwise the
                // tooltip is built from the parsed date in txtDate_TextChanged, which would
                // overwrite a value set here.
                if (_pToolTip != null)
                {
                    if (String.IsNullOrEmpty(_strTextToolTipDateFormat))
                    {
                        _pToolTip.SetToolTip(txtDate, value);
                    }
                }
            }
        }
        /// <summary>
        /// Determines the DateTime format used to build the ToolTip shown when the mouse hovers over the inner text box.
        /// If it's empty, then the property TextToolTip determines the ToolTip bubbled
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), DefaultValue(_DEFAULT_VALUES.TEXT_TOOLTIP_DATE_FORMAT), Description("Determines the DateTime format used to build the ToolTip shown when the mouse hovers over the inner text box."+
                                                                                                                        " If it's empty, then the property TextToolTip determines the ToolTip bubbled.")]
        public string TextToolTipDateFormat
        {
            get { return _strTextToolTipDateFormat; }
            // The new format takes effect on the next text change. The tooltip currently shown is
            // not rebuilt here.
            set { _strTextToolTipDateFormat = value; }
        }
        /// <summary>
        /// Background color of the ToolTip shown when the mouse hovers the control
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), Description("Background color of the ToolTip shown when the mouse hovers the control.")]
        public Color ToolTipBackColor
        {
            get { return (_pToolTip == null ? Color.White : _pToolTip.BackColor); }
            set { if (_pToolTip != null) { _pToolTip.BackColor = value; } }
        }
        /// <summary>
        /// Foreground color of the ToolTip shown when the mouse hovers the control
        /// </summary>
        [Category(DatePicker._CATEGORY_APPEARANCE), Description("Foreground color of the ToolTip shown when the mouse hovers the control.")]
        public Color ToolTipForeColor
        {
            get { return (_pToolTip == null ? Color.Black : _pToolTip.ForeColor); }
            set { if (_pToolTip != null) { _pToolTip.ForeColor = value; } }
        }

        #endregion
        #region Behavior

        /// <summary>
        /// Auto-complete date with current month and/or year if not provided by the user
        /// </summary>
        [Category(DatePicker._CATEGORY_BEHAVIOR), DefaultValue(_DEFAULT_VALUES.AUTO_COMPLETE), Description("Auto-complete date with current month and/or year if not provided by the user.")]
        public bool AutoComplete
        {
            // When true, input without a month or year takes the current month and year. When
            // false, typed forms that give no month or no year parse to NullValue.
            get { return _bolAutoComplete; }
            set { _bolAutoComplete = value; }
        }
        /// <summary>
        /// Enables or disables the component
        /// </summary>
        [Category(DatePicker._CATEGORY_BEHAVIOR), DefaultValue(_DEFAULT_VALUES.ENABLED), Description("Enables or disables the component.")]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                // The children are set explicitly as well as the base, so that both parts always
                // follow this property.
                base.Enabled = value;
                btnCalendar.Enabled = value;
                txtDate.Enabled = value;
            }
        }
        /// <summary>
        /// Shows or hides the component
        /// </summary>
        [Category(DatePicker._CATEGORY_BEHAVIOR), DefaultValue(_DEFAULT_VALUES.VISIBLE), Description("Shows or hides the component.")]
        public new bool Visible
        {
            // This hides the base member. Only the children are shown or hidden; the user control
            // itself stays visible. The getter reports the text box.
            get { return txtDate.Visible; }
            set
            {
                // The button reappears only if ButtonVisible is set. Hiding the control never
                // clears that setting.
                btnCalendar.Visible = (value ? _bolButtonVisible : false);
                txtDate.Visible = value;
            }
        }

        #endregion
        #region Data

        /// <summary>
        /// Does the value equals NullValue ?
        /// </summary>
        [Category(DatePicker._CATEGORY_DATA), Description("Does the value equals NullValue ?"), DefaultValue(_DEFAULT_VALUES.IS_VALUE_VALID)]
        public bool IsValueValid { get { return (_dtValue != _dtNullValue); } }
        /// <summary>
        /// Specifies the maximum value of the date
        /// </summary>
        [Category(DatePicker._CATEGORY_DATA), Description("Specifies the maximum value of the date")]
        public DateTime MaxValue
        {
            get { return _dtMaxValue; }
            // Clamped to MinValue, so MinValue <= MaxValue always holds. To move the range upward
            // past the current maximum, set MaxValue before MinValue, or MinValue will be clamped
            // down.
            set { _dtMaxValue = (value < _dtMinValue ? _dtMinValue : value); }
        }
        /// <summary>
        /// Specifies the minimum value of the date
        /// </summary>
        [Category(DatePicker._CATEGORY_DATA), Description("Specifies the minimum value of the date")]
        public DateTime MinValue
        {
            get { return _dtMinValue; }
            // Clamped to MaxValue. The current Value is not rechecked against the new range.
            set { _dtMinValue = (value > _dtMaxValue ? _dtMaxValue : value); }
        }
        /// <summary>
        /// Specifies the DateTime value associated to an empty or an invalid input String
        /// </summary>
        [Category(DatePicker._CATEGORY_DATA), Description("Specifies the DateTime value associated to an empty or an invalid input String.")]
        public DateTime NullValue
        {
            get { return _dtNullValue; }
            // Changing this does not re-evaluate the current value. A stored value that now equals
            // the new NullValue will read as empty.
            set { _dtNullValue = value; }
        }
        /// <summary>
        /// String content of the inner text box. Always refers to a valid date
        /// </summary>
        [Category(DatePicker._CATEGORY_DATA), DefaultValue(_DEFAULT_VALUES.TEXT_VALUE), Description("String content of the inner text box. Always refers to a valid date.")]
        public string TextValue
        {
            // Empty when there is no date. Otherwise the date as day/month/year with slashes, the
            // form the parser reads back.
            get { return (_dtValue == _dtNullValue ? string.Empty : _dtValue.ToString(_TEXT_DATE_FORMAT, CultureInfo.InvariantCulture)); }
            // Text is parsed with the same rules as typed input, so an unparsable or out-of-range
            // string makes Value equal NullValue.
            set { Value = _CheckDate(value); }
        }
        /// <summary>
        /// The DateTime value associated with the control
        /// </summary>
        [Category(DatePicker._CATEGORY_DATA), Description("The DateTime value associated with the control.")]
        public DateTime Value
        {
            get { return _dtValue; }
            set
            {
                // A date outside [MinValue, MaxValue] is replaced by NullValue. The text box then
                // becomes empty.
                _dtValue = _CheckDate(value);
                // Setting the text raises txtDate_TextChanged, which parses it again, updates the
                // tooltip and raises ValueChanged.
                txtDate.Text = this.TextValue;
            }
        }

        #endregion

        #endregion

        #region METHODS

        #region Private

        /// <summary>
        /// Checks if the Date is parsable 
        /// </summary>
        /// <param name="dtValue"></param>
        /// <returns></returns>
        private DateTime _CheckDate(DateTime dtValue)
        {
            // Range check is inclusive at both ends. Any date outside it maps to NullValue.
            return (dtValue < _dtMinValue || dtValue > _dtMaxValue ? _dtNullValue : dtValue);
        }
        /// <summary>
        /// Checks if the Date is parsable 
        /// </summary>
        /// <param name="strValue">Text representation of the Date</param>
        /// <returns>A parsable DateTime instance (otherwise _dtNullValue)</returns>
        private DateTime _CheckDate(String strValue)
        {
            int iAutoYear = -1;
            int iAutoMonth = -1;
            int iDay = -1;

            // This sets the defaults that later parsing steps may overwrite. When AutoComplete is
            // off they stay -1, and any form lacking a month or year is rejected at the check
            // below.
            if (_bolAutoComplete)
            {
                iAutoYear = DateTime.Now.Year;
                iAutoMonth = DateTime.Now.Month;
            }

            if (strValue == null)
            {
                return _dtNullValue;
            }

            if ((strValue=strValue.Trim()).Length == 0)
            {
                return _dtNullValue;
            }

            int iPos;

            // Anything after the first space is dropped, such as a time part: "12/03/2024 10:00"
            // is read as "12/03/2024". After Trim, a space can never be at index 0.
            if ((iPos=strValue.IndexOf(' ')) > 0)
            {
                strValue=strValue.Substring(0,iPos);
            }

            // Truncated to 10 characters, the length of DD/MM/YYYY and the text box MaxLength.
            if (strValue.Length>10)
            {
                strValue=strValue.Substring(0,10);
            }

            String[] strSplitResults=strValue.Split(new Char[] { '/' });

            switch (strSplitResults.Length)
            {
                case 1:
                {
                    switch (strValue.Length)
                    {
                        // Format D / DD
                        case 1:
                        // One or two digits give the day only. For example, "7" gives day 7 of the
                        // current month and year, if AutoComplete is on.
                        case 2:
                        {
                            if (!int.TryParse(strSplitResults[0], out iDay)) return _dtNullValue;
                            break;
                        }
                        
                        // Format DDMM
                        case 3:
                        // The first two characters are the day and the rest is the month. For
                        // example, "1203" gives day 12, month 3, and "123" gives day 12, month 3.
                        case 4:
                        {
                            if (!int.TryParse(strSplitResults[0].Substring(0,2), out iDay)) return _dtNullValue;
                            if (!int.TryParse(strSplitResults[0].Substring(2), out iAutoMonth)) return _dtNullValue;
                            break;
                        }
                        // Format DDMMYY / DDMMYYYY
                        default:
                        {
                            // Five or more characters: day, month, then everything else as the
                            // year. For example, "120325" gives 12/03 with year 25, widened below.
                            if (!int.TryParse(strSplitResults[0].Substring(0,2), out iDay)) return _dtNullValue;
                            if (!int.TryParse(strSplitResults[0].Substring(2,2), out iAutoMonth)) return _dtNullValue;
                            if (!int.TryParse(strSplitResults[0].Substring(4), out iAutoYear)) return _dtNullValue;
                            break;
                        }
                    }
                    break;
                }
                // Format DD/MM
                case 2:
                {
                    if (!int.TryParse(strSplitResults[0], out iDay)) return _dtNullValue;
                    if (strSplitResults[1].Length>0)
                    {
                        // A month part longer than two characters carries the year. For example,
                        // "12/0325" gives month 03, year 25.
                        if (strSplitResults[1].Length>2)
                        {
                            if (!int.TryParse(strSplitResults[1].Substring(0,2), out iAutoMonth)) return _dtNullValue;
                            if (!int.TryParse(strSplitResults[1].Substring(2), out iAutoYear)) return _dtNullValue;
                        }
                        else
                        {
                            // "12/" leaves the month part empty, so the auto month is kept.
                            if (!int.TryParse(strSplitResults[1], out iAutoMonth)) return _dtNullValue;
                        }
                    }
                    break;
                }
                // Format DD/MM/YY(YY)
                default:
                {
                    if (!int.TryParse(strSplitResults[0], out iDay)) return _dtNullValue;
                    if (!int.TryParse(strSplitResults[1], out iAutoMonth)) return _dtNullValue;
                    // An empty third part ("12/03/") keeps the auto year. Parts after the third
                    // are ignored.
                    if (strSplitResults[2].Length>0)
                    {
                        if (!int.TryParse(strSplitResults[2], out iAutoYear)) return _dtNullValue;
                    }
                    break;
                }
             }

            if (iAutoMonth<0 || iAutoYear<0)
            {
                return _dtNullValue;
            }

            // Two-digit years are widened against the current year. If the current year ends in
            // 25, then "24" and "25" become 2024 and 2025, and "26" becomes 1926. One-digit years
            // are treated the same way.
            if (iAutoYear<100)
            {
                if (iAutoYear<=(DateTime.Now.Year%100))
                {
                    iAutoYear+=2000;
                }
                else
                {
                    iAutoYear+=1900;
                }
            }

            // The DateTime constructor throws for impossible combinations, such as day 31 in
            // April, month 13 or day 0. Those all map to NullValue.
            try
            {
                return _CheckDate(new DateTime(iAutoYear, iAutoMonth, iDay));
            }
            catch
            {
                return _dtNullValue;
            }
        }
        /// <summary>
        /// Counts the occurencies of a character in a String
        /// </summary>
        /// <param name="cCharacter">The character to look for</param>
        /// <param name="strText">The String we look into</param>
        /// <returns></returns>
        private int _CountOccurencies(Char cCharacter, String strText)
        {
            Int32 iOccurencies = 0;

            // Used to limit the text to at most two slashes.
            foreach (Char cCurrentCharacter in strText.ToCharArray())
            {
                if (cCurrentCharacter == cCharacter)
                {
                    iOccurencies++;
                }
            }

            return iOccurencies;
        }
        /// <summary>
        /// Gets the Ascii code of the character pressed
        /// </summary>
        /// <param name="iKeyCode">Virtual-key code of the key to be translated</param>
        /// <param name="iKeyValue">Hardware scan code of the key to be translated</param>
        /// <returns></returns>
        private static char _GetAsciiCharacter(int iKeyCode, int iKeyValue)
        {
            byte[] bytStates = new byte[256]; 
            // The current keyboard state is read so that Shift and similar keys are applied in the
            // translation.
            GetKeyboardState(bytStates); 
        
            byte[] bytKeyBuffer = new byte[2]; 

            // Any result other than exactly one character yields '\0', which the key handler
            // passes through unchecked. This covers dead keys, keys with no character and
            // two-character results.
            return (ToAscii(iKeyCode, iKeyValue, bytStates, bytKeyBuffer, 0) == 1 ? (char)bytKeyBuffer[0] : '\0');
        }
        /// <summary>
        /// Resizes the object and keeps the components in their original positions
        /// </summary>
        protected virtual void _UpdateSize()
        {
            if (_bolSizing)
            {
                return;
            }

            _bolSizing = true;

            // The height follows the text box, or the button if that is taller. For example, image
            // 16x16 with padding 8 gives a 24x24 button; in a control 98 wide with spacing 4, the
            // text box becomes 70 wide.
            Height = txtDate.Height;

            if (_bolButtonVisible)
            {
                // The button size comes from the image when there is one; otherwise the current
                // button size is kept.
                if (btnCalendar.Image != null)
                {
                    btnCalendar.Width = btnCalendar.Image.Width + _iButtonImagePadding;
                    btnCalendar.Height = btnCalendar.Image.Height + _iButtonImagePadding;
                }

                if (Height < btnCalendar.Height)
                {
                    Height = btnCalendar.Height;
                }

                btnCalendar.Left = Width - btnCalendar.Width;
                btnCalendar.Top = (Height - btnCalendar.Height) / 2;

                txtDate.Width = Width - btnCalendar.Width - _iSpacing;
                txtDate.Top = (Height-txtDate.Height)/2;
            }
            else
            {
                txtDate.Width = Width;
                txtDate.Top = (Height - txtDate.Height) / 2;
            }

            _bolSizing = false;
        }

        #endregion

        #region Public

        /// <summary>
        /// Focuses on the calendar button
        /// </summary>
        public void FocusButton()
        {
            btnCalendar.Focus();
        }
        /// <summary>
        /// Focuses on the inner text box
        /// </summary>
        public void FocusText()
        {
            txtDate.Focus();
        }

        /// <summary>
        /// Selects all the text of the inner text box
        /// </summary>
        public void SelectAllText()
        {
            // Only reselects when the selection does not already cover the whole text.
            if (txtDate.SelectionLength != txtDate.Text.Length)
            {
                txtDate.SelectionStart = 0;
                txtDate.SelectionLength = txtDate.Text.Length;
            }
        }
        /// <summary>
        /// Unselects the selected text in the inner text box
        /// </summary>
        public void UnselectText()
        {
            txtDate.SelectionStart = 0;
            txtDate.SelectionLength = 0;
        }

        #endregion

        #region Protected

        /// <summary>
        /// Releases the resources used by the control
        /// </summary>
        /// <param name="disposing">true to release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the inner components of the control
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCalendar = new System.Windows.Forms.Button();
            this.txtDate = new System.Windows.Forms.TextBox();
            this._pToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnCalendar
            // 
            this.btnCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCalendar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalendar.Image = CyteNor.Common.Windows.Properties.Resources.calendar;
            this.btnCalendar.Location = new System.Drawing.Point(72, 0);
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.Size = new System.Drawing.Size(26, 21);
            this.btnCalendar.TabIndex = 1;
            this.btnCalendar.Click += new System.EventHandler(this.btnCalendar_Click);
            this.btnCalendar.SizeChanged += new System.EventHandler(this.btnCalendar_SizeChanged);
            // 
            // txtDate
            // 
            this.txtDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDate.Location = new System.Drawing.Point(0, 0);
            this.txtDate.MaxLength = 10;
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(66, 20);
            this.txtDate.TabIndex = 0;
            this.txtDate.Enter += new System.EventHandler(this.txtDate_Enter);
            this.txtDate.Leave += new System.EventHandler(this.txtDate_Leave);
            this.txtDate.SizeChanged += new System.EventHandler(this.txtDate_SizeChanged);
            this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
            this.txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);
            // 
            // DatePicker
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

        #region HANDLERS

        /// <summary>
        /// Called when the calendar button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalendar_Click(object sender, EventArgs e)
        {
			// Opens the calendar at the current value, or at today when the value is empty.
			DateTime dtValue = this.Value;

			if (dtValue == _dtNullValue) { dtValue = DateTime.Today; }

			// The chosen date goes through the text, so TextChanged re-parses it. A date outside
			// [MinValue, MaxValue] ends up as NullValue even when picked.
			if (DateTimePickerForm.SelectDateTime(this, ref dtValue)) { txtDate.Text = dtValue.ToString(_TEXT_DATE_FORMAT, CultureInfo.InvariantCulture); }
        }
        /// <summary>
        /// Called when the calendar button is resized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalendar_SizeChanged(object sender, EventArgs e)
        {
            _UpdateSize();
        }
        /// <summary>
        /// Called when the user control is resized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CytenorDateTimePicker_SizeChanged(object sender, EventArgs e)
        {
            _UpdateSize();
        }
        /// <summary>
        /// Called when the focus enters the inner text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDate_Enter(object sender, EventArgs e)
        {
            // Selecting everything on entry lets the next typed character replace the whole date.
            txtDate.SelectAll();
        }
        /// <summary>
        /// Called when a key is pressed in the inner text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Tab are consumed. Focus goes to the calendar button only when it is
            // visible; otherwise it stays in the text box.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                e.Handled = true;

                if (_bolButtonVisible)
                {
                    btnCalendar.Focus();
                }
            }
            else
            {
                if (e.KeyCode == Keys.Back)
                {
                    e.Handled = true;

                    return;
                }
                else
                {
                    String strText = txtDate.Text;
                    // The KeyValue argument is passed where ToAscii expects a scan code.
                    char cLastCharacter = _GetAsciiCharacter((int)e.KeyCode,e.KeyValue);

                    // Default is to let the key through. The cases below suppress unwanted
                    // characters.
                    e.Handled = false;

                    if (cLastCharacter == '\0')
                    {
                        return;
                    }

                    switch (cLastCharacter)
                    {
                        // Slash
                        case '/':
                        {
                            // A slash is refused on empty text, directly after another slash, or
                            // when two are already present. This keeps the D/M/Y shape.
                            if (strText.Length == 0 || strText[strText.Length - 1] == '/' || _CountOccurencies('/', strText) >= 2)
                            {
                                e.Handled = true;
                                e.SuppressKeyPress = true;
                            }
                            break;
                        }
                        // 1, 2, 3, 4, 5, 6, 7, 8, 9, 0
                        case '0':
                        case '1':
                        case '2':
                        case '3':
                        case '4':
                        case '5':
                        case '6':
                        case '7':
                        case '8':
                        case '9':
                        {
                            // The checks below look at the whole current text, not at the caret
                            // position. "3" followed by 2 to 9 is refused, so no day above 31 is
                            // typed. "0" followed by "0" is refused (day 00).
                            if (strText == "3" && cLastCharacter >= '2')
                            {
                                e.Handled = true;
                                e.SuppressKeyPress = true;
                            }
                            else
                            {
                                if (strText == "0" && cLastCharacter == '0')
                                {
                                    e.Handled = true;
                                    e.SuppressKeyPress = true;
                                }
                                else
                                {
                                    // Pattern 1 is a day followed by "/0", where a further "0"
                                    // would make month 00. Pattern 2 is a day followed by "/1",
                                    // where 3 to 9 would make a month above 12.
                                    Regex rgxPattern1 = new Regex(@"^((0[1-9]|[12][0-9]|3[01]|[1-9])[/][0])$");
                                    Regex rgxPattern2 = new Regex(@"^((0[1-9]|[12][0-9]|3[01]|[1-9])[/][1])$");

                                    if (rgxPattern1.IsMatch(strText) && cLastCharacter == '0')
                                    {
                                        e.Handled = true;
                                        e.SuppressKeyPress = true;
                                    }
                                    else
                                    {
                                        if (rgxPattern2.IsMatch(strText) && cLastCharacter >= '3')
                                        {
                                            e.Handled = true;
                                            e.SuppressKeyPress = true;
                                        }
                                        else
                                        {
                                            // An accepted digit arms the automatic slash, which is
                                            // checked once the text has changed.
                                            _bolMayAppendASlash = true;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                        // Other characters
                        default:
                        {
                            // Every other printable character is suppressed, so only digits and
                            // slashes can be typed.
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;
                        }
                    }                    
                }
            }
        }
        /// <summary>
        /// Called when the focus leaves the inner text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDate_Leave(object sender, EventArgs e)
        {
            // On leaving, a parsable date is rewritten in day/month/year form, so "1203" with
            // AutoComplete becomes a full date. Empty or invalid text is left as typed, and
            // NonValidDate is raised; empty text also raises it.
            DateTime dtValue = _CheckDate(txtDate.Text);

            if (dtValue != NullValue)
            {
                txtDate.Text = dtValue.ToString(_TEXT_DATE_FORMAT, CultureInfo.InvariantCulture);
            }
            else if (_eNonValidDate != null)
            {
                _eNonValidDate(this, new EventArgs());
            }
        }
        /// <summary>
        /// Called when thr inner text box is resized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDate_SizeChanged(object sender, EventArgs e)
        {
            _UpdateSize();
        }
        /// <summary>
        /// Called when thr inner text box text has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDate_TextChanged(object sender, EventArgs e)
        {
            String strText=txtDate.Text;

            // The value is parsed again on every text change, whatever caused it, so Value always
            // follows the visible text.
            _dtValue = _CheckDate(strText);

            if (!String.IsNullOrEmpty(_strTextToolTipDateFormat))
            {
                if (_pToolTip != null)
                {
                    // While the format is set, the tooltip is empty for no date. Otherwise the
                    // date is formatted with the current culture.
                    if (_dtValue == _dtNullValue)
                    {
                        _pToolTip.SetToolTip(txtDate, string.Empty);
                    }
                    else
                    {
                        _pToolTip.SetToolTip(txtDate, _dtValue.ToString(_strTextToolTipDateFormat,null));
                    }
                }
            }

            if (_eValueChanged != null)
            {
                // Raised on every text change, even when the parsed value stays the same, such as
                // while typing a partial date that is still invalid.
                _eValueChanged(this,new EventArgs());
            }

            if (_bolMayAppendASlash)
            {
                _bolMayAppendASlash=false;

                // A slash is added when the text is a complete day or a complete day/month. A
                // single 1 to 3 is not a complete day, since a second digit may follow. The same
                // applies to a single month digit 1.
                Regex rgxDay=new Regex(@"^(0[1-9]|[12][0-9]|3[01]|[4-9])$");
                Regex rgxDayMonth=new Regex(@"^((0[1-9]|[12][0-9]|3[01]|[1-9])[/](0[1-9]|1[012]|[2-9]))$");

                if (rgxDay.IsMatch(strText) || rgxDayMonth.IsMatch(strText))
                {
                    // The key is posted rather than inserted directly, so it arrives after this
                    // handler finishes and passes through txtDate_KeyDown like a typed key.
                    PostMessage(txtDate.Handle,wMESSAGE_WM_KEYDOWN,111,0);
                }
            }
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Triggered when the parsed value is invalid
        /// </summary>
        public event OnNonValidDate NonValidDate
        {
            // The accessors are synchronized, so concurrent add and remove calls do not lose
            // handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _eNonValidDate += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _eNonValidDate -= value; }
        }
        /// <summary>
        /// Triggered when the value changes
        /// </summary>
        public event OnValueChanged ValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _eValueChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _eValueChanged -= value; }
        }

        #endregion

        #region STATIC
        /// <summary>
        /// Delegate handling the NonValidDate event
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Arguments of the event</param>
        public delegate void OnNonValidDate(object sender, EventArgs e);
        /// <summary>
        /// Delegate handling the ValueChanged event
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Arguments of the event</param>
        public delegate void OnValueChanged(object sender, EventArgs e);
        #endregion
    }
}
