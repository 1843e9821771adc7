/*
 * Converts a cMoneyList to and from XML with XmlSerializer: into a file, into a string, or back
 * from a file. Each method builds its own serializer for cMoneyList and closes its writer or
 * reader in a finally block. Errors raised while serializing or deserializing are caught and
 * reported through the return value instead of an exception: false for the file writer, an empty
 * string for the string writer, and null for the reader.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using CyteNor.Common.Money;
using CyteNor.Common.IO;
using CyteNor.Common.Core;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.BAL
{
    /// <summary>
    /// Is dedicated to manage Money objects.
    /// </summary>
    public class cMoneyManager
    {
        #region Private methods
        // None
        #endregion

        #region Public methods
        /// <summary>
        /// Serializes money xml comment.
        /// </summary>
        /// <param name="pMoney">Money to serialize</param>
        /// <param name="pStrFileName">Xml file name</param>
        public static bool SerializeMoney(cMoneyList pMoney, string pStrFileName)
        {
            bool bolResult = false;
            XmlWriter writer = null;

            try
            {
                // The file is opened and written only when CreateDirectories returns true;
                // otherwise the method returns false without touching the file.
                if (FileUtility.CreateDirectories(pStrFileName))
                {
                    writer = XmlWriter.Create(pStrFileName);
                    XmlSerializer serMoney = new XmlSerializer(typeof(cMoneyList));
                    serMoney.Serialize(writer, pMoney);
                    // The flag is set only after Serialize returns, so a thrown exception leaves
                    // the result false.
                    bolResult = true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The writer is still null here if directory creation returned false or
                // XmlWriter.Create threw, so the null check is required before closing.
                if (writer != null)
                    writer.Close();
            }

            return bolResult;
        }

        /// <summary>
        /// Serializes money xml comment.
        /// </summary>
        /// <param name="pMoney">Money to serialize</param>
        /// <returns>Return a string that contains the serializing</returns>
        public static string SerializeMoney(cMoneyList pMoney)
        {
            StringBuilder builderResult = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(builderResult);
            XmlSerializer serMoney = new XmlSerializer(typeof(cMoneyList));

            try
            {
                serMoney.Serialize(writer, pMoney);
            }
            catch (Exception)
            {
                // A failed Serialize may have left partial XML in the builder, so it is replaced
                // with an empty one and the method returns an empty string.
                builderResult = new StringBuilder();
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }

            // An XmlWriter over a StringBuilder declares utf-16 in the XML declaration; this
            // rewrites it to utf-8. Replace acts on every occurrence in the text, including any
            // inside serialized values.
            builderResult = builderResult.Replace("utf-16", "utf-8");
            return builderResult.ToString();
        }

        /// <summary>
        /// Deserializes money xml comment.
        /// </summary>
        /// <param name="pStrFileName">Xml file name</param>
        public static cMoneyList DeserializeMoney(string pStrFileName)
        {
            StackFrame stkFrame = new StackTrace().GetFrame(0);
            // TraceStart is paired with the TraceEnd below, which still runs after a failed read
            // because exceptions are caught inside the method.
            cAppStackLogFile.Current.TraceStart(stkFrame);

            cMoneyList objReturn = null;
            XmlReader reader = null;
     
            try
            {
                reader = XmlReader.Create(pStrFileName);
                XmlSerializer serMoney = new XmlSerializer(typeof(cMoneyList));
                // A missing file or XML that does not match cMoneyList lands in the catch, so the
                // method returns null.
                objReturn = (cMoneyList)serMoney.Deserialize(reader);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            cAppStackLogFile.Current.TraceEnd(stkFrame);
            return objReturn;
        }
        #endregion Public methods
    }
}
