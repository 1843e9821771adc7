/*
 * Extends RichTextBox with paragraph alignment that includes justify, and with setters that add or
 * remove one font style on the selection. Where the Windows rich edit control is present,
 * alignment is read and written with paragraph-format messages that carry a PARAFORMAT built by
 * _NewParaFormat. Advanced typography is switched on once the handle exists, since justified text
 * shows only with it. Under Mono, justified lines are instead recorded as line indexes and shown
 * left aligned. The four style setters all go through _SetSelectionStyle, which recurses one
 * character at a time when the selection mixes fonts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// Paragraph alignment; the values are those of the rich edit control's PARAFORMAT.
    /// </summary>
    public enum TextAlign
    {
        /// <summary>
        /// The setter casts these values straight into wAlignment, so changing a number changes
        /// what is sent to the control.
        /// </summary>
        Left = 1,
        Right = 2,
        Center = 3,
        Justify = 4
    }

    /// <summary>
    /// RichTextBox that also justifies paragraphs and sets one font style on the selection.
    /// </summary>
    public class RicherTextBox : RichTextBox
    {
        #region Rich edit messages

        /// <summary>
        /// Rich edit messages are WM_USER (0x0400) plus an offset, for example 0x0400 + 71 = 1095
        /// for EM_SETPARAFORMAT.
        /// </summary>
        private const int EM_GETPARAFORMAT = 0x0400 + 61;
        private const int EM_SETPARAFORMAT = 0x0400 + 71;
        private const int EM_SETTYPOGRAPHYOPTIONS = 0x0400 + 202;
        private const int TO_ADVANCEDTYPOGRAPHY = 1;
        /// <summary>
        /// With this mask, the set message applies only wAlignment and leaves the other paragraph
        /// fields as they are.
        /// </summary>
        private const uint PFM_ALIGNMENT = 0x00000008;

        /// <summary>
        /// Field order and sizes must match the native PARAFORMAT, tab array included, or the
        /// control reads the wrong bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PARAFORMAT
        {
            public int cbSize;
            public uint dwMask;
            public short wNumbering;
            public short wReserved;
            public int dxStartIndent;
            public int dxRightIndent;
            public int dxOffset;
            public short wAlignment;
            public short cTabCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public int[] rgxTabs;
        }

        /// <summary>
        /// The ref overload passes a pointer to the struct, and the IntPtr overload carries plain
        /// integer arguments.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref PARAFORMAT lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        #endregion

        #region Attributes

        /// <summary>
        /// The paragraph messages exist only in the Windows rich edit control. Elsewhere (Mono) the
        /// box aligns left, right or center itself, and the justified lines are kept here and
        /// shown left aligned.
        /// </summary>
        private static readonly bool _bolRichEdit = (Type.GetType("Mono.Runtime") == null);
        /// <summary>
        /// Holds line indexes as GetLineFromCharIndex returns them. Only the SelectionAlignment
        /// setter adds or removes entries.
        /// </summary>
        private HashSet<int> _hsJustifiedLines = new HashSet<int>();

        #endregion

        #region Properties

        /// <summary>
        /// Alignment of the paragraphs of the selection.
        /// </summary>
        public new TextAlign SelectionAlignment
        {
            get
            {
                if (_bolRichEdit)
                {
                    PARAFORMAT objParaFormat = _NewParaFormat();
                    SendMessage(Handle, EM_GETPARAFORMAT, IntPtr.Zero, ref objParaFormat);
                    // A wAlignment of 0 is reported as Left; any other value is cast directly to
                    // TextAlign.
                    return (objParaFormat.wAlignment == 0 ? TextAlign.Left : (TextAlign)objParaFormat.wAlignment);
                }
                // Only the line of SelectionStart is checked: if that line is left aligned and
                // recorded, the whole selection reports Justify.
                if (base.SelectionAlignment == HorizontalAlignment.Left && _hsJustifiedLines.Contains(GetLineFromCharIndex(SelectionStart)))
                {
                    return TextAlign.Justify;
                }
                return (base.SelectionAlignment == HorizontalAlignment.Right ? TextAlign.Right : (base.SelectionAlignment == HorizontalAlignment.Center ? TextAlign.Center : TextAlign.Left));
            }
            set
            {
                if (_bolRichEdit)
                {
                    PARAFORMAT objParaFormat = _NewParaFormat();
                    objParaFormat.dwMask = PFM_ALIGNMENT;
                    objParaFormat.wAlignment = (short)value;
                    SendMessage(Handle, EM_SETPARAFORMAT, IntPtr.Zero, ref objParaFormat);
                    return;
                }
                int i32LastLine = GetLineFromCharIndex(SelectionStart + SelectionLength);
                for (int i32Line = GetLineFromCharIndex(SelectionStart); i32Line <= i32LastLine; i32Line++)
                {
                    if (value == TextAlign.Justify) { _hsJustifiedLines.Add(i32Line); }
                    else { _hsJustifiedLines.Remove(i32Line); }
                }
                // Justify has no HorizontalAlignment, so it falls through to Left here.
                base.SelectionAlignment = (value == TextAlign.Right ? HorizontalAlignment.Right : (value == TextAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left));
            }
        }

        #endregion

        #region Methods

        public void SetSelectionBold(bool pBolValue) { _SetSelectionStyle(FontStyle.Bold, pBolValue); }
        public void SetSelectionItalic(bool pBolValue) { _SetSelectionStyle(FontStyle.Italic, pBolValue); }
        public void SetSelectionStrikeout(bool pBolValue) { _SetSelectionStyle(FontStyle.Strikeout, pBolValue); }
        public void SetSelectionUnderline(bool pBolValue) { _SetSelectionStyle(FontStyle.Underline, pBolValue); }

        /// <summary>
        /// Adds or removes one style. A selection of several fonts (SelectionFont null) is changed
        /// character by character, so each keeps its family and size.
        /// </summary>
        private void _SetSelectionStyle(FontStyle pStyle, bool pBolValue)
        {
            // SelectionFont is null when the selection spans several fonts.
            Font objFont = SelectionFont;
            if (objFont != null)
            {
                // OR adds the style and AND NOT removes it; for example, removing Italic from
                // Bold|Italic leaves Bold.
                SelectionFont = new Font(objFont, (pBolValue ? objFont.Style | pStyle : objFont.Style & ~pStyle));
                return;
            }
            int i32Start = SelectionStart;
            int i32Length = SelectionLength;
            // With an empty selection the loop does not run. Otherwise each one-character
            // selection normally has a single font, so the recursive call takes the branch above.
            for (int i32Index = i32Start; i32Index < i32Start + i32Length; i32Index++)
            {
                Select(i32Index, 1);
                _SetSelectionStyle(pStyle, pBolValue);
            }
            // Restores the caller's selection, which the per-character Select calls moved.
            Select(i32Start, i32Length);
        }

        private static PARAFORMAT _NewParaFormat()
        {
            PARAFORMAT objParaFormat = new PARAFORMAT();
            // cbSize tells the control which PARAFORMAT layout it receives.
            objParaFormat.cbSize = Marshal.SizeOf(typeof(PARAFORMAT));
            return objParaFormat;
        }

        /// <summary>
        /// The rich edit control shows justified paragraphs only with advanced typography.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_bolRichEdit)
            {
                // The first TO_ADVANCEDTYPOGRAPHY is the mask of options to change and the second
                // is their new value, so the option is turned on.
                SendMessage(Handle, EM_SETTYPOGRAPHYOPTIONS, (IntPtr)TO_ADVANCEDTYPOGRAPHY, (IntPtr)TO_ADVANCEDTYPOGRAPHY);
            }
        }

        #endregion
    }
}
