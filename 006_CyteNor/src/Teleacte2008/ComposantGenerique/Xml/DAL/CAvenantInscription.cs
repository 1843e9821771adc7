/*
 * Holds a code-ch-depot element and a reference-avenant-inscription element, and validates both
 * into one grouped error. The setter gives the reference a fixed exception type each time it runs.
 * IsValid adds the grouped error to the caller's list only when a check fails.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	#region cAvenantInscription
	[Serializable()]
	[XmlType(Namespace = "http://teleactes.real.not/v2008l")]
	public class cAvenantInscription
	{
		#region Local Variables
		private cStringMin_Max _CodeCHdepot = new cStringMin_Max(7, 7, 1, true);
		private cRef_Type1_Type _ReferenceAvenantInscription = new cRef_Type1_Type(string.Empty);
		private int _i32ExceptionType = 0;

		#endregion Local Variables

		#region Constructors
		public cAvenantInscription() { }
		#endregion Constructors

		#region Properties
		[XmlElement(ElementName = "code-ch-depot")]
		public string strCodeCHdepot
		{
			get { return _CodeCHdepot.strXmlValue; }
			set { _CodeCHdepot.strValue = value; }
		}

		[XmlElement("reference-avenant-inscription")]
		public cRef_Type1_Type ReferenceAvenantInscription
		{
			get { return _ReferenceAvenantInscription; }
			set
			{
				// A null value is replaced by a new reference built from an empty string, so the
				// field is never null; both branches then tag it.
				if (value != null)
				{
					_ReferenceAvenantInscription = value;
				}
				else
					_ReferenceAvenantInscription = new cRef_Type1_Type(string.Empty);
				UpdateReferenceAvenantInscription();
			}
		}

		private void UpdateReferenceAvenantInscription()
		{
			_ReferenceAvenantInscription.i32ExceptionType = 2; // Avenant Inscription
		}

		[XmlIgnore()]
		public int i32ExceptionType
		{
			get { return _i32ExceptionType; }
			set { _i32ExceptionType = value; }
		}
		#endregion Properties

		#region Methods
		public bool IsValid(ref cExceptionBase pAvenantInscriptionEx)
		{
			bool bIsIdem = true;
			cExceptionBase xAvenantInscriptionEx = new cAvenantInscription_Exception(i32ExceptionType);
			// &= keeps checking the reference after a failed code check, so both errors are
			// reported together.
			bIsIdem &= _CodeCHdepot.IsValid(ref xAvenantInscriptionEx, "Code SAGES de la CH de dépôt du renouvellement d'inscription");
			bIsIdem &= _ReferenceAvenantInscription.IsValid(ref xAvenantInscriptionEx);
			if (!bIsIdem) pAvenantInscriptionEx.LstChildrenException.Add(xAvenantInscriptionEx);
			return bIsIdem;
		}
		#endregion Methods
	}

	#endregion
}
