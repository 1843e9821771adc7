/*
 * Reads and writes cActeVenteStructuredData with XmlSerializer, either through a file path or
 * through an in-memory string. The file writer throws when the path is missing or the deed is
 * null, and otherwise reports failure as false. The string writer and both readers return null on
 * any failure, after logging the exception, so callers must test the result rather than catch.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using CyteNor.Teleacte2008.Xml.ActeVente;
using CyteNor.Common;
using CyteNor.Common.Core;

namespace CyteNor.Teleacte2008.Xml.Managers
{
	public class ActeVenteManager
	{
        public static bool Serialize(string pStrXlmFilePath, cActeVenteStructuredData pTeleActe)
        {
            if (string.IsNullOrEmpty(pStrXlmFilePath))
            {
                throw new ArgumentNullException("Xml Serialization File Path is not define");
            }

            if (pTeleActe == null)
            {
                throw new ArgumentNullException("ActeVenteStructuredData is null or not define");
            }
            try
            {
                XmlSerializer lXMLSer = new XmlSerializer(typeof(cActeVenteStructuredData));
                // Creates the file at the path, or overwrites it if it already exists.
                XmlWriter lXMlWriter = XmlWriter.Create(pStrXlmFilePath);
                lXMLSer.Serialize(lXMlWriter, pTeleActe);
                lXMlWriter.Close();
            }
            catch (Exception ex) 
            {
                cLogFile.Current.Trace(ex.Message);
                cAppCatchLogFile.Current.Trace(ex);
                return false;
            }
            return true;
        }
		
		public static string Serialize(cActeVenteStructuredData acteXml) {
			bool lSerializeOk = false;
			StringBuilder lStrBuild = new StringBuilder();

			XmlWriter lXmlWriter = null;
			try{

				XmlWriterSettings lXmlSettings = new XmlWriterSettings();
				lXmlSettings.Encoding = Encoding.UTF8;
				// The returned text starts directly with the root element, with no <?xml ...?>
				// header.
				lXmlSettings.OmitXmlDeclaration = true;

				lXmlWriter = XmlWriter.Create(lStrBuild, lXmlSettings);

				XmlSerializer lXMLSr = new XmlSerializer(typeof(cActeVenteStructuredData));
				lXMLSr.Serialize(lXmlWriter, acteXml);

				lSerializeOk = true;

			}
			catch (Exception ex){
				cAppCatchLogFile.Current.Trace(ex);
			}
			finally {
				// Close flushes the writer, and the StringBuilder is read only after this, so it
				// holds the complete XML.
				if (lXmlWriter != null) lXmlWriter.Close();
			}

			// null means failure. An error never produces an empty string.
			return lSerializeOk ? lStrBuild.ToString() : null;

		}
		
		public static cActeVenteStructuredData DeserializeXml(string pStrStream) {
			cActeVenteStructuredData lXml = null;
			MemoryStream lFileStream = null;
			try{
				//Recupération du fichier
				lFileStream = new MemoryStream(Encoding.UTF8.GetBytes(pStrStream.ToCharArray()));

				XmlSerializer lXMLSr = new XmlSerializer(typeof(cActeVenteStructuredData));
				lXml = (cActeVenteStructuredData)lXMLSr.Deserialize(lFileStream);

			}
			catch (Exception e){
				lXml = null;
				cAppCatchLogFile.Current.Trace(e);
			}
			finally {
				if (lFileStream != null) {
					lFileStream.Close();
				}
			}

			return lXml;
		}


		public static cActeVenteStructuredData Deserialize(string pStrXmlFilePath) {
			// An empty path and a missing file are only logged. Execution continues,
			// XmlReader.Create then throws, and the catch below turns that into a null return.
			if (string.IsNullOrEmpty(pStrXmlFilePath)) {
				cLogFile.Current.Trace(string.Format("Le chemin du fichier des données structurées '{0}' est vide",pStrXmlFilePath));
			}
			if(!File.Exists(pStrXmlFilePath)) {
				cLogFile.Current.Trace(string.Format("Le fichier des données structurées '{0}' n'existe pas sur le serveur",pStrXmlFilePath));
			}

			cActeVenteStructuredData lXml = null;
			XmlReader lXmlReader = null;
			try {
				lXmlReader = XmlReader.Create(pStrXmlFilePath);
				XmlSerializer lXMLSr = new XmlSerializer(typeof(cActeVenteStructuredData));
				lXml = (cActeVenteStructuredData)lXMLSr.Deserialize(lXmlReader);
			}
			catch (Exception e){
				cLogFile.Current.Trace(e.Message);
				cAppCatchLogFile.Current.Trace(e);
			}
			finally {
				// The reader is closed whether or not deserialization succeeded.
				if (lXmlReader != null)
					lXmlReader.Close();
			}
			return lXml;
		}		
	}
}
