/*
 * Converts between plain text and RTF by loading the input into a temporary RichTextBox and
 * reading back the other form; the control is disposed after each call. Any exception during
 * conversion is swallowed and an empty string is returned.
 */
using System.Windows.Forms;

namespace CyteNor.Common.Windows.BAL
{
    /// <summary>
    /// Classe de conversion :
    ///   ASCII --> RTF et
    ///   RTF --> ASCII
    /// </summary>
    public static class cConvertRtf
    {
        public static string AsciiToRtf(string pStrASCII)
        {
            RichTextBox lRichTextBox = new RichTextBox();
            string result = string.Empty;
            try
            {
                lRichTextBox.Text = pStrASCII;
                result = lRichTextBox.Rtf;
            }
            catch { }
            lRichTextBox.Dispose();
            return result;
        }

        public static string RtfToAscii(string pStrRTF)
        {
            RichTextBox lRichTextBox = new RichTextBox();
            string result = string.Empty;
            try
            {
                // Input that the control cannot parse as RTF throws here, so the caller gets an
                // empty string rather than an error.
                lRichTextBox.Rtf = pStrRTF;
                result = lRichTextBox.Text;
            }
            catch { }
            lRichTextBox.Dispose();
            return result;
        }
    }
}
