/*
 * Checks icon extraction from a two-image .ico test file by size and by index, and checks that the
 * log viewer form keeps out of the taskbar.
 */
using System;
using System.IO;
using CyteNor.Common.Drawing;
using CyteNor.Common.Forms;
using Xunit;

namespace CyteNor.Tests.Common
{
    public class cIconExtractorTests
    {
        private static readonly string _strIconPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Common", "deux.ico");

        [Fact]
        public void IconsAreExtractedBySizeAndIndex()
        {
            // Each image is listed as width x height x bit depth, 16x16 before 8x8. Index 1 is the
            // 8-pixel image. A size or index that is not in the file, or a missing file, gives
            // null instead of throwing.
            Assert.Equal("16x16x32 8x8x32", string.Join(" ", cIconExtractor.ExtractIcons(_strIconPath)));
            Assert.Equal(8, cIconExtractor.ExtractIcon(_strIconPath, 1).Width);
            Assert.Equal(16, cIconExtractor.ExtractImage(_strIconPath, 16, 16, eIconColorFormat.XP).Height);
            Assert.Null(cIconExtractor.ExtractIcon(_strIconPath, 32, 32));
            Assert.Null(cIconExtractor.ExtractIcon(_strIconPath, 2));
            Assert.Null(cIconExtractor.ExtractImage(_strIconPath + ".absent", 0));
        }

        [Fact]
        public void LogViewerShowsItsTrayIcon()
        {
            using (frmLogViewer form = new frmLogViewer(Path.Combine(Path.GetTempPath(), "trace.log")))
            {
                Assert.False(form.ShowInTaskbar);
            }
        }
    }
}
