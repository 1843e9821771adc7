/*
 * Wraps one string that is written to and read from the "value" attribute of a "Nom" XML element
 * through the cSerializeBase hooks. The value starts empty, and reading a node without that
 * attribute sets it back to an empty string.
 */
using System;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL    
{
    public class cFolderName : cSerializeBase, IFolderName
    {
        public string strValue
        {
            get { return _strValue; }
            set { _strValue = value; }
        }


        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.VALUE, strValue, false);
        }

        protected override void OnDeserializing(System.Xml.XmlNode pDeserialisedNode)
        {
            strValue = base.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.VALUE, String.Empty);
        }
        public new const string TAGNAME = "Nom";
        public override string TagName
        {
            get { return TAGNAME; }
        }

        private string _strValue = String.Empty;

        public struct ATTRIBUTES
        {
            public const string VALUE = "value";
        }
    }
}
