/*
 * A Windows Forms button with a fixed "validate" look. The constructor pushes default colours,
 * font, cursor, image, alignments, caption and a 70x25 size into the base Button. Most of those
 * properties are then redeclared with `new`, so through a ValidateButton reference they are
 * read-only or ignore writes. Each hidden property is paired with ResetX and ShouldSerializeX
 * methods that the Windows Forms designer finds by name; returning false keeps the values out of
 * generated designer code, so every instance is rebuilt from the constructor defaults.
 * FlatAppearance is the one style property callers can still change, and even there the border
 * colour stays pinned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CyteNor.Common.Windows.Properties;

namespace CyteNor.Common.Windows.Controls
{
    [
        Serializable
    ]
    public class ValidateButton : Button
    {
        /// <summary>
        /// Holds the look every ValidateButton starts from; the static readonly Font, Cursor and
        /// Image objects are created once and the same instances are shared by all buttons.
        /// </summary>
        private struct _DEFAULT_VALUES
        {
            public readonly static Color BACKCOLOR          = Color.FromArgb(240, 255, 224);
            public readonly static Cursor CURSOR            = Cursors.Hand;
            public readonly static Color FLAT_APPEARANCE_BORDERCOLOR    
                                                            = Color.FromArgb(128, 144, 112);
            public readonly static Font FONT                = new Font("Microsoft Sans Serif", 8.0F, FontStyle.Regular);
            public readonly static Color FORECOLOR          = Color.FromArgb(0, 96, 0);
            public readonly static Image IMAGE              = Resources.Validate_16x16;
            public readonly static Size SIZE                = new Size(70, 25);

            public const System.Windows.Forms.FlatStyle FLAT_STYLE      = FlatStyle.Flat;
            public const System.Drawing.ContentAlignment IMAGE_ALIGN    = ContentAlignment.MiddleLeft;
            /// <summary>
            /// The ampersand marks V as the keyboard mnemonic, so Alt+V clicks the button and the
            /// ampersand itself is not drawn.
            /// </summary>
            public const string TEXT                        = "&Valider";
            public const System.Drawing.ContentAlignment TEXT_ALIGN     = ContentAlignment.MiddleRight;
            public const bool USE_VISUAL_STYLE_BACKCOLOR    = true;
        }

        /// <summary>
        /// Reference values for ResetFlatAppearance and ShouldSerializeFlatAppearance, taken from a
        /// freshly created Button so that everything except the border colour is the stock setting.
        /// </summary>
        private readonly FlatButtonAppearance _defaultFlatAppearance;

        public ValidateButton()
        {
            base.BackColor                      = _DEFAULT_VALUES.BACKCOLOR;
            base.Cursor                         = _DEFAULT_VALUES.CURSOR;
            base.FlatAppearance.BorderColor     = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            // A separate appearance holding the defaults, border colour included.
            // ResetFlatAppearance restores from it.
            _defaultFlatAppearance              = new Button().FlatAppearance;
            _defaultFlatAppearance.BorderColor  = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            base.FlatStyle                      = _DEFAULT_VALUES.FLAT_STYLE;
            base.Font                           = _DEFAULT_VALUES.FONT;
            base.ForeColor                      = _DEFAULT_VALUES.FORECOLOR;
            base.Image                          = _DEFAULT_VALUES.IMAGE;
            base.ImageAlign                     = _DEFAULT_VALUES.IMAGE_ALIGN;
            base.Size                           = _DEFAULT_VALUES.SIZE;
            // Setting MaximumSize and MinimumSize to the same 70x25 as Size pins the button's
            // dimensions, so layout, docking or anchoring cannot stretch it.
            base.MaximumSize                    = _DEFAULT_VALUES.SIZE;
            base.MinimumSize                    = _DEFAULT_VALUES.SIZE;
            base.Text                           = _DEFAULT_VALUES.TEXT;
            base.TextAlign                      = _DEFAULT_VALUES.TEXT_ALIGN;
            base.UseVisualStyleBackColor        = _DEFAULT_VALUES.USE_VISUAL_STYLE_BACKCOLOR;
        }

        /// <summary>
        /// A get-only `new` property blocks assignment only when the button is typed as
        /// ValidateButton; code holding it as a Button still reaches the base setter.
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
        }
        public void ResetBackColor()
        {
            base.BackColor = _DEFAULT_VALUES.BACKCOLOR;
        }
        /// <summary>
        /// The designer calls this by name; returning false means BackColor is never written to
        /// designer code, so a reopened form always gets the constructor value.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return false;
        }
        public new Cursor Cursor
        {
            get
            {
                return base.Cursor;
            }
        }
        public void ResetCursor()
        {
            base.Cursor = _DEFAULT_VALUES.CURSOR;
        }
        private bool ShouldSerializeCursor()
        {
            return false;
        }
        public new FlatButtonAppearance FlatAppearance
        {
            get
            {
                return base.FlatAppearance;
            }
            // Copies the border size and the three state colours from the given appearance, or
            // nothing when it is null, and then restores the fixed border colour, so this setter
            // cannot change the border colour.
            set
            {
                if
                (
                    value != null 
                )
                {
                    base.FlatAppearance.BorderSize          = value.BorderSize;
                    base.FlatAppearance.CheckedBackColor    = value.CheckedBackColor;
                    base.FlatAppearance.MouseDownBackColor  = value.MouseDownBackColor;
                    base.FlatAppearance.MouseOverBackColor  = value.MouseOverBackColor;
                }
                base.FlatAppearance.BorderColor             = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            }
        }
        public void ResetFlatAppearance()
        {
            base.FlatAppearance.BorderColor         = _defaultFlatAppearance.BorderColor;
            base.FlatAppearance.BorderSize          = _defaultFlatAppearance.BorderSize;
            base.FlatAppearance.CheckedBackColor    = _defaultFlatAppearance.CheckedBackColor;
            base.FlatAppearance.MouseDownBackColor  = _defaultFlatAppearance.MouseDownBackColor;
            base.FlatAppearance.MouseOverBackColor  = _defaultFlatAppearance.MouseOverBackColor;
        }
        /// <summary>
        /// True when any of the five tracked values differs from the stock appearance; because the
        /// constructor gave both objects the same border colour, a fresh button compares equal and
        /// nothing is serialized.
        /// </summary>
        private bool ShouldSerializeFlatAppearance()
        {
            return (_defaultFlatAppearance.BorderColor != base.FlatAppearance.BorderColor
                || _defaultFlatAppearance.BorderSize != base.FlatAppearance.BorderSize
                || _defaultFlatAppearance.CheckedBackColor != base.FlatAppearance.CheckedBackColor
                || _defaultFlatAppearance.MouseDownBackColor != base.FlatAppearance.MouseDownBackColor
                || _defaultFlatAppearance.MouseOverBackColor != base.FlatAppearance.MouseOverBackColor);
        }
        /// <summary>
        /// DefaultValue matches the constructor's Flat style, so the designer treats the value as
        /// unchanged and does not write it out.
        /// </summary>
        [
            DefaultValue(FlatStyle.Flat)
        ]
        public new FlatStyle FlatStyle
        {
            get
            {
                return base.FlatStyle;
            }
        }
        public new Font Font
        {
            get
            {
                return base.Font;
            }
        }
        public void ResetFont()
        {
            base.Font = _DEFAULT_VALUES.FONT;
        }
        private bool ShouldSerializeFont()
        {
            return false;
        }
        public new Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
        }
        public void ResetForeColor()
        {
            base.ForeColor = _DEFAULT_VALUES.FORECOLOR;
        }
        private bool ShouldSerializeForeColor()
        {
            return false;
        }
        public new Image Image
        {
            get
            {
                return base.Image;
            }
        }
        public void ResetImage()
        {
            base.Image = _DEFAULT_VALUES.IMAGE;
        }
        private bool ShouldSerializeImage()
        {
            return false;
        }
        [
            DefaultValue(ContentAlignment.MiddleLeft)
        ]
        public new ContentAlignment ImageAlign
        {
            get
            {
                return base.ImageAlign;
            }
        }
        public new Size MaximumSize
        {
            get
            {
                return base.MaximumSize;
            }
        }
        public void ResetMaximumSize()
        {
            base.MaximumSize = _DEFAULT_VALUES.SIZE;
        }
        private bool ShouldSerializeMaximumSize()
        {
            return false;
        }
        public new Size MinimumSize
        {
            get
            {
                return base.MinimumSize;
            }
        }
        public void ResetMinimumSize()
        {
            base.MinimumSize = _DEFAULT_VALUES.SIZE;
        }
        private bool ShouldSerializeMinimumSize()
        {
            return false;
        }
        /// <summary>
        /// Writes are silently dropped, and a write through the Button base type is still clamped
        /// back to 70x25 by the equal minimum and maximum sizes.
        /// </summary>
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
            }
        }
        public void ResetSize()
        {
            base.Size = _DEFAULT_VALUES.SIZE;
        }
        private bool ShouldSerializeSize()
        {
            return false;
        }
        /// <summary>
        /// Through this type the caption stays "&amp;Valider" for the life of the control, since
        /// the setter below discards its value.
        /// </summary>
        [
            DefaultValue(_DEFAULT_VALUES.TEXT)
        ]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
            }
        }
        [
            DefaultValue(ContentAlignment.MiddleRight)
        ]
        public new ContentAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
        }
        [
            DefaultValue(_DEFAULT_VALUES.USE_VISUAL_STYLE_BACKCOLOR)
        ]
        public new bool UseVisualStyleBackColor
        {
            get
            {
                return base.UseVisualStyleBackColor;
            }
        }
    }
}
