/*
 * Holds either a full date or a year alone, shown in a textbox with a calendar button beside it.
 * Text typed in the box is parsed when focus leaves it, through ValueString, which passes the
 * result to the DateValue or YearValue setter. The button passes a picked date to DateValue. Each
 * setter clears the other value and records in _valueType which kind is current. It then rewrites
 * the box with the formatted value or empty text and raises ValueChanged. One SizeChanged handler
 * keeps the control as tall as the textbox and pins the button to the right edge.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// Gère les dates complètes et les années seuls.
    /// </summary>
    [DesignerCategory("CyteNor.Common.Windows")]
    [ToolboxBitmap(typeof(DatePicker), "CyteNor.png")]
    [Description("Extended Date selector with calendar support")]
    public class CyteNorDateTimePickerEx : System.Windows.Forms.UserControl
    {

        #region Properties

        /// <summary>
        /// date maximale possible
        /// </summary>
        private System.DateTime _dtMaxDateValue = System.Windows.Forms.DateTimePicker.MaximumDateTime;
        /// <summary>
        /// Upper date bound read by DateValue; a value beyond DateTimePicker.MaximumDateTime is cut
        /// down to it, any other value is kept as given.
        /// </summary>
        public System.DateTime MaxDateValue
        {
            set
            {
                this._dtMaxDateValue = (value > System.Windows.Forms.DateTimePicker.MaximumDateTime ? System.Windows.Forms.DateTimePicker.MaximumDateTime : value);
            }
            get
            {
                return this._dtMaxDateValue;
            }
        }


        private System.DateTime _dtMinDateValue = System.Windows.Forms.DateTimePicker.MinimumDateTime;
        /// <summary>
        /// Lower date bound read by DateValue, raised to DateTimePicker.MinimumDateTime when set
        /// below it.
        /// </summary>
        public System.DateTime MinDateValue
        {
            set
            {
                this._dtMinDateValue = (value < System.Windows.Forms.DateTimePicker.MinimumDateTime ? System.Windows.Forms.DateTimePicker.MinimumDateTime : value);
            }
            get
            {
                return this._dtMinDateValue;
            }
        }

        /// <summary>
        /// la plus grande valeur valide pour l'année.
        /// </summary>
        private int _dtMaxYearValue = System.Windows.Forms.DateTimePicker.MaximumDateTime.Year;
        
        /// <summary>
        /// Upper year bound read by YearValue and by the short-text path of ValueString, cut down
        /// to the year of DateTimePicker.MaximumDateTime.
        /// </summary>
        public int MaxYearValue
        {
            set
            {
                this._dtMaxYearValue = (value > System.Windows.Forms.DateTimePicker.MaximumDateTime.Year ? System.Windows.Forms.DateTimePicker.MaximumDateTime.Year : value);
            }
            get
            {
                return this._dtMaxYearValue;
            }
        }


        /// <summary>
        /// Lower year bound; its setter raises anything below the year of
        /// DateTimePicker.MinimumDateTime to that year.
        /// </summary>
        private int _dtMinYearValue = System.Windows.Forms.DateTimePicker.MinimumDateTime.Year;
        /// <summary>
        /// la plus petite valeur valide pour l'année
        /// </summary>
        public int MinYearValue
        {
            set
            {
                this._dtMinYearValue = (value < System.Windows.Forms.DateTimePicker.MinimumDateTime.Year ? System.Windows.Forms.DateTimePicker.MinimumDateTime.Year : value);
            }
            get
            {
                return this._dtMinYearValue;
            }
        }


        /// <summary>
        /// valeur par défaut pour l'année.
        /// </summary>
        public static int NullYearValue
        {
            get
            {
                // DateTime.MinValue.Year is 1, so this is 0, a year no DateTime can hold;
                // YearValue and ValueString compare against it to mean no year.
                return (DateTime.MinValue.Year - 1);
            }
        }

        /// <summary>
        /// valeur par défaut pour une date
        /// </summary>
        public static System.DateTime NullDateValue
        {
            get
            {
                // Sentinel for no date; it lies below DateTimePicker.MinimumDateTime, so the
                // default bounds never accept it as a real value.
                return DateTime.MinValue;
            }
        }

        #region Visualization properties

        /// <summary>
        /// Back color for the button
        /// </summary>
        public System.Drawing.Color ButtonBackColor
        {
            set
            {
                this.btnCalendar.BackColor = value;
            }
            get
            {
                return this.btnCalendar.BackColor;
            }
        }


        /// <summary>
        /// Image for the button
        /// </summary>
        public System.Drawing.Image ButtonImage
        {
            set
            {
                this.btnCalendar.Image = value;
            }
            get
            {
                return this.btnCalendar.Image;
            }
        }


        /// <summary>
        /// image align for the button
        /// </summary>
        public System.Drawing.ContentAlignment ButtonImageAlign
        {
            set
            {
                this.btnCalendar.ImageAlign = value;
            }
            get
            {
                return this.btnCalendar.ImageAlign;
            }
        }


        /// <summary>
        /// text align for the textbox
        /// </summary>
        public System.Windows.Forms.HorizontalAlignment TextAlign
        {
            set
            {
                this.txtDate.TextAlign = value;
            }
            get
            {
                return this.txtDate.TextAlign;
            }
        }


        /// <summary>
        /// Back color of the textbox
        /// </summary>
        public System.Drawing.Color TextBackColor
        {
            set
            {
                this.txtDate.BackColor = value;
            }
            get
            {
                return this.txtDate.BackColor;
            }
        }


        /// <summary>
        /// Text's font for the textbox
        /// </summary>
        public System.Drawing.Font TextFont
        {
            set
            {
                this.txtDate.Font = value;
            }
            get
            {
                return this.txtDate.Font;
            }
        }


        /// <summary>
        /// Text's colot for the text box
        /// </summary>
        public System.Drawing.Color TextForeColor
        {
            set
            {
                this.txtDate.ForeColor = value;
            }
            get
            {
                return this.txtDate.ForeColor;
            }
        }


        /// <summary>
        /// allow or not the control to be enabled
        /// </summary>
        public bool Enabled
        {
            set
            {
                // Both child controls follow the flag, while the getter reads it back from the
                // textbox only.
                this.btnCalendar.Enabled = value;
                this.txtDate.Enabled = value;
            }
            get
            {
                return this.txtDate.Enabled;
            }
        }

        #endregion

        #endregion



        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public CyteNorDateTimePickerEx()
        {
            // InitializeComponent also wires the resize, focus and click handlers defined further
            // down.
            InitializeComponent();
        }

        #endregion



        #region value setting

        /// <summary>
        /// Current date, NullDateValue when none; it only counts while _valueType is Date.
        /// </summary>
        private System.DateTime _dtDateValue = NullDateValue;
        public System.DateTime DateValue
        {
            get
            {
                return this._dtDateValue;
            }
            set
            {
                this._dtDateValue = value;
                // Setting a date wipes any year, so at most one of the two values is set at a
                // time.
                this._dtYearValue = NullYearValue;
                this._valueType = ResultValueType.Date;
                // Date bounds are exclusive: a date equal to MaxDateValue or MinDateValue is
                // cleared as well, unlike the inclusive year check in YearValue.
                if (this._dtDateValue >= this.MaxDateValue || this._dtDateValue <= this.MinDateValue)
                {
                    this._dtDateValue = NullDateValue;
                }
                // The format's slash is replaced by the current culture's date separator; for no
                // date the box is left empty.
                this.txtDate.Text = (this._dtDateValue == NullDateValue ? string.Empty : this._dtDateValue.ToString("dd/MM/yyyy"));
                if (this._valueChanged != null)
                {
                    // Handlers receive null instead of an EventArgs instance, and the event fires
                    // even when the value was cleared or did not change.
                    this._valueChanged(this, null);
                }
            }
        }


        /// <summary>
        /// Current year, NullYearValue when none; it only counts while _valueType is YearOnly.
        /// </summary>
        private int _dtYearValue = NullYearValue;
        public int YearValue
        {
            get
            {
                return this._dtYearValue;
            }
            set
            {
                this._dtYearValue = value;
                this._dtDateValue = NullDateValue;
                this._valueType = ResultValueType.YearOnly;
                // Both year bounds are inclusive; a year outside them becomes NullYearValue.
                if (this._dtYearValue > this.MaxYearValue || this._dtYearValue < this.MinYearValue)
                {
                    this._dtYearValue = NullYearValue;
                }
                // Padded to four digits, e.g. 987 shows as 0987.
                this.txtDate.Text = (this._dtYearValue == NullYearValue ? string.Empty : this._dtYearValue.ToString("0000"));
                if (this._valueChanged != null)
                {
                    this._valueChanged(this, null);
                }
            }
        }


        /// <summary>
        /// renvoie sous forme de string ?
        /// </summary>
        public string ValueString
        {
            get
            {

                // Returns null both when no value is set and when the stored value does not match
                // _valueType.
                string breturn = null;
                if (this._valueType == ResultValueType.YearOnly && this._dtYearValue != NullYearValue)
                {
                    breturn = this._dtYearValue.ToString("0000");
                }
                else if (this._valueType == ResultValueType.Date && this._dtDateValue != NullDateValue)
                {
                    breturn = this._dtDateValue.ToString("dd/MM/yyyy");
                }
                return breturn;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Surrounding blanks are ignored, so whitespace-only text has length 0, takes
                    // the year branch, fails to parse and clears the year.
                    string cleanString = value.Trim();

                    // Text of up to four characters counts as a year. For example, 24 is kept as
                    // year 24, not expanded like the six-digit form below, and is then checked
                    // against the year bounds.
                    if (cleanString.Length <= 4)
                    {
                        int ires = 0;
                        if (int.TryParse(cleanString, out ires) && ires >= _dtMinYearValue && ires <= _dtMaxYearValue)
                        {
                            this.YearValue = ires;
                        }
                        else
                        {
                            this.YearValue = NullYearValue;
                        }
                    }
                    else
                    {
                        DateTime dateValue = DateTime.MinValue;
                        // Exact match first: two-digit day and month and four-digit year, with the
                        // current culture's separator since the provider is null. A single-digit
                        // day or month fails here and drops to the digit forms below.
                        if (DateTime.TryParseExact(cleanString, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out dateValue))
                        {
                            this.DateValue = dateValue;
                        }
                        else
                        {
                            int ijour = 0, imois = 0, iAn = 0;

                            // The pattern is not anchored, so it matches eight digits anywhere in
                            // the text, but the parts are always read from its start, and a part
                            // that is not all digits leaves 0. It is tested before the six-digit
                            // form because any run of eight digits also contains six.
                            if (System.Text.RegularExpressions.Regex.IsMatch(cleanString, @"\d{8}"))
                            {
                                // Characters 1 to 2 are the day, 3 to 4 the month, 5 to 8 the
                                // year.
                                int.TryParse(cleanString.Substring(0, 2), out ijour);
                                int.TryParse(cleanString.Substring(2, 2), out imois);
                                int.TryParse(cleanString.Substring(4, 4), out iAn);
                            }
                            else if (System.Text.RegularExpressions.Regex.IsMatch(cleanString, @"\d{6}"))
                            {
                                int.TryParse(cleanString.Substring(0, 2), out ijour);
                                int.TryParse(cleanString.Substring(2, 2), out imois);
                                // For six digits the year is the last two, e.g. 05 gives 2005 once
                                // the current year has reached 2005, while 95 gives 1995 until the
                                // current year reaches 2095.
                                int.TryParse(cleanString.Substring(4, 2), out iAn);
                                // A two-digit year goes to 20yy up to the current year,
                                // otherwise 19yy.
                                iAn = (2000 + iAn <= DateTime.Now.Year ? 2000 + iAn : 1900 + iAn);
                            }
                            // 0 means neither digit form matched, or the eight-digit year was 0000
                            // or not numeric. The text is then cleared through YearValue, which
                            // also switches to YearOnly and raises ValueChanged.
                            if (iAn == 0)
                            {
                                this.YearValue = NullYearValue;
                            }
                            else
                            {
                                try
                                {
                                    // The constructor throws for month 13, day 0 or a day past the
                                    // month's end. A valid date still passes through DateValue's
                                    // bounds.
                                    this.DateValue = new DateTime(iAn, imois, ijour);
                                }
                                catch
                                {
                                    value = null;
                                    // Clears the box, the date and the year directly, so no stale
                                    // year remains and ValueChanged is not raised.
                                    this.txtDate.Text = "";
                                    this._dtDateValue = NullDateValue;
                                    this._dtYearValue = NullYearValue;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Null or empty text clears by way of YearValue, so TypeValue becomes YearOnly
                    // and ValueChanged fires.
                    this.YearValue = NullYearValue;
                }
            }
        }


        /// <summary>
        /// Which of the two values is current; it starts as Date and is changed by the DateValue
        /// and YearValue setters.
        /// </summary>
        private ResultValueType _valueType = ResultValueType.Date;
        public ResultValueType TypeValue
        {
            get
            {
                return this._valueType;
            }
        }
        /// <summary>
        /// permet le référencement du changement de value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void OnValueChanged(object sender, System.EventArgs e);

        /// <summary>
        /// Backing delegate for ValueChanged, invoked directly by the two value setters.
        /// </summary>
        private event OnValueChanged _valueChanged = null;
        /// <summary>
        /// Explicit accessors combine or remove handlers on _valueChanged; removing a handler that
        /// was never added leaves the list unchanged.
        /// </summary>
        public event OnValueChanged ValueChanged
        {
            add
            {
                this._valueChanged = (OnValueChanged)System.Delegate.Combine(this._valueChanged, value);
            }
            remove
            {
                this._valueChanged = (OnValueChanged)System.Delegate.Remove(this._valueChanged, value);
            }
        }

        /// <summary>
        /// flag determinant le type de valeur en sortie du controle
        /// </summary>
        public enum ResultValueType
        {
            /// <summary>
            /// value est du type dd/MM/yyyy
            /// </summary>
            Date,
            /// <summary>
            /// value du type yyyy
            /// </summary>
            YearOnly
        }

        #endregion


        #region generated
        /// <summary>
        /// Runs on SizeChanged of the control, the textbox and the button, so a change to any of
        /// them lays out all three again.
        /// </summary>
        private void CytenorDateTimePicker_SizeChanged(object sender, System.EventArgs e)
        {
            if (!_booSizing)
            {
                // The flag stops re-entry: the assignments below raise SizeChanged on this same
                // handler, which would otherwise recurse.
                _booSizing = true;
                this.Height = this.txtDate.Height;
                // The button is its image plus 8 px, capped at the control height, e.g. a 16x16
                // image gives 24, cut to 20 by a 20 px textbox. Without an image the button keeps
                // its size.
                if (this.btnCalendar.Image != null)
                {
                    btnCalendar.Width = this.btnCalendar.Image.Width + 8;
                    btnCalendar.Height = this.btnCalendar.Image.Height + 8;
                }
                if (btnCalendar.Height > this.Height)
                {
                    btnCalendar.Height = this.Height;
                }
                // The button sits at the right edge, centered vertically, and the textbox takes
                // the rest minus a 4 px gap. For example, a 105 px control with a 24 px button
                // gives a 77 px textbox and the button at x 81.
                btnCalendar.Left = this.Width - btnCalendar.Width;
                btnCalendar.Top = (this.Height - btnCalendar.Height) / 2;
                txtDate.Width = this.Width - btnCalendar.Width - 4;
                _booSizing = false;
            }

        }



        #region réussite

		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private TextBox txtDate;
        private Button btnCalendar;

        /// <summary>
        /// Re-entrancy guard for the resize handler, true only while it is laying out.
        /// </summary>
        bool _booSizing = false;

		/// <summary> 
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
		}

		#region Code généré par le Concepteur de composants
		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtDate = new System.Windows.Forms.TextBox();
            this.btnCalendar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtDate
            // 
            this.txtDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)); 
            this.txtDate.Location = new System.Drawing.Point(0, 0);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(78, 20);
            this.txtDate.TabIndex = 0;
            this.txtDate.Enter += new System.EventHandler(this.txtDate_Enter);
            this.txtDate.Leave += new System.EventHandler(this.txtDate_Leave);
            this.txtDate.SizeChanged += new System.EventHandler(this.CytenorDateTimePicker_SizeChanged);
            // 
            // btnCalendar
            // 
            this.btnCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.btnCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCalendar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalendar.Image = global::CyteNor.Common.Windows.Properties.Resources.Liste;
            this.btnCalendar.Location = new System.Drawing.Point(84, 0);
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.Size = new System.Drawing.Size(21, 21);
            this.btnCalendar.TabIndex = 3;           
            this.btnCalendar.Click += new System.EventHandler(this.btnCalendar_Click);
            this.btnCalendar.SizeChanged += new System.EventHandler(this.CytenorDateTimePicker_SizeChanged);
            // 
            // CytenorDateTimePickerEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnCalendar);
            this.Controls.Add(this.txtDate);
            this.Name = "CytenorDateTimePickerEx";
            this.Size = new System.Drawing.Size(105, 21);
            this.SizeChanged += new System.EventHandler(this.CytenorDateTimePicker_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        /// <summary>
        /// Opens the date form at the stored date when in Date mode, otherwise at the current time.
        /// Only a true return stores the possibly changed date, through DateValue, so the bounds
        /// apply and ValueChanged fires.
        /// </summary>
        void btnCalendar_Click(object sender, EventArgs e)
        {
            DateTime selectedDate = DateTime.Now;
            if (this._valueType == ResultValueType.Date && this._dtDateValue != NullDateValue)
            {
                selectedDate = this._dtDateValue;
            }

            if (CyteNor.Common.Windows.Forms.DateTimePickerForm.SelectDateTime(this, ref selectedDate))
            {
                this.DateValue = selectedDate;
            }
        }

        void txtDate_Enter(object sender, EventArgs e)
        {
            // Selecting all lets typing replace the shown value.
            txtDate.SelectAll();
        }

        void txtDate_Leave(object sender, EventArgs e)
        {
            // Typed text is parsed only when leaving the box. The setters then rewrite it in
            // canonical form, e.g. six digits become dd/MM/yyyy, or clear it.
            this.ValueString = txtDate.Text;
        }

        #endregion

    }
}
