/*
 * Tests the logging helpers: a plain file log that writes only once enabled, the application catch
 * log, the call-stack log with its summary file, an HTML table log, and the assembly settings that
 * switch logging on. Most tests write under a new temp folder from NewDirectory. The catch log
 * writes to the user's application data folder instead. The call-stack test calls Init first, then
 * the paired TraceStart/TraceEnd calls, and PrintCallStackSummary last, because the summary file
 * is read only after that.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using CyteNor.Common;
using CyteNor.Common.Core;
using Xunit;

namespace CyteNor.Tests.Common
{
    public class cLogFileTests
    {
        /// <summary>
        /// Only builds a path under the temp folder and never creates it. The 32-hex-digit GUID
        /// ("N" format) keeps tests and runs from sharing a folder.
        /// </summary>
        private static string NewDirectory()
        {
            return Path.Combine(Path.GetTempPath(), "cytenor_" + Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public void LogFileWritesOnlyWhenEnabled()
        {
            // The folder does not exist yet, so the test relies on the log writer to create it
            // when it first writes.
            string strPath = Path.Combine(NewDirectory(), "a.log");
            cLogFile log = new cLogFile(strPath);
            // Logging is still disabled, so this call must leave no file behind.
            log.Trace("off");
            Assert.False(File.Exists(strPath));

            log.bolEnable = true;
            // The banner line comes first. The formatted trace goes second, prefixed with a
            // bracketed time that ends in three-digit milliseconds, as the regex below checks.
            log.TraceOpenning(strPath, "T");
            log.Trace("x={0}", 5);
            log.Trace("brut", false);
            cLogFile.WriteLog(strPath, "direct", false);
            string[] lines = File.ReadAllLines(strPath);
            Assert.Equal(4, lines.Length);
            Assert.EndsWith("] ***** Start Trace T *****", lines[0]);
            Assert.Matches(@"^\[.+\.\d{3}\] x=5$", lines[1]);
            Assert.Equal(new[] { "brut", "direct" }, new[] { lines[2], lines[3] });
        }

        [Fact]
        public void CaughtExceptionsGoToTheCatchLog()
        {
            // The application data folder always stands on Windows; a new Linux account may lack it.
            string strPath = Path.Combine(Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName, "CyteNor.Teleacte.Catch.log.txt");
            // The GUID makes the message unique, so text left in the shared catch file by an
            // earlier run cannot satisfy the Contains check.
            string strMessage = "boom " + Guid.NewGuid();
            cAppCatchLogFile.Current.Trace(new InvalidOperationException(strMessage));
            Assert.Contains(strMessage, File.ReadAllText(strPath));
        }

        [Fact]
        public void CallStackIsTracedAndSummed()
        {
            string strDir = NewDirectory();
            // Both frames are taken in this method, so both resolve to the same method name. That
            // is why the summary counts it twice on one row.
            StackFrame outer = new StackFrame(), inner = new StackFrame();
            cAppStackLogFile log = cAppStackLogFile.Current;
            log.Init(strDir, outer, true);
            log.TraceStart(outer);
            log.TraceStart(inner);
            log.TraceEnd(inner);
            log.TraceEnd(outer);
            // This extra TraceEnd adds no line. The file holds exactly five: header, two starts
            // (the inner one indented further), and two ends.
            log.TraceEnd(outer);
            log.PrintCallStackSummary();

            string strMethod = "CyteNor.Tests.Common.cLogFileTests.CallStackIsTracedAndSummed()";
            string[] lines = File.ReadAllLines(Path.Combine(strDir, "CyteNor.Application.CallStack.log.txt"));
            Assert.Equal(5, lines.Length);
            Assert.EndsWith("-- Trace started from " + strMethod + " --", lines[0]);
            Assert.EndsWith(" >>> " + strMethod, lines[1]);
            Assert.EndsWith("   >>> " + strMethod, lines[2]);
            // Each end line carries the elapsed time since its start in the form (+hh:mm:ss.fff).
            Assert.Matches(@"\(\+00:00:00\.\d{3}\)     <<< ", lines[3]);
            string[] summary = File.ReadAllLines(Path.Combine(strDir, "CyteNor.Application.CallStack.log_summary.txt"));
            // The summary is semicolon-separated with a French header: method, call count, total
            // time.
            Assert.Equal("methode;nombre appels;temps execution total", summary[0]);
            Assert.StartsWith(strMethod + ";2;", summary[1]);
        }

        [Fact]
        public void HtmlLogAddsEscapedRows()
        {
            string strPath = Path.Combine(NewDirectory(), "log.html");
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            // The file ends up with a single closing table tag, so each write adds its row inside
            // the existing table rather than after it. Rows keep the order of the calls.
            cHtmlLog.Write(strPath, "a<b & 'c'");
            cHtmlLog.Write(strPath, "ligne1\r\n\r\nligne2");
            cHtmlLog.Write(strPath, string.Empty);

            string strHtml = File.ReadAllText(strPath);
            Assert.Single(Regex.Matches(strHtml, "</TABLE>"));
            Assert.Equal(3, Regex.Matches(strHtml, "<TR>").Count);
            // Markup characters are escaped: < becomes &lt;, & becomes &amp;, and ' becomes
            // &apos;.
            Assert.Contains("<TD Class=\"m\">a&lt;b &amp; &apos;c&apos;</TD></TR>", strHtml);
            // The blank line between the two CRLFs collapses, so two line breaks yield a single
            // <BR>.
            Assert.True(strHtml.IndexOf("a&lt;b") < strHtml.IndexOf("ligne1<BR>ligne2</TD>"));
        }

        [Fact]
        public void AssemblySettingsReadTheDllConfig()
        {
            // The test assembly's own X.dll.config holds no assemblySettings section.
            AssemblySettings settings = new AssemblySettings(typeof(cLogFileTests).Assembly);
            Assert.Empty(settings.Items);
            // With no settings, logging reads as off and the log path as null rather than empty.
            Assert.False(cLogFile.bolIsLogActive(settings));
            Assert.Null(cLogFile.strGetLogFilePath(settings));

            string strConfig = Path.Combine(NewDirectory(), "X.dll.config");
            Directory.CreateDirectory(Path.GetDirectoryName(strConfig));
            File.WriteAllText(strConfig, "<configuration><assemblySettings><add key=\"Log\" value=\"TRUE\"/><add key=\"LogFile\" value=\"trace.log\"/></assemblySettings></configuration>");
            settings = new AssemblySettings(strConfig);
            Assert.True(cLogFile.bolIsLogActive(settings));
            Assert.Equal("trace.log", cLogFile.strGetLogFilePath(settings));

            File.WriteAllText(strConfig, "<configuration><assemblySettings>");
            // Assert.Throws matches the exact type, so a truncated config raises a plain Exception
            // whose message is FILE_READ formatted with the path.
            Exception exc = Assert.Throws<Exception>(() => new AssemblySettings(strConfig));
            Assert.Equal(string.Format(AssemblySettings.ERROR_STRINGS.FILE_READ, strConfig), exc.Message);
        }
    }
}
