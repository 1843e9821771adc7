/*
 * Holds a published formality as a reference element plus a code-ch-depot attribute, and checks
 * both. UpdateReferenceEx tags the reference with a fixed exception type when the object is built
 * and whenever the setter accepts a non-null reference, so its errors are reported in this
 * context. IsValid groups errors under one child exception, which it adds to the caller's list
 * only on failure.
 */
using System;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Xml;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	#region cAutre_Formalite_Publiee_Type
	[Serializable()]
	[XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName = "Autre_Formalite_Publiee_Type")]
	public class cAutre_Formalite_Publiee_Type
	{
		#region Internal Class

		private struct AutrFormaliteLabel
		{
			public const string CHDEPOT = "Code CH dépôt";
			public const string ERROR = "Une erreur est survenue dans les formalités publiées:";
		}
		#endregion Internal Class

		#region Local Variables
		/// <summary>
		/// Reference à la formalité auquel est rattaché la donnée préalable
		/// </summary>
		private cReference_Formalite_Type _Reference = new cReference_Formalite_Type();

		/// <summary>
		/// Code CH dépot de l'accusé concerné
		/// </summary>
		private cStringMin_Max _Codechdepot = new cStringMin_Max(7, 7, 2, true);

		private int _I32Exception = 0;
		#endregion Local Variables

		#region Constructors
		public cAutre_Formalite_Publiee_Type()
		{
			// The default reference from the field initializer never passes through the setter, so
			// it is tagged here.
			UpdateReferenceEx();
		}
		#endregion Constructors

		#region Properties
		[XmlIgnore()]
		public int i32ExceptionType
		{
			get { return _I32Exception; }
			set { _I32Exception = value; }
		}
		[XmlElement(ElementName = "reference", Order = 0)]
		public cReference_Formalite_Type Reference
		{
			get { return _Reference; }
			set
			{
				if (value != null)
				{
					_Reference = value;
					// A reference assigned by a caller or by the deserializer replaces the tagged
					// default, so it has to be tagged again.
					UpdateReferenceEx();
				}
				else
					_Reference = new cReference_Formalite_Type();
			}
		}

		/// <summary>
		/// Serialized as an attribute of this element, not as a child element like reference.
		/// </summary>
		[XmlAttribute(AttributeName = "code-ch-depot")]
		public string strCodechdepot
		{
			get { return _Codechdepot.strXmlValue; }
			set { _Codechdepot.strValue = value; }
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Controle des donnée définies par l'utilisateur
		/// </summary>
		/// <param name="pExceptions"></param>
		/// <returns></returns>
		public bool IsValid(ref cExceptionBase pExceptions)
		{
			bool bIdem = true;

			cExceptionBase exErrorAutreFormalitePublieeRoot = new cAutre_Formalite_Publiee_TypeException(i32ExceptionType);
			// &= runs both checks even when the first fails, so the errors of both are collected
			// together.
			bIdem &= _Reference.IsValid(ref exErrorAutreFormalitePublieeRoot);
			bIdem &= _Codechdepot.IsValid(ref exErrorAutreFormalitePublieeRoot, AutrFormaliteLabel.CHDEPOT);
			if (!bIdem)
				pExceptions.LstChildrenException.Add(exErrorAutreFormalitePublieeRoot);
			return bIdem;
		}
		#endregion Methods

		#region Events
		private void UpdateReferenceEx()
		{
			_Reference.i32ExceptionType = 1; // Formalite Publiee - autre
		}

		#endregion Events
	}

	#endregion
}
