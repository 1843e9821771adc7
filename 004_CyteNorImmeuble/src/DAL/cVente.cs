/*
 * Records one sale of a building: signature date, act number, price, currency and owner name.
 * Sales order by signature date, then act number, and two sales are equal when both match,
 * whatever their price or owner. DateTime.MinValue and a price of -1 stand for values not yet
 * entered, and the same markers are passed as defaults when the sale is written to and read from
 * its XML attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Common.Money;
using CyteNor.Immeuble.BAL;

namespace CyteNor.Immeuble.DAL
{
	/// <summary>
	/// Classe de gestion de la vente d'un immeuble.
	/// </summary>
	public class cVente : Common.Xml.cSerializeBase, IComparable<cVente>, IEquatable<cVente>, IModificationsLister<cVente>
	{
		#region Constantes et membres statiques

		/// <summary>
		/// Valeurs statiques des noms des attributs.
		/// </summary>
		public struct ATTRIBUTES
		{
			public const string DATE_SIGNATURE = "date-signature";
			public const string DEVISE = "devise";
			public const string NUMERO_ACTE = "numero-acte";
			public const string PRIX = "prix";
			public const string PROPRIETAIRE = "proprietaire";
		}

		public const string TAGNAME = "vente";

		#endregion

		#region Membres

		/// <summary>
		/// Membres contenant les valeurs
		/// </summary>
		private DateTime _dteDateSignature;
		private String _strNumActe;
		private Decimal _decPrix;
		private cMoney _Devise;
		private String _strProprietaire;

		#endregion

		#region Constructions / Initialisations

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public cVente()
		{
			_dteDateSignature = DateTime.MinValue;
			_strNumActe = String.Empty;
			_decPrix = -1;
			_Devise = cMoneyWrapper.DefaultMoney;
			_strProprietaire = string.Empty;
		}

		public cVente(cVente pVente)
		{
			if (pVente == null)
			{
				throw new ArgumentNullException("pVente");
			}
			_dteDateSignature = pVente._dteDateSignature;
			_strNumActe = pVente._strNumActe;
			_decPrix = pVente._decPrix;
			// The currency is copied into a new cMoney, unlike the other fields, which are values
			// or strings.
			_Devise = new cMoney (pVente._Devise);
			_strProprietaire = pVente._strProprietaire;
		}
		#endregion

		#region Interfaces
		public int CompareTo(cVente other)
		{
			if (other == null)
			{
				// A null sale sorts before any sale.
				return 1;
			}
			else
			{
				int iVariation = _dteDateSignature.CompareTo(other._dteDateSignature);
				// Ties on date are broken by String.Compare on the act numbers, a
				// culture-sensitive comparison; for example "A12" sorts before "A3".
				return iVariation == 0 ? String.Compare(_strNumActe, other._strNumActe) : iVariation;
			}
		}

		public bool Equals(cVente other)
		{
			// Equal means same date and act number only, so two sales differing only in price
			// compare equal.
			return CompareTo(other) == 0;
		}

		public List<cComparedValue> GetModifications(cVente pVente, string pStrNumActe)
		{
			List<cComparedValue> pListReturn = new List<cComparedValue>();
			// Compares only when the act number filter is empty or matches the other sale's act
			// number; otherwise, or for a null sale, the list stays empty.
			if ((pVente != null) && (String.IsNullOrEmpty(pStrNumActe) || String.Compare(pVente.strNumActe, pStrNumActe) == 0))
			{
				cComparedValue.GetModifications("Date de signature", pVente.dteDateSignature, dteDateSignature, ref pListReturn);
				// Only the price comparison receives the act number, and the currency is compared
				// by its StrSigle.
				cComparedValue.GetModifications<Decimal>("Prix de vente", pVente.decPrix, decPrix, ref pListReturn, pStrNumActe);
				cComparedValue.GetModifications("Devise", pVente.Devise.StrSigle, Devise.StrSigle, ref pListReturn);
				cComparedValue.GetModifications("Nom du propriétaire", pVente.strProprietaire, strProprietaire, ref pListReturn);
			}
			return pListReturn;
		}

		#endregion // Interfaces

		#region Accesseurs

		/// <summary>
		/// Date de signature de l'acte.
		/// </summary>
		public DateTime dteDateSignature
		{
			get
			{
				return _dteDateSignature;
			}
			set
			{
				_dteDateSignature = value;
			}
		}

		public Boolean bolDateSignatureNotEmpty
		{
			get
			{
				// DateTime.MinValue is the "no date" marker, also the default used on load.
				return dteDateSignature != DateTime.MinValue;
			}
		}

		/// <summary>
		/// Prix de la vente.
		/// </summary>
		public Decimal decPrix
		{
			get
			{
				return _decPrix;
			}
			set
			{
				_decPrix = value;
			}
		}

		/// <summary>
		/// Devise de la vente.
		/// </summary>
		public cMoney Devise
		{
			get
			{
				return _Devise;
			}
			set
			{
				// A null currency falls back to the default money, so this setter never stores
				// null.
				if (value == null)
				{
					_Devise = cMoneyWrapper.DefaultMoney;
				}
				else
				{
					_Devise = value;
				}
			}
		}

		/// <summary>
		/// Numéro de l'acte de signature.
		/// </summary>
		public String strNumActe
		{
			get
			{
				return _strNumActe;
			}
			set
			{
				// Null or empty input is stored as String.Empty, so the getter never returns null
				// after a set.
				if (String.IsNullOrEmpty(value))
				{
					_strNumActe = String.Empty;
				}
				else
				{
					_strNumActe = value;
				}
			}
		}

		/// <summary>
		/// Nom du dernier proprietaire
		/// </summary>
		public string strProprietaire
		{
			get
			{
				return _strProprietaire;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					_strProprietaire = string.Empty;
				}
				else
				{
					_strProprietaire = value;
				}
			}
		}
		public override string TagName
		{
			get
			{
				return TAGNAME;
			}
		}

		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DATE_SIGNATURE, _dteDateSignature, false, false, DateTime.MinValue);
			AddAttributeToNode(pSerialisedNode, ATTRIBUTES.NUMERO_ACTE, _strNumActe);
			AddAttributeToNode(pSerialisedNode, ATTRIBUTES.PRIX, _decPrix, false, -1, 2);
			// The currency is stored by StrCode, while GetModifications compares it by StrSigle.
			AddAttributeToNode(pSerialisedNode, ATTRIBUTES.DEVISE, _Devise.StrCode);
			AddAttributeToNode(pSerialisedNode, ATTRIBUTES.PROPRIETAIRE, _strProprietaire, false);
		}

		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			_dteDateSignature = dteGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DATE_SIGNATURE, DateTime.MinValue);
			_strNumActe = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.NUMERO_ACTE);
			_decPrix = decGetAttributeValue(pDeserialisedNode, ATTRIBUTES.PRIX, -1, 2);
			String strDevise = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.DEVISE, false);
			// When the lookup returns null, the default money is used instead.
			_Devise = cMoneyWrapper.GetMoney(strDevise);
			if (_Devise == null)
			{
				_Devise = cMoneyWrapper.DefaultMoney;
			}
			_strProprietaire = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.PROPRIETAIRE, false);
		}
		#endregion // Accesseurs
	}
}
