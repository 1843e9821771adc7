// Stand-in for the outside RTF-to-HTML converter that cRichTextConverter calls.
// Only the members the project uses; the conversion itself is handed on to the RtfPipe package.
using System.Text.RegularExpressions;

namespace SautinSoft.RtfToHtml
{
    public enum eHtmlParts { Html_body }

    public enum eEncoding { UTF_8 }

    public class Converter
    {
        public string Serial { get; set; }

        public eHtmlParts HtmlParts { get; set; }

        public eEncoding Encoding { get; set; }

        /// <summary>
        /// The body of the HTML page, the only part the project asks for. RtfPipe writes a tab as an
        /// empty inline-block span; the caller reads a tab as a character.
        /// </summary>
        public string ConvertString(string pStrRtf)
        {
            return Regex.Replace(RtfPipe.Rtf.ToHtml(pStrRtf), "<span style=\"display:inline-block;width:[^\"]*\"></span>", "\t");
        }
    }
}
