/*
 * Models the renouvellement-inscription element: a code-ch-depot string and a nested type-1-or-2
 * reference, serialized in that order. The nested reference is never null, because the constructor
 * and the setter both keep an instance. Both also stamp it with the RENOUVELLEMENT_INSCRIPTION
 * exception type, so its errors are reported under that code. IsValid checks both parts and
 * attaches a wrapper exception to the caller's exception only when either of them fails.
 */
using System;
using System.Xml.Serialization;

using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;
using CyteNor.Common.WCF.ExceptionHandler;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	[Serializable()]
	[XmlType(TypeName = "Renouvellement-Inscription", Namespace = "http://teleactes.real.not/v2008l")]
	public class cRenouvellementInscription
	{
        #region Private Members

		private int _i32ExceptionType = 0;

        private cStringMin_Max _CodeCHdepot = new cStringMin_Max(7, 7, 1, true);
        private cReferenceFormaliteType1ou2 _ReferenceRenouvellementInscription = new cReferenceFormaliteType1ou2();

        #endregion

        public cRenouvellementInscription()
            : base()
		{
			UpdateReferenceRenouvellementInscription();
		}

        #region Public Members

        [XmlElement(ElementName = "code-ch-depot", Order = 0)]
        public String strCodeCHdepot
        {
            get { return this._CodeCHdepot.strXmlValue; }
            // The getter returns strXmlValue while the setter stores strValue, two separate
            // members of cStringMin_Max, so what is read back is whatever that holder produces.
            set { this._CodeCHdepot.strValue = value; }
        }

        [XmlElement(ElementName = "reference-renouvellement-inscription", Order = 1)]
        public cReferenceFormaliteType1ou2 ReferenceRenouvellementInscription
        {
            get { return this._ReferenceRenouvellementInscription; }
            set
            {
                if (value != null)
                {
                    this._ReferenceRenouvellementInscription = value;
                }
                else
                {
                    // Null is replaced with an empty reference, so IsValid and the stamping step
                    // never see null.
                    this._ReferenceRenouvellementInscription = new cReferenceFormaliteType1ou2();
                }
                // Restamps after every assignment, so a reference built by the serializer or
                // passed in by a caller also reports as RENOUVELLEMENT_INSCRIPTION.
                UpdateReferenceRenouvellementInscription();
            }
        }

        private void UpdateReferenceRenouvellementInscription()
        {
            this._ReferenceRenouvellementInscription.i32ExceptionType = (int)EcoExceptionType.RENOUVELLEMENT_INSCRIPTION;
        }

		[XmlIgnore]
		public int i32ExceptionType
		{
			get { return this._i32ExceptionType; }
			set { this._i32ExceptionType = value; }
		}

        public bool IsValid(ref cExceptionBase pFormaliteRadiationEx)
        {
            bool bResult = true;

            cExceptionBase eException = new cRenouvellementInscription_Exception(this.i32ExceptionType);
            // Both checks run even if the first fails, because &= does not short-circuit, so every
            // error is collected in one pass.
            bResult &= this._CodeCHdepot.IsValid(ref eException, "Code SAGES de la CH de dépôt du renouvellement d'inscription");
            bResult &= this._ReferenceRenouvellementInscription.IsValid(ref eException);

            // The wrapper is attached only on failure.
            if (!bResult) pFormaliteRadiationEx.LstChildrenException.Add(eException);

            return bResult;
        }

        #endregion
	}
}
