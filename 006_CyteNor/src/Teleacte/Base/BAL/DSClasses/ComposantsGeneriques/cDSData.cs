/*
 * Holds one labelled value of a structured-deed display. XmlSerializer writes it as an "item"
 * element: the label and value become child elements and TypeLine becomes a "type" attribute. The
 * rest of the state is marked XmlIgnore and lives only in memory: XPath tag, field expression,
 * read-only, node-value and modified flags, source XML file and value type. The constructors build
 * on one another. The key/value one seeds the pair, and the longer ones add the line type and
 * flags, and optionally a fresh cDSTypeValeur copied from the one passed in. cDSTable gathers
 * these items into lists.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using System.Xml;
using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique.Exceptions;

namespace CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques
{
    [Serializable]
    [XmlType(TypeName = "item")]
    public class cDSData
    {
        #region Attributs

        /// <summary>
        /// Null unless it is set through the eight-argument constructor, the copy constructor or
        /// TypeValue.
        /// </summary>
        private cDSTypeValeur _type;
        private TypeLine _typeLine = TypeLine.NONE;
        private string _key = null;
        private string _value = null;
        private string _strXmlFile = null;
        private string _xPathTag = null;
        private string _strField = null;

        /// <summary>
        /// Items start read-only; only the longer constructors or the ReadOnly setter make one
        /// editable.
        /// </summary>
        private bool _isReadOnly = true;
        private bool _isNodeValue = false;
        private bool _isModified = false;

        #endregion

        #region Constructeurs
        private cDSData()
        {
        }

        public cDSData(TypeLine pTypeLine)
        {
            _typeLine = pTypeLine;
        }

        public cDSData(string pStrKey, string pStrValue)
        {
            _key = pStrKey;
            _value = pStrValue;
        }

        /// <summary>
        /// Chains to the key/value constructor first, then sets the line type and the read-only
        /// flag; the other flags keep their defaults.
        /// </summary>
        public cDSData(string pStrKey, string pStrValue, TypeLine pTypeLine, bool pBolReadOnly) : this(pStrKey, pStrValue)
        {
            _typeLine = pTypeLine;
            _isReadOnly = pBolReadOnly;
        }

        /// <summary>
        /// Builds _type as a new cDSTypeValeur from pType, so later changes to pType do not reach
        /// this item. A null pType throws NullReferenceException inside that copy constructor.
        /// </summary>
        public cDSData(string pStrKey, string pStrValue, TypeLine pTypeLine, string pStrField, bool pBolReadOnly, 
            bool pBolIsNodeValue, string pTag, cDSTypeValeur pType) : this(pStrKey, pStrValue)
        {
            _typeLine = pTypeLine;
            _xPathTag = pTag;
            _strField = pStrField;
            _isReadOnly = pBolReadOnly;
            _isNodeValue = pBolIsNodeValue;
            _type = new cDSTypeValeur(pType);
        }

        /// <summary>
        /// Same as the previous constructor, but TypeValue stays null.
        /// </summary>
        public cDSData(string pStrKey, string pStrValue, TypeLine pTypeLine, string pStrField, bool pBolReadOnly, 
            bool pBolIsNodeValue, string pTag) : this(pStrKey, pStrValue)
        {
            _typeLine = pTypeLine;
            _xPathTag = pTag;
            _strField = pStrField;
            _isReadOnly = pBolReadOnly;
            _isNodeValue = pBolIsNodeValue;
        }

        /// <summary>
        /// Constructeur de recopie de l'objet DSData.
        /// </summary>
        /// <param name="pElement">L'Objet à recopier.</param>
        public cDSData(cDSData pElement)
        {
            // Copies through the public properties. TypeValue is shared by reference, not copied,
            // and XmlFile is not carried over, so the copy's XmlFile is null.
            _key = pElement.Key;
            _value = pElement.Value;
            _typeLine = pElement.TypeLine;
            _xPathTag = pElement.Tag;
            _type = pElement.TypeValue;
            _strField = pElement.Field;
            _isReadOnly = pElement.ReadOnly;
            _isNodeValue = pElement.IsNodeValue;
            _isModified = pElement.Modified;
        }
        #endregion

        #region Propriétés serialisées

        /// <summary>
        /// Retourne le Tag précédant l'élément.
        /// </summary>
        [XmlElement(ElementName = "label")]
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// Retourne la valeur liée au Tag.
        /// </summary>
        [XmlElement(ElementName = "value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Written as an attribute; NONE is the value when no constructor sets one.
        /// </summary>
        [XmlAttribute(AttributeName = "type")]
        public TypeLine TypeLine
        {
            get { return _typeLine; }
            set { _typeLine = value; }
        }

        [XmlIgnore]
        public string Tag
        {
            get { return _xPathTag; }
            set { _xPathTag = value; }
        }

        [XmlIgnore]
        public string XmlFile
        {
            get { return _strXmlFile; }
            set { _strXmlFile = value; }
        }
        #endregion

        #region Propriétés non serialisées

        /// <summary>
        /// Changed only through this setter or by the copy constructor; setting Value does not
        /// update it.
        /// </summary>
        [XmlIgnore]
        public bool Modified
        {
            get
            {
                return _isModified;
            }
            set
            {
                _isModified = value;
            }
        }

        /// <summary>
        /// Retourne si la valeur liée au Tag est modifiable.
        /// </summary>
        [XmlIgnore]
        public bool ReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                _isReadOnly = value;
            }
        }

        /// <summary>
        /// Retourne l'expression XPath correspondant au composant.
        /// </summary>
        [XmlIgnore]
        public string Field
        {
            get
            {
                return _strField;
            }
            set
            {
                _strField = value;
            }
        }

        /// <summary>
        /// Retourne si l'élément représente la valeur d'un T_data.
        /// </summary>
        [XmlIgnore]
        public bool IsNodeValue
        {
            get
            {
                return _isNodeValue;
            }
            set
            {
                _isNodeValue = value;
            }
        }

        [XmlIgnore]
        public cDSTypeValeur TypeValue
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion
    }
}
