/*
 * Holds a disposant and a beneficiaire string, each cut to 60 characters on assignment. It offers
 * a copy method and a validation that groups both fields' errors. i32Exception is passed into the
 * grouped exception, so the owner decides which code it carries.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	#region cDisposant_Beneficiaire_Type
	[Serializable()]
	[XmlType(Namespace = "http://teleactes.real.not/v2008l")]
	public class cDisposant_Beneficiaire_Type
	{
		#region local variables

		private cStringMin_Max _Disposant = new cStringMin_Max(1, 60, 1, true);
		private cStringMin_Max _Beneficiaire = new cStringMin_Max(1, 60, 2, true);

		internal int _i32Exception = 0;

		#endregion local variables

		public cDisposant_Beneficiaire_Type()
		{ }

		#region properties
		[XmlElement("disposant")]
		public string strDisposant
		{
			get { return _Disposant.strXmlValue; }
			set
			{
				// A value longer than 60 characters keeps its first 60 and is stored cut rather
				// than rejected; the value must not be null because its Length is read.
				if (value.Length > 60) _Disposant.strValue = value.Substring(0, 60);
				else _Disposant.strValue = value;
			}
		}

		[XmlElement("beneficiaire")]
		public string strBeneficiaire
		{
			get { return _Beneficiaire.strXmlValue; }
			set
			{
				if (value.Length > 60) _Beneficiaire.strValue = value.Substring(0, 60);
				else _Beneficiaire.strValue = value;
			}
		}

		/// <summary>
		/// Définit l'exception à personnaliser pour recupérer la bonne erreur
		/// </summary>
		[XmlIgnore()]
		public int i32Exception
		{
			get { return _i32Exception; }
			set { _i32Exception = value; }
		}
		#endregion

		public cDisposant_Beneficiaire_Type Clone()
		{
			// Copies through the public setters, so the 60-character cut applies again. Because
			// string is sealed, the casts rely on a user-defined conversion from cStringMin_Max to
			// string.
			return new cDisposant_Beneficiaire_Type()
			{
				i32Exception = _i32Exception,
				strDisposant = (string)_Disposant,
				strBeneficiaire = (string)_Beneficiaire,
			};
		}

		/// <summary>
		/// Controle les données du XML
		/// </summary>
		/// <param name="pDisposant_BeneficiaireEx"></param>
		/// <returns></returns>
		public bool IsValid(ref cExceptionBase pDisposant_BeneficiaireEx)
		{
			bool bIsIdem = true;
			cExceptionBase xDisposant_BeneficiaireEx = new cDisposant_Beneficiaire_TypeException(i32Exception);
			// Beneficiaire is checked before disposant, so its errors come first; &= runs both
			// checks regardless.
			bIsIdem &= _Beneficiaire.IsValid(ref xDisposant_BeneficiaireEx, "Bénéficiaire");
			bIsIdem &= _Disposant.IsValid(ref xDisposant_BeneficiaireEx, "Disposant");
			if (!bIsIdem)
			{
				pDisposant_BeneficiaireEx.LstChildrenException.Add(xDisposant_BeneficiaireEx);
			}
			return bIsIdem;
		}
	}
	#endregion
}
