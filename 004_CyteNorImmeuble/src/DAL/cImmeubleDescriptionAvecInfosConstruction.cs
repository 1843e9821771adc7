/*
 * Holds the construction details of a property description: build year, construction epoch, VEFA
 * flag and type, a tri-state moins-5-ans flag and a premiere mutation flag. Several getters layer
 * derived values over the stored fields, giving precedence to the build year and the VEFA flag.
 * Reads, the comparisons in GetModifications and XML output therefore all see derived values,
 * while the copy constructors and OnDeserializing work on raw fields. The year-to-epoch mapping
 * rests on AnneeDebutEpoqueConstruction and AnneeFinEpoqueConstruction, and GetEpoque scans their
 * ranges. IsValid reports warnings and errors and can also rewrite fields in place, so calling it
 * may change the object.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using CyteNor.Immeuble.XML;
using CyteNor.Immeuble.BAL;
using CyteNor.Common.Compare;

namespace CyteNor.Immeuble.DAL
{
	public abstract class cImmeubleDescriptionAvecInfosConstruction : cImmeubleDescription, IModificationsLister<cImmeubleDescriptionAvecInfosConstruction>
	{
		#region Attributes définitions
		/// <summary>
		/// Attribute names shared by OnDeserializing and OnSerializing; the VEFA flag is stored
		/// under "vefa" and its type under "typ_efa".
		/// </summary>
		struct _ATTRIBUTES
		{
			public const string strANNEE_CONSTRUCTION = "annee-construction";
			public const string strEPOQUE_CONSTRUCTION = "epoque-construction";
			public const string strMOINS_5_ANS = "moins-5-ans";
			public const string strTYPE_ETAT_FUTUR_ACHEVEMENT = "typ_efa";
			public const string strVENTE_ETAT_FUTUR_ACHEVEMENT = "vefa";
			public const string strPREMIERE_MUTATION = "premiere-mutation";
		}
		// Default values
		public struct _DEFAULT_VALUES
		{
			// Infos Construction default values
			public const int i32ANNEE_CONSTRUCTION = 0;
			public const eEpoqueConstruction EPOQUE_CONSTRUCTION = eEpoqueConstruction.INCONNUE;
			public const bool bolETAT_FUTUR_ACHEVEMENT = false;
			/// <summary>
			/// This is static readonly rather than const because C# allows no constant of type
			/// bool?; null means the moins-5-ans answer is unknown.
			/// </summary>
			public static readonly bool? nbolMOINS_5_ANS = null;
			public const bool bolPREMIERE_MUTATION = false;
			public const eTypeEtatFuturAchevement TYPE_ETAT_FUTUR_ACHEVEMENT = eTypeEtatFuturAchevement.INCONNU;
		}
		#endregion

		#region Private membres
		/// <summary>
		/// Year 0 means no year is known. The i32AnneeConstruction setter folds every value below 1
		/// into 0, and other checks test for a known year with &gt; 0 or &lt; 1.
		/// </summary>
		private int _i32AnneeConstruction;
		private eEpoqueConstruction _epoqueConstruction;
		private bool _bolEtatFuturAchevement;
		/// <summary>
		/// This stored tri-state is only the fallback of nbolMoins5Ans, used when neither a year
		/// nor the VEFA flag settles the answer.
		/// </summary>
		private bool? _nbolMoins5Ans;
		private bool _bolPremiereMutation;
		private eTypeEtatFuturAchevement _typeEtatFuturAchevement;
		#endregion

		#region Abstract properties
		/// <summary>
		/// Earliest year accepted: it is the start year of AVANT_1850 and the lower bound of the
		/// year check in IsValid.
		/// </summary>
		public abstract int i32AnneeConstructionMinimale { get; }
		#endregion

		#region Constructeurs
		/// <summary>
		/// Every construction field starts at its _DEFAULT_VALUES entry.
		/// </summary>
		public cImmeubleDescriptionAvecInfosConstruction(cImmeuble pParent)
			: base(pParent)
		{
			_i32AnneeConstruction = _DEFAULT_VALUES.i32ANNEE_CONSTRUCTION;
			_epoqueConstruction = _DEFAULT_VALUES.EPOQUE_CONSTRUCTION;
			_bolEtatFuturAchevement = _DEFAULT_VALUES.bolETAT_FUTUR_ACHEVEMENT;
			_nbolMoins5Ans = _DEFAULT_VALUES.nbolMOINS_5_ANS;
			_bolPremiereMutation = _DEFAULT_VALUES.bolPREMIERE_MUTATION;
			_typeEtatFuturAchevement = _DEFAULT_VALUES.TYPE_ETAT_FUTUR_ACHEVEMENT;
		}
		// Copy constructeur
		public cImmeubleDescriptionAvecInfosConstruction(cImmeuble pParent, cImmeubleDescription pImmeubleDescription) : base(pParent, pImmeubleDescription)
		{
			// The as cast yields null for a description of another kind, and the defaults are then
			// used instead of copying.
			cImmeubleDescriptionAvecInfosConstruction immeubleDescAvecInf = pImmeubleDescription as cImmeubleDescriptionAvecInfosConstruction;
			if (immeubleDescAvecInf == null)
			{
				_i32AnneeConstruction = _DEFAULT_VALUES.i32ANNEE_CONSTRUCTION;
				_epoqueConstruction = _DEFAULT_VALUES.EPOQUE_CONSTRUCTION;
				_bolEtatFuturAchevement = _DEFAULT_VALUES.bolETAT_FUTUR_ACHEVEMENT;
				_nbolMoins5Ans = _DEFAULT_VALUES.nbolMOINS_5_ANS;
				_bolPremiereMutation = _DEFAULT_VALUES.bolPREMIERE_MUTATION;
				_typeEtatFuturAchevement = _DEFAULT_VALUES.TYPE_ETAT_FUTUR_ACHEVEMENT;
			}
			else
			{
				// Copies raw fields rather than getters, so a stored epoch or tri-state survives
				// even where the source's year overrides it on read.
				_i32AnneeConstruction = immeubleDescAvecInf._i32AnneeConstruction;
				_epoqueConstruction = immeubleDescAvecInf._epoqueConstruction;
				_bolEtatFuturAchevement = immeubleDescAvecInf._bolEtatFuturAchevement;
				_nbolMoins5Ans = immeubleDescAvecInf._nbolMoins5Ans;
				_bolPremiereMutation = immeubleDescAvecInf._bolPremiereMutation;
				_typeEtatFuturAchevement = immeubleDescAvecInf._typeEtatFuturAchevement;				
			}
		}
		public cImmeubleDescriptionAvecInfosConstruction(cImmeuble pParent, cImmeubleDescriptionAvecInfosConstruction pImmeubleDescriptionAvecInfosConstruction)
			: base(pParent, pImmeubleDescriptionAvecInfosConstruction)
		{
			// A null source gets the defaults, as in the constructor taking a plain
			// cImmeubleDescription.
			if (pImmeubleDescriptionAvecInfosConstruction == null)
			{
				_i32AnneeConstruction = _DEFAULT_VALUES.i32ANNEE_CONSTRUCTION;
				_epoqueConstruction = _DEFAULT_VALUES.EPOQUE_CONSTRUCTION;
				_bolEtatFuturAchevement = _DEFAULT_VALUES.bolETAT_FUTUR_ACHEVEMENT;
				_nbolMoins5Ans = _DEFAULT_VALUES.nbolMOINS_5_ANS;
				_bolPremiereMutation = _DEFAULT_VALUES.bolPREMIERE_MUTATION;
				_typeEtatFuturAchevement = _DEFAULT_VALUES.TYPE_ETAT_FUTUR_ACHEVEMENT;
			}
			else
			{
				_i32AnneeConstruction = pImmeubleDescriptionAvecInfosConstruction._i32AnneeConstruction;
				_epoqueConstruction = pImmeubleDescriptionAvecInfosConstruction._epoqueConstruction;
				_bolEtatFuturAchevement = pImmeubleDescriptionAvecInfosConstruction._bolEtatFuturAchevement;
				_nbolMoins5Ans = pImmeubleDescriptionAvecInfosConstruction._nbolMoins5Ans;
				_bolPremiereMutation = pImmeubleDescriptionAvecInfosConstruction._bolPremiereMutation;
				_typeEtatFuturAchevement = pImmeubleDescriptionAvecInfosConstruction._typeEtatFuturAchevement;
			}
		}
		#endregion

		#region Public Properties
		public bool bolEtatFuturAchevement
		{
			get
			{
				return _bolEtatFuturAchevement;
			}

			set
			{
				_bolEtatFuturAchevement = value;
			}
		}

		/// <summary>
		/// The value comes from the year first, then the VEFA flag, and only then the stored field,
		/// so the setter has no visible effect while a year is set or VEFA is on.
		/// </summary>
		public bool? nbolMoins5Ans
		{
			get
			{
				if (i32AnneeConstruction > 0)
				{
					// Example: for a year four years before the current one, current year minus 5
					// is below it, giving true; for a year exactly five back the two are equal,
					// giving false.
					return (DateTime.Today.Year - 5) < i32AnneeConstruction;
				}
				else if (bolEtatFuturAchevement)
				{
					// A VEFA property counts as under five years unless its type reads RENOVATION;
					// TypeEtatFuturAchevement reads INCONNU for subclasses outside its list, which
					// also gives true.
					return TypeEtatFuturAchevement != eTypeEtatFuturAchevement.RENOVATION;
				}
				else
				{
					return _nbolMoins5Ans;
				}
			}
			set
			{
				_nbolMoins5Ans = value;
			}
		}

		public bool bolPremiereMutation
		{
			get
			{
				// With VEFA on this reads false whatever was stored; the stored value is kept and
				// shows again once the flag is off.
				if (_bolEtatFuturAchevement)
				{
					return false;
				}
				else
				{
					return _bolPremiereMutation;
				}
			}
			set
			{
				_bolPremiereMutation = value;
			}
		}

		public eEpoqueConstruction EpoqueConstruction
		{
			get
			{
				// A known year overrides the stored epoch, e.g. 1950 reads as DE_1948_A_1969; a
				// year past the last range reads INCONNUE through GetEpoque.
				if (_i32AnneeConstruction > 0)
				{
					return GetEpoque(_i32AnneeConstruction);
				}
				else
				{
					return _epoqueConstruction;
				}
			}
			set
			{
				_epoqueConstruction = value;
			}
		}

		public int i32AnneeConstruction
		{
			get
			{
				return _i32AnneeConstruction;
			}
			set
			{
				// Zero and negatives are stored as 0, the single value that means unknown.
				if (value < 1)
				{
					_i32AnneeConstruction = 0;
				}
				else
				{
					_i32AnneeConstruction = value;
				}
			}
		}

		public eTypeEtatFuturAchevement TypeEtatFuturAchevement
		{
			get
			{
				// The stored type shows only for these five subclasses and only while VEFA is on;
				// IsDataModifiable repeats the same list, so the two must change together.
				if ((this is cFicheImmeubleEntier || this is cFicheAppartement || this is cFicheGarage || this is cFicheLocal || this is cFicheMaison)
					&& _bolEtatFuturAchevement)
				{
					return _typeEtatFuturAchevement;
				}
				else
				{
					return eTypeEtatFuturAchevement.INCONNU;
				}
			}
			set
			{
				_typeEtatFuturAchevement = value;
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Maps an epoch to its first year; AVANT_1850 starts at the subclass minimum, and INCONNUE
		/// or any unlisted value gives 0.
		/// </summary>
		public int AnneeDebutEpoqueConstruction(eEpoqueConstruction pEpoque)
		{
			switch (pEpoque)
			{
				case eEpoqueConstruction.AVANT_1850:
					return i32AnneeConstructionMinimale;
				case eEpoqueConstruction.DE_1850_A_1913:
					return 1850;
				case eEpoqueConstruction.DE_1914_A_1947:
					return 1914;
				case eEpoqueConstruction.DE_1948_A_1969:
					return 1948;
				case eEpoqueConstruction.DE_1970_A_1980:
					return 1970;
				case eEpoqueConstruction.DE_1981_A_1991:
					return 1981;
				case eEpoqueConstruction.DE_1992_A_2000:
					return 1992;
				case eEpoqueConstruction.DE_2001_A_2010:
					return 2001;
				case eEpoqueConstruction.DE_2011_A_2020:
					return 2011;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Last year of each epoch. The ranges join without gaps from the subclass minimum up to
		/// 2020, which the scan in GetEpoque relies on.
		/// </summary>
		public int AnneeFinEpoqueConstruction(eEpoqueConstruction pEpoque)
		{
			switch (pEpoque)
			{
				case eEpoqueConstruction.AVANT_1850:
					return 1849;
				case eEpoqueConstruction.DE_1850_A_1913:
					return 1913;
				case eEpoqueConstruction.DE_1914_A_1947:
					return 1947;
				case eEpoqueConstruction.DE_1948_A_1969:
					return 1969;
				case eEpoqueConstruction.DE_1970_A_1980:
					return 1980;
				case eEpoqueConstruction.DE_1981_A_1991:
					return 1991;
				case eEpoqueConstruction.DE_1992_A_2000:
					return 2000;
				case eEpoqueConstruction.DE_2001_A_2010:
					return 2010;
				case eEpoqueConstruction.DE_2011_A_2020:
					return 2020;
				default: // if INCONNUE
					return 0;
			}
		}

		public eEpoqueConstruction GetEpoque(int pi32AnneeConstruction)
		{
			if (pi32AnneeConstruction <= 0)
			{
				return eEpoqueConstruction.INCONNUE;
			}
			else if (pi32AnneeConstruction < 1850)
			{
				return eEpoqueConstruction.AVANT_1850;
			}
			else
			{
				// Returns the first enum value whose range holds the year; INCONNUE spans 0 to 0,
				// so it never matches here. Example: 1995 meets 1992 <= 1995 <= 2000, giving
				// DE_1992_A_2000, while 2021 matches nothing and falls through to INCONNUE.
				foreach (eEpoqueConstruction epoque in Enum.GetValues(typeof(eEpoqueConstruction)))
				{
					if (AnneeDebutEpoqueConstruction(epoque) <= pi32AnneeConstruction && pi32AnneeConstruction <= AnneeFinEpoqueConstruction(epoque))
					{
						return epoque;
					}
				}
				return eEpoqueConstruction.INCONNUE;
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// A description of another type becomes null through the as cast. The typed overload then
		/// returns an empty list, skipping even the base comparisons.
		/// </summary>
		public override List<cComparedValue> GetModifications(cImmeubleDescription pImmeubleDescription, string pStrNumActe)
		{
			return GetModifications(pImmeubleDescription as cImmeubleDescriptionAvecInfosConstruction, pStrNumActe);
		}

		public virtual List<cComparedValue> GetModifications(cImmeubleDescriptionAvecInfosConstruction pImmeubleDescriptionAvecInfosConstruction, string pStrNumActe)
		{
			List<cComparedValue> lstComparedValues =
				new List<cComparedValue>();
			if (pImmeubleDescriptionAvecInfosConstruction != null)
			{
				lstComparedValues.AddRange(base.GetModifications(pImmeubleDescriptionAvecInfosConstruction, pStrNumActe));

				// Compares through the public getters, so derived values are what get reported,
				// such as the epoch from the year and the tri-state from the year or VEFA. Only
				// the year, epoch and VEFA type entries pass pStrNumActe.
				cComparedValue.GetModifications<Int32>("Année de construction", pImmeubleDescriptionAvecInfosConstruction.i32AnneeConstruction, i32AnneeConstruction, ref lstComparedValues, pStrNumActe);
				cComparedValue.GetModifications<eEpoqueConstruction>("Epoque de construction", pImmeubleDescriptionAvecInfosConstruction.EpoqueConstruction, EpoqueConstruction, ref lstComparedValues, pStrNumActe);
				cComparedValue.GetModifications("Etat futur d'achèvement", pImmeubleDescriptionAvecInfosConstruction.bolEtatFuturAchevement, bolEtatFuturAchevement, ref lstComparedValues);
				cComparedValue.GetModifications("Moins de 5 ans", pImmeubleDescriptionAvecInfosConstruction.nbolMoins5Ans, nbolMoins5Ans, ref lstComparedValues);
				cComparedValue.GetModifications<eTypeEtatFuturAchevement>("Type d'état futur d'achèvement",
					pImmeubleDescriptionAvecInfosConstruction.TypeEtatFuturAchevement, TypeEtatFuturAchevement, ref lstComparedValues, pStrNumActe);
				cComparedValue.GetModifications("Première mutation", pImmeubleDescriptionAvecInfosConstruction.bolPremiereMutation, bolPremiereMutation, ref lstComparedValues);
			}
			return lstComparedValues;
		}

		/// <summary>
		/// Editability mirrors the getters: moins-5-ans is editable only when neither a year nor
		/// VEFA would override it, and premiere mutation only when VEFA does not force it to false.
		/// </summary>
		public override bool IsDataModifiable(eValidatedDataName pDataName)
		{
			switch (pDataName)
			{
				case eValidatedDataName.INFOS_CONSTRUCTION_ANNEE_CONSTRUCTION:
					return true;
				case eValidatedDataName.INFOS_CONSTRUCTION_EPOQUE_CONSTRUCTION:
					return true;
				case eValidatedDataName.INFOS_CONSTRUCTION_MOINS_5_ANS:
					return !bolEtatFuturAchevement & (i32AnneeConstruction < 1);
				case eValidatedDataName.INFOS_CONSTRUCTION_PREMIERE_MUTATION:
					return !_bolEtatFuturAchevement;
				case eValidatedDataName.INFOS_CONSTRUCTION_TYPE_ETAT_FUTUR_ACHEVEMENT:
					return
						_bolEtatFuturAchevement
						&& (this is cFicheImmeubleEntier || this is cFicheAppartement || this is cFicheGarage
							|| this is cFicheLocal || this is cFicheMaison);
				case eValidatedDataName.INFOS_CONSTRUCTION_VENTE_ETAT_FUTUR_ACHEVEMENT:
					return true;
				default:
					return true;
			}
		}

		/// <summary>
		/// Starts from the base class list and appends to it; several branches also overwrite
		/// fields, so validation has side effects.
		/// </summary>
		public override List<cValidationError> IsValid()
		{
			List<cValidationError> lstErreursValidation = base.IsValid();
			
			if (bolEtatFuturAchevement && bolPremiereMutation)
			{
				bolPremiereMutation = false;
				lstErreursValidation.Add(
					new cValidationError(
						this,
						eValidationSeverity.WARNING,
						eValidatedDataName.INFOS_CONSTRUCTION_PREMIERE_MUTATION,
						"Comme il s'agit d'une VEFA, il ne peut s'agir d'une première mutation."));
			}


			#region Validation de l'année de construction
			// This else-if chain adds at most one year message. For example, a non-VEFA year of
			// 12000 is reported as later than the current year and never reaches the 9999 error.
			if (!bolEtatFuturAchevement && i32AnneeConstruction > DateTime.Today.Year)
			{
				lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.INFOS_CONSTRUCTION_ANNEE_CONSTRUCTION,
						   "L'année de construction ne devrait pas être postérieure à l'année actuelle, puisqu'il ne s'agit pas d'une VEFA."));
			}
			else if (bolEtatFuturAchevement && 0 < i32AnneeConstruction && i32AnneeConstruction < DateTime.Today.Year)
			{
				lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.INFOS_CONSTRUCTION_ANNEE_CONSTRUCTION,
						   "L'année de construction ne devrait pas être antérieure à l'année actuelle, puisqu'il s'agit d'une VEFA."));
			}
			else if (0 < i32AnneeConstruction && i32AnneeConstruction < i32AnneeConstructionMinimale)
			{
				lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.INFOS_CONSTRUCTION_ANNEE_CONSTRUCTION,
						   string.Format("L'année de construction ne devrait pas être antérieure à {0}.",
									i32AnneeConstructionMinimale)));
			}
			else if (i32AnneeConstruction > 9999)
			{
				lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.INFOS_CONSTRUCTION_ANNEE_CONSTRUCTION,
						   "L'année de construction est supérieure à 9999."));
			}
			#endregion

			#region Validation de l'époque de construction
			// With VEFA on, an epoch that ended before the current year is an error, e.g.
			// DE_1992_A_2000, whose last year is 2000.
			if (bolEtatFuturAchevement && DateTime.Today.Year > AnneeFinEpoqueConstruction(EpoqueConstruction))
			{
				lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.INFOS_CONSTRUCTION_EPOQUE_CONSTRUCTION,
						   " La période de construction est incompatible avec le choix VEFA"));
			}
			else if (0 < i32AnneeConstruction && EpoqueConstruction != eEpoqueConstruction.INCONNUE && (i32AnneeConstruction < AnneeDebutEpoqueConstruction(EpoqueConstruction) || AnneeFinEpoqueConstruction(EpoqueConstruction) < i32AnneeConstruction))
			{
				eEpoqueConstruction epoque;
				if (i32AnneeConstruction > 0)
				{
					// The scan starts from AVANT_1850, so a year that matches no range falls back
					// to it.
					epoque = eEpoqueConstruction.AVANT_1850;
					foreach (eEpoqueConstruction epoqueCourante in Enum.GetValues(typeof(eEpoqueConstruction)))
					{
						if (AnneeDebutEpoqueConstruction(epoqueCourante) <= i32AnneeConstruction && i32AnneeConstruction <= AnneeFinEpoqueConstruction(epoqueCourante))
						{
							epoque = epoqueCourante;
							break;
						}
					}

				}
				else
				{
					epoque = eEpoqueConstruction.INCONNUE;
				}
				if (!bolEtatFuturAchevement && EpoqueConstruction != epoque)
				{
					// Writes the field directly, bypassing the setter, and only when VEFA is off;
					// the message then reads the epoch back through the getter.
					_epoqueConstruction = epoque;
					lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.INFOS_CONSTRUCTION_EPOQUE_CONSTRUCTION,
							   string.Format("Comme l'année de construction est {0}, l'époque de construction a été réinitialisée à «{1}».",
										i32AnneeConstruction, cLibellesEnums.EpoqueConstructionCombo.ToString(EpoqueConstruction))));

				}
			}
			#endregion
			#region Validation de Moins5ans
			// Checks the tri-state, read through its getter, against what the year or else the
			// VEFA type implies, and reports a contradiction as an error.
			if (nbolMoins5Ans == null)
			{
				if (i32AnneeConstruction > 0)
				{
					lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.INFOS_CONSTRUCTION_MOINS_5_ANS,
							   "Le programme aurait dû pouvoir déterminer si le bien a moins de 5 ans à partir de l'année de construction."));
				}
				else if (bolEtatFuturAchevement)
				{
					lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.INFOS_CONSTRUCTION_MOINS_5_ANS,
							   "Le programme aurait dû pouvoir déterminer si le bien a moins de 5 ans vu qu'il est en VEFA."));
				}
			}
			else if (nbolMoins5Ans == true)
			{
				if (i32AnneeConstruction > 0)
				{
					// Example: for a year exactly five years back, current year minus 5 equals the
					// year, so true is reported as wrong.
					if ((DateTime.Today.Year - 5) >= i32AnneeConstruction)
					{
						lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.INFOS_CONSTRUCTION_MOINS_5_ANS,
												   string.Format("Le bien ayant été construit en {0}, il a plus de 5 ans.",
															i32AnneeConstruction)));
					}
				}
				else if (bolEtatFuturAchevement)
				{
					if (TypeEtatFuturAchevement == eTypeEtatFuturAchevement.RENOVATION)
					{
						lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.INFOS_CONSTRUCTION_MOINS_5_ANS,
												   "Comme il s'agit d'une rénovation, le bien ne devrait pas avoir moins de 5 ans."));
					}
				}
			}
			else
			{
				if (i32AnneeConstruction > 0)
				{
					if ((DateTime.Today.Year - 5) < i32AnneeConstruction)
					{
						lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.INFOS_CONSTRUCTION_MOINS_5_ANS,
												   string.Format("Le bien ayant été construit en {0}, il a moins de 5 ans.",
															i32AnneeConstruction)));
					}
				}

				else if (bolEtatFuturAchevement)
				{
					if (TypeEtatFuturAchevement != eTypeEtatFuturAchevement.RENOVATION)
					{
						lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.INFOS_CONSTRUCTION_MOINS_5_ANS,
												   "Comme il s'agit d'une VEFA, le bien devrait avoir moins de 5 ans."));
					}
				}
			}
			#endregion
			#region Validation de la VEFA
			if (!bolEtatFuturAchevement && TypeEtatFuturAchevement != eTypeEtatFuturAchevement.INCONNU)
			{
				_typeEtatFuturAchevement = eTypeEtatFuturAchevement.INCONNU;
				lstErreursValidation.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.INFOS_CONSTRUCTION_TYPE_ETAT_FUTUR_ACHEVEMENT,
										   "Comme il ne s'agit pas d'une VEFA, il n'y a pas de type de VEFA."));
			}


			#endregion
			return lstErreursValidation;
		}
		#endregion


		#region Protected members

		#region XML Serialization
		/// <summary>
		/// The base class reads its own attributes first. Then each raw field is read from the node
		/// and falls back to its _DEFAULT_VALUES entry.
		/// </summary>
		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			base.OnDeserializing(pDeserialisedNode);
			// Assigns the field directly, so the setter's folding of values below 1 is not applied
			// to loaded data.
			_i32AnneeConstruction = i32GetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strANNEE_CONSTRUCTION, _DEFAULT_VALUES.i32ANNEE_CONSTRUCTION);
			_epoqueConstruction = cXmlAttributesValues.EpoqueContruction.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strEPOQUE_CONSTRUCTION, false), _DEFAULT_VALUES.EPOQUE_CONSTRUCTION);
			_bolEtatFuturAchevement = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strVENTE_ETAT_FUTUR_ACHEVEMENT, _DEFAULT_VALUES.bolETAT_FUTUR_ACHEVEMENT);
			_typeEtatFuturAchevement = cXmlAttributesValues.TypeEtatFuturAchevement.FromString(strGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strTYPE_ETAT_FUTUR_ACHEVEMENT, false), _DEFAULT_VALUES.TYPE_ETAT_FUTUR_ACHEVEMENT);
			_nbolMoins5Ans = nbolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strMOINS_5_ANS, _DEFAULT_VALUES.nbolMOINS_5_ANS);
			_bolPremiereMutation = bolGetAttributeValue(pDeserialisedNode, _ATTRIBUTES.strPREMIERE_MUTATION, _DEFAULT_VALUES.bolPREMIERE_MUTATION);
		}

		/// <summary>
		/// Writes getter values rather than raw fields, so reloaded data can differ from the fields
		/// in memory. For example, a VEFA property with no year whose type does not read RENOVATION
		/// is written with moins-5-ans true even when its stored tri-state was null.
		/// </summary>
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			base.OnSerializing(pSerialisedNode);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strANNEE_CONSTRUCTION, i32AnneeConstruction);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strEPOQUE_CONSTRUCTION, cXmlAttributesValues.EpoqueContruction.ToString(EpoqueConstruction));
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strVENTE_ETAT_FUTUR_ACHEVEMENT, bolEtatFuturAchevement);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strTYPE_ETAT_FUTUR_ACHEVEMENT, cXmlAttributesValues.TypeEtatFuturAchevement.ToString(TypeEtatFuturAchevement));
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strMOINS_5_ANS, nbolMoins5Ans, false);
			AddAttributeToNode(pSerialisedNode, _ATTRIBUTES.strPREMIERE_MUTATION, bolPremiereMutation);
		}
		#endregion

		#endregion
	}
}
