// Stand-in for the outside RTF-to-HTML converter that cRichTextConverter calls.
// Only the members the project uses; the conversion itself is handed on to the RtfPipe package.
using System.Text;

namespace SautinSoft.RtfToHtml
{
    public enum eHtmlParts { Html_completely, Html_body }

    public enum eEncoding { UTF_8 }

    public class Converter
    {
        public string Serial { get; set; }

        public eHtmlParts HtmlParts { get; set; }

        public eEncoding Encoding { get; set; }

        public string ConvertString(string pStrRtf)
        {
            string strBody = RtfPipe.Rtf.ToHtml(pStrRtf);
            return HtmlParts == eHtmlParts.Html_body ? strBody : "<html><body>" + strBody + "</body></html>";
        }
    }
}
