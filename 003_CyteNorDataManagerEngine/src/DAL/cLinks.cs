/*
 * Internal serializable type bound to the "Links" XML tag. Both its serialize hook and its
 * deserialize hook throw an exception whenever they are called.
 */
using System;
using CyteNor.Common.Xml;

namespace CyteNor.DataManager.Engine.DAL
{
    internal class cLinks : cSerializeBase
    {
        public new const string TAGNAME = "Links";
        public override string TagName
        {
            get { return TAGNAME; }
        }

        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        protected override void OnDeserializing(System.Xml.XmlNode pDeserialisedNode)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
