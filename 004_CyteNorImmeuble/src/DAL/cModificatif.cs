/*
 * Holds the notarial record of one modificatif: main date, further dates, notary name and town,
 * mortgage office number and name, a publication flag, publication references and corrective
 * attestations. Setters and both constructors replace null with an empty string or a new empty
 * collection, so no field is null when an instance is built through these paths. CompareTo orders
 * by the fields in a fixed sequence and Equals is defined as CompareTo returning 0, while
 * GetModifications lists the field-by-field differences from another instance. OnSerializing
 * writes the scalars as XML attributes plus child collections, and OnDeserializing reads them back
 * through the setters with the same defaults the constructor uses.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;

using CyteNor.Common.Compare;
using CyteNor.Common.Xml;

namespace CyteNor.Immeuble.DAL
{
	/// <summary>
	/// This class defines a "modificatif" data type.
	/// A modificatif is used to specify a modification
	/// to an existing "immeuble".
	/// </summary>
	public class cModificatif : cSerializeBase, IComparable<cModificatif>, IEquatable<cModificatif>,
		IModificationsLister<cModificatif>
	{
		#region Constantes
		public const string TAGNAME = "modificatif";

		/// <summary>
		/// DateTime.MinValue stands for an unset date; bolDateModificatifNotEmpty and
		/// deserialization both use it.
		/// </summary>
		private struct DEFAULT_VALUES
		{
			public const bool PUBLIE = true;

			public static DateTime DATE_MODIFICATIF
			{
				get { return DateTime.MinValue; }
			}
		}

		/// <summary>
		/// Attribute names shared by OnSerializing and OnDeserializing, so a name changed here
		/// changes both sides at once.
		/// </summary>
		private struct ATTRIBUTES
		{
			public const string AUTRES_DATES_MODIFICATIF = "autres-dates-modificatif";
			public const string DATE_MODIFICATIF = "date-modificatif";
			public const string DERNIERE_DATE_MODIFICATIF = "derniere-date-modificatif";
			public const string NOM_BUREAU = "nom-bureau";
			public const string NOM_NOTAIRE = "nom-notaire";
			public const string NUMERO_BUREAU = "numero-bureau";
			public const string PUBLIE = "publie";
			public const string VILLE_NOTAIRE = "ville-notaire";
		}
		#endregion

		#region Champs d'instance
		private DateTime _dteDateModificatif;
		private cAutresDates _AutresDatesModificatif;
		private string _strNomBureau;
		private string _strNomNotaire;
		private string _strNumeroBureau;

		private bool _bolPublie;

		private string _strVilleNotaire;

		private cBureauCollection _pReferencesDePublicite;

		private cAttestationRectificativeCollection _AttestationsRectificatives;
		#endregion

		#region Constructeurs
		
		public cModificatif()
		{
			_dteDateModificatif = DEFAULT_VALUES.DATE_MODIFICATIF;
			_AutresDatesModificatif = new cAutresDates();
			_strNomBureau = string.Empty;
			_strNomNotaire = string.Empty;
			_strNumeroBureau = string.Empty;
			_bolPublie = true;
			_strVilleNotaire = string.Empty;
			_pReferencesDePublicite = new cBureauCollection();
			_AttestationsRectificatives = new cAttestationRectificativeCollection();
		}

		/// <summary>
		/// The date and strings are copied as they are, while each collection is rebuilt through
		/// its own copy constructor, so the copy does not share collection instances with the
		/// source.
		/// </summary>
		public cModificatif(cModificatif pModificatif)
		{
			Debug.Assert(pModificatif != null);
			_dteDateModificatif = pModificatif._dteDateModificatif;
			_AutresDatesModificatif = new cAutresDates(pModificatif._AutresDatesModificatif);
			_strNomBureau = pModificatif._strNomBureau;
			_strNomNotaire = pModificatif._strNomNotaire;
			_strNumeroBureau = pModificatif._strNumeroBureau;
			_bolPublie = pModificatif._bolPublie;
			_strVilleNotaire = pModificatif._strVilleNotaire;
			_pReferencesDePublicite = new cBureauCollection(pModificatif._pReferencesDePublicite);
			_AttestationsRectificatives = new cAttestationRectificativeCollection(pModificatif._AttestationsRectificatives);
		}
		#endregion

		#region IComparable<cModificatif> Members

		/// <summary>
		/// Keys in order: main date, further dates, publication flag, publication references,
		/// office name, office number, notary name, notary town, then attestations. The first
		/// nonzero result wins; for example, equal dates and further dates with false against true
		/// on bolPublie give a negative result. A null argument gives -1, so non-null sorts before
		/// null.
		/// </summary>
		public int CompareTo(cModificatif other)
		{
			if (other == null) return -1;
			int i32CompareResult = _dteDateModificatif.CompareTo(other._dteDateModificatif);
			if (i32CompareResult != 0) return i32CompareResult;
			i32CompareResult = _AutresDatesModificatif.CompareTo(other._AutresDatesModificatif);
			if (i32CompareResult != 0) return i32CompareResult;
			i32CompareResult = _bolPublie.CompareTo(other._bolPublie);
			if (i32CompareResult != 0) return i32CompareResult;
			i32CompareResult = _pReferencesDePublicite.CompareTo(other._pReferencesDePublicite);
			if (i32CompareResult != 0) return i32CompareResult;
			// The string comparisons cannot meet a null field, because setters and constructors
			// store an empty string in place of null.
			i32CompareResult = _strNomBureau.CompareTo(other._strNomBureau);
			if (i32CompareResult != 0) return i32CompareResult;
			i32CompareResult = _strNumeroBureau.CompareTo(other._strNumeroBureau);
			if (i32CompareResult != 0) return i32CompareResult;
			i32CompareResult = _strNomNotaire.CompareTo(other._strNomNotaire);
			if (i32CompareResult != 0) return i32CompareResult;
			i32CompareResult = _strVilleNotaire.CompareTo(other._strVilleNotaire);
			if (i32CompareResult != 0) return i32CompareResult;
			return _AttestationsRectificatives.CompareTo(other._AttestationsRectificatives);
		}

		#endregion

		#region IEquatable<cModificatif> Members

		public bool Equals(cModificatif other)
		{
			// Equality therefore covers every field CompareTo checks, including both collections.
			return CompareTo(other) == 0;
		}

		#endregion

		#region IModificationsLister<cModificatif> Members

		public List<cComparedValue> GetModifications(cModificatif pModificatif, string pStrNumActe)
		{
            List<cComparedValue> pLstModifications = new List<cComparedValue>();

			// A null argument yields an empty list; otherwise the argument's value goes first and
			// this instance's second in every entry.
			if (pModificatif != null)
            {
                cComparedValue.GetModifications("Date", pModificatif.dteDateModificatif, dteDateModificatif, ref pLstModifications);
                // Only the collection comparisons receive the acte number; the scalar fields are
                // compared without it.
                cComparedValue.GetModifications("Autres dates", pModificatif.pAutresDatesModificatif, pAutresDatesModificatif, ref pLstModifications, pStrNumActe);
                cComparedValue.GetModifications("Nom du notaire", pModificatif.strNomNotaire, strNomNotaire, ref pLstModifications);
                cComparedValue.GetModifications("Ville du notaire", pModificatif.strVilleNotaire, strVilleNotaire, ref pLstModifications);
                cComparedValue.GetModifications("N° du bureau d'hypothèques", pModificatif.strNumeroBureau, strNumeroBureau, ref pLstModifications);
                cComparedValue.GetModifications("Nom du bureau d'hypothèques", pModificatif.strNomBureau, strNomBureau, ref pLstModifications);
                cComparedValue.GetModifications("Publié", pModificatif.bolPublie, bolPublie, ref pLstModifications);
                cComparedValue.GetModifications("Références de publicité", pModificatif.pReferencesDePublicite, pReferencesDePublicite, ref pLstModifications, pStrNumActe);
                cComparedValue.GetModifications("Attestations rectificatives", pModificatif.AttestationsRectificatives, AttestationsRectificatives, ref pLstModifications, pStrNumActe);
            }

            return pLstModifications;
		}

		#endregion

        #region Propriétés
        
        public cAttestationRectificativeCollection AttestationsRectificatives
		{
			get
			{
				return _AttestationsRectificatives;
			}
			// Null becomes a new empty collection; any other value is stored as the same instance,
			// not copied.
			set
			{
				if (value == null)
				{
					_AttestationsRectificatives = new cAttestationRectificativeCollection();
				}
				else
				{
					_AttestationsRectificatives = value;
				}
			}
		}
		
		public cAutresDates pAutresDatesModificatif
		{
			get
			{
				return _AutresDatesModificatif;
			}
			set
			{
				if (value == null)
				{
					_AutresDatesModificatif = new cAutresDates();
				}
				else
				{
					_AutresDatesModificatif = value;
				}
			}
		}
		
		public DateTime dteDateModificatif
		{
			get
			{
				return _dteDateModificatif;
			}
			set
			{
				_dteDateModificatif = value;
			}
		}
		
		/// <summary>
		/// True once a date other than DateTime.MinValue has been set.
		/// </summary>
		public bool bolDateModificatifNotEmpty
		{
			get
			{
				return dteDateModificatif != cModificatif.DEFAULT_VALUES.DATE_MODIFICATIF;
			}
		}
		
		public string strNomBureau
		{
			get
			{
				return _strNomBureau;
			}
			set
			{
				if (value == null)
				{
					_strNomBureau = "";
				}
				else
				{
					_strNomBureau = value;
				}
			}
		}
		
		public string strNomNotaire
		{
			get
			{
				return _strNomNotaire;
			}
			set
			{
				if (value == null)
				{
					_strNomNotaire = "";
				}
				else
				{
					_strNomNotaire = value;
				}
			}
		}
		
		public string strNumeroBureau
		{
			get
			{
				return _strNumeroBureau;
			}
			set
			{
				if (value == null)
				{
					_strNumeroBureau = "";
				}
				else
				{
					_strNumeroBureau = value;
				}
			}
		}
		
		public bool bolPublie
		{
			get
			{
				return _bolPublie;
			}
			set
			{
				_bolPublie = value;
			}
		}
		
		public cBureauCollection pReferencesDePublicite
		{
			get
			{
				return _pReferencesDePublicite;
			}
			set
			{
				if (value == null)
				{
					_pReferencesDePublicite = new cBureauCollection();
				}
				else
				{
					_pReferencesDePublicite = value;
				}
			}
		}
		
		public string strVilleNotaire
		{
			get
			{
				return _strVilleNotaire;
			}
			set
			{
				if (value == null)
				{
					_strVilleNotaire = "";
				}
				else
				{
					_strVilleNotaire = value;
				}
			}
		}
		#endregion

		#region Propriétés protégées
		
		public override string TagName
		{
			get
			{
				return TAGNAME;
			}
		}
		#endregion

		#region Méthodes protégées
		
		/// <summary>
		/// The Debug.Assert only runs in debug builds; the setter already keeps this reference
		/// non-null.
		/// </summary>
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			Debug.Assert(pReferencesDePublicite != null);
			AddAttributeToNode(
				pSerialisedNode,
				ATTRIBUTES.NOM_NOTAIRE,
				strNomNotaire,
				false
			);

			AddAttributeToNode(
				pSerialisedNode,
				ATTRIBUTES.VILLE_NOTAIRE,
				strVilleNotaire,
				false
			);

			// DateTime.MinValue is passed as the default value for this attribute.
			AddAttributeToNode(
				pSerialisedNode,
				ATTRIBUTES.DATE_MODIFICATIF,
				dteDateModificatif,
				false,
				false,
				DEFAULT_VALUES.DATE_MODIFICATIF
			);

			// The further dates are written as their string form, which OnDeserializing passes to
			// the cAutresDates string constructor.
			AddAttributeToNode(
				pSerialisedNode,
				ATTRIBUTES.AUTRES_DATES_MODIFICATIF,
				pAutresDatesModificatif.ToString(),
				false
			);

			// A derived value in day/month/four-digit-year form taken from the last entry of the
			// list; OnDeserializing rebuilds the dates from AUTRES_DATES_MODIFICATIF only.
			if (pAutresDatesModificatif.Count > 0)
			{
				AddAttributeToNode(
					pSerialisedNode,
					ATTRIBUTES.DERNIERE_DATE_MODIFICATIF,
					pAutresDatesModificatif[pAutresDatesModificatif.Count - 1].ToString("dd/MM/yyyy"),
					false
				);
			}

			AddAttributeToNode(
				pSerialisedNode,
				ATTRIBUTES.PUBLIE,
				bolPublie,
				false,
				true
			);

			AddAttributeToNode(
				pSerialisedNode,
				ATTRIBUTES.NUMERO_BUREAU,
				strNumeroBureau,
				false
			);

			AddAttributeToNode(
				pSerialisedNode,
				ATTRIBUTES.NOM_BUREAU,
				strNomBureau,
				false
			);

            if (AttestationsRectificatives.Count > 0)
            {
                AttestationsRectificatives.Serialize(pSerialisedNode);
            }

			// References are written only when the modificatif is published and holds at least
			// one, so an unpublished one writes none even if the collection is filled.
			if (bolPublie)
			{
				if (pReferencesDePublicite.Count > 0)
				{
					pReferencesDePublicite.Serialize(pSerialisedNode);
				}
			}
		}

		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			// Values are read through the property setters, so a null from the helper still
			// becomes an empty string.
			strNomNotaire = strGetAttributeValue(
				pDeserialisedNode,
				ATTRIBUTES.NOM_NOTAIRE,
				string.Empty
			);

			strVilleNotaire = strGetAttributeValue(
				pDeserialisedNode,
				ATTRIBUTES.VILLE_NOTAIRE,
				string.Empty
			);

			dteDateModificatif = dteGetAttributeValue(
				pDeserialisedNode,
				ATTRIBUTES.DATE_MODIFICATIF,
				DEFAULT_VALUES.DATE_MODIFICATIF
			);

			pAutresDatesModificatif = new cAutresDates(
				strGetAttributeValue(
					pDeserialisedNode,
					ATTRIBUTES.AUTRES_DATES_MODIFICATIF,
					string.Empty
				)
			);

			// A missing publication attribute reads as true, the same default the constructor
			// gives.
			bolPublie = bolGetAttributeValue(
				pDeserialisedNode,
				ATTRIBUTES.PUBLIE,
				true
			);

			strNumeroBureau = strGetAttributeValue(
				pDeserialisedNode,
				ATTRIBUTES.NUMERO_BUREAU,
				string.Empty
			);

			strNomBureau = strGetAttributeValue(
				pDeserialisedNode,
				ATTRIBUTES.NOM_BUREAU,
				string.Empty
			);

			// Fresh collections replace the current ones before reading, so nothing from earlier
			// content remains.
			AttestationsRectificatives = new cAttestationRectificativeCollection();
			AttestationsRectificatives.Deserialize(
				pDeserialisedNode.SelectSingleNode("attestations"),
				false
			);

			pReferencesDePublicite = new cBureauCollection();
			pReferencesDePublicite.Deserialize(
				pDeserialisedNode.SelectSingleNode("bureaux-hypotheques"),
				false
			);
		}
		#endregion
	}
}
