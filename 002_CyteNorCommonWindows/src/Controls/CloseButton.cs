/*
 * A Windows Forms button preset as a close button: the constructor applies fixed colors, a hand
 * cursor, flat style, font, icon, label and a 70×25 size locked by equal minimum and maximum
 * sizes. Most appearance properties are redeclared with new as getter-only, or with setters that
 * discard the value, so code typed as CloseButton and the designer's property grid cannot change
 * them, while a Button reference still reaches the base setters. Each such property pairs with a
 * ResetX that restores the preset from _DEFAULT_VALUES and a ShouldSerializeX that returns false,
 * which keeps the designer from writing the value into generated code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyteNor.Common.Windows.Properties;

namespace CyteNor.Common.Windows.Controls
{
    [Serializable]
    public class CloseButton : Button
    {
        /// <summary>
        /// Stock flat-appearance values with the preset border color, used as the reference by
        /// ResetFlatAppearance and ShouldSerializeFlatAppearance.
        /// </summary>
        private readonly FlatButtonAppearance _defaultFlatAppearance;

        public CloseButton()
        {
            base.BackColor = _DEFAULT_VALUES.BACKCOLOR;
            base.Cursor = _DEFAULT_VALUES.CURSOR;
            base.FlatAppearance.BorderColor = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            // A fresh Button supplies stock FlatAppearance values; only its border color is then
            // replaced, so these defaults match what this constructor applies.
            _defaultFlatAppearance = new Button().FlatAppearance;
            _defaultFlatAppearance.BorderColor = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            base.FlatStyle = FlatStyle.Flat;
            base.Font = _DEFAULT_VALUES.FONT;
            base.ForeColor = _DEFAULT_VALUES.FORECOLOR;
            base.Image = _DEFAULT_VALUES.IMAGE;
            base.ImageAlign = ContentAlignment.MiddleLeft;
            base.Size = _DEFAULT_VALUES.SIZE;
            // Equal minimum and maximum sizes keep layout such as docking or anchoring from
            // stretching or shrinking the button.
            base.MaximumSize = _DEFAULT_VALUES.SIZE;
            base.MinimumSize = _DEFAULT_VALUES.SIZE;
            // The ampersand makes F the mnemonic, so Alt+F activates the button.
            base.Text = "&Fermer";
            base.TextAlign = ContentAlignment.MiddleRight;
            base.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Getter-only shadow: assigning BackColor through a CloseButton reference does not compile
        /// and the property grid shows it read-only, while ResetBackColor still restores the
        /// preset.
        /// </summary>
        public new Color BackColor
        {
            get { return base.BackColor; }
        }

        public new void ResetBackColor()
        {
            base.BackColor = _DEFAULT_VALUES.BACKCOLOR;
        }

        /// <summary>
        /// Returning false keeps BackColor out of designer-generated code, so forms always rely on
        /// the value set by the constructor.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return false;
        }

        public new Cursor Cursor
        {
            get { return base.Cursor; }
        }

        public new void ResetCursor()
        {
            base.Cursor = _DEFAULT_VALUES.CURSOR;
        }

        private bool ShouldSerializeCursor()
        {
            return false;
        }

        public new FlatButtonAppearance FlatAppearance
        {
            get { return base.FlatAppearance; }
            // Copies the border size and the three back colors from the given object but always
            // reapplies the preset border color, so any border color in value is ignored; a null
            // value only reapplies that color.
            set
            {
                if (value != null)
                {
                    base.FlatAppearance.BorderSize = value.BorderSize;
                    base.FlatAppearance.CheckedBackColor = value.CheckedBackColor;
                    base.FlatAppearance.MouseDownBackColor = value.MouseDownBackColor;
                    base.FlatAppearance.MouseOverBackColor = value.MouseOverBackColor;
                }
                base.FlatAppearance.BorderColor = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            }
        }

        /// <summary>
        /// Restores the values captured in _defaultFlatAppearance, which include the DarkSalmon
        /// border color rather than the stock one.
        /// </summary>
        public new void ResetFlatAppearance()
        {
            base.FlatAppearance.BorderColor = _defaultFlatAppearance.BorderColor;
            base.FlatAppearance.BorderSize = _defaultFlatAppearance.BorderSize;
            base.FlatAppearance.CheckedBackColor = _defaultFlatAppearance.CheckedBackColor;
            base.FlatAppearance.MouseDownBackColor = _defaultFlatAppearance.MouseDownBackColor;
            base.FlatAppearance.MouseOverBackColor = _defaultFlatAppearance.MouseOverBackColor;
        }

        /// <summary>
        /// Compares the editable sub-properties against the defaults captured in the constructor.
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
        /// DefaultValue tells the designer the preset value, so an unchanged property is not
        /// serialized and is not shown as modified.
        /// </summary>
        [DefaultValue(typeof(FlatStyle), "Flat")]
        public new FlatStyle FlatStyle
        {
            get { return base.FlatStyle; }
        }

        public new Font Font
        {
            get { return base.Font; }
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
            get { return base.ForeColor; }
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
            get { return base.Image; }
        }

        public new void ResetImage()
        {
            base.Image = _DEFAULT_VALUES.IMAGE;
        }

        private bool ShouldSerializeImage()
        {
            return false;
        }

        [DefaultValue(typeof(ContentAlignment), "MiddleLeft")]
        public new ContentAlignment ImageAlign
        {
            get { return base.ImageAlign; }
        }

        public new Size MaximumSize
        {
            get { return base.MaximumSize; }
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
            get { return base.MinimumSize; }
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
        /// The setter accepts assignments but discards them, so the size stays 70×25; through this
        /// type only ResetSize changes it, and then back to the preset.
        /// </summary>
        public new Size Size
        {
            get { return base.Size; }
            set { }
        }

        public new void ResetSize()
        {
            base.Size = _DEFAULT_VALUES.SIZE;
        }

        private bool ShouldSerializeSize()
        {
            return false;
        }

        /// <summary>
        /// As with Size, the setter ignores its value; the caption stays "&amp;Fermer" unless it is
        /// set through a base Button reference.
        /// </summary>
        [DefaultValue("&Fermer")]
        public new string Text
        {
            get { return base.Text; }
            set { }
        }

        [DefaultValue(typeof(ContentAlignment), "MiddleRight")]
        public new ContentAlignment TextAlign
        {
            get { return base.TextAlign; }
        }

        [DefaultValue(true)]
        public new bool UseVisualStyleBackColor
        {
            get { return base.UseVisualStyleBackColor; }
        }

        /// <summary>
        /// Preset values read by the constructor and the Reset methods; the constructor and the
        /// DefaultValue attributes repeat the const values as literals, so a change to one of those
        /// must be mirrored there.
        /// </summary>
        private struct _DEFAULT_VALUES
        {
            public static readonly Color BACKCOLOR = Color.FromArgb(255, 248, 232);
            public static readonly Cursor CURSOR = Cursors.Hand;
            public static readonly Color FLAT_APPEARANCE_BORDERCOLOR = Color.DarkSalmon;
            /// <summary>
            /// FONT and IMAGE are static readonly, so every CloseButton instance shares the same
            /// Font and Image objects.
            /// </summary>
            public static readonly Font FONT = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular);
            public static readonly Color FORECOLOR = Color.DarkRed;
            public static readonly Image IMAGE = Resources.Close_16x16;
            public static readonly Size SIZE = new Size(70, 25);
            public const FlatStyle FLAT_STYLE = FlatStyle.Flat;
            public const ContentAlignment IMAGE_ALIGN = ContentAlignment.MiddleLeft;
            public const string TEXT = "&Fermer";
            public const ContentAlignment TEXT_ALIGN = ContentAlignment.MiddleRight;
            public const bool USE_VISUAL_STYLE_BACKCOLOR = true;
        }
    }
}
