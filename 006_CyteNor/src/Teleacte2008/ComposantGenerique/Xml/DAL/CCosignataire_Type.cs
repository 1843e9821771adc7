/*
 * Holds a co-signatory's prenom-cosignataire, nom-cosignataire and lib-grade-cosignataire
 * elements, serialized in that order, and validates them. IsValid collects every failing field
 * into one cCosignataireException built from i32ExceptionType. It adds that exception to the
 * caller's list only when something failed.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	#region cCosignataire_Type
	[Serializable()]
	[XmlType(TypeName = "Cosignataire_Type")]
	public class cCosignataire_Type
	{
		#region Internal Class
		private struct CosignataireLabel
		{
			public const string PNOMCOS = "Prénom cosignataireé";
			public const string NOMCOS = "Nom cosignataire";
			public const string LIBGRADCOS = "Libellé grade cosignataire";
			public const string ERRORS = "Les informations du cosignataires ne sont pas valides.";

		}
		#endregion Internal Class


		#region Local variables

		private cStringMin_Max _PrenomCosignataire = new cStringMin_Max(1, 20, 1, true);
		private cStringMin_Max _NomCoSignataire = new cStringMin_Max(1, 30, 2, true);
		private cStringMin_Max _LibGradeCosignataire = new cStringMin_Max(1, 50, 3, true);
		/// <summary>
		/// Defaults to 0; the owner sets it through i32ExceptionType before IsValid, so the grouped
		/// error is created with that code.
		/// </summary>
		private int _i32ExceptionType = 0;
		#endregion

		#region properties

		[XmlElement(ElementName = "prenom-cosignataire", Order = 0)]
		public string strPrenomCosignataire
		{
			get { return _PrenomCosignataire.strXmlValue; }
			set { _PrenomCosignataire.strValue = value; }
		}

		[XmlElement(ElementName = "nom-cosignataire", Order = 1)]
		public string strNomCosignataire
		{
			get { return _NomCoSignataire.strXmlValue; }
			set { _NomCoSignataire.strValue = value; }
		}

		[XmlElement(ElementName = "lib-grade-cosignataire", Order = 2)]
		public string strLibGradeCosignataire
		{
			get { return _LibGradeCosignataire.strXmlValue; }
			set { _LibGradeCosignataire.strValue = value; }
		}

		[XmlIgnore()]
		public int i32ExceptionType
		{
			get { return _i32ExceptionType; }
			set { _i32ExceptionType = value; }
		}
		#endregion

		#region methods

		/// <summary>
		/// Contrôle les données du XML
		/// </summary>
		/// <returns></returns>
		public bool IsValid(ref cExceptionBase pExceptions)
		{
			bool bIdem = true;
			cExceptionBase exErrorCoSignataire = new cCosignataireException(i32ExceptionType);
			// &= runs all three checks even after a failure, so exErrorCoSignataire receives
			// errors for every invalid field, in first name, last name, grade order.
			bIdem &= _PrenomCosignataire.IsValid(ref exErrorCoSignataire, CosignataireLabel.PNOMCOS);
			bIdem &= _NomCoSignataire.IsValid(ref exErrorCoSignataire, CosignataireLabel.NOMCOS);
			bIdem &= _LibGradeCosignataire.IsValid(ref exErrorCoSignataire, CosignataireLabel.LIBGRADCOS);

			// Nothing is added on success, so a valid co-signatory leaves pExceptions unchanged.
			if (!bIdem) pExceptions.LstChildrenException.Add(exErrorCoSignataire);

			return bIdem;
		}
		#endregion

	}
	#endregion

}
