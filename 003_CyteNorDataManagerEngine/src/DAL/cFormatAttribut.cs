/*
 * Holds one named format attribute (name, value, label, check flag, value type) and a list of
 * nested attributes of the same class, and maps them to and from XML through the cSerializeBase
 * overrides. Reading fills the scalar properties from the node's attributes, then builds one child
 * per "FormatAttribute" element found directly under the node. Writing emits the same five
 * attributes and then serializes each child into the same node. This gives a tree of any depth.
 */
using System;
using System.Collections.Generic;
using CyteNor.Common.Xml;
using System.Xml;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cFormatAttribut : cSerializeBase
    {
        /// <summary>
        /// Used both as this element's tag and as the name selected for nested child elements in
        /// OnDeserializing.
        /// </summary>
        public const string TAGNAME = "FormatAttribute";
        public struct ATTRIBUTES
        {
            public const string Name = "Name";
            public const string Value = "Value";
            public const string Label = "Label";
            public const string Check = "Check";
            public const string TypeValue = "TypeValue";
        }
        private string _strName;
        private string _strValue;
        private string _strLabel;
        private bool _blnCheck;
        public static string DefaulValue { get { return string.Empty; } }
        /// <summary>
        /// Starts empty, so instances built by the parameterless or two-argument constructors can
        /// receive children during deserialization. The six-argument constructor and the LstItem
        /// setter replace it, and null is possible.
        /// </summary>
        List<cFormatAttribut> _LstItem = new List<cFormatAttribut>(0);
        private TypeValue _tpTypeValue;

        public cFormatAttribut()
        {
        }

        public cFormatAttribut(string pStrName, string pStrValue)
        {
            _strName = pStrName;
            _strValue = pStrValue;
        }

        public cFormatAttribut(string pStrName, string pStrValue, string pStrLabel, bool pBlnCheck, List<cFormatAttribut> pCurrentListItem, TypeValue pTpValue)
        {
            _strName = pStrName;
            _strValue = pStrValue;
            _strLabel = pStrLabel;
            _blnCheck = pBlnCheck;
            // Stores the caller's list reference itself, so later additions made during
            // deserialization also appear in the caller's list.
            _LstItem = pCurrentListItem;
            _tpTypeValue = pTpValue;
        }

        public string Name
        {
            get { return _strName; }
            set { _strName = value; }
        }

        public string Value
        {
            get { return _strValue; }
            set { _strValue = value; }
        }

        public string Label
        {
            get { return _strLabel; }
            set { _strLabel = value; }
        }

        public bool Check
        {
            get { return _blnCheck; }
            set { _blnCheck = value; }
        }

        public List<cFormatAttribut> LstItem
        {
            get { return _LstItem; }
            set { _LstItem = value; }
        }

        public TypeValue TpTypeValue
        {
            get { return _tpTypeValue; }
            set { _tpTypeValue = value; }
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            Name = strGetAttributeValue(pDeserialisedNode, cFormatAttribut.ATTRIBUTES.Name);
            Value = strGetAttributeValue(pDeserialisedNode, cFormatAttribut.ATTRIBUTES.Value);
            Label = strGetAttributeValue(pDeserialisedNode, cFormatAttribut.ATTRIBUTES.Label);

            // Only the three exact, case-sensitive names are recognised. A missing, misspelled or
            // differently cased value falls to TypeNone. For example, "typebool" becomes TypeNone.
            switch (strGetAttributeValue(pDeserialisedNode, cFormatAttribut.ATTRIBUTES.TypeValue))
            {
                case "TypeBool":
                    TpTypeValue = TypeValue.TypeBool;
                    break;
                case "TypeFile":
                    TpTypeValue = TypeValue.TypeFile;
                    break;
                case "TypeNumber":
                    TpTypeValue = TypeValue.TypeNumber;
                    break;
                default:
                    TpTypeValue = TypeValue.TypeNone;
                    break;

            }

            // Read through bolGetAttributeValue with false as its last argument, then converted
            // with Convert.ToBoolean.
            Check = Convert.ToBoolean(bolGetAttributeValue(pDeserialisedNode, cFormatAttribut.ATTRIBUTES.Check, false));

            // SelectNodes with a bare name matches only direct children. Each child is
            // deserialized recursively and appended to the existing list, so deserializing twice
            // into the same instance duplicates the children.
            XmlNodeList pNodes = pDeserialisedNode.SelectNodes(cFormatAttribut.TAGNAME);
            foreach (XmlNode pNode in pNodes)
            {
                cFormatAttribut pFmtItem = new cFormatAttribut();
                pFmtItem.Deserialize(pNode);
                LstItem.Add(pFmtItem);
            }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            AddAttributeToNode(pSerialisedNode, cFormatAttribut.ATTRIBUTES.Name, Name);
            AddAttributeToNode(pSerialisedNode, cFormatAttribut.ATTRIBUTES.Value, Value);
            AddAttributeToNode(pSerialisedNode, cFormatAttribut.ATTRIBUTES.Label, Label);
            // The enum's ToString gives names such as "TypeBool", which match the case labels read
            // back in OnDeserializing, so those values round-trip.
            AddAttributeToNode(pSerialisedNode, cFormatAttribut.ATTRIBUTES.TypeValue, TpTypeValue.ToString());
            AddAttributeToNode(pSerialisedNode, cFormatAttribut.ATTRIBUTES.Check, Check);

            // A null or empty child list writes no nested elements. The children are written into
            // this same node, where OnDeserializing's SelectNodes finds them again.
            if (_LstItem != null)
            {
                if (_LstItem.Count > 0)
                {
                    foreach (cFormatAttribut formatAttribut in _LstItem)
                    {
                        formatAttribut.Serialize(pSerialisedNode);
                    }
                }
            }
        }

        public override string TagName { get { return cFormatAttribut.TAGNAME; } }
    }
}
