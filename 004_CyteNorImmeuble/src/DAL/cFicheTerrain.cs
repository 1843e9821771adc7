/*
 * Models the land part of a property description. It holds usage, serviceability, frontage width,
 * land area, COS, SHON and POS, and turns them into a French designation sentence, a list of
 * validation errors, a list of changes against another land description, and XML attributes. Land
 * area, COS and SHON are tied by SHON = area × COS rounded to two decimals, and each of their
 * setters recomputes one of the other two. Usage decides through IsDataModifiable what the getters
 * expose, what IsValid checks and what OnSerializing writes. OnDeserializing fills the fields
 * directly, so stored values load without the setters' recalculations or usage rules.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.XML;
namespace CyteNor.Immeuble.DAL
{
	public class cFicheTerrain : cImmeubleDescription, IModificationsLister<cFicheTerrain>
	{
		/// <summary>
		/// Names of the XML attributes of a land description; OnDeserializing and OnSerializing
		/// spell the same names out as string literals, so a rename has to touch both places.
		/// </summary>
		private struct _ATTRIBUTES
		{
			public const string strBATIMENT_A_DEMOLIR_ENCOMBRE = "encombre";
			public const string strCOS = "cos";
			public const string strLARGEUR = "largeur";
			public const string strPOS = "pos";
			public const string strPOS_AUTRE = "pos-autre";
			public const string strSHON = "shon";
			public const string strSURFACE_TERRAIN = "surface-terrain";
			public const string strUSAGE = "usage";
			public const string strVIABILITE = "viabilite";
		}
		/// <summary>
		/// Match the values the constructors assign when there is no source description to copy.
		/// </summary>
		public struct _DEFAULT_VALUES
		{
			public const eOuiNonInconnu BATIMENT_A_DEMOLIR_ENCOMBRE = eOuiNonInconnu.INCONNU;
			public const int i32LARGEUR = 0;
			public const ePOS POS = ePOS.INCONNU;
			public const string POS_AUTRE = "";
			public const eUsageTerrain USAGE = eUsageTerrain.INCONNU;
			public const eViabilite VIABILITE = eViabilite.INCONNUE;
			public const decimal decCOS = 0m;
			public const decimal decSHON = 0m;
			public const decimal decSURFACE_TERRAIN = 0m;
		}
		/// <summary>
		/// Kept at NON while usage is caravaning or non-constructible; both the Usage setter and
		/// this field's own setter enforce it.
		/// </summary>
		private eOuiNonInconnu _batimentADemolir_Encombre;
		/// <summary>
		/// Held as a cTaux and exposed as a decimal by decCOS, which wraps each assigned value in a
		/// new cTaux.
		/// </summary>
		private cTaux _COS;
		private int _i32Largeur;
		private decimal _decSHON;
		private decimal _decSurfaceTerrain;
		private ePOS _POS;
		private string _strPOS_Autre;
		private eUsageTerrain _usage;
		private eViabilite _viabilite;
		public eOuiNonInconnu BatimentADemolir_Encombre
		{
			get
			{
				return this._batimentADemolir_Encombre;
			}
			// While usage is caravaning or non-constructible, the incoming value is ignored and
			// NON is stored. Callers should therefore set Usage before this property, or an OUI
			// can be silently dropped.
			set
			{
				if (this._usage == eUsageTerrain.LOISIR_CARAVANING || this._usage == eUsageTerrain.NON_CONSTRUCTIBLE)
				{
					this._batimentADemolir_Encombre = eOuiNonInconnu.NON;
				}
				else
				{
					this._batimentADemolir_Encombre = value;
				}
			}
		}
		public decimal decCOS
		{
			// Usage-gated getters like this one return a neutral value (0, INCONNU or an empty
			// string) while the field keeps its content. Switching usage away and back therefore
			// brings the old value back.
			get
			{
				if (this.IsDataModifiable(eValidatedDataName.TERRAIN_COS))
				{
					return this._COS;
				}
				return 0m;
			}
			// Setting the COS recomputes the SHON from the stored area. For example, area 1000 and
			// COS 0.4 give SHON 400; with an area of 0 the SHON becomes 0.
			set
			{
				this._COS = new cTaux(value);
				this._decSHON = Math.Round(this._decSurfaceTerrain * this._COS, 2);
			}
		}
		public int i32Largeur
		{
			get
			{
				return this._i32Largeur;
			}
			set
			{
				this._i32Largeur = value;
			}
		}
		public decimal decSHON
		{
			get
			{
				if (this.IsDataModifiable(eValidatedDataName.TERRAIN_SHON))
				{
					return this._decSHON;
				}
				return 0m;
			}
			// The value is rounded to two decimals, then the COS is derived as SHON / area. For
			// example, SHON 500 on 1000 m² gives COS 0.5. With an area of 0 the COS is left as it
			// was, which also avoids a division by zero.
			set
			{
				this._decSHON = Math.Round(value, 2);
				if (this._decSurfaceTerrain != 0m)
				{
					this._COS = new cTaux(this._decSHON / this._decSurfaceTerrain);
				}
			}
		}
		public decimal decSurfaceTerrain
		{
			get
			{
				if (this.IsDataModifiable(eValidatedDataName.TERRAIN_SURFACE_TERRAIN))
				{
					return this._decSurfaceTerrain;
				}
				return 0m;
			}
			// The area is rounded to two decimals. Setting it to 0 leaves both COS and SHON
			// untouched. For example, with SHON 0 and COS 0.4, an area of 800 gives SHON 320; with
			// SHON 400, an area of 800 gives COS 0.5.
			set
			{
				this._decSurfaceTerrain = Math.Round(value, 2);
				if (this._decSurfaceTerrain != 0m)
				{
					// The COS is worked out again from the stored SHON, which is kept as it is. If
					// the SHON is still 0, the SHON is computed from the stored COS instead.
					if (this._decSHON != 0m)
					{
						this._COS = new cTaux(this._decSHON / this._decSurfaceTerrain);
					}
					else
					{
						this._decSHON = Math.Round(this._decSurfaceTerrain * this._COS, 2);
					}
				}
			}
		}
		public ePOS POS
		{
			get
			{
				if (this.IsDataModifiable(eValidatedDataName.TERRAIN_POS))
				{
					return this._POS;
				}
				return ePOS.INCONNU;
			}
			set
			{
				this._POS = value;
			}
		}
		public string strPOS_Autre
		{
			get
			{
				// IsDataModifiable tests the POS getter, which already returns INCONNU outside the
				// buildable usages, so the free text is hidden both then and whenever POS is not
				// AUTRE.
				if (this.IsDataModifiable(eValidatedDataName.TERRAIN_POS_AUTRE))
				{
					return this._strPOS_Autre;
				}
				return "";
			}
			set
			{
				// Null and empty both become an empty string. Other text is trimmed, so whitespace
				// only also ends up empty.
				if (string.IsNullOrEmpty(value))
				{
					this._strPOS_Autre = "";
					return;
				}
				this._strPOS_Autre = value.Trim();
			}
		}
		public override eTypeFiche TypeFiche
		{
			get
			{
				return eTypeFiche.TERRAIN;
			}
		}
		public eUsageTerrain Usage
		{
			get
			{
				return this._usage;
			}
			set
			{
				// Moving to caravaning or non-constructible forces the encombre field to NON
				// before the usage is stored. Moving back to another usage leaves it at NON.
				if (value == eUsageTerrain.LOISIR_CARAVANING || value == eUsageTerrain.NON_CONSTRUCTIBLE)
				{
					this._batimentADemolir_Encombre = eOuiNonInconnu.NON;
				}
				this._usage = value;
			}
		}
		public eViabilite Viabilite
		{
			get
			{
				// When the owning property is a lotissement, the land always reports VIABILISE
				// whatever is stored; the stored value shows again if the parent's nature changes.
				if (base.Parent != null && base.Parent.Nature == eNatureImmeuble.Lotissement)
				{
					return eViabilite.VIABILISE;
				}
				return this._viabilite;
			}
			set
			{
				this._viabilite = value;
			}
		}
		public cFicheTerrain(cImmeuble pParent) : base(pParent)
		{
			this._batimentADemolir_Encombre = eOuiNonInconnu.INCONNU;
			this._COS = new cTaux(0m);
			this._i32Largeur = 0;
			this._decSHON = 0m;
			this._decSurfaceTerrain = 0m;
			this._POS = ePOS.INCONNU;
			this._strPOS_Autre = "";
			this._usage = eUsageTerrain.INCONNU;
			this._viabilite = eViabilite.INCONNUE;
		}
		/// <summary>
		/// The base constructor copies the common data. If the source is not a land description,
		/// the land fields get their defaults instead.
		/// </summary>
		public cFicheTerrain(cImmeuble pParent, cImmeubleDescription pImmeubleDescription) : base(pParent, pImmeubleDescription)
		{
			cFicheTerrain ficheTerrain = pImmeubleDescription as cFicheTerrain;
			if (ficheTerrain == null)
			{
				this._batimentADemolir_Encombre = eOuiNonInconnu.INCONNU;
				this._COS = new cTaux(0m);
				this._i32Largeur = 0;
				this._decSHON = 0m;
				this._decSurfaceTerrain = 0m;
				this._POS = ePOS.INCONNU;
				this._strPOS_Autre = "";
				this._usage = eUsageTerrain.INCONNU;
				this._viabilite = eViabilite.INCONNUE;
				return;
			}
			this._batimentADemolir_Encombre = ficheTerrain._batimentADemolir_Encombre;
			// Gives the copy a cTaux instance of its own rather than sharing the source's.
			this._COS = new cTaux(ficheTerrain._COS);
			this._i32Largeur = ficheTerrain._i32Largeur;
			this._decSHON = ficheTerrain._decSHON;
			this._decSurfaceTerrain = ficheTerrain._decSurfaceTerrain;
			this._POS = ficheTerrain._POS;
			this._strPOS_Autre = ficheTerrain._strPOS_Autre;
			this._usage = ficheTerrain._usage;
			this._viabilite = ficheTerrain._viabilite;
		}
		/// <summary>
		/// Typed copy used by Clone; a null source yields the same defaults as the first
		/// constructor.
		/// </summary>
		public cFicheTerrain(cImmeuble pParent, cFicheTerrain pFicheTerrain) : base(pParent, pFicheTerrain)
		{
			if (pFicheTerrain == null)
			{
				this._batimentADemolir_Encombre = eOuiNonInconnu.INCONNU;
				this._COS = new cTaux(0m);
				this._i32Largeur = 0;
				this._decSHON = 0m;
				this._decSurfaceTerrain = 0m;
				this._POS = ePOS.INCONNU;
				this._strPOS_Autre = "";
				this._usage = eUsageTerrain.INCONNU;
				this._viabilite = eViabilite.INCONNUE;
				return;
			}
			this._batimentADemolir_Encombre = pFicheTerrain._batimentADemolir_Encombre;
			this._COS = new cTaux(pFicheTerrain._COS);
			this._i32Largeur = pFicheTerrain._i32Largeur;
			this._decSHON = pFicheTerrain._decSHON;
			this._decSurfaceTerrain = pFicheTerrain._decSurfaceTerrain;
			this._POS = pFicheTerrain._POS;
			this._strPOS_Autre = pFicheTerrain._strPOS_Autre;
			this._usage = pFicheTerrain._usage;
			this._viabilite = pFicheTerrain._viabilite;
		}
		public override cImmeubleDescription Clone()
		{
			// The clone keeps the same parent property.
			return new cFicheTerrain(base.Parent, this);
		}
		public override string strGetDesignation()
		{
			// For example, a buildable housing usage, VIABILISE, width 12, area 500, SHON 200 and
			// encombre NON give "Un terrain constructible à usage d'habitations, viabilisé, d'une
			// largeur de 12 m, d'une superficie totale de 500 m², avec un SHON de 200 m², libre de
			// tout encombrement."
			StringBuilder stringBuilder = new StringBuilder();
			switch (this.Usage)
			{
			case eUsageTerrain.ADMINISTRATION:
				stringBuilder.Append("Un terrain à usage administratif");
				break;
			case eUsageTerrain.COLLECTIF_HABITATION:
				stringBuilder.Append("Un terrain à usage d'habitations collectives");
				break;
			case eUsageTerrain.COLLECTIF_MIXTE:
				stringBuilder.Append("Un terrain à usage collectif professionnel et d'habitations");
				break;
			case eUsageTerrain.CONSTRUCTIBLE_A_USAGE_PARKING:
				stringBuilder.Append("Un terrain constructible à usage de parkings");
				break;
			case eUsageTerrain.CONSTRUCTIBLE_HABITATION_MIXTE:
				stringBuilder.Append("Un terrain constructible à usage d'habitations");
				break;
			case eUsageTerrain.CONSTRUCTIBLE_PROFESSIONNEL:
				stringBuilder.Append("Un terrain constructible à usage professionnel");
				break;
			case eUsageTerrain.LOISIR_CARAVANING:
				stringBuilder.Append("Un terrain à usage de loisir/caravaning");
				break;
			case eUsageTerrain.NON_CONSTRUCTIBLE:
				stringBuilder.Append("Un terrain non constructible");
				break;
			default:
				stringBuilder.Append("Un terrain");
				break;
			}
			// INCONNUE adds no phrase; the value is read through the getter, so a lotissement
			// parent always prints "viabilisé".
			switch (this.Viabilite)
			{
			case eViabilite.NON_VIABILISABLE:
				stringBuilder.Append(", non viabilisable");
				break;
			case eViabilite.VIABILISABLE:
				stringBuilder.Append(", viabilisable");
				break;
			case eViabilite.VIABILISE:
				stringBuilder.Append(", viabilisé");
				break;
			}
			// A width of 0 or less is left out of the sentence.
			if (this.i32Largeur > 0)
			{
				stringBuilder.Append(", d'une largeur de ");
				stringBuilder.Append(this.i32Largeur);
				stringBuilder.Append(" m");
			}
			// Area and SHON are only mentioned for an unknown usage or one of the buildable
			// usages, and each only when above 0.
			if (this.Usage == eUsageTerrain.INCONNU || this.Usage == eUsageTerrain.COLLECTIF_HABITATION || this.Usage == eUsageTerrain.COLLECTIF_MIXTE || this.Usage == eUsageTerrain.CONSTRUCTIBLE_HABITATION_MIXTE || this.Usage == eUsageTerrain.CONSTRUCTIBLE_A_USAGE_PARKING || this.Usage == eUsageTerrain.CONSTRUCTIBLE_PROFESSIONNEL)
			{
				if (this.decSurfaceTerrain > 0m)
				{
					stringBuilder.Append(", d'une superficie totale de ");
					stringBuilder.Append(this.decSurfaceTerrain);
					stringBuilder.Append(" m²");
				}
				if (this.decSHON > 0m)
				{
					stringBuilder.Append(", avec un SHON de ");
					stringBuilder.Append(this.decSHON);
					stringBuilder.Append(" m²");
				}
			}
			// INCONNU adds nothing, so the sentence goes straight to the final period.
			if (this.BatimentADemolir_Encombre == eOuiNonInconnu.NON)
			{
				stringBuilder.Append(", libre de tout encombrement");
			}
			else if (this.BatimentADemolir_Encombre == eOuiNonInconnu.OUI)
			{
				stringBuilder.Append(" et sur lequel est édifié un bâtiment à démolir");
			}
			stringBuilder.Append(".");
			return stringBuilder.ToString();
		}
		public override string strNature
		{
			get
			{
				return "Un terrain";
			}
		}
		public override bool IsDataModifiable(eValidatedDataName pDataName)
		{
			// COS, POS and SHON only count for an unknown usage or a buildable one;
			// administration, caravaning and non-constructible are excluded. Viability is editable
			// unless the parent is a lotissement, and a null parent counts as editable. The other
			// POS text counts only when POS reads AUTRE. Every other name, the land area included,
			// is always modifiable.
			switch (pDataName)
			{
			case eValidatedDataName.TERRAIN_COS:
			case eValidatedDataName.TERRAIN_POS:
			case eValidatedDataName.TERRAIN_SHON:
				return this.Usage == eUsageTerrain.INCONNU || this.Usage == eUsageTerrain.COLLECTIF_HABITATION || this.Usage == eUsageTerrain.COLLECTIF_MIXTE || this.Usage == eUsageTerrain.CONSTRUCTIBLE_HABITATION_MIXTE || this.Usage == eUsageTerrain.CONSTRUCTIBLE_A_USAGE_PARKING || this.Usage == eUsageTerrain.CONSTRUCTIBLE_PROFESSIONNEL;
			case eValidatedDataName.TERRAIN_VIABILITE:
				return base.Parent == null || base.Parent.Nature != eNatureImmeuble.Lotissement;
			case eValidatedDataName.TERRAIN_POS_AUTRE:
				return this.POS == ePOS.AUTRE;
			default:
				return true;
			}
		}
		public override List<cValidationError> IsValid()
		{
			// Starts from the base class errors and appends the land checks. The method also
			// changes data: in the caravaning or non-constructible case it resets encombre to NON
			// after adding the warning. That state can arise after OnDeserializing, which writes
			// the field directly.
			List<cValidationError> list = base.IsValid();
			if (this.Usage == eUsageTerrain.LOISIR_CARAVANING && this.BatimentADemolir_Encombre != eOuiNonInconnu.NON)
			{
				list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_ENCOMBRE, "Comme l'usage est le loisir/caravaning, le terrain n'est pas encombré."));
				this.BatimentADemolir_Encombre = eOuiNonInconnu.NON;
			}
			else if (this.Usage == eUsageTerrain.NON_CONSTRUCTIBLE && this.BatimentADemolir_Encombre != eOuiNonInconnu.NON)
			{
				list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_ENCOMBRE, "Comme il n'est pas constructible, le terrain n'est pas encombré."));
				this.BatimentADemolir_Encombre = eOuiNonInconnu.NON;
			}
			// A valid width lies between 0 and 999 inclusive.
			if (this.i32Largeur < 0)
			{
				list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_LARGEUR, "La largeur de la façade ne peut pas être négative."));
			}
			else if (this.i32Largeur > 999)
			{
				list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_LARGEUR, "La largeur de la façade ne peut excéder les 999 m."));
			}
			// The COS checks are exclusive and run in order: a negative value is an error, 0 is an
			// error only for buildable usages (an unknown usage may stay at 0), exactly 1 is a
			// warning, and above 1 is an error.
			if (this.IsDataModifiable(eValidatedDataName.TERRAIN_COS))
			{
				if (this.decCOS < 0m)
				{
					list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_COS, "Le Coefficient d'Occupation des Sols (COS) ne peut pas être négatif."));
				}
				else if (this.decCOS == 0m && (this.Usage == eUsageTerrain.COLLECTIF_HABITATION || this.Usage == eUsageTerrain.COLLECTIF_MIXTE || this.Usage == eUsageTerrain.CONSTRUCTIBLE_HABITATION_MIXTE || this.Usage == eUsageTerrain.CONSTRUCTIBLE_A_USAGE_PARKING || this.Usage == eUsageTerrain.CONSTRUCTIBLE_PROFESSIONNEL))
				{
					list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_COS, "Le Coefficient d'Occupation des Sols (COS) n'est pas renseigné."));
				}
				else if (this.decCOS == 1m)
				{
					list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_COS, "Un Coefficient d'Occupation des Sols (COS) de 1,000 n'est normalement pas possible."));
				}
				else if (this.decCOS > 1m)
				{
					list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_COS, "Le Coefficient d'Occupation des Sols (COS) doit être compris entre 0 et 1."));
				}
			}
			// Reported only for buildable usages, when POS is unknown or AUTRE without any text.
			if (this.IsDataModifiable(eValidatedDataName.TERRAIN_POS) && (this.Usage == eUsageTerrain.COLLECTIF_HABITATION || this.Usage == eUsageTerrain.COLLECTIF_MIXTE || this.Usage == eUsageTerrain.CONSTRUCTIBLE_HABITATION_MIXTE || this.Usage == eUsageTerrain.CONSTRUCTIBLE_A_USAGE_PARKING || this.Usage == eUsageTerrain.CONSTRUCTIBLE_PROFESSIONNEL) && (this.POS == ePOS.INCONNU || (this.POS == ePOS.AUTRE && string.IsNullOrEmpty(this.strPOS_Autre))))
			{
				list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_POS, "Le Plan d'Occupation des Sols (POS) n'est pas renseigné."));
			}
			if (this.IsDataModifiable(eValidatedDataName.TERRAIN_SHON))
			{
				if (this.decSHON < 0m)
				{
					list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_SHON, "La Surface Hors Œuvre Nette (SHON) ne peut pas être négative."));
				}
				else if (this.Usage != eUsageTerrain.ADMINISTRATION)
				{
					if (this.decSHON == 0m)
					{
						list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_SHON, "La Surface Hors Œuvre Nette (SHON) n'est pas renseignée."));
					}
					else if (this.decSHON != Math.Round(this.decSurfaceTerrain * this.decCOS, 2))
					{
						list.Add(new cValidationError(this, eValidationSeverity.WARNING, eValidatedDataName.TERRAIN_SURFACE_TERRAIN, "La Surface Hors Œuvre Nette (SHON) n'est pas égale au produit de la surface du terrain par le Coefficient d'Occupation des Sols (COS)."));
					}
				}
			}
			if (this.decSurfaceTerrain < 0m)
			{
				list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_SURFACE_TERRAIN, "La surface du terrain ne peut pas être négative."));
			}
			if (this.Usage == eUsageTerrain.INCONNU)
			{
				list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_USAGE, "L'usage n'est pas renseigné."));
			}
			// Reads the getter, so a lotissement parent already yields VIABILISE here.
			if (this.Viabilite == eViabilite.INCONNUE)
			{
				list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_VIABILITE, "La viabilité n'est pas renseignée."));
			}
			else if (base.Parent != null && base.Parent.Nature == eNatureImmeuble.Lotissement && this.Viabilite != eViabilite.VIABILISE)
			{
				list.Add(new cValidationError(this, eValidationSeverity.ERROR, eValidatedDataName.TERRAIN_VIABILITE, "Lorsque le terrain fait partie d'un lotissement, il est toujours viabilisé."));
			}
			return list;
		}
		public override List<cComparedValue> GetModifications(cImmeubleDescription pImmeubleDescription, string pStrNumActe)
		{
			// The cast throws InvalidCastException for a description of another type; a null
			// argument passes the cast and yields an empty list.
			return this.GetModifications((cFicheTerrain)pImmeubleDescription, pStrNumActe);
		}
		public List<cComparedValue> GetModifications(cFicheTerrain pFicheTerrain, string pStrNumActe)
		{
			// Every field is read through its getter, so hidden usage-gated values compare as 0 or
			// INCONNU. The argument's value is passed before this instance's value for each field.
			List<cComparedValue> list = new List<cComparedValue>();
			if (pFicheTerrain != null)
			{
				list.AddRange(base.GetModifications(pFicheTerrain, pStrNumActe));
				cComparedValue.GetModifications<eUsageTerrain>("Usage du terrain", pFicheTerrain.Usage, this.Usage, ref list, pStrNumActe);
				cComparedValue.GetModifications<eViabilite>("Viabilité", pFicheTerrain.Viabilite, this.Viabilite, ref list, pStrNumActe);
				cComparedValue.GetModifications<eOuiNonInconnu>("Bâtiment à démolir", pFicheTerrain.BatimentADemolir_Encombre, this.BatimentADemolir_Encombre, ref list, pStrNumActe);
				cComparedValue.GetModifications<int>("Largeur du terrain", pFicheTerrain.i32Largeur, this.i32Largeur, ref list, pStrNumActe);
				cComparedValue.GetModifications<decimal>("Surface du terrain", pFicheTerrain.decSurfaceTerrain, this.decSurfaceTerrain, ref list, pStrNumActe);
				cComparedValue.GetModifications<decimal>("COS", pFicheTerrain.decCOS, this.decCOS, ref list, pStrNumActe);
				cComparedValue.GetModifications<decimal>("SHON", pFicheTerrain.decSHON, this.decSHON, ref list, pStrNumActe);
				cComparedValue.GetModifications<ePOS>("POS", pFicheTerrain.POS, this.POS, ref list, pStrNumActe);
				cComparedValue.GetModifications("Autre POS", pFicheTerrain.strPOS_Autre, this.strPOS_Autre, ref list);
			}
			return list;
		}
		public override string TagName
		{
			get
			{
				return TAGNAME;
			}
		}
		protected override void OnDeserializing(XmlNode pDeserialisedNode)
		{
			// Fields are assigned directly, so the COS, SHON and area derivations and the usage
			// rule on encombre do not run; the values load exactly as stored.
			base.OnDeserializing(pDeserialisedNode);
			// A true bat-demolir attribute takes precedence over encombre and gives OUI.
			if (this.bolGetAttributeValue(pDeserialisedNode, "bat-demolir", false))
			{
				this._batimentADemolir_Encombre = eOuiNonInconnu.OUI;
			}
			else
			{
				this._batimentADemolir_Encombre = cXmlAttributesValues.OuiNonInconnu.FromString(this.strGetAttributeValue(pDeserialisedNode, "encombre", false), eOuiNonInconnu.INCONNU);
			}
			// The 3 matches the value OnSerializing passes when it writes cos.
			this._COS = new cTaux(this.decGetAttributeValue(pDeserialisedNode, "cos", 0m, 3));
			// largeur-facade is read first, and largeur is the fallback when it is absent or 0.
			// OnSerializing only ever writes largeur.
			this._i32Largeur = this.i32GetAttributeValue(pDeserialisedNode, "largeur-facade", 0);
			if (this._i32Largeur == 0)
			{
				this._i32Largeur = this.i32GetAttributeValue(pDeserialisedNode, "largeur", 0);
			}
			this._POS = cXmlAttributesValues.POS.FromString(this.strGetAttributeValue(pDeserialisedNode, "pos", false), ePOS.INCONNU);
			this._strPOS_Autre = this.strGetAttributeValue(pDeserialisedNode, "pos-autre", false);
			this._decSHON = this.decGetAttributeValue(pDeserialisedNode, "shon", 0m);
			this._decSurfaceTerrain = this.decGetAttributeValue(pDeserialisedNode, "surface-terrain", 0m);
			this._usage = cXmlAttributesValues.UsageTerrain.FromString(this.strGetAttributeValue(pDeserialisedNode, "usage", false), eUsageTerrain.INCONNU);
			this._viabilite = cXmlAttributesValues.Viabilite.FromString(this.strGetAttributeValue(pDeserialisedNode, "viabilite", false), eViabilite.INCONNUE);
		}
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
			// Values are written through the getters, and the usage-gated attributes are skipped
			// when not modifiable, so reading them back gives their defaults. For example, an
			// administration land loses its stored COS and SHON on a round trip through XML.
			base.OnSerializing(pSerialisedNode);
			base.AddAttributeToNode(pSerialisedNode, "encombre", cXmlAttributesValues.OuiNonInconnu.ToString(this.BatimentADemolir_Encombre));
			base.AddAttributeToNode(pSerialisedNode, "largeur", this.i32Largeur);
			base.AddAttributeToNode(pSerialisedNode, "surface-terrain", this.decSurfaceTerrain, 2);
			if (this.IsDataModifiable(eValidatedDataName.TERRAIN_COS))
			{
				base.AddAttributeToNode(pSerialisedNode, "cos", this.decCOS, 3);
			}
			if (this.IsDataModifiable(eValidatedDataName.TERRAIN_POS))
			{
				base.AddAttributeToNode(pSerialisedNode, "pos", cXmlAttributesValues.POS.ToString(this.POS));
			}
			if (this.IsDataModifiable(eValidatedDataName.TERRAIN_POS_AUTRE))
			{
				base.AddAttributeToNode(pSerialisedNode, "pos-autre", this.strPOS_Autre);
			}
			if (this.IsDataModifiable(eValidatedDataName.TERRAIN_SHON))
			{
				base.AddAttributeToNode(pSerialisedNode, "shon", this.decSHON, 2);
			}
			base.AddAttributeToNode(pSerialisedNode, "usage", cXmlAttributesValues.UsageTerrain.ToString(this.Usage));
			// Comes from the getter, so under a lotissement parent the serviceable value is
			// written even if the field holds something else.
			base.AddAttributeToNode(pSerialisedNode, "viabilite", cXmlAttributesValues.Viabilite.ToString(this.Viabilite));
		}
	}
}
