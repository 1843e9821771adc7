/*
 * Holds one document name and maps it to the "name" attribute of a "LnkDoc" XML element through
 * the cSerializeBase hooks. Writing passes the current name to the base attribute helper. Reading
 * overwrites the name with whatever the base helper returns for that attribute on the given node.
 */
using System.Xml;
using CyteNor.Common.Core;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cLnkDoc : cSerializeBase, ILnkDoc
    {
        private string _strName;

        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        #region Serialization
        public new const string TAGNAME = "LnkDoc";
        public override string TagName
        {
            get { return TAGNAME; }
        }
        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NAME, this.strName);
        }

        protected override void OnDeserializing(System.Xml.XmlNode pDeserialisedNode)
        {
            this.strName = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NAME);
        }
        public struct ATTRIBUTES
        {
            public const string NAME = "name";
        }
        #endregion
    }
}
