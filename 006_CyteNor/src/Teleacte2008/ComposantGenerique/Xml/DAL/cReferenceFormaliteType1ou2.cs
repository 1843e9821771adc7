/*
 * Wraps a reference that the XML serializer reads as either a reference-formalite-type1 or a
 * reference-formalite-type2 element, and validates whichever one is present. Whenever the
 * reference is set, the held object is stamped with the INSCRIPTION_INITIALE exception type if it
 * is one of the two known classes, so its own validation reports under that code. IsValid
 * delegates to the held object and files a wrapper exception under the caller's exception only
 * when the result is false.
 */
using System;
using System.Xml.Serialization;

using CyteNor.Common.Exceptions;
using CyteNor.Common.WCF.ExceptionHandler;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	[Serializable()]
	[XmlType(TypeName = "Reference-Formalite-Type1ou2", Namespace = "http://teleactes.real.not/v2008l")]
	public class cReferenceFormaliteType1ou2
	{

		private int _i32ExceptionType = 0;
		/// <summary>
		/// Holds a cRef_Type1_Type, a cRef_Type2_Type or null; it is typed as Object because the
		/// two element names map to different classes.
		/// </summary>
		private Object _ReferenceFormaliteType = null;

		public cReferenceFormaliteType1ou2()
			: base()
		{
			UpdateReferenceFormaliteType();
		}

        /// <summary>
        /// The element name that is read decides which class the serializer creates and assigns
        /// here; on writing, the runtime type of the value picks the element name.
        /// </summary>
        [XmlElement("reference-formalite-type2", typeof(cRef_Type2_Type))]
        [XmlElement("reference-formalite-type1", typeof(cRef_Type1_Type))]
        public Object ReferenceFormaliteType
        {
            get { return _ReferenceFormaliteType; }
            set 
            {
                this._ReferenceFormaliteType = value;
                UpdateReferenceFormaliteType();                
            }
        }

        /// <summary>
        /// Objects of any other type, and null, are left untouched.
        /// </summary>
        private void UpdateReferenceFormaliteType()
        {
            if (this._ReferenceFormaliteType != null)
            {
                if (this._ReferenceFormaliteType is cRef_Type1_Type)
                {
                    ((cRef_Type1_Type)this._ReferenceFormaliteType).i32ExceptionType = (int)EcoExceptionType.INSCRIPTION_INITIALE;
                }
                else if (this._ReferenceFormaliteType is cRef_Type2_Type)
                {
                    ((cRef_Type2_Type)this._ReferenceFormaliteType).i32ExceptionType = (int)EcoExceptionType.INSCRIPTION_INITIALE;
                }                
            }
        }

        [XmlIgnore]
		public int i32ExceptionType
		{
			get { return this._i32ExceptionType; }
			set { this._i32ExceptionType = value; }
		}

        public bool IsValid(ref cExceptionBase pInscriptionInitialeEx)
        {
            bool bResult = true;

            // Child errors go into this wrapper, which carries this instance's own exception type
            // rather than the one stamped on the held reference.
            cExceptionBase eException = new cReferenceFormaliteType1ou2_Exception(this.i32ExceptionType);

            // A null reference makes the result false without adding any child error; the empty
            // wrapper is still attached to the caller below.
            if (this._ReferenceFormaliteType != null)
            {
                if (this._ReferenceFormaliteType is cRef_Type1_Type)
                {
                    bResult &= ((cRef_Type1_Type)this._ReferenceFormaliteType).IsValid(ref eException);
                }
                else if (this._ReferenceFormaliteType is cRef_Type2_Type)
                {
                    bResult &= ((cRef_Type2_Type)this._ReferenceFormaliteType).IsValid(ref eException);
                }
                else
                {
                    // An object of neither known class fails with a REFERENCE_FORMALITE child
                    // error.
                    bResult = false;
                    eException.LstChildrenException.Add(new cReferenceFormaliteType1ou2_Exception((int)EcoExceptionType.REFERENCE_FORMALITE, "La référence est soit de type 1, soit de type 2"));
                }
            }
            else bResult = false;

            if (!bResult)
            {
                // The wrapper is attached only on failure, so a valid reference leaves the
                // caller's exception list unchanged.
                pInscriptionInitialeEx.LstChildrenException.Add(eException);
            }

            return bResult;
        }
	}
}
