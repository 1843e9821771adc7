/*
 * Reads a cListPaysCee from an XML file with XmlSerializer; any failure, such as a missing file or
 * malformed XML, is swallowed and gives null.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Security;

namespace CyteNor.Common.Countries
{
    public class cPaysCeeManager
    {
        public static cListPaysCee Deserialize(string pStrFilePath)
        {
            cListPaysCee pResult = null;
			XmlReader pReader = null;
            try
            {
				pReader = XmlReader.Create(pStrFilePath);
                XmlSerializer pSerializer = new XmlSerializer(typeof(cListPaysCee));
                pResult = (cListPaysCee)pSerializer.Deserialize(pReader);
            }
            catch
            {}
			finally
			{
				// The reader is closed even when deserialization throws.
				if (pReader != null)
					pReader.Close();
			}
            return pResult;
        }
    }
}
