/*
 * Checks plain text to RTF and back, covering the escaping of braces and backslashes, line breaks,
 * non-ANSI characters, and input that is already RTF, plain text or null.
 */
using System;
using CyteNor.Common.Core;
using Xunit;

namespace CyteNor.Tests.Common
{
    public class cRichTextConverterTests
    {
        [Fact]
        public void TextGoesToRtfAndBack()
        {
            string strRtf = cRichTextConverter.TextToRtf("Bonjour {a}\\b\r\nle monde é€");
            Assert.StartsWith(@"{\rtf1\ansi\ansicpg", strRtf);
            Assert.Contains(@" Bonjour \{a\}\\b\par", strRtf);
            Assert.EndsWith(@"le monde é\u8364G}", strRtf);
            Assert.Equal("Bonjour {a}\\b" + Environment.NewLine + "le monde é€", cRichTextConverter.RtfToText(strRtf).TrimEnd());

            // Input that is already RTF comes back as the very same string instance.
            Assert.Same(strRtf, cRichTextConverter.TextToRtf(strRtf));
            Assert.Equal("texte", cRichTextConverter.RtfToText("texte"));
            Assert.Equal(string.Empty, cRichTextConverter.RtfToText(null));
            Assert.EndsWith(" }", cRichTextConverter.TextToRtf(null));
        }

        [Fact]
        public void RtfToText_TabSeparatesLikeASpace()
        {
            // \tab turns into a single space.
            Assert.Equal("Prix 100", cRichTextConverter.RtfToText(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0 Prix\tab 100\par}").TrimEnd());
        }
    }
}
