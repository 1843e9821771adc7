/*
 * Describes a garage lot of a building: its floor, co-ownership fees, number of places, land
 * surface and garage type, on top of the construction data kept by the base class. All three
 * constructors go through SetDescriptionFrom, which either resets these fields or copies them from
 * another garage, so Clone yields a separate copy under the same parent. strGetDesignation turns
 * the fields into one French sentence, IsValid adds range messages to the base list, and
 * GetModifications lists field differences against another garage. OnDeserializing and
 * OnSerializing map the fields to XML attributes, reading some legacy forms as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.XML;
using CyteNor.Common.Compare;

namespace CyteNor.Immeuble.DAL
{
	/// <summary>
	/// Classe pour les garages
	/// </summary>
	/// <remarks>
	/// Les garages qui n'ont pas passé le filtre «autant de places que de volets utilisés»
	/// ont leurs descriptions «retirées» en phase de dé-doublonnage, mais sont quand même chargés pour affichage.
	/// </remarks>
	public class cFicheGarage : cImmeubleDescriptionAvecInfosConstruction, IModificationsLister<cFicheGarage>
	{
		#region Constantes et membres statiques

		/// <summary>
		/// Valeurs statiques des noms des attributs.
		/// </summary>
		private struct _ATTRIBUTES
		{
			/// <summary>
			/// XML attribute names shared by OnSerializing and OnDeserializing; the legacy "niveau"
			/// attribute is only read, so it is not listed here.
			/// </summary>
			public const String strETAGE = "etage";
			public const String strFRAIS_COPROPRIETE = "frais-cop";
			public const String strNB_PLACES = "nbplaces";
			public const String strSURFACE_TERRAIN = "surface-terrain";
			public const String strTYPE = "type";
		}

		/// <summary>
		/// Valeurs statiques des valeurs par défaut.
		/// </summary>
		public struct _DEFAULT_VALUES
		{
			/// <summary>
			/// A null floor means the floor is unknown: strGetDesignation writes "à un étage
			/// indéterminé" and IsDataModifiable reports the floor as not modifiable.
			/// </summary>
			public static readonly Decimal? ndecETAGE = null;
			public static readonly Decimal decFRAIS_COPROPRIETE = new Decimal(0);
			public const Int32 i32NB_PLACES = 0;
			public static readonly Decimal decSURFACE_TERRAIN = new Decimal(0);
			public const eTypeGarage TYPE = eTypeGarage.INCONNU;
		}
		#endregion

		#region Membres
		/// <summary>
		/// When set through ndecEtage the floor moves in steps of 0.5: whole numbers are floors,
		/// halves are entresols and negatives are basements, as cEtage renders them.
		/// </summary>
		private Decimal? _ndecEtage;
		private cMonetaire_1_10 _fraisCopropriete;
		private Int32 _i32NbPlaces;
		private Decimal _decSurfaceTerrain;
		private eTypeGarage _type;

		#endregion

		#region Constructeurs
		public cFicheGarage(cImmeuble pParent) : base(pParent)
		{
			SetDescriptionFrom(null);
		}

		public cFicheGarage(cImmeuble pParent, cImmeubleDescription pImmeubleDescription)
			: base(pParent, pImmeubleDescription)
		{
			// The cast gives null when the description is not a garage, and SetDescriptionFrom
			// then gives the garage fields their defaults.
			SetDescriptionFrom(pImmeubleDescription as cFicheGarage);
		}

		public cFicheGarage(cImmeuble pParent, cFicheGarage pFicheGarage)
			: base(pParent, pFicheGarage)
		{
			SetDescriptionFrom(pFicheGarage);
		}

		/// <summary>
		/// A null source resets every garage field to its default; otherwise each field is copied
		/// from the given garage.
		/// </summary>
		private void SetDescriptionFrom(cFicheGarage pFicheGarage)
		{
			if (pFicheGarage == null)
			{
				_ndecEtage = _DEFAULT_VALUES.ndecETAGE;
				_fraisCopropriete = new cMonetaire_1_10(0M);
				_i32NbPlaces = 0;
				_decSurfaceTerrain = new Decimal(0);
				_type = eTypeGarage.INCONNU;
			}
			else
			{
				_ndecEtage = pFicheGarage._ndecEtage;
				// Builds a new fee wrapper from the source's rather than reusing its instance.
				_fraisCopropriete = new cMonetaire_1_10(pFicheGarage._fraisCopropriete);
				_i32NbPlaces = pFicheGarage._i32NbPlaces;
				_decSurfaceTerrain = pFicheGarage._decSurfaceTerrain;
				_type = pFicheGarage._type;
			}
		}
		#endregion
		#region Accesseurs

		public Decimal? ndecEtage
		{
			get
			{
				return _ndecEtage;
			}
			set
			{
				if (value == null)
				{
					_ndecEtage = null;
				}
				else
				{
					// Snaps the value to the nearest half floor: cEtage doubles it and rounds with
					// Convert.ToInt32, midpoint to even. 1.3 gives 2.6, then 3, stored as 1.5;
					// 2.25 gives 4.5, then 4, stored as 2.
					_ndecEtage = new cEtage(value).decValeur;
				}
			}
		}

		public Decimal decFraisCopropriete
		{
			get
			{
				return _fraisCopropriete;
			}
			set
			{
				_fraisCopropriete = new cMonetaire_1_10(value);
			}
		}

		public Int32 i32NbPlaces
		{
			get
			{
				return _i32NbPlaces;
			}
			set
			{
				_i32NbPlaces = value;
			}
		}

		public Decimal decSurfaceTerrain
		{
			get
			{
				return _decSurfaceTerrain;
			}
			set
			{
				_decSurfaceTerrain = value;
			}
		}

		public eTypeGarage Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		/// <summary>
		/// Starts from the base answer and overrides it for two garage fields; every other data
		/// name keeps the base result.
		/// </summary>
		public override bool IsDataModifiable(eValidatedDataName pDataName)
		{
			Boolean bolTest = base.IsDataModifiable(pDataName);

			switch (pDataName)
			{
				case eValidatedDataName.GARAGE_ETAGE:
					// The floor counts as modifiable only once a value is set, whatever the base
					// said.
					bolTest = ndecEtage != null;
					break;
				case eValidatedDataName.GARAGE_FRAIS_COPROPRIETE:
					// When bolEtatFuturAchevement is false, the fees are reported as not
					// modifiable and are also reset to zero, so this query changes the record.
					if (!bolEtatFuturAchevement)
					{
						_fraisCopropriete = 0;
						bolTest = false;
					}
					break;
			}
			return bolTest;
		}
		#endregion // Accesseurs
		#region Méthodes

		/// <summary>
		/// Renvoi le type de la fiche.
		/// </summary>
		public override BAL.eTypeFiche TypeFiche
		{
			get
			{
				return BAL.eTypeFiche.GARAGE;
			}
		}

		public override cImmeubleDescription Clone()
		{
			return new cFicheGarage(Parent, this);
		}

		public override Int32 i32AnneeConstructionMinimale
		{
			get
			{
				return 1900;
			}
		}

		/// <summary>
		/// Builds the sentence in steps: a subject that depends on the type, the agreement of
		/// "situé", the floor, then the year or epoch, the land surface and a closing period.
		/// Covered parking with 2 places, floor -1, year 1975 and no surface gives "2 places de
		/// parking couvert, situées au 1er sous-sol, construites en 1975."
		/// </summary>
		public override String strGetDesignation()
		{
			StringBuilder stb = new StringBuilder();
			// bolEst adds the feminine "e" and bolPluriel the plural "s" to both participles;
			// every branch of the switch sets both.
			Boolean bolEst;
			Boolean bolPluriel;
			switch (Type)
			{
				case eTypeGarage.BATIMENT_A_USAGE_GARAGE:
					stb.Append("Un bâtiment à usage de garage");
					if (i32NbPlaces > 0)
					{
						stb.Append(String.Format(" comportant {0} place{1}", i32NbPlaces, i32NbPlaces > 1 ? "s" : ""));
					}
					bolEst = false;
					bolPluriel = false;
					break;

				case eTypeGarage.BOX_FERME:
					stb.Append("Un box fermé");
					if (i32NbPlaces > 0)
					{
						stb.Append(String.Format(" comportant {0} place{1}", i32NbPlaces, i32NbPlaces > 1 ? "s" : ""));
					}
					bolEst = false;
					bolPluriel = false;
					break;

				case eTypeGarage.EMPLACEMENT_A_CIEL_OUVERT:
					stb.Append("Un emplacement de parking à ciel ouvert");
					if (i32NbPlaces > 0)
					{
						stb.Append(String.Format(" comportant {0} place{1}", i32NbPlaces, i32NbPlaces > 1 ? "s" : ""));
					}
					bolEst = false;
					bolPluriel = false;
					break;

				case eTypeGarage.EMPLACEMENT_INDIVIDUEL_POUR_2_ROUES:
					stb.Append("Un emplacement individuel pour 2 roues");
					if (i32NbPlaces > 0)
					{
						stb.Append(String.Format(" comportant {0} place{1}", i32NbPlaces, i32NbPlaces > 1 ? "s" : ""));
					}
					bolEst = false;
					bolPluriel = false;
					break;

				case eTypeGarage.PLACE_DE_PARKING_COUVERT:
					// Only covered parking places take gender and number agreement; two or more
					// places make the subject plural.
					if (i32NbPlaces > 1)
					{
						stb.Append(String.Format("{0} places de parking couvert", i32NbPlaces));
						bolPluriel = true;
					}
					else
					{
						stb.Append("Une place de parking couvert");
						bolPluriel = false;
					}
					bolEst = true;
					break;

				// Also reached for INCONNU; one place or none gives plain "Un garage".
				default:
					if (i32NbPlaces > 1)
					{
						stb.Append(String.Format("Un garage comportant {0} places", i32NbPlaces));
					}
					else
					{
						stb.Append("Un garage");
					}
					bolEst = false;
					bolPluriel = false;
					break;
			}
			stb.Append(", situé");
			if (bolEst)
			{
				stb.Append("e");
			}
			if (bolPluriel)
			{
				stb.Append("s");
			}

			// The floor label comes from cEtage: 0 gives "au rez-de-chaussée" and 1.5 gives "au
			// 2ème entresol".
			if (_ndecEtage == null)
			{
				stb.Append(" à un étage indéterminé");
			}
			else
			{
				stb.Append(" au ");
				stb.Append(new cEtage(_ndecEtage.Value).ToString());
			}
			// A known year wins; the epoch label is used only when the year is 0 or less.
			if (i32AnneeConstruction > 0)
			{
				stb.Append(", construit");
				if (bolEst)
				{
					stb.Append("e");
				}
				if (bolPluriel)
				{
					stb.Append("s");
				}
				stb.Append(" en ");
				stb.Append(i32AnneeConstruction);
			}
			else if (EpoqueConstruction != eEpoqueConstruction.INCONNUE)
			{
				stb.Append(", construit");
				if (bolEst)
				{
					stb.Append("e");
				}
				if (bolPluriel)
				{
					stb.Append("s");
				}
				stb.Append(" ");
				stb.Append(cLibellesEnums.EpoqueConstruction.ToString(EpoqueConstruction).ToLower());
			}
			if (decSurfaceTerrain > new Decimal(0))
			{
				stb.Append(", d'une superficie totale de ");
				stb.Append(_decSurfaceTerrain);
				stb.Append(" m²");
				
			}

			stb.Append(".");
			return stb.ToString();
		}

		public override string strNature
		{
			get
			{
				return "Un garage";
			}
		}

		/// <summary>
		/// Appends garage checks to the base list. A record raises no garage message when its floor
		/// is unknown or from -5 to 10, its fees are from 0 to 3000, it has 1 to 3 places, its land
		/// surface is from 0 to 500 m², and its type and epoch are known.
		/// </summary>
		public override List<cValidationError> IsValid()
		{
			List<cValidationError> pListReturn = base.IsValid();

			if (ndecEtage != null)
			{
				// An unknown floor skips the range checks and raises no message here.
				if (ndecEtage < -5)
				{
					pListReturn.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.GARAGE_ETAGE, "L'étage est inférieur à -5."));
				}
				else if (ndecEtage > 10)
				{
					pListReturn.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.GARAGE_ETAGE, "L'étage est supérieur à 10."));
				}
			}
			if (decFraisCopropriete < 0)
			{
				pListReturn.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.GARAGE_FRAIS_COPROPRIETE, "Les frais de réglement de copropriété ne peuvent être négatifs."));
			}
			else if (decFraisCopropriete > 3000)
			{
				pListReturn.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.GARAGE_FRAIS_COPROPRIETE, "Les frais de réglement de copropriété sont supérieurs à 3000 €."));
			}
			if (i32NbPlaces < 0)
			{
				pListReturn.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.GARAGE_NB_PLACES, "Le nombre de places ne peut pas être négatif."));
			}
			else if (i32NbPlaces == 0)
			{
				// Zero places is only a warning, while more than 3 is an error.
				pListReturn.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.GARAGE_NB_PLACES, "Le nombre de places n'est pas renseigné."));
			}
			else if (i32NbPlaces > 3)
			{
				pListReturn.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.GARAGE_NB_PLACES, "Il ne peut pas y avoir plus de 3 places dans un garage «individuel».\r\nSinon, il s'agit soit d'un immeuble entier, soit d'un local d'activité."));
			}
			if (decSurfaceTerrain < 0)
			{
				pListReturn.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.GARAGE_SURFACE_TERRAIN, "La surface du terrain ne peut pas être négative."));
			}
			else if (decSurfaceTerrain > 500)
			{
				pListReturn.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.GARAGE_SURFACE_TERRAIN, "La surface du terrain est supérieure à 500 m².\r\nIl s'agit donc d'une fiche «Terrain»."));
			}
			if (Type == eTypeGarage.INCONNU)
			{
				pListReturn.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.GARAGE_TYPE, "Le type de garage n'est pas spécifié."));
			}
			if (EpoqueConstruction == eEpoqueConstruction.INCONNUE)
			{
				// The epoch is required even when a construction year is set.
				pListReturn.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.INFOS_CONSTRUCTION_EPOQUE_CONSTRUCTION, "L'époque de construction n'est pas renseigné."));
			}
			return pListReturn;
		}

		#region Interfaces

		/// <summary>
		/// The cast gives null for any other kind of description, and the typed overload then
		/// returns an empty list.
		/// </summary>
		public override List<cComparedValue> GetModifications(cImmeubleDescriptionAvecInfosConstruction pImmeubleDescriptionAvecInfosConstruction, String pStrNumActe)
		{
			return GetModifications(pImmeubleDescriptionAvecInfosConstruction as cFicheGarage, pStrNumActe);
		}

		/// <summary>
		/// Lists the base differences first, then type, floor, places, land surface and fees, each
		/// call taking the other garage's value first and this one's second.
		/// </summary>
		public List<cComparedValue> GetModifications(cFicheGarage pFicheGarage, String pStrNumActe)
		{
			List<cComparedValue> pListReturn = new List<cComparedValue>();
			if (pFicheGarage != null)
			{
				pListReturn.AddRange(base.GetModifications(pFicheGarage, pStrNumActe));
				cComparedValue.GetModifications("Type de garage", pFicheGarage.Type, Type, ref pListReturn, pStrNumActe);
				cComparedValue.GetModifications("Etage", pFicheGarage.ndecEtage, ndecEtage, ref pListReturn, pStrNumActe);
				cComparedValue.GetModifications("Nombre de places", pFicheGarage.i32NbPlaces, i32NbPlaces, ref pListReturn, pStrNumActe);
				cComparedValue.GetModifications("Surface du terrain", pFicheGarage.decSurfaceTerrain, decSurfaceTerrain, ref pListReturn, pStrNumActe);
				cComparedValue.GetModifications("Frais de copropriété", pFicheGarage.decFraisCopropriete, decFraisCopropriete, ref pListReturn, pStrNumActe);
			}
			return pListReturn;
		}
		#endregion

		#endregion // Méthodes


		public override string TagName
		{
			get
			{
				return TAGNAME;
			}
		}

		/// <summary>
		/// Base attributes are read first; the fields are then set directly, not through the
		/// setters, so a loaded floor is not snapped to half steps.
		/// </summary>
		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			base.OnDeserializing(pDeserialisedNode);

			// rétrocompatibilité avec anciennes fiches
			_ndecEtage = decGetAttributeValue(pDeserialisedNode, "niveau", -999, 1);
			// -999 is the default passed for the legacy "niveau" attribute; getting it back sends
			// the read to "etage", whose default is null. OnSerializing writes only "etage", so a
			// load and save moves a legacy floor there.
			if (_ndecEtage == -999)
			{
				_ndecEtage = ndecGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strETAGE, _DEFAULT_VALUES.ndecETAGE, 1);
			}

			_fraisCopropriete = new cMonetaire_1_10(decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strFRAIS_COPROPRIETE, 0, 2));
			_i32NbPlaces = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strNB_PLACES, 0);
			_decSurfaceTerrain = decGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strSURFACE_TERRAIN, Convert.ToDecimal(0));
			// The type text is first matched against three legacy French labels; any other text
			// goes through cXmlAttributesValues.TypeGarage, falling back to INCONNU.
			String strAttributeType = strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTYPE, false);

			// retrocompatibilité 
			if (strAttributeType == "Box fermé")
			{
				_type = eTypeGarage.BOX_FERME;
			}
			else if (strAttributeType == "Emplacement à ciel ouvert")
			{
				_type = eTypeGarage.EMPLACEMENT_A_CIEL_OUVERT;
			}
			else if (strAttributeType == "Place de parking couvert")
			{
				_type = eTypeGarage.PLACE_DE_PARKING_COUVERT;
			}
			else
			{
				_type = cXmlAttributesValues.TypeGarage.FromString(strAttributeType, eTypeGarage.INCONNU);
			}
		}

		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			base.OnSerializing(pSerialisedNode);

			// The floor is written with 1 decimal, fees and land surface with 2, and the type
			// through the same TypeGarage mapping that reading falls back to.
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strETAGE, ndecEtage, 1);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strFRAIS_COPROPRIETE, decFraisCopropriete, 2);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strNB_PLACES, i32NbPlaces);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strSURFACE_TERRAIN, decSurfaceTerrain, 2);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTYPE, cXmlAttributesValues.TypeGarage.ToString(Type));
		}
	}
}
