/*
 * Wraps one publication reference, which can be a type 1 object, a type 2 object or free text. The
 * XML element name follows the runtime type of the value. The setter tags type 1 and type 2
 * objects with exception type 1. IsValid picks the check by runtime type and attaches a
 * cReference_Formalite_TypeException to the caller on failure.
 */
using System;
using System.Xml.Serialization;

using CyteNor.Common.Exceptions;


namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    [Serializable, XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName = "Reference_Formalite_Type")]
    public class cReference_Formalite_Type
    {
        #region Constructeurs
        public cReference_Formalite_Type()
        {

        }
        #endregion

        #region publiques
        /// <summary>
        /// XmlSerializer maps each element name to a type when reading. When writing, it picks the
        /// element name from the runtime type of the stored value.
        /// </summary>
        [XmlElement("reference-formalite-type1", typeof(cRef_Type1_Type)),
        XmlElement("reference-formalite-type2", typeof(cRef_Type2_Type)),
        XmlElement("reference-formalite-type3", typeof(string))]
        public object ReferenceFormaliteTypeBase
        {
            // Only type 1 and type 2 objects are tagged. String values and null are stored without
            // tagging.
            set
            {
                _ReferenceFormaliteTypeBase = value;
                if (_ReferenceFormaliteTypeBase != null)
                {
                    if (_ReferenceFormaliteTypeBase is cRef_Type1_Type)
                    {
                        ((cRef_Type1_Type)_ReferenceFormaliteTypeBase).i32ExceptionType = 1;
                    }
                    else if (_ReferenceFormaliteTypeBase is cRef_Type2_Type)
                    {
                        ((cRef_Type2_Type)_ReferenceFormaliteTypeBase).i32ExceptionType = 1;

                    }
                }
            }
            get
            {
                return _ReferenceFormaliteTypeBase;
            }
        }
        private object _ReferenceFormaliteTypeBase = null;

        #endregion

        #region Interface
        [XmlIgnore]
        public int i32ExceptionType
        {
            get
            {
                return _i32ExceptionType;
            }
            set
            {
                _i32ExceptionType = value;
            }
        }
        private int _i32ExceptionType;

        public bool IsValid(ref cExceptionBase pException)
        {
            bool lIsValid = true;
            cExceptionBase lReferenceFormaliteEx = new cReference_Formalite_TypeException(this.i32ExceptionType);

            // A null value, or one of another runtime type, leaves lIsValid true and adds nothing.
            if (this._ReferenceFormaliteTypeBase != null)
                if (this._ReferenceFormaliteTypeBase is cRef_Type1_Type)
                {
                    lIsValid = ((cRef_Type1_Type)this._ReferenceFormaliteTypeBase).IsValid(ref lReferenceFormaliteEx);
                }
                else if (this._ReferenceFormaliteTypeBase is cRef_Type2_Type)
                {
                    lIsValid = ((cRef_Type2_Type)this._ReferenceFormaliteTypeBase).IsValid(ref lReferenceFormaliteEx);
                }
                else if (this._ReferenceFormaliteTypeBase is string)
                {
                    // Free text is checked by a temporary cStringMin_Max labelled "EDD libre". For
                    // a string, Convert.ToString returns the same text.
                    lIsValid = new CyteNor.Common.ComposantGenerique.cStringMin_Max(1, 200, 1, true) 
                    { strValue = Convert.ToString(this._ReferenceFormaliteTypeBase) }.IsValid(ref lReferenceFormaliteEx, "EDD libre");
                }
            // A valid reference leaves pException untouched.
            if (!lIsValid)
                pException.LstChildrenException.Add(lReferenceFormaliteEx);

            return lIsValid;
        }
        #endregion
    }
}
