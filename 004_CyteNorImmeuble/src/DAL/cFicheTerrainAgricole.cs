using System;
using System.Text;
using System.Collections.Generic;
using System.Xml;

using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.XML;
using CyteNor.Common.Compare;

namespace CyteNor.Immeuble.DAL
{

	/// <summary>
	/// The building and wood flags inherited from cFicheAgricole are overridden so that the kind of
	/// agricultural property decides them, and the type implements IModificationsLister for itself.
	/// </summary>
	public class cFicheTerrainAgricole :
		cFicheAgricole, IModificationsLister<cFicheTerrainAgricole>
	{

		#region Subclasses

		/// <summary>
		/// Starting values used by the constructors, by the list setters when given null, and by
		/// the XML reader as fallbacks for some enums.
		/// </summary>
		public struct _DEFAULT_VALUES
		{
			public const eDroitProduire DROIT_A_PRODUIRE = eDroitProduire.INCONNU;
			public static readonly decimal decSURFACE_BATIE = 0;
			public static readonly decimal decSURFACE_TERRES_AGRICOLES = 0;
			public static readonly decimal decSURFACE_TERRES_BOISEES = 0;
			/// <summary>
			/// A property rather than a field: every read builds a new list, so each record gets
			/// its own list and adding to one record's list never changes another's.
			/// </summary>
			public static List<eTypeBois> lstTYPES_BOIS { get { return new List<eTypeBois>(); } }
			public static List<eTypeTerres> lstTYPES_TERRES_AGRICOLES { get { return new List<eTypeTerres>(); } }
			public const string strBATIMENTS_SPECIALISES = "";
			public const eOuiNonInconnu TERRES_AGRICOLES = eOuiNonInconnu.INCONNU;
			public const eTypeBienAgricole TYPE_BIEN_AGRICOLE = eTypeBienAgricole.INCONNU;
		}

		/// <summary>
		/// Attribute names written by OnSerializing and read back by OnDeserializing; renaming one
		/// means documents written before no longer supply that field under the new name.
		/// </summary>
		private struct _ATTRIBUTES
		{
			public const string strBATIMENTS_SPECIALISES = "bat-spec";
			public const string strDROIT_A_PRODUIRE = "droit-prod";
			public const string strSURFACE_BATIE = "srf-batie";
			public const string strSURFACE_TERRES_AGRICOLES = "srf-terres";
			public const string strSURFACE_TERRES_BOISEES = "srf-bois";
			public const string strTERRES_AGRICOLES = "terres-agri";
			public const string strTYPE_BIEN_AGRICOLE = "type-bien";
			public const string strTYPES_BOIS = "type-bois";
			public const string strTYPES_TERRES_AGRICOLES = "type-terres";
		}

		#endregion Subclasses

		#region Fields
#pragma warning restore
		/// <summary>
		/// Joins the wood type codes into one attribute when writing and splits them when reading,
		/// so both directions depend on this single value.
		/// </summary>
		private const char _cSEPARATEUR_TYPES_BOIS = ',';
		private eDroitProduire _droitProduire;
		private decimal _decSurfaceBatie;
		private decimal _decSurfaceTerresAgricoles;
		private decimal _decSurfaceTerresBoisees;
		/// <summary>
		/// Stored wood types; it may be the caller's own list, because the setter keeps the
		/// reference it is given.
		/// </summary>
		private List<eTypeBois> _lstTypesBois;
		/// <summary>
		/// Same role as the wood separator, for the farmland type codes.
		/// </summary>
		private const char _cSEPARATEUR_TYPES_TERRES_AGRICOLES = ',';
		private List<eTypeTerres> _lstTypesTerresAgricoles;
		/// <summary>
		/// Holds trimmed text when set through the property, but the raw attribute text when loaded
		/// from XML.
		/// </summary>
		private string _strBatimentsSpecialises;
		/// <summary>
		/// Read only by TerresAgricoles for a kind outside the six it lists; for those six the flag
		/// is derived from the kind.
		/// </summary>
		private eOuiNonInconnu _terresAgricoles;
		private eTypeBienAgricole _typeBienAgricole;
#pragma warning restore
		#endregion Fields

		/// <summary>
		/// Crée une nouvelle fiche de terrain agricole.
		/// </summary>
		/// <param name="pParent"></param>
		public cFicheTerrainAgricole( cImmeuble pParent )
			: base( pParent )
		{
			// Every field starts at its default, and each list default is a fresh empty list owned
			// by this instance.
			_droitProduire = _DEFAULT_VALUES.DROIT_A_PRODUIRE;
			_decSurfaceBatie = _DEFAULT_VALUES.decSURFACE_BATIE;
			_decSurfaceTerresAgricoles = _DEFAULT_VALUES.decSURFACE_TERRES_AGRICOLES;
			_decSurfaceTerresBoisees = _DEFAULT_VALUES.decSURFACE_TERRES_BOISEES;
			_lstTypesBois = _DEFAULT_VALUES.lstTYPES_BOIS;
			_lstTypesTerresAgricoles = _DEFAULT_VALUES.lstTYPES_TERRES_AGRICOLES;
			_strBatimentsSpecialises = _DEFAULT_VALUES.strBATIMENTS_SPECIALISES;
			_terresAgricoles = _DEFAULT_VALUES.TERRES_AGRICOLES;
			_typeBienAgricole = _DEFAULT_VALUES.TYPE_BIEN_AGRICOLE;
		}

		/// <summary>
		/// Crée une nouvelle fiche de terrain agricole d'après une description existante.
		/// </summary>
		/// <param name="pParent"></param>
		/// <param name="pImmeubleDescription"></param>
		public cFicheTerrainAgricole( cImmeuble pParent, cImmeubleDescription pImmeubleDescription )
			: base( pParent, pImmeubleDescription )
		{
			// Copie des valeurs de la description d'origine.
			cFicheTerrainAgricole lFicheTerrainAgricole = pImmeubleDescription as cFicheTerrainAgricole;
			// The description is cast with as, so a description of another type, or null, yields
			// null here and every field of this class falls back to its default.
			if ( lFicheTerrainAgricole == null )
			{
				// Ne devrait jamais arriver grâce aux contrôles effectués sur le paramètre pImmeubleDescription.

				_droitProduire = _DEFAULT_VALUES.DROIT_A_PRODUIRE;
				_decSurfaceBatie = _DEFAULT_VALUES.decSURFACE_BATIE;
				_decSurfaceTerresAgricoles = _DEFAULT_VALUES.decSURFACE_TERRES_AGRICOLES;
				_decSurfaceTerresBoisees = _DEFAULT_VALUES.decSURFACE_TERRES_BOISEES;
				_lstTypesBois = _DEFAULT_VALUES.lstTYPES_BOIS;
				_lstTypesTerresAgricoles = _DEFAULT_VALUES.lstTYPES_TERRES_AGRICOLES;
				_strBatimentsSpecialises = _DEFAULT_VALUES.strBATIMENTS_SPECIALISES;
				_terresAgricoles = _DEFAULT_VALUES.TERRES_AGRICOLES;
				_typeBienAgricole = _DEFAULT_VALUES.TYPE_BIEN_AGRICOLE;
			}
			else
			{
				_droitProduire = lFicheTerrainAgricole._droitProduire;
				_decSurfaceBatie = lFicheTerrainAgricole._decSurfaceBatie;
				_decSurfaceTerresAgricoles = lFicheTerrainAgricole._decSurfaceTerresAgricoles;
				_decSurfaceTerresBoisees = lFicheTerrainAgricole._decSurfaceTerresBoisees;
				// The lists are copied item by item, so later edits to this record's lists do not
				// reach the source record; the other fields are enums, decimals or strings and
				// need no deep copy.
				_lstTypesBois = new List<eTypeBois>();
				foreach ( eTypeBois lTypeBoisItem in lFicheTerrainAgricole._lstTypesBois )
				{
					_lstTypesBois.Add( lTypeBoisItem );
				}
				_lstTypesTerresAgricoles = new List<eTypeTerres>();
				foreach ( eTypeTerres lTypeTerresItem in lFicheTerrainAgricole._lstTypesTerresAgricoles )
				{
					_lstTypesTerresAgricoles.Add( lTypeTerresItem );
				}
				_strBatimentsSpecialises = lFicheTerrainAgricole._strBatimentsSpecialises;
				_terresAgricoles = lFicheTerrainAgricole._terresAgricoles;
				_typeBienAgricole = lFicheTerrainAgricole._typeBienAgricole;
			}
		}

		/// <summary>
		/// Crée une nouvelle fiche de terrain agricole d'après une autre.
		/// </summary>
		/// <param name="pParent"></param>
		/// <param name="pFicheTerrainAgricole"></param>
		public cFicheTerrainAgricole( cImmeuble pParent, cFicheTerrainAgricole pFicheTerrainAgricole )
			: base( pParent, pFicheTerrainAgricole )
		{
			// Copie des valeurs de la fiche d'origine.
			if ( pFicheTerrainAgricole == null )
			{
				// A null source gives the same defaults as the first constructor.
				_droitProduire = _DEFAULT_VALUES.DROIT_A_PRODUIRE;
				_decSurfaceBatie = _DEFAULT_VALUES.decSURFACE_BATIE;
				_decSurfaceTerresAgricoles = _DEFAULT_VALUES.decSURFACE_TERRES_AGRICOLES;
				_decSurfaceTerresBoisees = _DEFAULT_VALUES.decSURFACE_TERRES_BOISEES;
				_lstTypesBois = _DEFAULT_VALUES.lstTYPES_BOIS;
				_lstTypesTerresAgricoles = _DEFAULT_VALUES.lstTYPES_TERRES_AGRICOLES;
				_strBatimentsSpecialises = _DEFAULT_VALUES.strBATIMENTS_SPECIALISES;
				_terresAgricoles = _DEFAULT_VALUES.TERRES_AGRICOLES;
				_typeBienAgricole = _DEFAULT_VALUES.TYPE_BIEN_AGRICOLE;
			}
			else
			{
				_droitProduire = pFicheTerrainAgricole._droitProduire;
				_decSurfaceBatie = pFicheTerrainAgricole._decSurfaceBatie;
				_decSurfaceTerresAgricoles = pFicheTerrainAgricole._decSurfaceTerresAgricoles;
				_decSurfaceTerresBoisees = pFicheTerrainAgricole._decSurfaceTerresBoisees;
				// Item-by-item copy again, so the copy and the source never share a list instance.
				_lstTypesBois = new List<eTypeBois>();
				foreach ( eTypeBois lTypeBoisItem in pFicheTerrainAgricole._lstTypesBois )
				{
					_lstTypesBois.Add( lTypeBoisItem );
				}
				_lstTypesTerresAgricoles = new List<eTypeTerres>();
				foreach ( eTypeTerres lTypeTerresItem in pFicheTerrainAgricole._lstTypesTerresAgricoles )
				{
					_lstTypesTerresAgricoles.Add( lTypeTerresItem );
				}
				_strBatimentsSpecialises = pFicheTerrainAgricole._strBatimentsSpecialises;
				_terresAgricoles = pFicheTerrainAgricole._terresAgricoles;
				_typeBienAgricole = pFicheTerrainAgricole._typeBienAgricole;
			}
		}

		#region Properties

		/// <summary>
		/// For BATIMENT, DOMAINE and GRANDE_PROPRIETE_AGRICOLE the stored base value is reported;
		/// the wood, farmland and unknown kinds have no buildings and read NON; any other kind
		/// reads INCONNU.
		/// </summary>
		public override eOuiNonInconnu BatimentsExploitation
		{
			get
			{
				if ( ( TypeBienAgricole == eTypeBienAgricole.BATIMENT ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.DOMAINE ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.GRANDE_PROPRIETE_AGRICOLE ) )
				{
					return base.BatimentsExploitation;
				}
				else if ( ( TypeBienAgricole == eTypeBienAgricole.BOIS_FUTAIES_TAILLIS ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.TERRES ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.INCONNU ) )
				{
					return eOuiNonInconnu.NON;
				}
				else
				{
					return eOuiNonInconnu.INCONNU;
				}
			}
			set
			{
				// The value is stored in the base before the check below, so the getters that
				// check calls already see it.
				base.BatimentsExploitation = value;
				// For the three building kinds at least one building flag must read OUI; this
				// check goes through the overridden BatimentsHabitation getter, which for these
				// kinds already reports OUI whenever base.BatimentsExploitation is not OUI.
				if ( ( TypeBienAgricole == eTypeBienAgricole.BATIMENT ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.DOMAINE ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.GRANDE_PROPRIETE_AGRICOLE ) )
				{
					if ( ( value != eOuiNonInconnu.OUI ) && ( BatimentsHabitation != eOuiNonInconnu.OUI ) )
					{
						BatimentsHabitation = eOuiNonInconnu.OUI;
					}
				}
			}
		}

		/// <summary>
		/// For the building kinds, habitation reads OUI whenever the stored exploitation flag is
		/// not OUI, whatever is stored for habitation; for example DOMAINE with exploitation NON
		/// and stored habitation NON reads OUI. Only when exploitation is OUI is the stored
		/// habitation value returned.
		/// </summary>
		public override eOuiNonInconnu BatimentsHabitation
		{
			get
			{
				if ( ( TypeBienAgricole == eTypeBienAgricole.BATIMENT ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.DOMAINE ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.GRANDE_PROPRIETE_AGRICOLE ) )
				{
					// Reads the base value directly rather than the override, so this getter does
					// not call the BatimentsExploitation getter.
					if ( base.BatimentsExploitation != eOuiNonInconnu.OUI )
					{
						return eOuiNonInconnu.OUI;
					}
					else
					{
						return base.BatimentsHabitation;
					}
				}
				else if ( ( TypeBienAgricole == eTypeBienAgricole.BOIS_FUTAIES_TAILLIS ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.TERRES ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.INCONNU ) )
				{
					return eOuiNonInconnu.NON;
				}
				else
				{
					return eOuiNonInconnu.INCONNU;
				}
			}
			set
			{
				base.BatimentsHabitation = value;
				if ( ( TypeBienAgricole == eTypeBienAgricole.BATIMENT ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.DOMAINE ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.GRANDE_PROPRIETE_AGRICOLE ) )
				{
					// Clearing habitation on a building kind while exploitation is not OUI sets
					// exploitation to OUI; that call enters the BatimentsExploitation setter with
					// OUI, where the inner condition is false, so the two setters do not call each
					// other in a loop.
					if ( ( value != eOuiNonInconnu.OUI ) && ( BatimentsExploitation != eOuiNonInconnu.OUI ) )
					{
						BatimentsExploitation = eOuiNonInconnu.OUI;
					}
				}
			}
		}

		/// <summary>
		/// The wood kind always reads OUI, BATIMENT and INCONNU read NON, and DOMAINE,
		/// GRANDE_PROPRIETE_AGRICOLE, TERRES and any other kind fall back to the base value.
		/// </summary>
		public override eOuiNonInconnu Bois
		{
			get
			{
				if ( TypeBienAgricole == eTypeBienAgricole.BOIS_FUTAIES_TAILLIS )
				{
					return eOuiNonInconnu.OUI;
				}
				else if ( ( TypeBienAgricole == eTypeBienAgricole.BATIMENT ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.INCONNU ) )
				{
					return eOuiNonInconnu.NON;
				}
				else
				{
					return base.Bois;
				}
			}
			set
			{
				// Stores the value whatever the kind; the kind-based override is applied again on
				// every read.
				base.Bois = value;
			}
		}

		/// <summary>
		/// Type «RURALES - ADM.»
		/// Droit à produire du locataire.
		/// </summary>
		public eDroitProduire DroitProduire
		{
			get
			{
				// This name has no case of its own in IsDataModifiable, so the default case
				// applies and the value reads INCONNU while the kind is INCONNU.
				if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_DROIT_A_PRODUIRE ) )
				{
					return _droitProduire;
				}
				else
				{
					return eDroitProduire.INCONNU;
				}
			}
			set
			{
				_droitProduire = value;
			}
		}

		/// <summary>
		/// Surface bâtie (m²).
		/// </summary>
		public decimal decSurfaceBatie
		{
			get
			{
				// Visible only when either building flag reads OUI; otherwise 0 is reported,
				// though the stored value is kept and reappears once a building flag reads OUI
				// again.
				if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_BATIE ) )
				{
					return _decSurfaceBatie;
				}
				else
				{
					return 0;
				}
			}
			set
			{
				_decSurfaceBatie = value;
			}
		}

		/// <summary>
		/// Surface des terres agricoles (m²).
		/// </summary>
		public decimal decSurfaceTerresAgricoles
		{
			get
			{
				// Visible only when TerresAgricoles reads OUI, which the kinds DOMAINE,
				// GRANDE_PROPRIETE_AGRICOLE and TERRES force.
				if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TERRES_AGRICOLES ) )
				{
					return _decSurfaceTerresAgricoles;
				}
				else
				{
					return 0;
				}
			}
			set
			{
				_decSurfaceTerresAgricoles = value;
			}
		}

		/// <summary>
		/// Surface des terres boisées (m²).
		/// </summary>
		public decimal decSurfaceTerresBoisees
		{
			get
			{
				// Visible only when the derived Bois flag reads OUI, which includes the wood kind.
				if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TERRES_BOISEES ) )
				{
					return _decSurfaceTerresBoisees;
				}
				else
				{
					return 0;
				}
			}
			set
			{
				_decSurfaceTerresBoisees = value;
			}
		}

		/// <summary>
		/// Liste des types de bois.
		/// </summary>
		public List<eTypeBois> lstTypesBois
		{
			get
			{
				// When wood does not apply, a new empty list is returned, so anything a caller
				// adds to it is lost once the reference is dropped.
				if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_TYPE_BOIS ) )
				{
					return _lstTypesBois;
				}
				else
				{
					return new List<eTypeBois>();
				}
			}
			set
			{
				// Null resets to a new empty list; any other list is kept by reference, so later
				// changes the caller makes to it show up in this record.
				if ( value == null )
				{
					_lstTypesBois = _DEFAULT_VALUES.lstTYPES_BOIS;
				}
				else
				{
					_lstTypesBois = value;
				}
			}
		}

		/// <summary>
		/// Liste des types de parcelles de terres agricoles.
		/// </summary>
		public List<eTypeTerres> lstTypesTerresAgricoles
		{
			get
			{
				// When farmland does not apply, a new empty list is returned and additions to it
				// do not reach the record.
				if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_TYPE_TERRES_AGRICOLES ) )
				{
					return _lstTypesTerresAgricoles;
				}
				else
				{
					return new List<eTypeTerres>();
				}
			}
			set
			{
				if ( value == null )
				{
					_lstTypesTerresAgricoles = _DEFAULT_VALUES.lstTYPES_TERRES_AGRICOLES;
				}
				else
				{
					_lstTypesTerresAgricoles = value;
				}
			}
		}

		/// <summary>
		/// Description des bâtiments à usage exploitation spécialisés.
		/// </summary>
		public string strBatimentsSpecialises
		{
			get
			{
				// The text applies only while BatimentsExploitation reads OUI; otherwise an empty
				// string is reported.
				if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_BATIMENTS_EXPLOITATION_SPECIALISES ) )
				{
					return _strBatimentsSpecialises;
				}
				else
				{
					return "";
				}
			}
			set
			{
				// Null and empty become String.Empty and anything else is trimmed, so "  silo  "
				// is stored as "silo" and "   " as "".
				if ( String.IsNullOrEmpty( value ) )
				{
					_strBatimentsSpecialises = String.Empty;
				}
				else
				{
					_strBatimentsSpecialises = value.Trim();
				}
			}
		}

		/// <summary>
		/// Présence de terres agricoles.
		/// </summary>
		public eOuiNonInconnu TerresAgricoles
		{
			get
			{
				// DOMAINE, GRANDE_PROPRIETE_AGRICOLE and TERRES always read OUI, BATIMENT,
				// BOIS_FUTAIES_TAILLIS and INCONNU always read NON, and the stored value is used
				// only for a kind outside these six.
				if ( ( TypeBienAgricole == eTypeBienAgricole.DOMAINE ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.GRANDE_PROPRIETE_AGRICOLE ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.TERRES ) )
				{
					return eOuiNonInconnu.OUI;
				}
				else if ( ( TypeBienAgricole == eTypeBienAgricole.BATIMENT ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.BOIS_FUTAIES_TAILLIS ) ||
				   ( TypeBienAgricole == eTypeBienAgricole.INCONNU ) )
				{
					return eOuiNonInconnu.NON;
				}
				else
				{
					return _terresAgricoles;
				}
			}
			set
			{
				// Kept even though IsDataModifiable reports this flag as never editable; the value
				// only matters for a kind outside the six handled by the getter.
				_terresAgricoles = value;
			}
		}

		/// <summary>
		/// Type «RURALES - ADM.»
		/// </summary>
		public eTypeBienAgricole TypeBienAgricole
		{
			get
			{
				// IsDataModifiable answers true for this name without reading any property, so the
				// stored kind is always returned; this also ends the chain of calls, since every
				// other gated getter reaches TypeBienAgricole through IsDataModifiable.
				if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_TYPE_BIEN_AGRICOLE ) )
				{
					return _typeBienAgricole;
				}
				else
				{
					return eTypeBienAgricole.INCONNU;
				}
			}
			set
			{
				_typeBienAgricole = value;
			}
		}

		/// <summary>
		/// Always TERRAIN_AGRICOLE for this class.
		/// </summary>
		public override eTypeFiche TypeFiche
		{
			get
			{
				return eTypeFiche.TERRAIN_AGRICOLE;
			}
		}

		/// <summary>
		/// Fixe la valeur du type de terres agricoles indiqué dans une liste de type «cUniteFonciereNatureSolSituation».
		/// </summary>
		public bool this[eTypeTerres typeTerresItem]
		{
			// True adds the type once and false removes it; adding a type already present or
			// removing one that is absent does nothing. The change goes through
			// lstTypesTerresAgricoles, so while farmland does not apply it lands in a throwaway
			// empty list.
			set
			{
				if ( value )
				{
					if ( !lstTypesTerresAgricoles.Contains( typeTerresItem ) )
					{
						lstTypesTerresAgricoles.Add( typeTerresItem );
					}
				}
				else
				{
					if ( lstTypesTerresAgricoles.Contains( typeTerresItem ) )
					{
						lstTypesTerresAgricoles.Remove( typeTerresItem );
					}
				}
			}
		}

		/// <summary>
		/// Fixe la valeur du type de bois indiqué dans une liste de type «cUniteFonciereNatureSolSituation».
		/// </summary>
		public bool this[eTypeBois typeBoisItem]
		{
			// Same add-once and remove rule for wood types; while Bois does not read OUI the
			// change lands in a throwaway list.
			set
			{
				if ( value )
				{
					if ( !lstTypesBois.Contains( typeBoisItem ) )
					{
						lstTypesBois.Add( typeBoisItem );
					}
				}
				else
				{
					if ( lstTypesBois.Contains( typeBoisItem ) )
					{
						lstTypesBois.Remove( typeBoisItem );
					}
				}
			}
		}
		#endregion Properties

		#region Methods

		public override cImmeubleDescription Clone()
		{
			// Relies on the copy constructor with the same parent, so the clone gets independent
			// copies of both lists.
			return new cFicheTerrainAgricole( Parent, this );
		}

		/// <summary>
		/// Construit un libellé décrivant l'immeuble.
		/// </summary>
		public override string strGetDesignation()
		{
			// Builds the kind label followed by ", comprenant ..." clauses for buildings, wood and
			// farmland, with each surface shown only when above 0. Example: TERRES with a farmland
			// surface of 5000 and Bois not OUI gives "Des terres agricoles, comprenant 5000 m² de
			// terres agricoles.".
			StringBuilder lstrDesignation = new StringBuilder();

			// Type principal de bien agricole.
			switch ( TypeBienAgricole )
			{
				case eTypeBienAgricole.BATIMENT:
					lstrDesignation.Append( "Un bâtiment à usage agricole" );
					break;

				case eTypeBienAgricole.BOIS_FUTAIES_TAILLIS:
					lstrDesignation.Append( "Des bois/futaies/taillis" );
					break;

				case eTypeBienAgricole.DOMAINE:
					lstrDesignation.Append( "Un domaine agricole" );
					break;

				case eTypeBienAgricole.GRANDE_PROPRIETE_AGRICOLE:
					lstrDesignation.Append( "Une grande propriété agricole" );
					break;

				case eTypeBienAgricole.TERRES:
					lstrDesignation.Append( "Des terres agricoles" );
					break;

				// INCONNU and any kind without its own case share the generic label.
				case eTypeBienAgricole.INCONNU:
				default:
					lstrDesignation.Append( "Un terrain agricole" );
					break;
			}

			// Bâtiments à usage d'exploitation et/ou bâtiments à usage d'habitation.
			if ( ( BatimentsExploitation == eOuiNonInconnu.OUI ) ||
				   ( BatimentsHabitation == eOuiNonInconnu.OUI ) )
			{
				// The building clause is opened only when a building flag reads OUI, and the built
				// surface is placed before it when above 0.
				lstrDesignation.Append( ", comprenant " );
				if ( decSurfaceBatie > 0 )
				{
					lstrDesignation.Append( decSurfaceBatie );
					lstrDesignation.Append( " m² " );
				}

				if ( BatimentsExploitation == eOuiNonInconnu.OUI )
				{
					lstrDesignation.Append( "de bâtiments d'exploitation" );
				}
				if ( BatimentsHabitation == eOuiNonInconnu.OUI )
				{
					if ( BatimentsExploitation == eOuiNonInconnu.OUI )
					{
						// " et " joins habitation to exploitation only when both apply.
						lstrDesignation.Append( " et " );
					}
					lstrDesignation.Append( "de bâtiments d'habitation" );
				}
			}

			// Présence de bois.
			if ( Bois == eOuiNonInconnu.OUI )
			{
				// After a building clause, wood is joined with ", " when farmland follows, since
				// farmland adds its own " et ", and with " et " otherwise. Example: DOMAINE with
				// both buildings, wood and farmland and no surfaces gives "Un domaine agricole,
				// comprenant de bâtiments d'exploitation et de bâtiments d'habitation, de terres
				// boisées et de terres agricoles.".
				if ( ( BatimentsExploitation == eOuiNonInconnu.OUI ) ||
					   ( BatimentsHabitation == eOuiNonInconnu.OUI ) )
				{
					if ( TerresAgricoles == eOuiNonInconnu.OUI )
					{
						lstrDesignation.Append( ", " );
					}
					else
					{
						lstrDesignation.Append( " et " );
					}
				}
				else
				{
					// With no building clause before it, wood opens the ", comprenant " clause
					// itself.
					lstrDesignation.Append( ", comprenant " );
				}
				if ( decSurfaceTerresBoisees > 0 )
				{
					lstrDesignation.Append( decSurfaceTerresBoisees );
					lstrDesignation.Append( " m² " );
				}
				lstrDesignation.Append( "de terres boisées" );
			}

			// Présence de terres agricoles.
			if ( TerresAgricoles == eOuiNonInconnu.OUI )
			{
				// Farmland is always the last clause, so it takes " et " whenever any clause
				// precedes it and opens the clause otherwise.
				if ( ( BatimentsExploitation == eOuiNonInconnu.OUI ) ||
					   ( BatimentsHabitation == eOuiNonInconnu.OUI ) ||
					   ( Bois == eOuiNonInconnu.OUI ) )
				{
					lstrDesignation.Append( " et " );
				}
				else
				{
					lstrDesignation.Append( ", comprenant " );
				}
				if ( decSurfaceTerresAgricoles > 0 )
				{
					lstrDesignation.Append( decSurfaceTerresAgricoles );
					lstrDesignation.Append( " m² " );
				}
				lstrDesignation.Append( "de terres agricoles" );
			}

			// The closing period is added in every case, so a record with no clause reads for
			// example "Un terrain agricole.".
			lstrDesignation.Append( "." );

			return lstrDesignation.ToString();
		}

		/// <summary>
		/// Nature juridique des droits transmis par l'acte (rural et L.F.).
		/// </summary>
		public override string strNature
		{
			get
			{
				// Fixed text whatever the kind.
				return "Un terrain agricole";
			}
		}

		/// <summary>
		/// Indique si une donnée peut être modifiée en fonction des autres données qui ont déjà été renseignées.
		/// </summary>
		/// <param name="pDataName"></param>
		public override bool IsDataModifiable( eValidatedDataName pDataName )
		{
			// Each case derives its answer from the kind or from a derived flag. The kind itself
			// is always editable, TERRES_AGRICOLES and SURFACE_TOTALE never are, and any name
			// without its own case is editable once the kind is not INCONNU.
			bool lbResult = true;
			switch ( pDataName )
			{
				case eValidatedDataName.TERRAIN_AGRICOLE_TYPE_BIEN_AGRICOLE:
					lbResult = true;
					break;

				case eValidatedDataName.TERRAIN_AGRICOLE_BATIMENTS:
					// Buildings may be entered only for BATIMENT, DOMAINE and
					// GRANDE_PROPRIETE_AGRICOLE; this case reads TypeBienAgricole alone.
					lbResult = ( TypeBienAgricole == eTypeBienAgricole.BATIMENT )
						|| ( TypeBienAgricole == eTypeBienAgricole.DOMAINE )
						|| ( TypeBienAgricole == eTypeBienAgricole.GRANDE_PROPRIETE_AGRICOLE );
					break;

				case eValidatedDataName.TERRAIN_AGRICOLE_BATIMENTS_EXPLOITATION_SPECIALISES:
					// The specialised-building text follows the derived exploitation flag, so it
					// applies only to the building kinds.
					lbResult = ( BatimentsExploitation == eOuiNonInconnu.OUI );
					break;

				case eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_BATIE:
					lbResult = ( BatimentsExploitation == eOuiNonInconnu.OUI )
						|| ( BatimentsHabitation == eOuiNonInconnu.OUI );
					break;

				case eValidatedDataName.TERRAIN_AGRICOLE_BOIS:
					// Wood is a free choice only for DOMAINE, GRANDE_PROPRIETE_AGRICOLE and
					// TERRES; for BOIS_FUTAIES_TAILLIS the Bois flag is fixed at OUI and so not
					// editable.
					lbResult = ( TypeBienAgricole == eTypeBienAgricole.DOMAINE )
						|| ( TypeBienAgricole == eTypeBienAgricole.GRANDE_PROPRIETE_AGRICOLE )
						|| ( TypeBienAgricole == eTypeBienAgricole.TERRES );
					break;

				case eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TERRES_BOISEES:
				case eValidatedDataName.TERRAIN_AGRICOLE_TYPE_BOIS:
					// The wood surface and wood types follow the derived Bois flag, so they are
					// editable for the wood kind as well.
					lbResult = ( Bois == eOuiNonInconnu.OUI );
					break;

				case eValidatedDataName.TERRAIN_AGRICOLE_TERRES_AGRICOLES:
					// Never editable, because TerresAgricoles is derived from the kind for every
					// listed kind.
					lbResult = false;
					break;

				case eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TERRES_AGRICOLES:
				case eValidatedDataName.TERRAIN_AGRICOLE_TYPE_TERRES_AGRICOLES:
					// The farmland surface and types follow the derived TerresAgricoles flag.
					lbResult = ( TerresAgricoles == eOuiNonInconnu.OUI );
					break;

				case eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TOTALE:
					lbResult = false;
					break;

				default:
					lbResult = ( TypeBienAgricole != eTypeBienAgricole.INCONNU );
					break;

			}
			return lbResult;
		}

		/// <summary>
		/// Contrôle la validité des informations. Retourne la liste des erreurs de validation.
		/// </summary>
		public override List<cValidationError> IsValid()
		{
			// Starts from the base list and appends to it. Each surface and list check runs only
			// while its field applies, so stored values hidden by the kind are never checked. The
			// call can also shorten strBatimentsSpecialises.
			List<cValidationError> lValidationErrors = base.IsValid();

			if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_BATIE ) )
			{
				// Built surface: negative is an error, 0 a warning and above 99999 an error, so
				// 99999 passes and 100000 fails; the farmland and wooded surfaces below have no
				// upper bound here.
				if ( decSurfaceBatie < 0 )
				{
					lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																   eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_BATIE,
																   "La surface bâtie ne peut pas être négative." ) );
				}
				else if ( decSurfaceBatie == 0 )
				{
					lValidationErrors.Add( new cValidationError( this, eValidationSeverity.WARNING,
																   eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_BATIE,
																   "La surface bâtie n'est pas renseignée." ) );
				}
				else if ( decSurfaceBatie > 99999 )
				{
					lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																   eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_BATIE,
																   "La surface bâtie ne peut excéder les 99.999 m²." ) );
				}
			}

			if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TERRES_AGRICOLES ) )
			{
				if ( decSurfaceTerresAgricoles < 0 )
				{
					lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																   eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TERRES_AGRICOLES,
																   "La surface des terres agricoles ne peut pas être négative." ) );
				}
				else if ( decSurfaceTerresAgricoles == 0 )
				{
					lValidationErrors.Add( new cValidationError( this, eValidationSeverity.WARNING,
																   eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TERRES_AGRICOLES,
																   "La surface des terres agricoles n'est pas renseignée." ) );
				}
			}

			if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TERRES_BOISEES ) )
			{
				if ( decSurfaceTerresBoisees < 0 )
				{
					lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																   eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TERRES_BOISEES,
																   "La surface des terres boisées ne peut pas être négative." ) );
				}
				else if ( decSurfaceTerresBoisees == 0 )
				{
					lValidationErrors.Add( new cValidationError( this, eValidationSeverity.WARNING,
																   eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TERRES_BOISEES,
																   "La surface des terres boisées n'est pas renseignée." ) );
				}
			}

			// The sum reads the gated getters, so surfaces hidden by the kind count as 0. Example:
			// a total of 1000 with 200 built and 900 of farmland gives 1100 and a warning; for a
			// kind that hides the built surface the sum is 900 and no warning is added.
			decimal ldecSommeSurfaces = decSurfaceBatie + decSurfaceTerresAgricoles + decSurfaceTerresBoisees;
			if ( decSurfaceTotale < ldecSommeSurfaces )
			{
				lValidationErrors.Add( new cValidationError( this, eValidationSeverity.WARNING,
															   eValidatedDataName.TERRAIN_AGRICOLE_SURFACE_TOTALE,
															   string.Format( "La surface cadastrale totale ({0} m²) est inférieure à la somme des autres surfaces ({1} m²).",
															   decSurfaceTotale, ldecSommeSurfaces ) ) );
			}

			// Gated on TERRAIN_AGRICOLE_BOIS, which is true only for DOMAINE,
			// GRANDE_PROPRIETE_AGRICOLE and TERRES, so a BOIS_FUTAIES_TAILLIS record with an empty
			// wood type list is not reported by this check.
			if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_BOIS ) )
			{
				if ( Bois == eOuiNonInconnu.OUI )
				{
					if ( lstTypesBois.Count == 0 )
					{
						lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																	   eValidatedDataName.TERRAIN_AGRICOLE_TYPE_BOIS,
																	   "Le type de bois n'est pas indiqué." ) );
					}
				}
			}

			// Runs when farmland types can be entered, that is when the kind carries
			// farmland.
			if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_TYPE_TERRES_AGRICOLES ) )
			{
				if ( TerresAgricoles == eOuiNonInconnu.OUI )
				{
					if ( lstTypesTerresAgricoles.Count == 0 )
					{
						lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																	   eValidatedDataName.TERRAIN_AGRICOLE_TYPE_TERRES_AGRICOLES,
																	   "Le type de terres agricoles n'est pas indiqué." ) );
					}
				}
			}

			// Inside this gate BatimentsExploitation already reads OUI, so the length check is the
			// branch that applies.
			if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_BATIMENTS_EXPLOITATION_SPECIALISES ) )
			{
				if ( ( BatimentsExploitation != eOuiNonInconnu.OUI ) && ( !String.IsNullOrEmpty( strBatimentsSpecialises ) ) )
				{
					lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																   eValidatedDataName.TERRAIN_AGRICOLE_BATIMENTS_EXPLOITATION_SPECIALISES,
																   "Seuls les bâtiments à usage exploitation peuvent comporter un ou plusieurs bâtiments spécialisés." ) );
				}
				else if ( ( strBatimentsSpecialises != null ) && ( strBatimentsSpecialises.Length > 100 ) )
				{
					lValidationErrors.Add( new cValidationError( this, eValidationSeverity.WARNING,
																   eValidatedDataName.TERRAIN_AGRICOLE_BATIMENTS_EXPLOITATION_SPECIALISES,
																   "Le texte décrivant les bâtiments spécialisés a été tronqué à 100 caractères." ) );
					// Validation changes state here: text longer than 100 characters is cut to its
					// first 100 and passed through the setter, which also trims, so a
					// 130-character text is kept as at most 100 characters, together with a
					// warning.
					strBatimentsSpecialises = strBatimentsSpecialises.Substring( 0, 100 );
				}
			}

			// Always true, so the kind rules below run on every call, and an INCONNU kind reaches
			// the default branch and is reported as missing.
			if ( IsDataModifiable( eValidatedDataName.TERRAIN_AGRICOLE_TYPE_BIEN_AGRICOLE ) )
			{
				switch ( TypeBienAgricole )
				{
					case eTypeBienAgricole.BATIMENT:
						// BATIMENT needs at least one building flag reading OUI and must show
						// neither wood nor farmland.
						if ( ( BatimentsExploitation != eOuiNonInconnu.OUI )
							 && ( BatimentsHabitation != eOuiNonInconnu.OUI ) )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_BATIMENTS,
																		   "Un bien agricole de type «Bâtiment» doit posséder au moins un bâtiment (d'exploitation ou d'habitation)." ) );
						}
						if ( Bois == eOuiNonInconnu.OUI )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_BOIS,
																		   "Un bien agricole de type «Bâtiment» ne peut pas posséder de bois." ) );
						}
						if ( TerresAgricoles == eOuiNonInconnu.OUI )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_TERRES_AGRICOLES,
																		   "Un bien agricole de type «Bâtiment» ne peut pas posséder de terres agricoles." ) );
						}
						break;

					case eTypeBienAgricole.BOIS_FUTAIES_TAILLIS:
						// BOIS_FUTAIES_TAILLIS forbids buildings and farmland and requires wood.
						if ( ( BatimentsExploitation == eOuiNonInconnu.OUI )
							 || ( BatimentsHabitation == eOuiNonInconnu.OUI ) )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_BATIMENTS,
																		   "Un bien agricole de type «Bois/Futaies/Taillis» ne peut pas posséder de bâtiment d'exploitation." ) );
						}
						if ( Bois != eOuiNonInconnu.OUI )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_BOIS,
																		   "Un bien agricole de type «Bois/Futaies/Taillis» doit posséder des bois." ) );
						}
						if ( TerresAgricoles == eOuiNonInconnu.OUI )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_TERRES_AGRICOLES,
																		   "Un bien agricole de type «Bois/Futaies/Taillis» ne peut pas posséder de terres agricoles." ) );
						}
						break;

					case eTypeBienAgricole.DOMAINE:
						if ( ( BatimentsExploitation != eOuiNonInconnu.OUI )
							 && ( BatimentsHabitation != eOuiNonInconnu.OUI ) )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_BATIMENTS,
																		   "Un bien agricole de type «Domaine» doit posséder au moins un bâtiment (d'exploitation ou d'habitation)." ) );
						}
						// For DOMAINE, missing wood is only a warning, and only when Bois reads
						// NON, not INCONNU.
						if ( Bois == eOuiNonInconnu.NON )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.WARNING,
																		   eValidatedDataName.TERRAIN_AGRICOLE_BOIS,
																		   "Un bien agricole de type «Domaine» possède habituellement des bois." ) );
						}
						if ( TerresAgricoles != eOuiNonInconnu.OUI )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_TERRES_AGRICOLES,
																		   "Un bien agricole de type «Domaine» doit posséder des terres agricoles." ) );
						}
						break;

					case eTypeBienAgricole.GRANDE_PROPRIETE_AGRICOLE:
						if ( ( BatimentsExploitation != eOuiNonInconnu.OUI )
							 && ( BatimentsHabitation != eOuiNonInconnu.OUI ) )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_BATIMENTS,
																		   "Un bien agricole de type «Grande propriété agricole» doit posséder au moins un bâtiment (d'exploitation ou d'habitation)." ) );
						}
						// Same rule as for DOMAINE: a building and farmland are required, and wood
						// reading NON only gives a warning.
						if ( Bois == eOuiNonInconnu.NON )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.WARNING,
																		   eValidatedDataName.TERRAIN_AGRICOLE_BOIS,
																		   "Un bien agricole de type «Grande propriété agricole» possède habituellement des bois." ) );
						}
						if ( TerresAgricoles != eOuiNonInconnu.OUI )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_TERRES_AGRICOLES,
																		   "Un bien agricole de type «Grande propriété agricole» doit posséder des terres agricoles." ) );
						}
						break;

					case eTypeBienAgricole.TERRES:
						// TERRES forbids buildings and wood and requires farmland.
						if ( ( BatimentsExploitation == eOuiNonInconnu.OUI ) ||
							 ( BatimentsHabitation == eOuiNonInconnu.OUI ) )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_BATIMENTS,
																		   "Un bien agricole de type «Terres» ne peut pas posséder de bâtiment d'exploitation." ) );
						}
						if ( Bois == eOuiNonInconnu.OUI )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_BOIS,
																		   "Un bien agricole de type «Terres» ne peut pas posséder de bois." ) );
						}
						if ( TerresAgricoles != eOuiNonInconnu.OUI )
						{
							lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_TERRES_AGRICOLES,
																		   "Un bien agricole de type «Terres» doit posséder des terres agricoles." ) );
						}
						break;


					// Reached for INCONNU and for any kind without a case above.
					default:
						lValidationErrors.Add( new cValidationError( this, eValidationSeverity.ERROR,
																		   eValidatedDataName.TERRAIN_AGRICOLE_TYPE_BIEN_AGRICOLE,
																		   "Le type de bien agricole n'est pas renseigné." ) );
						break;
				}
			}

			return lValidationErrors;
		}

		#endregion Methods

		#region Serialisation

		/// <summary>
		/// The index starts at 1: 1 gives "1er type de parcelles boisées" and 3 gives "3ème type de
		/// parcelles boisées". Passed as the label builder for list items in GetModifications.
		/// </summary>
		private static string _GetModificationLabel_TypeBois( uint puiIndex, eTypeBois pTypeBois )
		{
			if ( puiIndex == 1 )
			{
				return "1er type de parcelles boisées";
			}
			else
			{
				return string.Format( "{0}ème type de parcelles boisées", puiIndex );
			}
		}

		/// <summary>
		/// Same numbering rule for farmland types: 1 gives "1er type de parcelles de terre" and 2
		/// gives "2ème type de parcelles de terre".
		/// </summary>
		private static string _GetModificationLabel_TypeTerres( uint puiIndex, eTypeTerres pTypeTerres )
		{
			if ( puiIndex == 1 )
			{
				return "1er type de parcelles de terre";
			}
			else
			{
				return string.Format( "{0}ème type de parcelles de terre", puiIndex );
			}
		}

		public override List<cComparedValue> GetModifications( cFicheAgricole pFicheAgricole, string pStrNumActe )
		{
			// Casts to this class: a null argument stays null and yields an empty list, while a
			// record of another cFicheAgricole subclass makes the cast throw InvalidCastException.
			return GetModifications( (cFicheTerrainAgricole) pFicheAgricole, pStrNumActe );
		}

		/// <summary>
		/// The argument is the earlier record and this is the newer one, so each comparison passes
		/// the argument's value first. Base differences come first, then this class's fields in a
		/// fixed order. Every value goes through the gated getters, so a field hidden by the kind
		/// compares as its neutral value.
		/// </summary>
		public List<cComparedValue> GetModifications( cFicheTerrainAgricole pFicheTerrainAgricole, string pStrNumActe )
		{
			List<cComparedValue> llstModifications = new List<cComparedValue>();

			if ( pFicheTerrainAgricole != null )
			{
				llstModifications.AddRange( base.GetModifications( pFicheTerrainAgricole, pStrNumActe ) );
				cComparedValue.GetModifications( "Type de bien agricole", pFicheTerrainAgricole.TypeBienAgricole, this.TypeBienAgricole, ref llstModifications, pStrNumActe );
				// This comparison is the only one here called without pStrNumActe.
				cComparedValue.GetModifications( "Description des bâtiments", pFicheTerrainAgricole.strBatimentsSpecialises, this.strBatimentsSpecialises, ref llstModifications );
				cComparedValue.GetModifications( "Surface bâtie", pFicheTerrainAgricole.decSurfaceBatie, this.decSurfaceBatie, ref llstModifications, pStrNumActe );
				cComparedValue.GetModifications( "Surface des terres boisées", pFicheTerrainAgricole.decSurfaceTerresBoisees, this.decSurfaceTerresBoisees, ref llstModifications, pStrNumActe );
				// The list comparison labels items by position through
				// _GetModificationLabel_TypeBois, and passes the same final false as the farmland
				// list comparison.
				cComparedValue.GetModifications( _GetModificationLabel_TypeBois, pFicheTerrainAgricole.lstTypesBois, this.lstTypesBois, ref llstModifications, pStrNumActe, false );
				cComparedValue.GetModifications( "Présence de terres agricoles", pFicheTerrainAgricole.TerresAgricoles, this.TerresAgricoles, ref llstModifications, pStrNumActe );
				cComparedValue.GetModifications( "Surface des terres agricoles", pFicheTerrainAgricole.decSurfaceTerresAgricoles, this.decSurfaceTerresAgricoles, ref llstModifications, pStrNumActe );
				cComparedValue.GetModifications( _GetModificationLabel_TypeTerres, pFicheTerrainAgricole.lstTypesTerresAgricoles, this.lstTypesTerresAgricoles, ref llstModifications, pStrNumActe, false );
				cComparedValue.GetModifications( "Droit à produire", pFicheTerrainAgricole.DroitProduire, this.DroitProduire, ref llstModifications, pStrNumActe );
			}

			return llstModifications;
		}

		public override string TagName
		{
			get { return TAGNAME; }
		}

		/// <summary>
		/// Base state is read first. The attributes are then written straight into the fields,
		/// bypassing the setters, so the specialised-building text is not trimmed and both lists
		/// are rebuilt from scratch. The surfaces are read with 0 as the fallback and the enums
		/// with their defaults.
		/// </summary>
		protected override void OnDeserializing( XmlNode pDeserialisedNode )
		{
			base.OnDeserializing( pDeserialisedNode );

			_decSurfaceBatie = decGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strSURFACE_BATIE, 0 );
			_decSurfaceTerresAgricoles = decGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strSURFACE_TERRES_AGRICOLES, 0 );
			_decSurfaceTerresBoisees = decGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strSURFACE_TERRES_BOISEES, 0 );
			_strBatimentsSpecialises = strGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strBATIMENTS_SPECIALISES, false );
			_terresAgricoles = cXmlAttributesValues.OuiNonInconnu.FromString( strGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strTERRES_AGRICOLES, false ), _DEFAULT_VALUES.TERRES_AGRICOLES );
			_typeBienAgricole = cXmlAttributesValues.TypeBienAgricole.FromString( strGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strTYPE_BIEN_AGRICOLE, false ), _DEFAULT_VALUES.TYPE_BIEN_AGRICOLE );

			// The wood attribute is split on the separator; a piece longer than 2 characters is
			// upper-cased and cut to its first 2 before parsing, and a shorter piece is parsed as
			// it is. Example: "abc,de" parses "AB" and then "de".
			string lstrValue = strGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strTYPES_BOIS, false );
			_lstTypesBois = new List<eTypeBois>();
			if ( !String.IsNullOrEmpty( lstrValue ) )
			{
				foreach ( string lstrValueItem in lstrValue.Split( _cSEPARATEUR_TYPES_BOIS ) )
				{
					// A piece that makes FromString throw is skipped silently, so one bad code
					// does not drop the others; empty pieces, for example from ",,", also go
					// through FromString.
					try
					{
						if ( lstrValueItem.Length > 2 )
						{
							_lstTypesBois.Add( cXmlAttributesValues.TypeBois.FromString( lstrValueItem.ToUpper().Substring( 0, 2 ) ) );
						}
						else
						{
							_lstTypesBois.Add( cXmlAttributesValues.TypeBois.FromString( lstrValueItem ) );
						}
					}
					catch { }
				}
			}

			string lstrValuesTerres = strGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strTYPES_TERRES_AGRICOLES, false );
			_lstTypesTerresAgricoles = new List<eTypeTerres>();
			if ( !String.IsNullOrEmpty( lstrValuesTerres ) )
			{
				foreach ( string lstrValueItem in lstrValuesTerres.Split( _cSEPARATEUR_TYPES_TERRES_AGRICOLES ) )
				{
					try
					{
						// Farmland codes keep 3 characters instead of 2: "abcd" is parsed as
						// "ABC", while "ab" is parsed unchanged.
						if ( lstrValueItem.Length > 3 )
						{
							this._lstTypesTerresAgricoles.Add( cXmlAttributesValues.TypeTerres.FromString( lstrValueItem.ToUpper().Substring( 0, 3 ) ) );
						}
						else
						{
							this._lstTypesTerresAgricoles.Add( cXmlAttributesValues.TypeTerres.FromString( lstrValueItem ) );
						}
					}
					catch { }
				}
			}

			// Read last, but it depends on no other attribute, so its position in the method does
			// not matter.
			_droitProduire = cXmlAttributesValues.DroitProduire.FromString( strGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strDROIT_A_PRODUIRE, false ), _DEFAULT_VALUES.DROIT_A_PRODUIRE );
		}

		/// <summary>
		/// Base attributes are written first. Every value comes from the public getters, so values
		/// hidden by the current kind are written as neutral values and a save followed by a reload
		/// drops them; TerresAgricoles is written as its derived value.
		/// </summary>
		protected override void OnSerializing( XmlNode pSerialisedNode )
		{
			base.OnSerializing( pSerialisedNode );

			AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strBATIMENTS_SPECIALISES, strBatimentsSpecialises );
			AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strSURFACE_BATIE, decSurfaceBatie, 2 );
			AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strSURFACE_TERRES_AGRICOLES, decSurfaceTerresAgricoles, 2 );
			AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strSURFACE_TERRES_BOISEES, decSurfaceTerresBoisees, 2 );
			AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strTERRES_AGRICOLES, cXmlAttributesValues.OuiNonInconnu.ToString( TerresAgricoles ) );
			AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strTYPE_BIEN_AGRICOLE, cXmlAttributesValues.TypeBienAgricole.ToString( TypeBienAgricole ) );
			StringBuilder lstrValueBois = new StringBuilder();
			string lstrValueItem;
			// Codes are joined with the separator, with none before the first, and an item whose
			// code is null or empty is skipped, so the attribute never holds empty pieces.
			// Example: two items with codes X and Y produce "X,Y".
			foreach ( eTypeBois leTypeBoisItem in lstTypesBois )
			{
				lstrValueItem = cXmlAttributesValues.TypeBois.ToString( leTypeBoisItem );
				if ( !String.IsNullOrEmpty( lstrValueItem ) )
				{
					if ( lstrValueBois.Length > 0 )
					{
						lstrValueBois.Append( _cSEPARATEUR_TYPES_BOIS );
					}
					lstrValueBois.Append( lstrValueItem );
				}
			}
			AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strTYPES_BOIS, lstrValueBois.ToString() );
			AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strDROIT_A_PRODUIRE, cXmlAttributesValues.DroitProduire.ToString( DroitProduire ) );
			StringBuilder lstrValueTerres = new StringBuilder();
			// Same joining for the farmland types; lstrValueItem is reused from the wood loop and
			// is overwritten for each item.
			foreach ( eTypeTerres leTypeTerresItem in lstTypesTerresAgricoles )
			{
				lstrValueItem = cXmlAttributesValues.TypeTerres.ToString( leTypeTerresItem );
				if ( !String.IsNullOrEmpty( lstrValueItem ) )
				{
					if ( lstrValueTerres.Length > 0 )
					{
						lstrValueTerres.Append( _cSEPARATEUR_TYPES_TERRES_AGRICOLES );
					}
					lstrValueTerres.Append( lstrValueItem );
				}
			}
			AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strTYPES_TERRES_AGRICOLES, lstrValueTerres.ToString() );
		}

		#endregion Serialisation

	}

}
