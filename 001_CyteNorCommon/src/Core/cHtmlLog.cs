namespace CyteNor.Common.Core
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Reflection;

    /// <summary>
    /// Journals de traces au format HTML
    /// </summary>
    public static class cHtmlLog
    {
        private const string DIRECTORY_TEMPO_LOG = @"Tempo\Log\";

        private const string HTML_LOG_ENABLE_KEY = "HtmlLog";
        private const string HTML_LOG_ENABLE_VALUE_TRUE = "True";
        private const string DIRECTORY_APPLI = @"\APPLI\";

        /// <summary>
        /// Echappe les caractères HTML du texte spécifié
        /// </summary>
        /// <param name="pStrText">Texte à transformer en HTML valide</param>
        /// <returns>Texte HTML valide</returns>
        /// <remarks>Les retours chariots sont transformées en &lt;BR&gt;</remarks>
        /// <exception cref="Ignorée">Ignorée</exception>
        private static string _EscapeHtmlCharacters(string pStrText)
        {
            StringBuilder stbResult = new StringBuilder();

            char chrPreviousCharacter = ' ';

            // The order of the tests matters. '&' becomes "&amp;" here, and the entities added for
            // other characters are never escaped again.
            foreach (char chrCurrentCharacter in pStrText.ToCharArray())
            {
                if (chrCurrentCharacter == '<')
                {
                    stbResult.Append("&lt;");
                }
                else if (chrCurrentCharacter == '>')
                {
                    stbResult.Append("&gt;");
                }
                else if (chrCurrentCharacter == '&')
                {
                    stbResult.Append("&amp;");
                }
                else if (chrCurrentCharacter == '\'')
                {
                    stbResult.Append("&apos;");
                }
                else if (chrCurrentCharacter == '"')
                {
                    stbResult.Append("&quot;");
                }
                else if (chrCurrentCharacter == '\r' || chrCurrentCharacter == '\n')
                {
                    // A run of CR and LF characters gives only one <BR>. "a\r\nb" gives "a<BR>b",
                    // and "a\n\n\nb" also gives "a<BR>b", so blank lines are merged.
                    if (chrPreviousCharacter != '\r' && chrPreviousCharacter != '\n')
                    {
                        stbResult.Append("<BR>");
                    }
                }
                else
                {
                    stbResult.Append(chrCurrentCharacter);
                }

                chrPreviousCharacter = chrCurrentCharacter;
            }

            return stbResult.ToString();
        }

        /// <summary>
        /// Récupère le nom de la machine en cours
        /// </summary>
        /// <returns>Nom de la machine</returns>
        /// <exception cref="Ignorée">Ignorée</exception>
        private static string _GetComputerName()
        {
            // Falls back to Environment.MachineName when DNS returns no name. It never returns
            // null.
            string strResult = Dns.GetHostName();

            if (string.IsNullOrEmpty(strResult))
            {
                strResult = Environment.MachineName;
            }

            if (string.IsNullOrEmpty(strResult))
            {
                return string.Empty;
            }
            else
            {
                return strResult;
            }
        }

        /// <summary>
        /// Retourne le nom par défaut du fichier de traces pour l'assembly spécifié
        /// </summary>
        /// <param name="pAssembly">Assembly pour lequel on cherche le nom du fichier de traces</param>
        /// <returns>Nom du fichier de traces</returns>
        /// <exception cref="Ignorée">Ignorée</exception>
        private static string _GetDefaultLogFilePath(Assembly pAssembly)
        {
            try
            {
                string strAssemblyPath = Path.GetDirectoryName(pAssembly.Location);
                StringBuilder stbResult = new StringBuilder();

                // The search ignores case. "C:\Prog\Appli\Bin\X.dll" becomes
                // "C:\Prog\Appli\Tempo\Log\X.dll.log.html".
                int iIndexAppli = strAssemblyPath.ToUpper().IndexOf(DIRECTORY_APPLI);

                // An assembly outside any \APPLI\ folder gets no default log, and _Write then
                // skips the message.
                if (iIndexAppli < 0)
                {
                    return string.Empty;
                }
                else
                {
                    stbResult.Append(strAssemblyPath.Substring(0, iIndexAppli + DIRECTORY_APPLI.Length));
                }

                stbResult.Append(DIRECTORY_TEMPO_LOG);

                // The folder must exist before the file name is added and the file is later
                // written.
                if (!Directory.Exists(stbResult.ToString()))
                {
                    Directory.CreateDirectory(stbResult.ToString());
                }

                stbResult.Append(Path.GetFileName(pAssembly.Location));
                stbResult.Append(".log.html");

                return stbResult.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Indique si les traces sont activées dans l'assembly spécifiée
        /// </summary>
        /// <param name="pAssembly">Assembly à tester</param>
        /// <returns>True si les traces sont activées</returns>
        /// <exception cref="Ignorée">Ignorée</exception>
        private static bool _IsHtmlLoggingActive(Assembly pAssembly)
        {
            try
            {
                AssemblySettings objSettings = new AssemblySettings(pAssembly);
                object objValue = objSettings.Items[HTML_LOG_ENABLE_KEY];

                // Only "True", ignoring case, enables logging when the key is present. Any other
                // value disables it.
                if (objValue != null)
                {
                    return objValue.ToString().Equals(HTML_LOG_ENABLE_VALUE_TRUE, StringComparison.CurrentCultureIgnoreCase);
                }
            }
            catch
            {

            }

            // A missing key, or settings that can't be read, leave logging on.
            return true;
        }

        /// <summary>
        /// Ecrit l'exception spécifiée dans le fichier de logs
        /// </summary>
        /// <param name="pException">Exception à tracer</param>
        /// <exception cref="Ignorée">Ignorée</exception>
        public static void Write(Exception pException)
        {
            // GetCallingAssembly must be called directly in this public method, so that it gives
            // the caller's assembly and not this library.
            Assembly objAssembly = Assembly.GetCallingAssembly();

            // A null exception throws here, outside the guarded _Write.
            _Write(objAssembly, _GetDefaultLogFilePath(objAssembly), string.Format("EXCEPTION : {0}", pException.ToString()));
        }

        /// <summary>
        /// Ecrit le message spécifié dans le fichier de logs
        /// </summary>
        /// <param name="pStrMessage">Message à tracer</param>
        /// <remarks>Cette méthode ne provoque jamais d'erreur</remarks>
        /// <exception cref="Ignorée">Ignorée</exception>
        public static void Write(string pStrMessage)
        {
            Assembly objAssembly = Assembly.GetCallingAssembly();

            _Write(objAssembly, _GetDefaultLogFilePath(objAssembly), pStrMessage);
        }

        /// <summary>
        /// Ecrit le message spécifié dans le fichier de logs
        /// </summary>
        /// <param name="pStrFormat">Format du message à tracer</param>
        /// <param name="pArgs">Arguments pour le message</param>
        /// <exception cref="Ignorée">Ignorée</exception>
        public static void Write(string pStrFormat, params object[] pArgs)
        {
            Assembly objAssembly = Assembly.GetCallingAssembly();

            // string.Format runs before _Write's try, so a bad format or argument count throws to
            // the caller.
            _Write(objAssembly, _GetDefaultLogFilePath(objAssembly), string.Format(pStrFormat, pArgs));
        }

        /// <summary>
        /// Ecrit l'exception spécifiée dans le fichier de logs spécifié
        /// </summary>
        /// <param name="pStrLogFilePath">Chemin du fichier de logs à utiliser</param>
        /// <param name="pException">Exception à tracer</param>
        /// <exception cref="Ignorée">Ignorée</exception>
        public static void Write(string pStrLogFilePath, Exception pException)
        {
            _Write(Assembly.GetCallingAssembly(), pStrLogFilePath, string.Format("EXCEPTION : {0}", pException.ToString()));
        }

        /// <summary>
        /// Ecrit le message spécifié dans le fichier de logs spécifié
        /// </summary>
        /// <param name="pStrLogFilePath">Chemin du fichier de logs à utiliser</param>
        /// <param name="pStrMessage">Message à tracer</param>
        /// <remarks>Cette méthode ne provoque jamais d'erreur</remarks>
        /// <exception cref="Ignorée">Ignorée</exception>
        public static void Write(string pStrLogFilePath, string pStrMessage)
        {
            _Write(Assembly.GetCallingAssembly(), pStrLogFilePath, pStrMessage);
        }

        /// <summary>
        /// Ecrit le message spécifié dans le fichier de logs spécifié
        /// </summary>
        /// <param name="pStrLogFilePath">Chemin du fichier de logs à utiliser</param>
        /// <param name="pStrFormat">Format du message à tracer</param>
        /// <param name="pArgs">Arguments pour le message</param>
        /// <exception cref="Ignorée">Ignorée</exception>
        public static void Write(string pStrLogFilePath, string pStrFormat, params object[] pArgs)
        {
            _Write(Assembly.GetCallingAssembly(), pStrLogFilePath, string.Format(pStrFormat, pArgs));
        }

        /// <summary>
        /// Ecrit le message spécifié dans le fichier
        /// </summary>
        /// <param name="pCallingAssembly">Assembly appelant les logs</param>
        /// <param name="pStrLogFilePath">Chemin du fichier de logs à utiliser</param>
        /// <param name="pStrMessage">Message à tracer</param>
        /// <remarks>Cette méthode ne provoque jamais d'erreur</remarks>
        /// <exception cref="Ignorée">Ignorée</exception>
        private static void _Write(Assembly pCallingAssembly, string pStrLogFilePath, string pStrMessage)
        {
            try
            {
                // A null or empty path or message writes nothing.
                if (string.IsNullOrEmpty(pStrLogFilePath) || string.IsNullOrEmpty(pStrMessage) || !_IsHtmlLoggingActive(pCallingAssembly))
                {
                    return;
                }

                string strFileContent;

                // On the first write the page skeleton is built with an empty table. Later writes
                // insert rows into the existing file.
                if (File.Exists(pStrLogFilePath))
                {
                    strFileContent = File.ReadAllText(pStrLogFilePath);
                }
                else
                {
                    StringBuilder stbFileContent = new StringBuilder();

                    stbFileContent.AppendLine("<HTML>");
                    stbFileContent.AppendLine();

                    stbFileContent.AppendLine("\t<HEAD>");
                    stbFileContent.AppendLine("\t\t<TITLE>Erreurs survenues dans la fiche immeuble</TITLE>");
                    stbFileContent.AppendLine("\t\t<STYLE Type=\"text/css\">");
                    stbFileContent.AppendLine("\t\t\tTH { background-color : #404040; color : white; }");
                    stbFileContent.AppendLine("\t\t\tTD { background-color : white; color : black; }");
                    stbFileContent.AppendLine("\t\t\t.m { background-color : white; color : #A00000; }");
                    stbFileContent.AppendLine("\t\t</STYLE>");
                    stbFileContent.AppendLine("\t</HEAD>");
                    stbFileContent.AppendLine();

                    stbFileContent.AppendLine("\t<BODY>");
                    stbFileContent.AppendLine("\t\t<TABLE Border=\"1\" Style=\"border-collapse:collapse\">");
                    stbFileContent.AppendLine("\t\t\t<TR><TH>Date</TH><TH>Machine</TH><TH>Utilisateur</TH><TH Style=\"background-color:#600000; color:white;\">Message</TH></TR>");
                    // This exact "\t\t</TABLE>" text is the anchor that later writes replace.
                    // Changing its indentation stops rows from being added.
                    stbFileContent.AppendLine("\t\t</TABLE>");
                    stbFileContent.AppendLine("\t</BODY>");
                    stbFileContent.AppendLine();

                    stbFileContent.AppendLine("</HTML>");

                    strFileContent = stbFileContent.ToString();
                }

                // The new row is followed by the closing tag again, so the anchor is still there
                // for the next call.
                StringBuilder stbNewLine = new StringBuilder();

                stbNewLine.Append("\t\t\t<TR><TD>");
                stbNewLine.Append(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                stbNewLine.Append("</TD><TD>");
                stbNewLine.Append(_GetComputerName());
                stbNewLine.Append("</TD><TD>");
                stbNewLine.Append(Environment.UserName);
                stbNewLine.Append("</TD><TD Class=\"m\">");
                stbNewLine.Append(_EscapeHtmlCharacters(pStrMessage));
                stbNewLine.AppendLine("</TD></TR>");
                stbNewLine.Append("\t\t</TABLE>");

                // Every occurrence of the anchor is replaced, so rows are always added at the end
                // of the table.
                strFileContent = strFileContent.Replace("\t\t</TABLE>", stbNewLine.ToString());

                // The whole file is read and rewritten on every call, so the cost grows with the
                // size of the log.
                File.WriteAllText(pStrLogFilePath, strFileContent, System.Text.Encoding.UTF8);
            }
            catch
            {

            }
        }
    }
}
