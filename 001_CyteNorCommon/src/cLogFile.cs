/*
 * Appends lines, optionally prefixed by a timestamp, to a text file. An instance writes only when
 * bolEnable is true and a file path is set. Every Trace overload ends in the four-argument writer,
 * which opens, appends to and closes the file on each call and swallows any I/O error. The
 * format-string overloads apply string.Format only when tracing is active. Static helpers read the
 * on/off switch and the file path from AssemblySettings, and WriteLog and WriteLine create a
 * throwaway enabled instance for a single write.
 */
using System;
using System.IO;

using CyteNor.Common.IO;

namespace CyteNor.Common
{
    /// <summary>
    /// Summary description for cLogFile.
    /// </summary>
    public class cLogFile
    {
        //[---New deployment	
        public const string LOG_ENABLE_KEY = "Log";
        /// <summary>
        /// Compared ignoring case, so "true" or "TRUE" also switches logging on.
        /// </summary>
        public const string LOG_ENABLE_VALUE_TRUE = "True";

        public const string LOG_FILE_KEY = "LogFile";
        public const string LOG_FILE_VALUE_DEFAULT = "";
        //]---

        protected static cLogFile _Current = null;

        /// <summary>
        /// Created on first access with an empty path and bolEnable false. Traces through it write
        /// nothing until both a path and the enable flag are set.
        /// </summary>
        public static cLogFile Current
        {
            get
            {
                if (_Current == null)
                {
                    _Current = new cLogFile(string.Empty);
                }
                return _Current;
            }
        }

        //[---Initialization	

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pStrFilePath"></param>
        public cLogFile(string pStrFilePath)
        {
            //[---
            this.strFilePath = pStrFilePath;
        }

        /// <summary>
        /// Logging stays off until it is enabled.
        /// </summary>
        protected bool _bolEnable = false;
        protected string _strFilePath = string.Empty;

        #region Propriétés
        
        #region bolEnable
        public bool bolEnable
        {
            get { return _bolEnable; }
            set { _bolEnable = value; }
        }
        #endregion

        #region isTraceActive
        /// <summary>
        /// Both conditions must hold; an enabled log with no path writes nothing.
        /// </summary>
        public bool isTraceActive
        {
            get { return _bolEnable && !string.IsNullOrEmpty(_strFilePath); }
        }
        #endregion

        #region strFilePath;
        public string strFilePath
        {
            get { return _strFilePath; }
            set 
            { 
                _strFilePath = value;
                // Setting a path also hands it to FileUtility.CreateDirectories; any exception
                // there is swallowed, so the setter never throws.
                if (!string.IsNullOrEmpty(_strFilePath))
                {
                    try
                    {
                        FileUtility.CreateDirectories(_strFilePath);
                    }
                    catch { }
                }
            }
        }
        #endregion

        #endregion

        #region Méthodes

        /// <summary>
        /// The text is written as is, braces included, because no formatting happens on this path.
        /// </summary>
        public void Trace(string pStrTracedString)
        {
            this.Trace(pStrTracedString, true);
        }

        public void Trace(Exception pExc)
        {
            this.Trace(pExc, true);
        }

        public void Trace(Exception pExc, bool pBolTraceWithTimeStamp)
        {
            // Writes the message, source and stack trace on three lines; inner exceptions are not
            // included.
            this.Trace(string.Format("{0}\r\n{1}\r\n{2}", pExc.Message, pExc.Source, pExc.StackTrace), pBolTraceWithTimeStamp);
        }

        public void Trace(bool pBolCondition, string pStrTracedString)
        {
            this.Trace(pBolCondition, pStrTracedString, true);
        }

        public void Trace(string pStrTracedString, bool pBolWithTimeStamp)
        {
            this.Trace(pStrTracedString, pBolWithTimeStamp, false);
        }

        public void Trace(string pStrTracedString, bool pBolWithTimeStamp, bool pBolInsertEmptyLine)
        {
            this.Trace(
                true, 
                pStrTracedString, 
                pBolWithTimeStamp, 
                pBolInsertEmptyLine
                );
        }   

        public void Trace(bool pBolCondition, string pStrTracedString, bool pBolWithTimeStamp)
        {
            this.Trace(pBolCondition, pStrTracedString, pBolWithTimeStamp, false);
        }

        public void Trace(bool pBolCondition, string pStrTracedString, bool pBolWithTimeStamp, bool pBolInsertEmptyLine)
        {
            // The condition lets callers skip a line without writing their own if.
            if (isTraceActive && pBolCondition)
            {
                StreamWriter objStreamWriter = null;
                try
                {
                    string strTimeStamp = string.Empty;

                    if (pBolWithTimeStamp)
                    {
                        DateTime now = DateTime.Now;

                        // The prefix uses the current culture's short date and long time.
                        // Milliseconds are padded to three digits, so 45 becomes "045".
                        strTimeStamp = string.Format("[{0} {1}.{2}] ",
                            now.ToShortDateString(),
                            now.ToLongTimeString(),
                            now.Millisecond.ToString("000")
                        );
                    }

                    // AppendText creates the file if it is missing. The writer is opened and
                    // closed on every call, so no handle stays open between lines.
                    objStreamWriter = File.AppendText(_strFilePath);
                    if (objStreamWriter != null)
                    {
                        objStreamWriter.WriteLine(string.Format("{0}{1}", strTimeStamp, pStrTracedString));
                        objStreamWriter.Flush();
                    }

                    // The blank line is written after Flush and reaches the file when Close
                    // flushes again in finally.
                    if (pBolInsertEmptyLine)
                    {
                        objStreamWriter.WriteLine(string.Empty);
                    }
                }
                catch { }
                finally
                {
                    if (objStreamWriter != null)
                    {
                        objStreamWriter.Close();
                    }
                }
            }
        }
        
        public void Trace(string pStrFormatedTracedLine, params object[] pFormatParams)
        {
            this.Trace(pStrFormatedTracedLine, true, pFormatParams);
        }

        public void Trace(bool pbolCondition, string pStrFormatedTracedLine, params object[] pFormatParams)
        {
            this.Trace(pbolCondition, pStrFormatedTracedLine, true, pFormatParams);
        }

        public void Trace(string pStrFormatedTracedLine, bool pBolWithTimeStamp, params object[] pFormatParams)
        {
            this.Trace(
                true,
                pStrFormatedTracedLine,
                pBolWithTimeStamp,
                pFormatParams
            );
        }   

        public void Trace(bool pBolCondition, string pStrFormatedTracedLine, bool pBolWithTimeStamp, params object[] pFormatParams)
        {
            // Formatting is skipped when tracing is inactive, so its cost is not paid then. When
            // active, a bad format string throws FormatException to the caller, because the
            // formatting runs outside the writer's try.
            if (this.isTraceActive)
            {
                this.Trace(pBolCondition, string.Format(pStrFormatedTracedLine, pFormatParams), pBolWithTimeStamp);
            }
        }

        /// <summary>
        /// Sets the path but not the enable flag, so the start line is written only if logging was
        /// already enabled.
        /// </summary>
        public void TraceOpenning(string pStrFileName, string pStrTitle)
        {
            this.strFilePath = pStrFileName;
            this.Trace("***** Start Trace {0} *****", pStrTitle);
        }


        public void TraceClosing(string pStrTextClosing)
        {
            this.Trace("***** End Trace {0} *****", pStrTextClosing);
        }
        #endregion

        #region Méthodes Statiques
        public static bool bolIsLogActive(AssemblySettings pAssSettings)
        {
            try
            {
                // A missing value or any error while reading the setting gives false.
                object objValue = pAssSettings.Items[LOG_ENABLE_KEY];
                if (objValue != null)
                {
                    return (objValue.ToString().Equals(LOG_ENABLE_VALUE_TRUE, StringComparison.CurrentCultureIgnoreCase));
                }
            }
            catch { }
            
            return false;
        }

        public static string strGetLogFilePath(AssemblySettings pAssSettings)
        {
            try
            {
                // Returns null, not an empty string, when the setting is missing or empty.
                object objValue = pAssSettings.Items[LOG_FILE_KEY];
                if ((objValue != null) && (!string.IsNullOrEmpty(objValue.ToString())))
                {
                    return objValue.ToString();
                }
            }
            catch { }

            return null;
        }

        #region Méthodes Statiques
        public static void WriteLog(string pStrFilePath, string pStrError)
        {
            cLogFile.WriteLog(pStrFilePath, pStrError, true);
        }

        public static void WriteLog(string pStrFilePath, string pStrError, bool pBolTimeStamp)
        {
            cLogFile.WriteLog(pStrFilePath, pStrError, pBolTimeStamp, false);
        }

        public static void WriteLog(string pStrFilePath, string pStrError, bool pBolTimeStamp, bool pBolInsertEmptyLine)
        {
            // A fresh enabled instance is made for each call. It writes whenever the path is
            // non-empty, whatever the shared instances' settings, and takes no lock.
            cLogFile objLogFile = new cLogFile(pStrFilePath);
            objLogFile.bolEnable = true;
            objLogFile.Trace(pStrError, pBolTimeStamp, pBolInsertEmptyLine);
        }

        public static void WriteLine(string pStrFilePath)
        {
            cLogFile.WriteLine(pStrFilePath, true);
        }

        public static void WriteLine(string pStrFilePath, bool pBolTimeStamp)
        {
            cLogFile.WriteLine(pStrFilePath, pBolTimeStamp, false);
        }

        public static void WriteLine(string pStrFilePath, bool pBolTimeStamp, bool pBolInsertEmptyLine)
        {
            cLogFile objLogFile = new cLogFile(pStrFilePath);
            objLogFile.bolEnable = true;
            // Writes a fixed line of underscores as a separator.
            objLogFile.Trace("__________________________________________________________", pBolTimeStamp, pBolInsertEmptyLine);
        }
        #endregion
        #endregion
    }
}
