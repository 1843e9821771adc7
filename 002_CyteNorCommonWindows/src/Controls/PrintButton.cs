using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyteNor.Common.Windows.Properties;


namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// PrintButton Class
    /// </summary>
    [Serializable]
    public class PrintButton : Button
    {
        /// <summary>
        /// After construction this holds the same object as base.FlatAppearance, not a copy of its
        /// values.
        /// </summary>
        private readonly FlatButtonAppearance _defaultFlatAppearance = null;
        
        /// <summary>
        /// Manages the PrintButton constructor
        /// </summary>
        public PrintButton() :
            base()
        {
            // Styles are written through base because the hiding properties below are read-only or
            // ignore writes.
            base.BackColor = _DEFAULT_VALUES.BACKCOLOR;
            base.Cursor = _DEFAULT_VALUES.CURSOR;
            base.FlatAppearance.BorderColor = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            // A separate appearance holding the defaults, border colour included, for reset and
            // comparison.
            this._defaultFlatAppearance = new Button().FlatAppearance;
            this._defaultFlatAppearance.BorderColor = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            base.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            base.Font = _DEFAULT_VALUES.FONT;
            base.ForeColor = _DEFAULT_VALUES.FORECOLOR;
            base.Image = _DEFAULT_VALUES.IMAGE;
            base.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            base.Size = _DEFAULT_VALUES.SIZE;
            base.MaximumSize = _DEFAULT_VALUES.SIZE;
            base.MinimumSize = _DEFAULT_VALUES.SIZE;
            // Must match the DefaultValue on Text and _DEFAULT_VALUES.TEXT; otherwise the designer
            // writes a value the Text setter then drops.
            base.Text = "&Imprimer";
            base.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            base.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Gets the color of PrintButton's background.
        /// </summary>
        public new Color BackColor { get { return base.BackColor; } }

        /// <summary>
        /// Resets the color of the PrintButton's background.
        /// </summary>
        public new void ResetBackColor()
        {
            base.BackColor = _DEFAULT_VALUES.BACKCOLOR;
        }

        /// <summary>
        /// Always false, so the designer never writes the back color into form code; the
        /// constructor value is used every time.
        /// </summary>
        private new bool ShouldSerializeBackColor()
        {
            return false;
        }

        /// <summary>
        /// Gets the mouse cursor used when pointer is over PrintButton.
        /// </summary>
        public new System.Windows.Forms.Cursor Cursor { get { return base.Cursor; } }

        /// <summary>
        /// Resets the mouse cursor used when pointer is over PrintButton.
        /// </summary>
        public new void ResetCursor()
        {
            base.Cursor = _DEFAULT_VALUES.CURSOR;
        }

        private new bool ShouldSerializeCursor()
        {
            return false;
        }

        /// <summary>
        /// Gets PrintButton's FlatAppearance value.
        /// </summary>
        public new FlatButtonAppearance FlatAppearance
        {
            get
            {
                return base.FlatAppearance;
            }

            set
            {
                // Copies values onto the existing appearance object, which cannot be swapped; a
                // null value copies nothing.
                if (value != null)
                {
                    this.FlatAppearance.BorderSize = value.BorderSize;
                    this.FlatAppearance.CheckedBackColor = value.CheckedBackColor;
                    this.FlatAppearance.MouseDownBackColor = value.MouseDownBackColor;
                    this.FlatAppearance.MouseOverBackColor = value.MouseOverBackColor;
                }

                // The border color is always forced back to the fixed grey, whatever the given
                // value holds.
                this.FlatAppearance.BorderColor = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            }
        }

        /// <summary>
        /// Resets the FlatAppearance values of the PrintButton.
        /// </summary>
        public new void ResetFlatAppearance()
        {
            // Both sides are the same object, so each line assigns a value to itself and no
            // earlier value comes back.
            this.FlatAppearance.BorderColor = _defaultFlatAppearance.BorderColor;
            this.FlatAppearance.BorderSize = _defaultFlatAppearance.BorderSize;
            this.FlatAppearance.CheckedBackColor = _defaultFlatAppearance.CheckedBackColor;
            this.FlatAppearance.MouseDownBackColor = _defaultFlatAppearance.MouseDownBackColor;
            this.FlatAppearance.MouseOverBackColor = _defaultFlatAppearance.MouseOverBackColor;
        }

        private new bool ShouldSerializeFlatAppearance()
        {
            return (_defaultFlatAppearance.BorderColor != base.FlatAppearance.BorderColor
                || _defaultFlatAppearance.BorderSize != base.FlatAppearance.BorderSize
                || _defaultFlatAppearance.CheckedBackColor != base.FlatAppearance.CheckedBackColor
                || _defaultFlatAppearance.MouseDownBackColor != base.FlatAppearance.MouseDownBackColor
                || _defaultFlatAppearance.MouseOverBackColor != base.FlatAppearance.MouseOverBackColor);
        }

        /// <summary>
        /// Gets PrintButton's FlatStyle value.
        /// Value is always a Flat style.
        /// </summary>
        [DefaultValue(FlatStyle.Flat)]
        public new FlatStyle FlatStyle { get { return base.FlatStyle; } }

        /// <summary>
        /// Gets the PrintButton's font.
        /// </summary>
        public new Font Font { get { return base.Font; } }

        /// <summary>
        /// Resets the PrintButton's font.
        /// </summary>
        public new void ResetFont()
        {
            base.Font = _DEFAULT_VALUES.FONT;
        }

        private new bool ShouldSerializeFont()
        {
            return false;
        }

        /// <summary>
        /// Gets the foreground color of PrintButton.
        /// </summary>
        public new Color ForeColor { get { return base.ForeColor; } }

        /// <summary>
        /// Resets the foreground color of PrintButton.
        /// </summary>
        public new void ResetForeColor()
        {
            base.ForeColor = _DEFAULT_VALUES.FORECOLOR;
        }

        private new bool ShouldSerializeForeColor()
        {
            return false;
        }

        /// <summary>
        /// Gets PrintButton's icon.
        /// </summary>
        public new Image Image { get { return base.Image; } }

        /// <summary>
        /// Resets PrintButton's icon.
        /// </summary>
        public new void ResetImage()
        {
            base.Image = _DEFAULT_VALUES.IMAGE;
        }

        private new bool ShouldSerializeImage()
        {
            return false;
        }

        /// <summary>
        /// Gets the location of the PrintButton's icon.
        /// Value is always left.
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public new ContentAlignment ImageAlign { get { return base.ImageAlign; } }

        /// <summary>
        /// Gets the maximum size allowed for PrintButton.
        /// </summary>
        public new Size MaximumSize { get { return base.MaximumSize; } }

        /// <summary>
        /// Resets the maximum size value allowed for PrintButton.
        /// </summary>
        public new void ResetMaximumSize()
        {
            base.MaximumSize = _DEFAULT_VALUES.SIZE;
        }

        private new bool ShouldSerializeMaximumSize()
        {
            return false;
        }

        /// <summary>
        /// Gets the minimum size allowed for PrintButton.
        /// </summary>
        public new Size MinimumSize { get { return base.MinimumSize; } }

        /// <summary>
        /// Resets the minimum size value allowed for PrintButton.
        /// </summary>
        public new void ResetMinimumSize()
        {
            base.MinimumSize = _DEFAULT_VALUES.SIZE;
        }

        private new bool ShouldSerializeMinimumSize()
        {
            return false;
        }

        /// <summary>
        /// Gets PrintButton's size value.
        /// </summary>
        public new Size Size { get { return base.Size; } set { } }

        /// <summary>
        /// Resets PrintButton's size.
        /// </summary>
        public new void ResetSize()
        {
            base.Size = _DEFAULT_VALUES.SIZE;
        }

        private new bool ShouldSerializeSize()
        {
            return false;
        }

        /// <summary>
        /// Gets PrintButton's text value.
        /// </summary>
        [DefaultValue("&Imprimer")]
        public new string Text { get { return base.Text; } set { } }

        /// <summary>
        /// Gets the location of the PrintButton's text.
        /// Value is always right.
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleRight)]
        public new ContentAlignment TextAlign { get { return base.TextAlign; } }

        /// <summary>
        /// Gets the visual style background color value.
        /// Value is always true.
        /// </summary>
        [DefaultValue(true)]
        public new bool UseVisualStyleBackColor { get { return base.UseVisualStyleBackColor; } }

        /// <summary>
        /// Static readonly members are shared by all buttons, so the same Font and Image objects
        /// back every instance.
        /// </summary>
        private struct _DEFAULT_VALUES
        {
            public static readonly Color BACKCOLOR = Color.FromArgb(248, 248, 248);
            public static readonly Cursor CURSOR = Cursors.Hand;
            public static readonly Color FLAT_APPEARANCE_BORDERCOLOR = Color.FromArgb(128, 128, 128);
            public const FlatStyle FLAT_STYLE = FlatStyle.Flat;
            public static readonly Font FONT = new Font("Microsoft Sans Serif", 8.0F, FontStyle.Regular);
            public static readonly Color FORECOLOR = Color.FromArgb(64, 64, 64);
            public static readonly Image IMAGE = Resources.Print_16x16;
            public const ContentAlignment IMAGE_ALIGN = ContentAlignment.MiddleLeft;
            public static readonly Size SIZE = new Size(76, 25);
            public const string TEXT = "&Imprimer";
            public const ContentAlignment TEXT_ALIGN = ContentAlignment.MiddleRight;
            public const bool USE_VISUAL_STYLE_BACKCOLOR = true;
        };

    }
}
