/*
 * Describes a droits document for XmlSerializer: a root holding type elements, each with typename
 * and typelabel attributes and a list of droit elements whose settings are all attributes. After
 * deserialization, callers find a type by name, or a droit by id within a named type. Each lookup
 * is a linear scan using exact, case-sensitive string matching. Values such as frais, tpf and the
 * salary fields stay raw strings; nothing here converts them to numbers.
 */
using System;
using System.Xml.Serialization;

namespace CyteNor.Common.Xml {
    /// <summary>
    /// The root element must be named droits and have no namespace; AnonymousType keeps the class
    /// from appearing as a named schema type.
    /// </summary>
    [Serializable]
    [XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute("droits", Namespace = "", IsNullable = false)]
    public class cSerializeDroits {
        private cTypeDroitXmlItem[] itemsField;

        /// <summary>
        /// Each type child element becomes one array entry, in document order.
        /// </summary>
        [XmlElementAttribute("type", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public cTypeDroitXmlItem[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// Returns the droit with the given id inside the type named pTypeDroit, or null when none
        /// matches. The break leaves only the inner loop, so the scan goes on through the remaining
        /// types; if two types share the name, a match in the later one is the one returned.
        /// </summary>
        public cDroitsXmlItem GetItemByID(string pstrID, string pTypeDroit) {
            cDroitsXmlItem dr = null;
            if (this.itemsField != null && this.itemsField.Length > 0) {
                foreach (cTypeDroitXmlItem dr0 in this.itemsField) {
                    if (dr0.TypeName.Equals(pTypeDroit)) {
                        foreach (cDroitsXmlItem dr1 in dr0.Items) {
                            if (dr1.id.Equals(pstrID)) {
                                dr = dr1;
                                break;
                            }
                        }
                    }
                }
            }
            return dr;
        }
        /// <summary>
        /// Returns the type whose TypeName equals pstrName exactly. When none matches, it falls
        /// back to the first type, so an unknown or misspelt name still yields a type whenever the
        /// document has any.
        /// </summary>
        public cTypeDroitXmlItem GetTypeByName(string pstrName) {
            cTypeDroitXmlItem dr = null;
            if (this.itemsField != null && this.itemsField.Length > 0) {
                foreach (cTypeDroitXmlItem dr0 in this.itemsField) {
                    if (dr0.TypeName.Equals(pstrName)) {
                        dr = dr0;
                        break;
                    }
                }
            }
            if (dr == null && this.Items.Length > 0) {
                dr = this.Items[0];
            }
            return dr;
        }
    }
    [Serializable]
    [XmlTypeAttribute(AnonymousType = true)]
    public class cTypeDroitXmlItem {
        /// <summary>
        /// Items holds this type's droit elements. Name and label start empty, so a missing
        /// attribute reads as an empty string rather than null.
        /// </summary>
        private cDroitsXmlItem[] itemsField;
        private string _typeName = string.Empty;
        private string _typeLabel = string.Empty;

        [XmlAttributeAttribute("typename")]
        public string TypeName {
            get {
                return this._typeName;
            }
            set {
                this._typeName = value;
            }
        }

        [XmlAttributeAttribute("typelabel")]
        public string TypeLabel {
            get {
                return this._typeLabel;
            }
            set {
                this._typeLabel = value;
            }
        }

        [XmlElementAttribute("droit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public cDroitsXmlItem[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// Same id scan as the root lookup, limited to this type; returns the first match or null.
        /// </summary>
        public cDroitsXmlItem GetItemByID(string pstrID) {
            cDroitsXmlItem dr = null;
            if (this.itemsField != null && this.itemsField.Length > 0) {
                foreach (cDroitsXmlItem dr0 in this.itemsField) {
                    if (dr0.id.Equals(pstrID)) {
                        dr = dr0;
                        break;
                    }
                }
            }
            return dr;
        }
        /// <summary>
        /// Prefers the label and falls back to the type name, so an element with an empty typelabel
        /// shows its typename.
        /// </summary>
        public override string ToString() {
            if (string.IsNullOrEmpty(this._typeLabel)) {
                return this._typeName;
            }
            return this._typeLabel;
        }
    }
    [Serializable]
    [XmlTypeAttribute(AnonymousType = true)]
    public class cDroitsXmlItem {
        private string idField;
        private string libelleField;
        private string artcgiField;
        private string departmentField;
        private string communeField;
        private string etatField;
        private string tpfField;
        private string fraisField;
        private string _strDisplay;
        /// <summary>
        /// The three flags default to false when their attribute is absent. When present,
        /// XmlSerializer reads them as xs:boolean values such as true or false.
        /// </summary>
        private bool _bolDefault = false;
        private bool _bolDroit0 = false;
        private bool _bolAllow0 = false;
        private string salaireFxField;
        private string salaireMinField;
        private string pourcentageSlField;

        [XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string artcgi {
            get {
                return this.artcgiField;
            }
            set {
                this.artcgiField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string commune {
            get {
                return this.communeField;
            }
            set {
                this.communeField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string etat {
            get {
                return this.etatField;
            }
            set {
                this.etatField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string tpf {
            get {
                return this.tpfField;
            }
            set {
                this.tpfField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string frais {
            get {
                return this.fraisField;
            }
            set {
                this.fraisField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string display {
            get {
                return this._strDisplay;
            }
            set {
                this._strDisplay = value;
            }
        }

        [XmlAttributeAttribute()]
        public bool BolDefault {
            get {
                return this._bolDefault;
            }
            set {
                this._bolDefault = value;
            }
        }

        [XmlAttributeAttribute()]
        public bool BolDroit0 {
            get {
                return this._bolDroit0;
            }
            set {
                this._bolDroit0 = value;
            }
        }

        [XmlAttributeAttribute()]
        public bool BolAllow0 {
            get {
                return this._bolAllow0;
            }
            set {
                this._bolAllow0 = value;
            }
        }

        [XmlAttributeAttribute()]
        public string salairefx {
            get {
                return this.salaireFxField;
            }
            set {
                this.salaireFxField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string salairemin {
            get {
                return this.salaireMinField;
            }
            set {
                this.salaireMinField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string pourcentageSl {
            get {
                return this.pourcentageSlField;
            }
            set {
                this.pourcentageSlField = value;
            }
        }
    }
}
