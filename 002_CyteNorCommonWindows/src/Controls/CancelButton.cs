/*
 * Fixes the look of a Button used for cancelling: the constructor writes each default from
 * _DEFAULT_VALUES onto the base properties, and most of those properties are then re-declared with
 * new and only a getter, so code holding a CancelButton reference cannot assign them. Several are
 * paired with a Reset method that writes the default back and a ShouldSerialize method returning
 * false, the Windows Forms designer convention that keeps the value out of generated designer
 * code, so a reloaded form starts again from the constructor's values. FlatAppearance differs:
 * callers may copy some settings in, and it is serialized only when it differs from a reference
 * appearance captured at construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CyteNor.Common.Windows.Properties;

namespace CyteNor.Common.Windows.Controls
{
    [Serializable]
    public class CancelButton
        :Button
    {
        #region CancelButton - private members

        /// <summary>
        /// Valeurs par défaut pour CancelButton
        /// </summary>
        private struct _DEFAULT_VALUES
        {
            public static readonly Color FORECOLOR = Color.FromArgb(112, 0, 0);
            public static readonly Color BACKCOLOR = Color.FromArgb(255, 248, 208);
            public static readonly Color FLAT_APPEARANCE_BORDERCOLOR = Color.FromArgb(224, 144, 112);
            public static readonly Size SIZE = new Size(75, 25);
            /// <summary>
            /// Static readonly members are created once, so every CancelButton shares the same
            /// Image and Font instances rather than each getting its own.
            /// </summary>
            public static readonly Image IMAGE = CyteNor.Common.Windows.Properties.Resources.Cancel_16x16;
            public static readonly Cursor CURSOR = Cursors.Hand;
            public static readonly Font FONT = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Regular);

            public const       FlatStyle FLAT_STYLE               = FlatStyle.Flat;
            public const       ContentAlignment IMAGE_ALIGN       = ContentAlignment.MiddleLeft;
            /// <summary>
            /// The ampersand marks the following letter as the button's keyboard access key and is
            /// not displayed.
            /// </summary>
            public const       string TEXT                        = "&Annuler";
            public const       ContentAlignment TEXT_ALIGN        = ContentAlignment.MiddleRight;
            public const       bool USE_VISUAL_STYLE_BACKCOLOR    = true;
        }

        /// <summary>
        /// Reference appearance used by ResetFlatAppearance and ShouldSerializeFlatAppearance; it
        /// holds the stock settings of a plain Button except for the border colour, which the
        /// constructor replaces with the default.
        /// </summary>
        private readonly FlatButtonAppearance _defaultFlatAppearance;

        #endregion

        #region CancelButton - constructor

        /// <summary>
        /// Constructeur de la classe CancelButton
        /// </summary>
        public CancelButton()
            :base()
        {
            // Initialisation des valeurs par défaut
            base.BackColor              = _DEFAULT_VALUES.BACKCOLOR;
            base.Cursor                 = _DEFAULT_VALUES.CURSOR;
            base.FlatAppearance.BorderColor = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            // Taken from a separate Button so it keeps stock values independent of later changes
            // to this button's own FlatAppearance; the next line aligns its border colour with the
            // one just applied, so a freshly built button compares equal and is not serialized.
            _defaultFlatAppearance      = new Button().FlatAppearance;
            _defaultFlatAppearance.BorderColor = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            base.FlatStyle              = _DEFAULT_VALUES.FLAT_STYLE;
            base.Font                   = _DEFAULT_VALUES.FONT;
            base.ForeColor              = _DEFAULT_VALUES.FORECOLOR;
            base.Image                  = _DEFAULT_VALUES.IMAGE;
            base.ImageAlign             = _DEFAULT_VALUES.IMAGE_ALIGN;
            base.Size                   = _DEFAULT_VALUES.SIZE;
            base.MaximumSize            = _DEFAULT_VALUES.SIZE;
            base.MinimumSize            = _DEFAULT_VALUES.SIZE;
            base.Text                   = _DEFAULT_VALUES.TEXT;
            base.TextAlign              = _DEFAULT_VALUES.TEXT_ALIGN;
            base.UseVisualStyleBackColor= _DEFAULT_VALUES.USE_VISUAL_STYLE_BACKCOLOR;
        }

        #endregion

        #region CancelButton - properties

        /// <summary>
        /// Hiding with new only affects access through a CancelButton reference; code that treats
        /// the control as a Button or Control still reaches the base setter.
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
        }

        public new void ResetBackColor()
        {
            base.BackColor = _DEFAULT_VALUES.BACKCOLOR;
        }

        /// <summary>
        /// Returning false means the designer never writes BackColor, so a change made through a
        /// base reference is not persisted and the constructor default applies when the form is
        /// reloaded.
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

        public new void ResetCursor()
        {
            base.Cursor = _DEFAULT_VALUES.CURSOR;
        }

        private bool ShouldSerializeCursor()
        {
            return false;
        }

        /// <summary>
        /// Only BorderSize and the three state back colours are copied from the assigned object;
        /// the border colour is restored to the default afterwards whether value is null or not, so
        /// it cannot be changed through this setter.
        /// </summary>
        public new FlatButtonAppearance FlatAppearance
        {
            get
            {
                return base.FlatAppearance;
            }
            set
            {
                if (value != null)
                {
                    base.FlatAppearance.BorderSize                  = value.BorderSize;
                    base.FlatAppearance.CheckedBackColor            = value.CheckedBackColor;
                    base.FlatAppearance.MouseDownBackColor          = value.MouseDownBackColor;
                    base.FlatAppearance.MouseOverBackColor          = value.MouseOverBackColor;
                }
                base.FlatAppearance.BorderColor                 = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            }
        }

        public new void ResetFlatAppearance()
        {
            base.FlatAppearance.BorderColor         = _defaultFlatAppearance.BorderColor;
            base.FlatAppearance.BorderSize          = _defaultFlatAppearance.BorderSize;
            base.FlatAppearance.CheckedBackColor    = _defaultFlatAppearance.CheckedBackColor;
            base.FlatAppearance.MouseDownBackColor  = _defaultFlatAppearance.MouseDownBackColor;
            base.FlatAppearance.MouseOverBackColor  = _defaultFlatAppearance.MouseOverBackColor;
        }

        /// <summary>
        /// True as soon as any of the five compared settings differs from the reference, e.g. after
        /// assigning an appearance with another BorderSize; a newly constructed button returns
        /// false.
        /// </summary>
        private bool ShouldSerializeFlatAppearance()
        {
            FlatButtonAppearance current = base.FlatAppearance;
            return current.BorderColor          != _defaultFlatAppearance.BorderColor
                || current.BorderSize           != _defaultFlatAppearance.BorderSize
                || current.CheckedBackColor     != _defaultFlatAppearance.CheckedBackColor
                || current.MouseDownBackColor   != _defaultFlatAppearance.MouseDownBackColor
                || current.MouseOverBackColor   != _defaultFlatAppearance.MouseOverBackColor;
        }

        /// <summary>
        /// DefaultValue tells the designer which value counts as default, matching what the
        /// constructor assigns; with no setter the value cannot be changed through this reference.
        /// </summary>
        [DefaultValue(FlatStyle.Flat)]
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

        public new void ResetFont()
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

        public new void ResetForeColor()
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

        public new void ResetImage()
        {
            base.Image = _DEFAULT_VALUES.IMAGE;
        }

        private bool ShouldSerializeImage()
        {
            return false;
        }

        [DefaultValue(ContentAlignment.MiddleLeft)]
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

        public new void ResetMaximumSize()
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

        public new void ResetMinimumSize()
        {
            base.MinimumSize = _DEFAULT_VALUES.SIZE;
        }

        private bool ShouldSerializeMinimumSize()
        {
            return false;
        }

        /// <summary>
        /// The setter discards any assignment, and MinimumSize and MaximumSize both equal the
        /// default size, so the button stays 75 by 25 pixels.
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

        public new void ResetSize()
        {
            base.Size = _DEFAULT_VALUES.SIZE;
        }

        private bool ShouldSerializeSize()
        {
            return false;
        }

        [DefaultValue(_DEFAULT_VALUES.TEXT)]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            // Assignments are ignored, so the caption stays the constructor's text.
            set
            {
            }
        }

        [DefaultValue(ContentAlignment.MiddleRight)]
        public new ContentAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
        }

        [DefaultValue(true)]
        public new bool UseVisualStyleBackColor
        {
            get
            {
                return base.UseVisualStyleBackColor;
            }
        }

        #endregion
    }
}
