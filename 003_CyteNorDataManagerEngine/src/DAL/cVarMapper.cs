/*
 * Describes how a variable maps to keyed items. cVarMapper reads its key, link, description and
 * mapping contexts from XML attributes, and collects one cVarMapperChild per VarMapperChild
 * element, each with its own key and type. Callers match a mapper by key and context, then read
 * either the single child's key or the key of the first child of a given type, such as city or zip
 * code. Both classes are filled only through deserialization, and their serialization hooks write
 * none of their fields.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Knowledge.DataManager;
using CyteNor.Common.Xml;
using CyteNor.Common;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cVarMapperChild : cSerializeBase, IVarMapperChild
    {
        private struct ATTRIBUTES
        {
            public const string KEY = "key";
            public const string TYPE = "type";
            public const string REQUIRED = "required";
        }

        public const string TAGNAME = "VarMapperChild";

        #region Members Definition
        /// <summary>
        /// Key and type start as empty strings, and the getters below turn a null back into empty,
        /// so callers never get null from them.
        /// </summary>
        private string _strKey;
        private string _strType;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public cVarMapperChild()
        {
            this._strType = string.Empty;
            this._strKey = string.Empty;
        }
        #endregion

        #region IVarMapperChild Interface Implementation

        public string strGetType()
        {
            return this._strType ?? (this._strType = string.Empty);
        }

        public string strGetKey()
        {
            return this._strKey ?? (this._strKey = string.Empty);
        }


        /// <summary>
        /// The is-string test doubles as a null check, so a null key never matches, and a null
        /// argument never matches because Equals returns false for it. The comparison is ordinal
        /// and case sensitive.
        /// </summary>
        public bool bolKeyEquals(string pStrKey)
        {
            return (this._strKey is string && this._strKey.Equals(pStrKey));
        }
        #endregion

        #region cSerializeBase Members
        /// <summary>
        /// Get The TagName used to serialize Node to XML
        /// </summary>
        public override string TagName
        {
            get { return cVarMapperChild.TAGNAME; }
        }

        /// <summary>
        /// Event fired during the Row deserialization that enables to fill the inherited object fields.
        /// </summary>
        /// <param name="pDeserialisedNode">The row node</param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            this._strKey = this.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.KEY, true);
            this._strType = this.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.TYPE, true);
        }
        #endregion
        #region cSerializeBase Members


        /// <summary>
        /// Writes nothing, so a serialized child carries neither its key nor its type.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
        }

        #endregion
    }

    public class cVarMapper : cSerializeBase, IVarMapper
    {
        #region Structures Definition
        private struct ATTRIBUTES
        {
            public const string KEY = "key";
            public const string PERSONID = "personID";
            public const string DESC = "desc";
            public const string MAPPING_CONTEXT = "mappingContext";
        }


        private struct TYPE_MAPPER
        {
            public const string CITY = "V";
            public const string COUNTRY = "P";
            public const string DEPARTMENT = "D";
            public const string ZIPCODE = "CP";
            public const string ZIPCODEANDCITY = "CPV";
        }
        #endregion

        public const string TAGNAME = "VarMapper";

        #region Members Definition
        /// <summary>
        /// Shared separator array for splitting _strMappingContext; Split only reads it.
        /// </summary>
        private static string[] arrStrContextSplitter = new string[] { "|" };
        /// <summary>
        /// Children in document order. Only OnDeserializing adds to this list, and always
        /// cVarMapperChild instances, which strGetKeyByType relies on when it casts each item.
        /// </summary>
        private List<IVarMapperChild> _lstVarMapper;
        private string _strKey;
        private string _strPersonID;
        private string _strDesc;
        /// <summary>
        /// Pipe-separated list of the contexts this mapper applies to; empty means every context.
        /// </summary>
        private string _strMappingContext;
        #endregion

        #region cSerializeBase Members
        /// <summary>
        /// Get The TagName used to serialize Node to XML
        /// </summary>
        public override string TagName
        {
            get { return cVarMapper.TAGNAME; }
        }
        #endregion
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public cVarMapper()
        {
            this._lstVarMapper = new List<IVarMapperChild>();
            this._strKey = string.Empty;
            this._strPersonID = string.Empty;
            this._strDesc = string.Empty;
            this._strMappingContext = string.Empty;
        }
        #endregion

        #region IVarMapper Interface Implementation

        /// <summary>
        /// Permet de récupérer un élément étant donné sa clé
        /// </summary>
        /// <param name="pstrKey"></param>
        /// <returns></returns>
        public IVarMapperChild GetItemsByKey(string pstrKey)
        {
            // Returns the first child whose key equals the argument, or null when none does. Later
            // children with the same key are never returned.
            IVarMapperChild objItem = null;

            foreach (IVarMapperChild itemCurrent in this._lstVarMapper)
            {
                if (itemCurrent.bolKeyEquals(pstrKey))
                {
                    objItem = itemCurrent;
                    break;
                }
            }

            return objItem;
        }

        /// <summary>
        /// Permet de récupérer si la valeur de la var du mapper est composée ou pas 
        /// </summary>
        /// <returns></returns>
        public bool bolIsVarComposed()
        {
            // Composed means two or more children; a single child is read as a plain value through
            // strGetSimpleValue.
            return this._lstVarMapper.Count > 1;
        }

        /// <summary>
        /// Return 0 if this._lstVarMapper == null, else it returns the number of elements in this._lstVarMapper
        /// </summary>
        /// <returns></returns>
        public int i32GetNumbersOfItems()
        {
            return this._lstVarMapper == null ? 0 : this._lstVarMapper.Count;
        }

        public bool bolKeyEquals(string pStrKey)
        {
            return this._strKey.Equals(pStrKey);
        }

        /// <summary>
        /// Gère l'aspect du contexte.
        /// Si le contexte est vide alors c'est que le mapping est valable dans tous les cas.
        /// Sinon on utilise le splitter "|" pour savoir si il est bien dans la liste.
        /// </summary>
        /// <param name="pStrMappingContext">le contexte</param>
        /// <returns></returns>
        private bool bolIsMappingContextCompliant(string pStrMappingContext)
        {
            // Example: with context "ACTE|VENTE", "VENTE" complies and "vente" does not. A null or
            // empty argument complies only when the mapper's own context is empty.
            return string.IsNullOrEmpty(this._strMappingContext) || this.bolMappingContextExists(pStrMappingContext);
        }

        /// <summary>
        /// Permet de savoir la valeur du context est dans la liste des contextes
        /// pour ce mapper
        /// </summary>
        /// <param name="pStrMappingContext">la valeur du context que l'on recherche</param>
        /// <returns>vrai si la valeur existe dans la liste des contextes, faux sinon</returns>
        private bool bolMappingContextExists(string pStrMappingContext)
        {
            bool bolResult = false;

            // Empty entries are dropped, so "A||B" gives A and B. A context of only "|" gives no
            // entries, so it matches nothing even though it is not empty.
            string[] arrContexts = this._strMappingContext.Split(arrStrContextSplitter, StringSplitOptions.RemoveEmptyEntries);
            foreach (string strContext in arrContexts)
            {
                if (strContext.Equals(pStrMappingContext))
                {
                    bolResult = true;
                    break;
                }
            }

            return bolResult;
        }

        public bool bolKeyAndMappingContextEqual(string pStrKey, string pStrMappingContext)
        {
            // Both conditions must hold, and the key is checked first, so the context split is
            // skipped for a different key.
            return (this.bolKeyEquals(pStrKey) && this.bolIsMappingContextCompliant(pStrMappingContext));
        }

        public string strGetLink()
        {
            return this._strPersonID ?? (this._strPersonID = string.Empty);
        }

        /// <summary>
        /// Returns the key of the only child when there is exactly one. With zero or several
        /// children it returns empty, leaving composed values to the typed getters.
        /// </summary>
        public string strGetSimpleValue()
        {
            string strSimpleValue = string.Empty;
            if (this._lstVarMapper.Count == 1)
            {
                strSimpleValue = this._lstVarMapper[0].strGetKey();
            }

            return strSimpleValue;
        }

        public string strGetKeyCity()
        {
            return this.strGetKeyByType(cVarMapper.TYPE_MAPPER.CITY);
        }

        public string strGetKeyCountry()
        {
            return this.strGetKeyByType(cVarMapper.TYPE_MAPPER.COUNTRY);
        }

        public string strGetKeyZipCode()
        {
            return this.strGetKeyByType(cVarMapper.TYPE_MAPPER.ZIPCODE);
        }

        public string strGetKeyZipCodeAndCity()
        {
            return this.strGetKeyByType(cVarMapper.TYPE_MAPPER.ZIPCODEANDCITY);
        }

        public string strGetKeyDepartment()
        {
            return this.strGetKeyByType(cVarMapper.TYPE_MAPPER.DEPARTMENT);
        }

        public string strGetDescription()
        {
            return this._strDesc ?? (this._strDesc = string.Empty);
        } 

        #endregion

        #region IEnumerable<IVarMapperChild> Members

        /// <summary>
        /// An out-of-range index, negative ones included, gives null instead of an exception.
        /// </summary>
        public IVarMapperChild GetItem(int index)
        {
            IVarMapperChild objItem = null;

            if (index < this._lstVarMapper.Count && index > -1)
            {
                objItem = this._lstVarMapper[index];
            }

            return objItem;
        }
        #endregion

        #region Private Services Definition

        /// <summary>
        /// Returns the key of the first child whose type equals the code exactly, or empty.
        /// Example: with children typed "CP" and "V", strGetKeyCity returns the "V" child's key,
        /// while strGetKeyZipCodeAndCity finds nothing because "CPV" must match as a whole.
        /// </summary>
        private string strGetKeyByType(string pStrType)
        {
            string strKey = string.Empty;

            foreach (cVarMapperChild child in this._lstVarMapper)
            {
                if (child.strGetType() == pStrType)
                {
                    strKey = child.strGetKey();
                    break;
                }
            }
            return strKey;
        }
        #endregion

        #region cSerializeBase Members

        /// <summary>
        /// Event fired during the VarMapper deserialization
        /// </summary>
        /// <param name="pDeserialisedNode">The varmapper node</param>
        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            this._strKey = this.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.KEY, true);
            this._strPersonID = this.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.PERSONID, false);
            this._strDesc = this.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DESC, false);
            this._strMappingContext = this.strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.MAPPING_CONTEXT, false);

            // Children are appended to the existing list, so deserializing the same mapper twice
            // doubles them. A child whose Deserialize returns false is dropped.
            if (pDeserialisedNode.HasChildNodes)
            {
                XmlNodeList listRowNode = pDeserialisedNode.SelectNodes(cVarMapperChild.TAGNAME);

                IVarMapperChild child;

                foreach (XmlNode rowNode in listRowNode)
                {
                    child = new cVarMapperChild();

                    if (((ISerializeBase)child).Deserialize(rowNode))
                        this._lstVarMapper.Add(child);
                }
            }

        }

        /// <summary>
        /// Writes nothing, so the mapper's key, contexts and children are not put back into XML.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
        }
        #endregion
    }
}
