/*
 * A Button preset for save actions, built the same way as a fixed-look control. The constructor
 * pushes each value from the nested _DEFAULT_VALUES struct into the base Button, and the class
 * re-declares those properties with new so they are read-only through a SaveButton reference. Size
 * and Text keep setters that discard their input. Each ResetX method puts the preset back, and
 * each private ShouldSerializeX returning false stops the designer from emitting the value.
 * FlatAppearance alone accepts changes to its border size and state colors, and it is written out
 * only when they stray from a captured baseline.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using UIResources = CyteNor.Common.Windows.Properties.Resources;

namespace CyteNor.Common.Windows.Controls
{

    [
    Serializable
    ]
    public class SaveButton
        : Button
    {

        #region _DEFAULT_VALUES
        /// <summary>
        /// All SaveButton instances share these static readonly Font and Image objects, since the
        /// struct initializes them once per type.
        /// </summary>
        private struct _DEFAULT_VALUES
        {

            public static readonly Color BACKCOLOR = Color.FromArgb(232, 248, 255);
            public static readonly Cursor CURSOR = Cursors.Hand;
            public static readonly Color FLAT_APPEARANCE_BORDERCOLOR = Color.FromArgb(128, 144, 176);
            public const FlatStyle FLAT_STYLE = FlatStyle.Flat;
            public static readonly Font FONT = new Font("Microsoft Sans Serif", 8.0F, FontStyle.Regular);
            public static readonly Color FORECOLOR = Color.DarkBlue;
            public static readonly Image IMAGE = UIResources.Save_16x16;
            public const ContentAlignment IMAGE_ALIGN = ContentAlignment.MiddleLeft;
            /// <summary>
            /// Applied to Size, MinimumSize and MaximumSize together, which fixes the button at 87
            /// by 25 pixels.
            /// </summary>
            public static readonly Size SIZE = new Size(87, 25);
            /// <summary>
            /// The ampersand marks E as the mnemonic, so Alt+E triggers the button, and the
            /// ampersand is not shown.
            /// </summary>
            public const string TEXT = "&Enregistrer";
            public const ContentAlignment TEXT_ALIGN = ContentAlignment.MiddleRight;
            public const bool USE_VISUAL_STYLE_BACKCOLOR = true;
        }
        #endregion


        /// <summary>
        /// Reference state used by ResetFlatAppearance and ShouldSerializeFlatAppearance, taken
        /// from another Button instance.
        /// </summary>
        private readonly FlatButtonAppearance _defaultFlatAppearance;



        public SaveButton()
        {
            base.BackColor = _DEFAULT_VALUES.BACKCOLOR;
            base.Cursor = _DEFAULT_VALUES.CURSOR;
            FlatAppearance.BorderColor = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            // A new plain Button provides the stock border size and state colors, and only its
            // border color is overwritten with the preset. A just-constructed SaveButton thus
            // equals the baseline, and the designer writes no FlatAppearance.
            _defaultFlatAppearance = new Button().FlatAppearance;
            _defaultFlatAppearance.BorderColor = _DEFAULT_VALUES.FLAT_APPEARANCE_BORDERCOLOR;
            base.FlatStyle = _DEFAULT_VALUES.FLAT_STYLE;
            base.Font = _DEFAULT_VALUES.FONT;
            base.ForeColor = _DEFAULT_VALUES.FORECOLOR;
            base.Image = _DEFAULT_VALUES.IMAGE;
            base.ImageAlign = _DEFAULT_VALUES.IMAGE_ALIGN;
            base.Size = _DEFAULT_VALUES.SIZE;
            // Equal minimum and maximum sizes keep layout logic from resizing the button.
            base.MaximumSize = _DEFAULT_VALUES.SIZE;
            base.MinimumSize = _DEFAULT_VALUES.SIZE;
            base.Text = _DEFAULT_VALUES.TEXT;
            base.TextAlign = _DEFAULT_VALUES.TEXT_ALIGN;
            base.UseVisualStyleBackColor = _DEFAULT_VALUES.USE_VISUAL_STYLE_BACKCOLOR;
        }

        public new Color BackColor { get { return base.BackColor; } }
        public new void ResetBackColor() { base.BackColor = _DEFAULT_VALUES.BACKCOLOR; }
        /// <summary>
        /// Always false, so the designer never writes BackColor and the constructor value always
        /// applies.
        /// </summary>
        private bool ShouldSerializeBackColor() { return false; }

        public new Cursor Cursor { get { return base.Cursor; } }
        public new void ResetCursor() { base.Cursor = _DEFAULT_VALUES.CURSOR; }
        private bool ShouldSerializeCursor() { return false; }

        public new FlatButtonAppearance FlatAppearance
        {
            get { return base.FlatAppearance; }
            // For a non-null value, the border size and three state colors are copied; the border
            // color is then reset to the preset whatever was passed, null included. A border of
            // size 3 in another color ends up as size 3 with the preset color.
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
        public new void ResetFlatAppearance()
        {
            base.FlatAppearance.BorderColor = _defaultFlatAppearance.BorderColor;
            base.FlatAppearance.BorderSize = _defaultFlatAppearance.BorderSize;
            base.FlatAppearance.CheckedBackColor = _defaultFlatAppearance.CheckedBackColor;
            base.FlatAppearance.MouseDownBackColor = _defaultFlatAppearance.MouseDownBackColor;
            base.FlatAppearance.MouseOverBackColor = _defaultFlatAppearance.MouseOverBackColor;
        }
        /// <summary>
        /// Returns true once any one of the five members no longer equals the baseline, such as a
        /// BorderSize copied in by the setter.
        /// </summary>
        private bool ShouldSerializeFlatAppearance()
        {
            return (_defaultFlatAppearance.BorderColor != base.FlatAppearance.BorderColor
                || _defaultFlatAppearance.BorderSize != base.FlatAppearance.BorderSize
                || _defaultFlatAppearance.CheckedBackColor != base.FlatAppearance.CheckedBackColor
                || _defaultFlatAppearance.MouseDownBackColor != base.FlatAppearance.MouseDownBackColor
                || _defaultFlatAppearance.MouseOverBackColor != base.FlatAppearance.MouseOverBackColor);
        }

        [DefaultValue(typeof(FlatStyle), "Flat")]
        public new FlatStyle FlatStyle { get { return base.FlatStyle; } }

        public new Font Font { get { return base.Font; } }
        public new void ResetFont() { base.Font = _DEFAULT_VALUES.FONT; }
        private bool ShouldSerializeFont() { return false; }

        public new Color ForeColor { get { return base.ForeColor; } }
        public new void ResetForeColor() { base.ForeColor = _DEFAULT_VALUES.FORECOLOR; }
        private bool ShouldSerializeForeColor() { return false; }

        public new Image Image { get { return base.Image; } }
        public new void ResetImage() { base.Image = _DEFAULT_VALUES.IMAGE; }
        private bool ShouldSerializeImage() { return false; }

        [DefaultValue(typeof(ContentAlignment), "MiddleLeft")]
        public new ContentAlignment ImageAlign { get { return base.ImageAlign; } }

        public new Size MaximumSize { get { return base.MaximumSize; } }
        public new void ResetMaximumSize() { base.MaximumSize = _DEFAULT_VALUES.SIZE; }
        private bool ShouldSerializeMaximumSize() { return false; }

        public new Size MinimumSize { get { return base.MinimumSize; } }
        public new void ResetMinimumSize() { base.MinimumSize = _DEFAULT_VALUES.SIZE; }
        private bool ShouldSerializeMinimumSize() { return false; }

        /// <summary>
        /// Assignments compile but the empty setter throws them away, so the button stays 87 by 25.
        /// </summary>
        public new Size Size { get { return base.Size; } set { } }
        public new void ResetSize() { base.Size = _DEFAULT_VALUES.SIZE; }
        private bool ShouldSerializeSize() { return false; }

        /// <summary>
        /// Matches the constant, so the designer treats Text as default and skips it; the setter
        /// ignores assignments.
        /// </summary>
        [DefaultValue("&Enregistrer")]
        public new string Text { get { return base.Text; } set { } }

        [DefaultValue(typeof(ContentAlignment), "MiddleRight")]
        public new ContentAlignment TextAlign { get { return base.TextAlign; } }

        [DefaultValue(true)]
        public new bool UseVisualStyleBackColor { get { return base.UseVisualStyleBackColor; } }

    } // class: SaveButton

} // namespace: CyteNor.Common.Windows.Controls
