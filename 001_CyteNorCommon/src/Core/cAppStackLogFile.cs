/*
 * Times nested method calls, writes them to a call-stack log file, and groups their durations per
 * method for a summary file. Callers pass a StackFrame to TraceStart when a method begins. They
 * pass the same StackFrame object to TraceEnd when it finishes, which closes the Stopwatch opened
 * for that frame. Each closed call adds its elapsed time to a per-method list, which
 * PrintCallStackSummary totals and then empties. Init, called on the shared instance from Current,
 * should run first because it sets the output path and the enable flag. Both dictionaries are only
 * touched under _objLock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;
using CyteNor.Common.IO;

namespace CyteNor.Common.Core
{
    /// <summary>
    /// Log de stack d'appel de méthodes
    /// </summary>
    public class cAppStackLogFile : cLogFile
    {
        /// <summary>
        /// Open calls: one running Stopwatch for each StackFrame passed to TraceStart and not yet
        /// ended. Its Count is used as the indent depth.
        /// </summary>
        Dictionary<StackFrame, Stopwatch> _callStack = new Dictionary<StackFrame, Stopwatch>();
        /// <summary>
        /// Closed calls, grouped by the text from strGetStackFrameDesc. Every call of the same
        /// method signature lands in one list, whatever frame object it came from.
        /// </summary>
        Dictionary<string, List<TimeSpan>> _callStackSummary = new Dictionary<string, List<TimeSpan>>();
        /// <summary>
        /// One lock guards both dictionaries, so start, end, clear and print calls from several
        /// threads don't interleave on them.
        /// </summary>
        object _objLock = new object();

        public cAppStackLogFile(string pStrFilePath) : base (pStrFilePath) {}
       
        #region Singleton Pattern
        /// <summary>
        /// L'instance Courante de Current est statique
        /// </summary>
        protected static cAppStackLogFile _CurrentAppStackLog = null;

        /// <summary>
        /// Renvoi une instance de cAppStackLogFile en initialisant le champ statique si nécessaire.
        /// </summary>
        public static cAppStackLogFile Current
        {
            get
            {
                // The instance is created lazily, without a lock, and with an empty path. Init
                // later supplies the real file path.
                if (_CurrentAppStackLog == null)
                {
                    _CurrentAppStackLog = new cAppStackLogFile(string.Empty);
                }
                return _CurrentAppStackLog;
            }
        }
        #endregion

        public void Init(string pStrLogDirectory, StackFrame pStackFrame)
        {
            // The path is assigned on the static instance rather than on this one. Current must
            // therefore have been read before Init runs, or that field is still null.
            _CurrentAppStackLog.strFilePath = cFilePath.strCombine(pStrLogDirectory, "CyteNor.Application.CallStack.log.txt");
            _CurrentAppStackLog.Trace("-- Trace started from {0} --", this.strGetStackFrameDesc(pStackFrame));
        }

        public void Init(string pStrLogDirectory, StackFrame pStackFrame, AssemblySettings pAssemblySettings)
        {
            // The flag is set before delegating, so the "trace started" line already follows it.
            // Missing or unreadable settings leave logging off.
            _bolEnable = this.bolIsLogActive(pAssemblySettings);
            Init(pStrLogDirectory, pStackFrame);
        }

        public void Init(string pStrLogDirectory, StackFrame pStackFrame, bool pBolEnableLog)
        {
            _bolEnable = pBolEnableLog;
            Init(pStrLogDirectory, pStackFrame);
        }

        public void TraceStart(StackFrame pCallStackFrame)
        {
            if (_bolEnable)
            {
                lock (_objLock)
                {
                    // The indent is the number of calls still open before this one is added: a
                    // first call gets 0, and a call nested inside it gets 1.
                    this.TraceStackCall(_callStack.Count, ">>>", pCallStackFrame);
                    //Début mesure
                    Stopwatch oWatch = new Stopwatch();
                    oWatch.Start();
                    // Passing the same StackFrame object again before its TraceEnd makes
                    // Dictionary.Add throw.
                    _callStack.Add(pCallStackFrame, oWatch);
                }
            }
        }

        public void TraceEnd(StackFrame pCallStackFrame)
        {
            if (_bolEnable)
            {
                lock (_objLock)
                {
                    // Frames that were never started, or were already ended, are ignored silently.
                    if (_callStack.ContainsKey(pCallStackFrame))
                    {
                        Stopwatch oWatch = null;
                        if(_callStack.TryGetValue(pCallStackFrame, out oWatch) && oWatch != null)
                        {
                            //Fin mesure
                            oWatch.Stop();

                            // The count still includes this frame. If A starts and then B starts,
                            // B's start line has indent 1 and its end line indent 2, and A's end
                            // line has indent 1.
                            this.TraceStackCall(oWatch.Elapsed, _callStack.Count, "<<<", pCallStackFrame);

                            //Enregistrement dans le tableau résumé
                            string strStackFrameDesc = this.strGetStackFrameDesc(pCallStackFrame);
                            List<TimeSpan> aListTimes;
                            // An existing list is taken out and put back under the same key. A
                            // missing key starts a new list.
                            if (_callStackSummary.TryGetValue(strStackFrameDesc, out aListTimes))
                            {
                                _callStackSummary.Remove(strStackFrameDesc);
                            }
                            else
                            {
                                aListTimes = new List<TimeSpan>();
                            }

                            aListTimes.Add(oWatch.Elapsed);
                            _callStackSummary.Add(strStackFrameDesc, aListTimes);
                        }
                        else
                        {
                            this.TraceStackCall(_callStack.Count, "<<<", pCallStackFrame);
                        }
                        // The frame is removed whether or not a Stopwatch was found, so it can be
                        // traced again later.
                        _callStack.Remove(pCallStackFrame);
                    }
                }
            }
        }

        public void ClearCallStackSummary()
        {
            lock (_objLock)
            {
                _callStackSummary.Clear();
            }
        }

        /// <summary>
        /// Écrit dans un fichier de résumé, pour chaque méthode tracée, le nombre d'appels et la durée d'exécution totale
        /// </summary>
        public void PrintCallStackSummary()
        {
            if (_bolEnable)
            {
                // With the default log name this gives
                // CyteNor.Application.CallStack.log_summary.txt in the log's directory.
                string strSummaryFilePath = cFilePath.strCombine(Path.GetDirectoryName(strFilePath), string.Format("{0}_summary.txt", Path.GetFileNameWithoutExtension(strFilePath)));
                int i32FileNum = 0;
                // Existing summaries are never overwritten: the name becomes _summary(1).txt, then
                // _summary(2).txt, and so on until a free name is found.
                while (File.Exists(strSummaryFilePath))
                {
                    i32FileNum++;
                    strSummaryFilePath = cFilePath.strCombine(Path.GetDirectoryName(strFilePath), string.Format("{0}_summary({1}).txt", Path.GetFileNameWithoutExtension(strFilePath), i32FileNum));
                }
                cLogFile oLogFile = new cLogFile(strSummaryFilePath);
                oLogFile.bolEnable = true;
                // This is the semicolon-separated header. Each later line holds the method, its
                // call count and its summed duration.
                oLogFile.Trace("methode;nombre appels;temps execution total", false);
                lock (_objLock)
                {
                    foreach (string str in _callStackSummary.Keys)
                    {
                        List<TimeSpan> aListTimes = _callStackSummary[str];
                        if (aListTimes != null)
                        {
                            TimeSpan tTotal = new TimeSpan();
                            for(int i = 0; i < aListTimes.Count; i++)
                            {
                                TimeSpan oTimeSpan = aListTimes[i];
                                tTotal += oTimeSpan;
                            }
                            // Only the hours component is printed, so a total of 1 day 2 hours
                            // appears as 02:…
                            oLogFile.Trace(string.Format("{0};{1};{2}", str, aListTimes.Count, string.Format("{0}:{1}:{2}.{3}", tTotal.Hours.ToString("00"), tTotal.Minutes.ToString("00"), tTotal.Seconds.ToString("00"), tTotal.Milliseconds.ToString("000"))), false);
                        }
                    }
                    // Emptying the table after printing means each summary covers only the calls
                    // ended since the previous print or clear.
                    _callStackSummary.Clear();
                }
            }
        }

        private void TraceStackCall(int i32Indent, string pStrPrefixSymbol, StackFrame pCallStackFrame)
        {
            if (_bolEnable)
            {
                // A zero duration makes the time column print as blank padding, which is how start
                // lines appear.
                this.TraceStackCall(new TimeSpan(), i32Indent, pStrPrefixSymbol, pCallStackFrame);
            }
        }

        private void TraceStackCall(TimeSpan pElapsedTime, int i32Indent, string pStrPrefixSymbol, StackFrame pCallStackFrame)
        {
            if (_bolEnable)
            {
                StringBuilder oBdlStackIndent = new StringBuilder();
                for (int i32Cpt = 0; i32Cpt < i32Indent; i32Cpt++)
                {
                    oBdlStackIndent.Append("  ");
                }

                string strElapsedTime = string.Empty;
                // For example, 1.5 s elapsed gives (+00:00:01.500).
                if (pElapsedTime.Ticks > 0)
                {
                    strElapsedTime =  strGetTimeSpanDetail(pElapsedTime);
                }
                else
                {
                    strElapsedTime ="                 ";
                }
                 
                TraceStackCall(strElapsedTime, pStrPrefixSymbol, pCallStackFrame, oBdlStackIndent);
            }
        }

        private static string strGetTimeSpanDetail(TimeSpan pElapsedTime)
        {
            return string.Format("(+{0}:{1}:{2}.{3})",
                                                pElapsedTime.Hours.ToString("00"),
                                                pElapsedTime.Minutes.ToString("00"),
                                                pElapsedTime.Seconds.ToString("00"),
                                                pElapsedTime.Milliseconds.ToString("000"));
        }

        private void TraceStackCall(string pStrElapsedTime, string pStrPrefixSymbol, StackFrame pCallStackFrame, StringBuilder strBldStackIndent)
        {
            Trace("{0} {1}{2} {3}", pStrElapsedTime, strBldStackIndent.ToString(), pStrPrefixSymbol, strGetStackFrameDesc(pCallStackFrame));
        }

        /// <summary>
        /// Builds the key and display text as DeclaringType.Name(parameters). For Foo(int a, string
        /// b) in class X it gives X.Foo(System.Int32 a,System.String b).
        /// </summary>
        private string strGetStackFrameDesc(StackFrame pCallStackFrame)
        {
            System.Reflection.MethodBase oCurrentMethodBase = pCallStackFrame.GetMethod();
            StringBuilder oBldCurrentMethodParameters = new StringBuilder();
            foreach (System.Reflection.ParameterInfo oParam in oCurrentMethodBase.GetParameters())
            {
                oBldCurrentMethodParameters.AppendFormat("{0} {1},", oParam.ParameterType, oParam.Name);
            }
            string strCurrentMethodParameters = oBldCurrentMethodParameters.ToString();
            // Drops the comma appended after the last parameter. A method without parameters
            // yields empty parentheses.
            if (!string.IsNullOrEmpty(strCurrentMethodParameters) && strCurrentMethodParameters.Length > 1)
            {
                strCurrentMethodParameters = strCurrentMethodParameters.Remove(strCurrentMethodParameters.Length - 1, 1);
            }
            return string.Format("{0}.{1}({2})", oCurrentMethodBase.DeclaringType, oCurrentMethodBase.Name, strCurrentMethodParameters);
        }

        private bool bolIsLogActive(AssemblySettings pAssSettings)
        {
            try
            {
                // The value must equal LOG_ENABLE_VALUE_TRUE, ignoring case. A null value, or any
                // exception while reading it, leads to false.
                object oValue = pAssSettings.Items["LogAppCallStack"];
                if (oValue != null)
                    return oValue.ToString().Equals(LOG_ENABLE_VALUE_TRUE, StringComparison.CurrentCultureIgnoreCase);
            }
            catch { /*pas de configuration d'activation du log: on retourne false en sortie*/ }
            return false;
        }
    }
}
