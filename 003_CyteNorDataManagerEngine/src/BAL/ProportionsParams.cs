/*
 * Maps an XML file whose root element is "proportionsParams" onto objects through XmlSerializer.
 * The root holds a "bookmark" attribute and four child elements: "premierDefuntParams" and
 * "secondDefuntParams" (both of type defuntparams), "bookmarksParams" and a "quotites" list of
 * "quotite" entries. Load builds the whole tree in one call. It returns null when the file is
 * missing or cannot be read, so every caller must test for null before reading any property.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CyteNor.Common;

namespace CyteNor.DataManager.Engine.BAL
{
    /// <summary>
    /// The empty Namespace means the root element must be an unqualified "proportionsParams". Any
    /// other root name makes Deserialize throw, which Load logs before returning null.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "proportionsParams", Namespace = "", IsNullable = false)]
    public class ProportionsXmlParams
    {
        /// <summary>
        /// Filled from the "premierDefuntParams" child element. It stays null when the file has no
        /// such element.
        /// </summary>
        private defuntparams _premierDefuntParams;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("premierDefuntParams")]
        public defuntparams premierDefuntParams
        {
            get
            {
                return this._premierDefuntParams;
            }
            set
            {
                this._premierDefuntParams = value;
            }
        }

        /// <summary>
        /// Same type as the first entry, read from the "secondDefuntParams" element. It is also
        /// null when that element is absent.
        /// </summary>
        private defuntparams _secondDefuntParams;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("secondDefuntParams")]
        public defuntparams secondDefuntParams
        {
            get
            {
                return this._secondDefuntParams;
            }
            set
            {
                this._secondDefuntParams = value;
            }
        }

        /// <summary>
        /// Filled from the "bookmarksParams" element. All its values are XML attributes of that
        /// single element, not nested elements.
        /// </summary>
        private proportionsBookmarksParams _bookmarksParams;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bookmarksParams")]
        public proportionsBookmarksParams bookmarksParams
        {
            get
            {
                return this._bookmarksParams;
            }
            set
            {
                this._bookmarksParams = value;
            }
        }

        /// <summary>
        /// Wraps the "quotites" element, whose repeated "quotite" children go into quotites.Items.
        /// </summary>
        private quotites _quotites;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("quotites")]
        public quotites quotites
        {
            get
            {
                return this._quotites;
            }
            set
            {
                this._quotites = value;
            }
        }

        /// <summary>
        /// Read from an attribute on the root element itself, unlike the other members, which come
        /// from child elements. It is null when the attribute is missing.
        /// </summary>
        private string _bookmark;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="bookmark")]
        public string bookmark
        {
            get
            {
                return this._bookmark;
            }
            set
            {
                this._bookmark = value;
            }
        }

        /// <summary>
        /// Charge un fichier xml
        /// </summary>
        /// <param name="pStrFilePath">Chemin du fichier commun</param>
        /// <returns></returns>
        public static ProportionsXmlParams Load(string pStrFilePath)
        {
            // Stays null unless deserialization succeeds, so a missing file and a malformed file
            // give the caller the same result.
            ProportionsXmlParams retour = null;
            // File.Exists returns false rather than throwing for a null, empty or inaccessible
            // path, so such input also yields null.
            if (System.IO.File.Exists(pStrFilePath))
            {
                try
                {
                    // The serializer is built on every call. The framework caches the generated
                    // serialization assembly for this constructor overload, so only the first call
                    // pays the generation cost.
                    XmlSerializer serializer = new XmlSerializer(typeof(ProportionsXmlParams));
                    System.IO.StreamReader reader = new System.IO.StreamReader(pStrFilePath);
                    // Deserialize throws InvalidOperationException when the XML does not match the
                    // attribute mapping, for example a wrong root name. The catch block below
                    // handles it.
                    object obj = serializer.Deserialize(reader);
                    // The "as" cast yields null instead of throwing if the deserialized object is
                    // of another type.
                    retour = obj as ProportionsXmlParams;
                    reader.Close();
                }
                catch (Exception exc)
                {
                    // The exception is logged and swallowed, so Load never throws because of the
                    // file's content.
                    cLogFile.Current.Trace(exc);
                }

            }
            return retour;
        }
    }

    /// <summary>
    /// Only a holder for the list: each "quotite" element directly under "quotites" becomes one
    /// item, in document order.
    /// </summary>
    public   class quotites
    {
        private List<quotite> _items;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "quotite")]
        public List<quotite> Items
        {
            get { return this._items; }
            set { this._items = value; }
        }
    }

    /// <summary>
    /// One entry of the quotites list, read from the "code" and "label" attributes of a "quotite"
    /// element.
    /// </summary>
    public    class quotite
    {
        private string _code;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "code")]
        public string code
        {
            get
            {
                return this._code;
            }
            set
            {
                this._code = value;
            }
        }

        private string _label;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "label")]
        public string label
        {
            get
            {
                return this._label;
            }
            set
            {
                this._label = value;
            }
        }
    }

    /// <summary>
    /// The four values are XML attributes named exactly like the properties, because XmlAttribute
    /// is used without a name. For example, "Qualite" maps to the attribute Qualite="...".
    /// </summary>
    public    class defuntparams
    {
        private string _Qualite;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Qualite
        {
            get
            {
                return this._Qualite;
            }
            set
            {
                this._Qualite = value;
            }
        }

        private string _QualiteConjoint;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string QualiteConjoint
        {
            get
            {
                return this._QualiteConjoint;
            }
            set
            {
                this._QualiteConjoint = value;
            }
        }

        private string _QualiteHeritiers;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string QualiteHeritiers
        {
            get
            {
                return this._QualiteHeritiers;
            }
            set
            {
                this._QualiteHeritiers = value;
            }
        }

        private string _QualiteLegataires;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string QualiteLegataires
        {
            get
            {
                return this._QualiteLegataires;
            }
            set
            {
                this._QualiteLegataires = value;
            }
        }
    }

    /// <summary>
    /// Seven attributes of the "bookmarksParams" element, each named exactly like its property.
    /// Renaming a property therefore changes the attribute name expected in the file.
    /// </summary>
    public    class proportionsBookmarksParams
    {
        private string _Comparution;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comparution
        {
            get
            {
                return this._Comparution;
            }
            set
            {
                this._Comparution = value;
            }
        }

        private string _Quotite;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Quotite
        {
            get
            {
                return this._Quotite;
            }
            set
            {
                this._Quotite = value;
            }
        }

        private string _TitreArticle;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TitreArticle
        {
            get
            {
                return this._TitreArticle;
            }
            set
            {
                this._TitreArticle = value;
            }
        }

        private string _TitreConjoint;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TitreConjoint
        {
            get
            {
                return this._TitreConjoint;
            }
            set
            {
                this._TitreConjoint = value;
            }
        }

        private string _TitreDeces;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TitreDeces
        {
            get
            {
                return this._TitreDeces;
            }
            set
            {
                this._TitreDeces = value;
            }
        }

        private string _TitreHeritiers;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TitreHeritiers
        {
            get
            {
                return this._TitreHeritiers;
            }
            set
            {
                this._TitreHeritiers = value;
            }
        }

        private string _TitreLegataires;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TitreLegataires
        {
            get
            {
                return this._TitreLegataires;
            }
            set
            {
                this._TitreLegataires = value;
            }
        }
    }
}
