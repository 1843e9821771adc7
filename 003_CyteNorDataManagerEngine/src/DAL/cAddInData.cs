/*
 * Keeps one add-in's string, keyed by an add-in id, as an element inside the bofolder xml. On
 * write the id becomes an attribute and the string is stored in the element text as Base64 of its
 * UTF-8 bytes. On read the text is Base64-decoded back into the string, so any characters survive
 * the xml round trip.
 */
using System;
using System.Xml;
using System.Text;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL
{
    /// <summary>
    /// Object model based on an xml datas embedded
    /// inside the bofolder.
    /// </summary>
    public class cAddInData : cSerializeBase, IAddInData
    {
        #region nested types
        public struct ATTRIBUTES
        {
            public const string ID = "id";
        }
        #endregion
        #region constants

        public const string TAGNAME = "AddInData";

        #endregion

        #region Fields
        private string _addInId;
        private string _data;
        #endregion
        #region properties

        public string AddInId 
        {
            get { return _addInId; }
            set { _addInId = value; }
        }
        public string Data 
        {
            get { return _data; }
            set { _data = value; }
        }

        public override string TagName
        {
            get { return TAGNAME; }
        }

        #endregion

        #region (de)serialisation
        /// <summary>
        /// deserialize data
        /// </summary>
        /// <param name="pDeserialisedNode"></param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // The payload is the element's text, which must be Base64 for the decoding below to
            // succeed.
            _addInId = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.ID, true);
            String l_datas = base.strGetTextValue(pDeserialisedNode);
            // Convert(Base64) the data to a binary array
            try
            {
                System.Text.UTF8Encoding l_encoder = new UTF8Encoding();
                Decoder utf8Decode = l_encoder.GetDecoder();
                // Example: the text "w6k=" decodes to the bytes C3 A9, and the UTF-8 decoder turns
                // these into the single character é. GetCharCount sizes the char array before
                // GetChars fills it.
                Byte[] todecode_byte = Convert.FromBase64String(l_datas);
                int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
                char[] decoded_char = new char[charCount];
                utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
                _data = new String(decoded_char);
            }
            catch (Exception ex)
            {
                // Any failure, such as text that is not valid Base64, is rethrown as a plain
                // Exception. Its message is "Error in base64Decode" followed directly by the inner
                // message, and the original exception is not attached.
                throw new Exception("Error in base64Decode" + ex.Message);
            }
        }

        /// <summary>
        /// serialize data
        /// </summary>
        /// <param name="pSerialisedNode"></param>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.ID, _addInId);
            string result = string.Empty;
            if (result != null)
            {
                try
                {
                    byte[] memfield = new byte[_data.Length];
                    // UTF-8 may use several bytes per character, so "é" gives two bytes and the
                    // text "w6k=".
                    memfield = System.Text.Encoding.UTF8.GetBytes(_data);
                    result = Convert.ToBase64String(memfield);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error in base64Encode" + ex.Message);
                }  
            }
            // The Base64 text becomes the element's text, the form OnDeserializing expects.
            SetTextValue(pSerialisedNode, result);
        }
        #endregion
    }
}
