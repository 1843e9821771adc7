/*
 * Locates XSL files in the application's XSL directory: both methods combine that directory with
 * the file name carried by an XslFile, log any exception and return null instead of throwing.
 */
namespace CyteNor.Common.Xml
{
    using System;
    using System.IO;

    using CyteNor.Common.Core;
    using CyteNor.Common.IO;

    public class XSLManager
    {
        public static string GetXslFile(XslFile pXslFile)
        {
            string strXslPath;

            try
            {
                // Only the path is built; whether the file exists is not checked.
                strXslPath = cFilePath.strCombine(cApplicationBoFolderBase.Current.strGetXslDirectoryFilePath(), pXslFile.strFileName);
            }
            catch (Exception errExc)
            {
                cLogFile.Current.Trace("GetXslStream err {0}", errExc);
                strXslPath = null;
            }

            return strXslPath;

        }
        /// <summary>
        /// GetXslStream
        /// </summary>
        public static Stream GetXslStream(XslFile pXslFile)
        {
            Stream str;

            try
            {
                // The caller owns the returned stream and must dispose it.
                str = File.OpenRead(cFilePath.strCombine(cApplicationBoFolderBase.Current.strGetXslDirectoryFilePath(), pXslFile.strFileName));
            }
            catch (Exception errExc)
            {
                cLogFile.Current.Trace("GetXslStream Error {0}", errExc.Message);
                str = null;
            }

            return str;
        }
    }
}
