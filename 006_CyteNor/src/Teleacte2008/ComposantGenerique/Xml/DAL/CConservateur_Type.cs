/*
 * Holds the elements lib-conservateur, prenom-conservateur and nom-conservateur, serialized in
 * that fixed order, each wrapped in a validating field. IsValid checks all three into one
 * cConservateurException built from i32ExceptionType. It adds that exception to the caller's list
 * only if at least one check failed.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	#region cConservateur_Type
	[Serializable()]
	[XmlType(TypeName = "Conservateur_Type")]
	public class cConservateur_Type
	{
		#region Internal Class
		private struct ConservateurLabel
		{
			/// <summary>
			/// The label must start with an optional single space and then at least one character
			/// from the listed set; spaces and the same characters may follow up to the end.
			/// </summary>
			public const string PATTERNLIBCONSERVATEUR = @"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µéèçàùâêîôûäëïöü]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µéèçàùâêîôûäëïöü]*$";
			public const string	LIBCONS = "Libellé conservateur";
			public const string	PNOMCONS = "Prénom conservateur";
			public const string	NOMCONS = "Nom conservateur";
			public const string	ERROR = "Les informations du conservateur ne sont pas valides:";
		}
		#endregion Internal Class

		#region Local variables
		/// <summary>
		/// Libellé du grade du conservateur, RUI contrôle plus de 39 caractères, le schéma n'en accepte que 40
		/// cd TAG_LIBEL_CONSV dans la table TLIBELLE
		/// </summary>
		private cStringBase _LibConservateur = new cStringBase(1, 41, 1, true, ConservateurLabel.PATTERNLIBCONSERVATEUR);
		private cStringMin_Max _PrenomConservateur = new cStringMin_Max(1, 20, 2, true);
		private cStringMin_Max _NomConservateur = new cStringMin_Max(1, 30, 3, true);
		/// <summary>
		/// Defaults to 0; IsValid passes it to cConservateurException, so the owner sets it
		/// beforehand to choose the code of the grouped error.
		/// </summary>
		private int _i32ExceptionType = 0;

		#endregion

		#region properties
		[XmlElement(ElementName = "lib-conservateur", Order = 0)]
		public string strLibConservateur
		{
			get { return _LibConservateur.strXmlValue; }
			set { _LibConservateur.strValue = value; }
		}

		[XmlElement(ElementName = "prenom-conservateur", Order = 1)]
		public string strPrenomConservateur
		{
			get { return _PrenomConservateur.strXmlValue; }
			set { _PrenomConservateur.strValue = value; }
		}

		[XmlElement(ElementName = "nom-conservateur", Order = 2)]
		public string strNomConservateur
		{
			get { return _NomConservateur.strXmlValue; }
			set { _NomConservateur.strValue = value; }
		}

		[XmlIgnore()]
		public int i32ExceptionType
		{
			get { return _i32ExceptionType; }
			set { _i32ExceptionType = value; }
		}
		#endregion

		#region method

		/// <summary>
		/// Contrôle les données du XML
		/// </summary>
		/// <returns></returns>
		public bool IsValid(ref cExceptionBase pExceptions)
		{
			bool bIdem = true;
			cExceptionBase exErrorConsv = new cConservateurException(i32ExceptionType);
			// &= does not short-circuit, so each check runs even after an earlier failure and the
			// caller sees every invalid field, listed in label, first name, last name order.
			bIdem &= _LibConservateur.IsValid(ref exErrorConsv, ConservateurLabel.LIBCONS);
			bIdem &= _PrenomConservateur.IsValid(ref exErrorConsv, ConservateurLabel.PNOMCONS);
			bIdem &= _NomConservateur.IsValid(ref exErrorConsv, ConservateurLabel.NOMCONS);
			// pExceptions is only dereferenced when a check fails, so a valid object leaves the
			// caller's list unchanged.
			if (!bIdem) pExceptions.LstChildrenException.Add(exErrorConsv);
			return bIdem;
		}

		#endregion
	}
	#endregion

}
