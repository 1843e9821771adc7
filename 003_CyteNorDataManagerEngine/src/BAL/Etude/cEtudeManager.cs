/*
 * Saves and loads a cParametres object as XML using XmlSerializer, through two static methods that
 * share no state. Serialize writes only after FileUtility.CreateDirectories reports success for
 * the target path. Deserialize reads the file straight back. Both trace any exception to the
 * application log instead of throwing, so callers learn of a failure only from a false result or a
 * null object. Both close their XML stream in a finally block.
 */
using CyteNor.Common.Core;
using CyteNor.Common.Etude;
using System;
using System.Xml;
using System.Xml.Serialization;
using CyteNor.Common.IO;

namespace CyteNor.DataManager.Engine.BAL.Etude
{
    public class cEtudeManager
    {
        /// <summary>
        /// Serialize the object onto the file identified by the file name
        /// </summary>
        public static bool Serialize(cParametres obj, string pStrFileName)
        {
            bool booRetval = false;
            XmlWriter w = null;
            try
            {
                // When the directory step returns false, nothing is written, nothing is logged,
                // and the method returns false.
                if (FileUtility.CreateDirectories(pStrFileName))
                {
                    w = XmlWriter.Create(pStrFileName);
                    XmlSerializer xs = new XmlSerializer(typeof(cParametres));
                    xs.Serialize(w, obj);
                    booRetval = true;
                }
            }
            catch (Exception ex)
            {
                cAppCatchLogFile.Current.Trace(ex);
            }
            finally
            {
                // Closing in finally flushes and releases the file even when Serialize throws
                // partway through. The file that XmlWriter.Create already opened stays on disk.
                if (null != w) w.Close();
            }

            return booRetval;
        }

        /// <summary>
        /// Deserialize the object from the file identified by the file name
        /// </summary>
        public static cParametres Deserialize(string pStrFileName)
        {
            cParametres objCurrent = null;
            XmlReader r = null;
            try
            {
                r = XmlReader.Create(pStrFileName);
                XmlSerializer xs = new XmlSerializer(typeof(cParametres));
                // A missing file, malformed XML or a root element that does not match cParametres
                // throws here. The exception is traced and the result stays null.
                objCurrent = (cParametres)xs.Deserialize(r);
            }
            catch (Exception ex)
            {
                cAppCatchLogFile.Current.Trace(ex);
            }
            finally
            {
                if (null != r) r.Close();
            }

            return objCurrent;
        }
    }
}
