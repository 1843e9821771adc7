/*
 * Converts folder objects to and from XML. Write serializes a folder into an indented UTF-8 file.
 * Read parses a file, and BuildBoFolder turns an XML node into a new DAL.cBoFolderInova. GetClone
 * deep-copies a folder by serializing it into a memory stream and parsing it back through
 * ReadStream. Both serialization paths cast the interface to DAL.cBoFolderInova, so any other
 * IBoFolderInova implementation raises InvalidCastException. GetFirstImmeubleCodeSAGES combines
 * Read with a lookup in the folder's data.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using CyteNor.Common;
using CyteNor.Common.Core;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.BAL
{
    public static class cBOFolderManager
    {
        /// <summary>
        /// Returns true after the file is saved. It returns false, creating no file, when the
        /// target directory does not exist, and it throws when the folder is null.
        /// </summary>
        public static bool Write(IBoFolderInova pInova, string pStrFilePath)
        {
            bool bolReturn = false;

            if (pInova == null)
            {
                throw new ArgumentNullException();
            }

            // Path.GetDirectoryName of a bare file name such as "x.xml" gives an empty string, and
            // Directory.Exists("") is false. A path with no directory part therefore writes
            // nothing and returns false.
            if (System.IO.Directory.Exists(Path.GetDirectoryName(pStrFilePath)))
            {
                System.Xml.XmlWriterSettings oXmlWriterSettings = new XmlWriterSettings();
                oXmlWriterSettings.Indent = true;
                oXmlWriterSettings.Encoding = Encoding.UTF8;

                // XmlWriter.Create creates the file or overwrites an existing one before any
                // serialization runs.
                XmlWriter oXmlWriter = XmlWriter.Create(pStrFilePath, oXmlWriterSettings);

                try
                {
                    System.Xml.XmlDocument xmlDoc = new XmlDocument();
                    ((DAL.cBoFolderInova)(pInova)).Serialize(xmlDoc);

                    // Saving through the writer applies its indentation and UTF-8 settings to the
                    // document.
                    xmlDoc.Save(oXmlWriter);

                    bolReturn = true;
                }
                finally
                {
                    // The writer is closed even if Serialize throws, which releases the file
                    // handle. The exception itself still reaches the caller, because there is no
                    // catch block here.
                    oXmlWriter.Close();
                }
            }

            return bolReturn;
        }

        /// <summary>
        /// Renvoi la copie exacte de la Folder client à l'heure de l'appel. De fait, les données récupérées peuvent avoir évoluées ailleurs depuis.
        /// </summary>
        /// <param name="pBoFolder"></param>
        /// <returns></returns>
        public static IBoFolderInova GetClone(IBoFolderInova pBoFolder)
        {
            // The clone shares no object with the source, since it is rebuilt from serialized
            // text. It is null when parsing fails, because ReadStream logs errors and returns
            // null.
            IBoFolderInova oReturn = null;
            System.IO.MemoryStream oStreamReturn = GetStream(pBoFolder);
            
            oReturn = ReadStream(oStreamReturn);

            return oReturn;
        }

        private static System.IO.MemoryStream GetStream(IBoFolderInova pInova)
        {
            System.IO.MemoryStream oStreamReturn = null;

            if (pInova == null)
            {
                throw new ArgumentNullException();
            }

            System.Xml.XmlWriterSettings oXmlWriterSettings = new XmlWriterSettings();
            oXmlWriterSettings.Indent = true;
            oXmlWriterSettings.Encoding = Encoding.UTF8;

            try
            {
                System.Xml.XmlDocument xmlDoc = new XmlDocument();
                ((DAL.cBoFolderInova)(pInova)).Serialize(xmlDoc);

                // InnerXml leaves out any XML declaration. Encoding it to UTF-8 bytes gives a
                // stream the reader can detect, and a new MemoryStream built on the byte array
                // starts at position 0, ready to read.
                oStreamReturn = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xmlDoc.InnerXml.ToCharArray()));
            }
            finally
            {
            }

            return oStreamReturn;
        }

        private static DAL.cBoFolderInova ReadStream(System.IO.MemoryStream pStream)
        {
            DAL.cBoFolderInova boReturn = null;
            System.Xml.XmlReaderSettings oXmlReaderSettings = new XmlReaderSettings();

            try
            {
                System.Xml.XmlDocument oXmlDocReturn = new XmlDocument();
                oXmlDocReturn.Load(pStream);
                boReturn = BuildBoFolder(oXmlDocReturn.DocumentElement);
            }
            catch (Exception exc)
            {
                // A parsing or deserialization error is logged and yields null instead of an
                // exception.
                cAppCatchLogFile.Current.Trace(exc);
            }
            finally
            {
            }

            return boReturn;
        }

        #region Outils de distribution

        /// <summary>
        /// Builds a new, empty folder and fills it from the given node. Read and ReadStream both
        /// pass the document element.
        /// </summary>
        public static DAL.cBoFolderInova BuildBoFolder(XmlNode pXmlNodeBoFolder)
        {
            DAL.cBoFolderInova folder = new DAL.cBoFolderInova();

            folder.Deserialize(pXmlNodeBoFolder);

            return folder;
        }

        public static DAL.cBoFolderInova Read(string pStrFilePath)
        {
            DAL.cBoFolderInova boReturn = null;

            // A missing file returns null without logging anything, whereas a read failure is
            // logged.
            if (File.Exists(pStrFilePath))
            {
                System.Xml.XmlReaderSettings oXmlReaderSettings = new XmlReaderSettings();
                XmlReader oXmlReader = null;

                try
                {
                    oXmlReader = XmlReader.Create(pStrFilePath, oXmlReaderSettings);

                    System.Xml.XmlDocument oXmlDocReturn = new XmlDocument();
                    oXmlDocReturn.Load(oXmlReader);
                    boReturn = BuildBoFolder(oXmlDocReturn.DocumentElement);
                }
                catch (Exception exc)
                {
                    cAppCatchLogFile.Current.Trace(exc);
                }
                finally
                {
                    // The reader stays null if XmlReader.Create itself threw, so it is closed only
                    // when it was created.
                    if (null != oXmlReader)
                    {
                        oXmlReader.Close();
                    }
                }
            }

            return boReturn;
        }

        public static string strBuildBoFolderDataFileName(string pStrFileName)
        {
            return strBuildBoFolderDataFileName(pStrFileName, false);
        }

        /// <summary>
        /// Appends a fixed suffix to the name. For example, "dossier" gives "dossier_data.xml", and
        /// with pbolTemporary true it gives "dossier_temp.xml".
        /// </summary>
        public static string strBuildBoFolderDataFileName(string pStrFileName, bool pbolTemporary)
        {
            string strSuffix = "_data.xml";

            if (pbolTemporary)
            {
                strSuffix = "_temp.xml";
            }

            return string.Format("{0}{1}", pStrFileName, strSuffix);
        }

        /// <summary>
        /// Retourne le code SAGES de l'immeuble principal (de l'offre en cours du dossier courant)
        /// </summary>
        /// <returns>Le code SAGES trouvé dans les Datas (null si non trouvé)</returns>
		public static string GetFirstImmeubleCodeSAGES(string pStrBoFolderFilePath)
        {
            // Stays null when the file cannot be read or no code is found.
            string strCodeSAGES = null;
            IBoFolderInova boInova = cBOFolderManager.Read(pStrBoFolderFilePath);

            //Il faut récupérer l'immeuble le plus significatif
            if (boInova != null && boInova.iNot.Customer.Folder.Biens != null && boInova.iNot.Customer.Folder.Biens.Count > 0)
            {
                //On considère que le premier bien est le projet
                var bienPrinc = boInova.iNot.Customer.Folder.Biens[0];

                // The code of the first bien's building wins. The "CODESAGES" var of the common
                // folder data is used only when that bien or its building is null.
                if (bienPrinc != null && bienPrinc.Immeuble != null)
                {
                    strCodeSAGES = bienPrinc.Immeuble.StrCodeSages;
                }
                else
                {
                    var varMatInterne = boInova.iNot.Customer.Folder.CustomerFolderCommon.Vars.
                        GetVarByKey("CODESAGES");

                    if (varMatInterne != null)
                    {
                        strCodeSAGES = varMatInterne.strValue;
                    }
                }
            }
            else if (boInova != null)
            {
                // Same fallback when the folder has no biens list or the list is empty.
                var varMatInterne = boInova.iNot.Customer.Folder.CustomerFolderCommon.Vars.
                    GetVarByKey("CODESAGES");

                if (varMatInterne != null)
                {
                    strCodeSAGES = varMatInterne.strValue;
                }
            }

            return strCodeSAGES;
        }

        #endregion

    }
}
