/*
 * Converts between RTF and plain text. RtfToText has the SautinSoft converter produce HTML, then
 * strips the tags itself, turning line-ending tags into new lines, collapsing spaces and decoding
 * entities last; TextToRtf wraps text in a minimal RTF document for the current thread's culture.
 * Both log failures through cLogFile instead of throwing, and each returns its input unchanged
 * when it is already in the target format.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using SautinSoft.RtfToHtml;
using System.Web;
using System.Threading;
using System.Globalization;

namespace CyteNor.Common.Core
{
    public static class cRichTextConverter
    {
        public static string RtfToText(string pStrRTF)
        {
            if (string.IsNullOrEmpty(pStrRTF))
            {
                return string.Empty;
            }

            // Input counts as RTF only when it contains the \rtf control word; other text is
            // returned as it is.
            if (pStrRTF.Contains( "\\rtf"))
            {
                try
                {
                    Converter converter = new Converter();
                    converter.Serial =  "YOUR-SERIAL-KEY";
                    converter.HtmlParts = eHtmlParts.Html_body;
                    converter.Encoding = eEncoding.UTF_8;
                    
                    string strHtml = converter.ConvertString(pStrRTF);

                    // Replace special caracter that has been lost in the conversion
                    strHtml = strHtml.Replace(char.ConvertFromUtf32( 128) , "€");
                    // RTF2HTML ajoute d eux caractère mais ils ne sont pas toujours là...
                    // on les supprimes.
                    strHtml = strHtml.Replace("\r\n", " ");
                    strHtml = strHtml.Replace("\n\r", " ");
                    strHtml = strHtml.Replace("\r" , " ");
                    strHtml = strHtml.Replace( "\n" , " ");
                    // Spaces after a slash are removed until none remain, so a closing tag split
                    // by a removed line break, such as '</ P>', is still read as '/P' below.
                    while (strHtml.Contains("/ "))
                    {
                        strHtml = strHtml.Replace("/ ", "/");
                    }

                    StringBuilder buffer = new StringBuilder();
                    System.Text.StringBuilder tag = null;
                    bool inTag = false;
                    char last = '\0';
                    // Characters between '<' and '>' are collected upper-cased as the tag and only
                    // its name before the first space is compared; text outside tags is copied,
                    // and last tracks the previous output so spaces are not doubled.
                    foreach (char c in strHtml)
                    {
                        if (c == '<')
                        {
                            inTag = true;
                            tag = new StringBuilder();
                        }
                        else if (c == '>')
                        {
                            inTag = false;
                            if (tag != null)
                            {
                                string strTagName = tag.ToString().Split(' ')[0];
                                // BR, BR/, closing DIV and P tags and headings such as H1 or /H2
                                // end a line; every other tag is dropped without output.
                                if (string.Compare(strTagName, "BR") == 0 || string.Compare(strTagName, "BR/") == 0 || string.Compare(strTagName, "/DIV") == 0 || Regex.IsMatch(strTagName, "^/?H[0-9]+$") || string.Compare(strTagName, "/P") == 0)
                                { 
                                    buffer.AppendLine(); 
                                    last = '\r'; 
                                }
                            }
                        }
                        else if (inTag)
                            tag.Append(char.ToUpper( c));
                        else if (c == ' ' || c == '\t')
                        { 
                            // The first space or tab after a line break is dropped; any further
                            // ones collapse into a single space.
                            if (last == '\r') 
                                last = '\0'; 
                            
                            else if (last != ' ') 
                            { 
                                buffer.Append(' '); 
                                last = ' '; 
                            }
                        }
                        else
                        { 
                            buffer.Append(c); 
                            last = c; 
                        }
                    }
                    // Entities are decoded only after the tags are stripped, so an encoded "&lt;"
                    // in the text is not taken for a tag.
                    return HttpUtility.HtmlDecode(buffer.ToString());
                }
                catch (Exception errExc)
                {
                    cLogFile.Current.Trace( "cRichTextConverter.RtfToText : {0}" , errExc.Message);
                    return string.Empty;
                }
            }
            else
            {
                return pStrRTF;
            }
        }

        /// <summary>
        /// Null or empty text still gives a complete document: the header followed by the closing
        /// brace.
        /// </summary>
        public static string TextToRtf(string pStrText)
        {
            if (!string.IsNullOrEmpty(pStrText))
            {
                // si dejà au format rtf, on a rien à faire

                if (pStrText.Contains("\\rtf"))
                {
                    return pStrText;
                }
            }

            StringBuilder sb = new StringBuilder();
            try
            {
                CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;

                // Debut du fichier.
                sb.Append(@"{\rtf1\ansi\ansicpg");
                // The header names the ANSI code page and locale identifier of the current
                // thread's culture, the code page in which the raw characters written below are
                // read.
                sb.Append(currentCulture.TextInfo.ANSICodePage);
                sb.Append(@"\lang");
                sb.Append(currentCulture.LCID);
                sb.Append(@" ");

                if (!string.IsNullOrEmpty(pStrText))
                {
                    char last = '\0';

                    
                    // Backslash and braces are escaped because they are RTF syntax. A carriage
                    // return writes \par, and a line feed writes one only when it does not follow
                    // a carriage return, so '\r\n' gives one paragraph break and a lone '\n' still
                    // gives one.
                    foreach( char c in pStrText.ToCharArray())
                    {
                        if (c == '\\')
                        {
                            sb.Append(@"\\");
                        }
                        else if (c == '{')
                        {
                            sb.Append(@"\{");
                        }
                        else if (c == '}')
                        {
                            sb.Append(@"\}");
                        }
                        else if (c == '\r')
                        {
                            sb.AppendLine(@"\par");
                        }
                        else if (c == '\n')
                        {
                            if (last != '\r')
                            {
                                sb.AppendLine(@"\par");
                            }
                        }
                        else if (' ' <= c && c < 256)
                        {
                            sb.Append(c);
                        }
                        else
                        {
                            sb.Append(@"\u");
                            sb.Append((int)c);
                            sb.Append("G");
                        }
                        last = c;
                    }
                }
                sb.Append("}");
            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace( "cRichTextConverter.TextToRTF : {0}" , ex.Message);
            }
            // After an exception, whatever was built so far is returned, without the closing brace
            // if the failure came before it.
            return sb.ToString();
        } 
    }
}
