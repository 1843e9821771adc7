/*
 * Models a whole-building record: counts of buildings, locaux, dwellings, floor levels and parking
 * spaces, surfaces, heating, lift, usage and the obsolete category, layered on the
 * construction-info base type it extends. Values enter through the constructors, the property
 * setters or OnDeserializing from an XML node. They leave through OnSerializing, strGetDesignation
 * (a French sentence describing the building), GetModifications (a field-by-field diff against
 * another record) and IsValid. State is shared only through the private fields, but most output
 * paths read the public properties, so the derived parking flag shapes what they produce. IsValid
 * is not read-only: it may rewrite the locaux count and the parking flag while reporting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.XML;

namespace CyteNor.Immeuble.DAL
{
	/// <summary>
	/// Each instance belongs to the cImmeuble parent given to every constructor, and through
	/// IModificationsLister it can list its differences from another instance of the same type.
	/// </summary>
	public class cFicheImmeubleEntier : cImmeubleDescriptionAvecInfosConstruction, IModificationsLister<cFicheImmeubleEntier>
	{
		#region Attributs
		/// <summary>
		/// Stored parking-area flag. The bolAireStationnement property reports true whenever
		/// ni32NbParkings is above zero, whatever this field holds, while IsDataModifiable reads
		/// this field directly.
		/// </summary>
		private bool _bolAireStationnement;

		private eOuiNonInconnu _ascenseur;
		/// <summary>
		/// Still copied, described, compared and written to XML despite the Obsolete mark;
		/// strGetDesignation takes its bourgeois or grand standing wording from it.
		/// </summary>
		[Obsolete( "Utilisé uniquement pour Perval 2007; Inutilisé avec Perval 2008; N'est plus saisissable dans la fiche d'immeuble; Laissé pour compatibilité car la version fait du 2007." )]
		private eCategorie _categorie;
		private eChauffage _chauffage;
		private int _i32NbBatiments;
		private int _i32NbLocaux;
		private int _i32NbLogements;
		/// <summary>
		/// The four level counts and the parking count are nullable: null means unknown, and
		/// strGetDesignation then prints a generic plural phrase instead of a number.
		/// </summary>
		private int? _ni32NbNiveauxElevationPrincipal;
		private int? _ni32NbNiveauxElevationSecondaire;
		private int? _ni32NbNiveauxSousSolPrincipal;
		private int? _ni32NbNiveauxSousSolSecondaire;
		private int? _ni32NbParkings;
		private decimal _decSDHOP;
		private decimal _decSurfaceBatie;
		private eUsageImmeubleEntier _usage;
		/// <summary>
		/// Not assigned in the first constructor nor in the default branches of the others, so
		/// there it keeps the decimal default of 0, the same as decSURFACE_TERRAIN.
		/// </summary>
		private decimal _decSurfaceTerrain;
		#endregion

		#region Constructeurs & Destructeurs
		/// <summary>
		/// Starts from _DEFAULT_VALUES and the unknown enum values. Fields are assigned directly,
		/// so the Usage setter's effect on the locaux count does not run here.
		/// </summary>
		public cFicheImmeubleEntier( cImmeuble pParent )
			: base( pParent )
		{
			_ascenseur = eOuiNonInconnu.INCONNU;
			_bolAireStationnement = false;
			_categorie = eCategorie.INCONNU;
			_chauffage = eChauffage.INCONNU;
			_i32NbBatiments = _DEFAULT_VALUES.i32NB_BATIMENTS;
			_i32NbLocaux = _DEFAULT_VALUES.i32NB_LOCAUX;
			_i32NbLogements = _DEFAULT_VALUES.i32NB_LOGEMENTS;
			_ni32NbNiveauxElevationPrincipal = _DEFAULT_VALUES.ni32NB_NIVEAUX_ELEVATION_PRINCIPAL;
			_ni32NbNiveauxElevationSecondaire = _DEFAULT_VALUES.ni32NB_NIVEAUX_ELEVATION_SECONDAIRE;
			_ni32NbNiveauxSousSolPrincipal = _DEFAULT_VALUES.ni32NB_NIVEAUX_SOUS_SOL_PRINCIPAL;
			_ni32NbNiveauxSousSolSecondaire = _DEFAULT_VALUES.ni32NB_NIVEAUX_SOUS_SOL_SECONDAIRE;
			_ni32NbParkings = _DEFAULT_VALUES.ni32NB_PARKINGS;
			_decSDHOP = _DEFAULT_VALUES.decSDHOP;
			_decSurfaceBatie = _DEFAULT_VALUES.decSURFACE_BATIE;
			_usage = _DEFAULT_VALUES.USAGE;
		}

		/// <summary>
		/// The as cast yields null both for a null source and for any other description subclass,
		/// so both get the same defaults as the first constructor, while the base constructor still
		/// receives the source. A cFicheImmeubleEntier source has every field copied.
		/// </summary>
		public cFicheImmeubleEntier( cImmeuble pParent, cImmeubleDescription pImmeubleDescription )
			: base( pParent, pImmeubleDescription )
		{
			cFicheImmeubleEntier oFicheEntier = pImmeubleDescription as cFicheImmeubleEntier;

			if ( oFicheEntier == null )
			{
				_ascenseur = eOuiNonInconnu.INCONNU;
				_bolAireStationnement = false;
				_categorie = eCategorie.INCONNU;
				_chauffage = eChauffage.INCONNU;
				_i32NbBatiments = _DEFAULT_VALUES.i32NB_BATIMENTS;
				_i32NbLocaux = _DEFAULT_VALUES.i32NB_LOCAUX;
				_i32NbLogements = _DEFAULT_VALUES.i32NB_LOGEMENTS;
				_ni32NbNiveauxElevationPrincipal = _DEFAULT_VALUES.ni32NB_NIVEAUX_ELEVATION_PRINCIPAL;
				_ni32NbNiveauxElevationSecondaire = _DEFAULT_VALUES.ni32NB_NIVEAUX_ELEVATION_SECONDAIRE;
				_ni32NbNiveauxSousSolPrincipal = _DEFAULT_VALUES.ni32NB_NIVEAUX_SOUS_SOL_PRINCIPAL;
				_ni32NbNiveauxSousSolSecondaire = _DEFAULT_VALUES.ni32NB_NIVEAUX_SOUS_SOL_SECONDAIRE;
				_ni32NbParkings = _DEFAULT_VALUES.ni32NB_PARKINGS;
				_decSDHOP = _DEFAULT_VALUES.decSDHOP;
				_decSurfaceBatie = _DEFAULT_VALUES.decSURFACE_BATIE;
				_usage = _DEFAULT_VALUES.USAGE;
			}
			else
			{
				_ascenseur = oFicheEntier._ascenseur;
				_bolAireStationnement = oFicheEntier._bolAireStationnement;
				_categorie = oFicheEntier._categorie;
				_chauffage = oFicheEntier._chauffage;
				_i32NbBatiments = oFicheEntier._i32NbBatiments;
				_i32NbLocaux = oFicheEntier._i32NbLocaux;
				_i32NbLogements = oFicheEntier._i32NbLogements;
				_ni32NbNiveauxElevationPrincipal = oFicheEntier._ni32NbNiveauxElevationPrincipal;
				_ni32NbNiveauxElevationSecondaire = oFicheEntier._ni32NbNiveauxElevationSecondaire;
				_ni32NbNiveauxSousSolPrincipal = oFicheEntier._ni32NbNiveauxSousSolPrincipal;
				_ni32NbNiveauxSousSolSecondaire = oFicheEntier._ni32NbNiveauxSousSolSecondaire;
				_ni32NbParkings = oFicheEntier._ni32NbParkings;
				_decSDHOP = oFicheEntier._decSDHOP;
				_decSurfaceBatie = oFicheEntier._decSurfaceBatie;
				_decSurfaceTerrain = oFicheEntier._decSurfaceTerrain;
				_usage = oFicheEntier._usage;
			}
		}

		/// <summary>
		/// Typed copy constructor used by Clone. A null source falls back to the defaults;
		/// otherwise all sixteen fields are copied directly, bypassing the negative-to-null
		/// clamping of the setters and the Usage side effect on locaux.
		/// </summary>
		public cFicheImmeubleEntier( cImmeuble pParent, cFicheImmeubleEntier pFicheImmeubleEntier )
			: base( pParent, pFicheImmeubleEntier )
		{
			if ( pFicheImmeubleEntier == null )
			{
				_ascenseur = eOuiNonInconnu.INCONNU;
				_bolAireStationnement = false;
				_categorie = eCategorie.INCONNU;
				_chauffage = eChauffage.INCONNU;
				_i32NbBatiments = _DEFAULT_VALUES.i32NB_BATIMENTS;
				_i32NbLocaux = _DEFAULT_VALUES.i32NB_LOCAUX;
				_i32NbLogements = _DEFAULT_VALUES.i32NB_LOGEMENTS;
				_ni32NbNiveauxElevationPrincipal = _DEFAULT_VALUES.ni32NB_NIVEAUX_ELEVATION_PRINCIPAL;
				_ni32NbNiveauxElevationSecondaire = _DEFAULT_VALUES.ni32NB_NIVEAUX_ELEVATION_SECONDAIRE;
				_ni32NbNiveauxSousSolPrincipal = _DEFAULT_VALUES.ni32NB_NIVEAUX_SOUS_SOL_PRINCIPAL;
				_ni32NbNiveauxSousSolSecondaire = _DEFAULT_VALUES.ni32NB_NIVEAUX_SOUS_SOL_SECONDAIRE;
				_ni32NbParkings = _DEFAULT_VALUES.ni32NB_PARKINGS;
				_decSDHOP = _DEFAULT_VALUES.decSDHOP;
				_decSurfaceBatie = _DEFAULT_VALUES.decSURFACE_BATIE;
				_usage = _DEFAULT_VALUES.USAGE;
			}
			else
			{
				_ascenseur = pFicheImmeubleEntier._ascenseur;
				_bolAireStationnement = pFicheImmeubleEntier._bolAireStationnement;
				_categorie = pFicheImmeubleEntier._categorie;
				_chauffage = pFicheImmeubleEntier._chauffage;
				_i32NbBatiments = pFicheImmeubleEntier._i32NbBatiments;
				_i32NbLocaux = pFicheImmeubleEntier._i32NbLocaux;
				_i32NbLogements = pFicheImmeubleEntier._i32NbLogements;
				_ni32NbNiveauxElevationPrincipal = pFicheImmeubleEntier._ni32NbNiveauxElevationPrincipal;
				_ni32NbNiveauxElevationSecondaire = pFicheImmeubleEntier._ni32NbNiveauxElevationSecondaire;
				_ni32NbNiveauxSousSolPrincipal = pFicheImmeubleEntier._ni32NbNiveauxSousSolPrincipal;
				_ni32NbNiveauxSousSolSecondaire = pFicheImmeubleEntier._ni32NbNiveauxSousSolSecondaire;
				_ni32NbParkings = pFicheImmeubleEntier._ni32NbParkings;
				_decSDHOP = pFicheImmeubleEntier._decSDHOP;
				_decSurfaceBatie = pFicheImmeubleEntier._decSurfaceBatie;
				_decSurfaceTerrain = pFicheImmeubleEntier._decSurfaceTerrain;
				_usage = pFicheImmeubleEntier._usage;
			}
		}
		#endregion

		#region Propriétés externes
		/// <summary>
		/// Defaults shared by the constructors and OnDeserializing. The nullable values are static
		/// readonly because C# does not allow a const of a nullable type.
		/// </summary>
		public struct _DEFAULT_VALUES
		{
			public const bool AIRE_STATIONNEMENT = false;
			public const eOuiNonInconnu ASCENSEUR = eOuiNonInconnu.INCONNU;
			[Obsolete( "Utilisé uniquement pour Perval 2007; Inutilisé avec Perval 2008; N'est plus saisissable dans la fiche d'immeuble; Laissé pour compatibilité car la version fait du 2007." )]
			public const eCategorie CATEGORIE = eCategorie.INCONNU;
			public const eChauffage CHAUFFAGE = eChauffage.INCONNU;
			/// <summary>
			/// One building is the starting count, so a new record gets no building mention in
			/// strGetDesignation and no missing-count warning from IsValid.
			/// </summary>
			public const int i32NB_BATIMENTS = 1;
			public const int i32NB_LOCAUX = 0;
			public const int i32NB_LOGEMENTS = 0;
			public static readonly int? ni32NB_NIVEAUX_ELEVATION_PRINCIPAL = null;
			public static readonly int? ni32NB_NIVEAUX_ELEVATION_SECONDAIRE = null;
			public static readonly int? ni32NB_NIVEAUX_SOUS_SOL_PRINCIPAL = null;
			public static readonly int? ni32NB_NIVEAUX_SOUS_SOL_SECONDAIRE = null;
			public static readonly int? ni32NB_PARKINGS = null;
			public const decimal decSDHOP = 0;
			public const decimal decSURFACE_BATIE = 0;
			public const decimal decSURFACE_TERRAIN = 0;
			public const eUsageImmeubleEntier USAGE = eUsageImmeubleEntier.INCONNU;
		}

		public eOuiNonInconnu Ascenseur
		{
			get { return _ascenseur; }
			set { _ascenseur = value; }
		}

		/// <summary>
		/// Derived getter: a parking count above zero forces true; a null or zero count falls back
		/// to the stored flag. Example: count 4 with the stored flag false reads true. Setting the
		/// property changes only the stored flag.
		/// </summary>
		public bool bolAireStationnement
		{
			get
			{
				if ( ni32NbParkings > 0 )
				{
					return true;
				}

				return _bolAireStationnement;
			}
			set { _bolAireStationnement = value; }
		}

		[Obsolete( "Utilisé uniquement pour Perval 2007; Inutilisé avec Perval 2008; N'est plus saisissable dans la fiche d'immeuble; Laissé pour compatibilité car la version fait du 2007." )]
		public eCategorie Categorie
		{
			get { return _categorie; }
			set { _categorie = value; }
		}

		public eChauffage Chauffage
		{
			get { return _chauffage; }
			set { _chauffage = value; }
		}

		public int i32NbBatiments
		{
			get { return _i32NbBatiments; }
			set { _i32NbBatiments = value; }
		}

		public int i32NbLocaux
		{
			get { return _i32NbLocaux; }
			set { _i32NbLocaux = value; }
		}

		public int i32NbLogements
		{
			get { return _i32NbLogements; }
			set { _i32NbLogements = value; }
		}

		public int? ni32NbNiveauxElevationPrincipal
		{
			get { return _ni32NbNiveauxElevationPrincipal; }
			set
			{
				// Each nullable level setter turns negative input into null, so -2 is stored as
				// unknown rather than rejected; null passes through and 0 is kept as a real value.
				if ( ( value == null ) || ( value < 0 ) )
				{
					_ni32NbNiveauxElevationPrincipal = null;
				}
				else
				{
					_ni32NbNiveauxElevationPrincipal = value;
				}
			}
		}

		public int? ni32NbNiveauxElevationSecondaire
		{
			get { return _ni32NbNiveauxElevationSecondaire; }
			set
			{
				if ( ( value == null ) || ( value < 0 ) )
				{
					_ni32NbNiveauxElevationSecondaire = null;
				}
				else
				{
					_ni32NbNiveauxElevationSecondaire = value;
				}
			}
		}

		public int? ni32NbNiveauxSousSolPrincipal
		{
			get { return _ni32NbNiveauxSousSolPrincipal; }
			set
			{
				if ( ( value == null ) || ( value < 0 ) )
				{
					_ni32NbNiveauxSousSolPrincipal = null;
				}
				else
				{
					_ni32NbNiveauxSousSolPrincipal = value;
				}
			}
		}

		public int? ni32NbNiveauxSousSolSecondaire
		{
			get { return _ni32NbNiveauxSousSolSecondaire; }
			set
			{
				if ( ( value == null ) || ( value < 0 ) )
				{
					_ni32NbNiveauxSousSolSecondaire = null;
				}
				else
				{
					_ni32NbNiveauxSousSolSecondaire = value;
				}
			}
		}

		public int? ni32NbParkings
		{
			get { return _ni32NbParkings; }
			set
			{
				// Same clamping as the level counts. A negative count becomes null, which also
				// makes the bolAireStationnement getter fall back to its stored flag.
				if ( ( value == null ) || ( value < 0 ) )
				{
					_ni32NbParkings = null;
				}
				else
				{
					_ni32NbParkings = value;
				}
			}
		}

		public decimal decSDHOP
		{
			get { return _decSDHOP; }
			set { _decSDHOP = value; }
		}

		public decimal decSurfaceTerrain
		{
			get { return _decSurfaceTerrain; }
			set { _decSurfaceTerrain = value; }
		}

		public decimal decSurfaceBatie
		{
			get { return _decSurfaceBatie; }
			set { _decSurfaceBatie = value; }
		}

		/// <summary>
		/// Setting the usage also rewrites the locaux field: activités médicales, cinéma/théâtre,
		/// hôtel/restaurant and parking collectif force 1, habitation forces 0, and any other usage
		/// leaves the count as it was. Set Usage before i32NbLocaux, or the count just entered is
		/// overwritten.
		/// </summary>
		public eUsageImmeubleEntier Usage
		{
			get { return _usage; }
			set
			{
				_usage = value;

				switch ( value )
				{
					case eUsageImmeubleEntier.ACTIVITES_MEDICALES:
					case eUsageImmeubleEntier.CINEMA_THEATRE_SPECTACLE:
					case eUsageImmeubleEntier.HOTEL_RESTAURANT:
					case eUsageImmeubleEntier.PARKING_COLLECTIF:
						_i32NbLocaux = 1;
						break;

					case eUsageImmeubleEntier.HABITATION:
						_i32NbLocaux = 0;
						break;
				}
			}
		}

		#endregion

		#region Méthodes externes

		/// <summary>
		/// Fixed type tag for every whole-building record.
		/// </summary>
		public override eTypeFiche TypeFiche
		{
			get
			{
				return eTypeFiche.IMMEUBLE_ENTIER;
			}
		}

		/// <summary>
		/// Resolves to the cFicheImmeubleEntier constructor overload because this has that static
		/// type, so the copy keeps the same parent and every field.
		/// </summary>
		public override cImmeubleDescription Clone()
		{
			return new cFicheImmeubleEntier( this.Parent, this );
		}

		#endregion

		#region Propriétés

		public override int i32AnneeConstructionMinimale
		{
			get
			{
				return 1800;
			}
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// Builds the French description in a fixed order: usage phrase with category, construction
		/// year or period, heating, lift, then the contents sentence, the principal and secondary
		/// building levels, and the surfaces. bolFeminin records the grammatical gender of the
		/// chosen noun so that the category adjective and construit agree with it.
		/// </summary>
		public override string strGetDesignation()
		{
			StringBuilder oSB = new StringBuilder();

			bool bolFeminin;
			string strTmp;

			// Each usage template carries a {Cat} marker where the category wording goes; unlisted
			// usages, INCONNU among them, fall back to a plain Un immeuble.
			switch ( Usage )
			{
				case eUsageImmeubleEntier.ACTIVITES_MEDICALES:
					strTmp = "Un immeuble{Cat} à usage d'activités médicales";
					bolFeminin = false;
					break;

				case eUsageImmeubleEntier.ADMINISTRATION_SERVICE_PUBLIC:
					strTmp = "Un bâtiment{Cat} administratif";
					bolFeminin = false;
					break;

				case eUsageImmeubleEntier.BUREAU:
					strTmp = "Un bureau{Cat}";
					bolFeminin = false;
					break;

				case eUsageImmeubleEntier.CINEMA_THEATRE_SPECTACLE:
					strTmp = "Une salle de cinéma/théâtre/spectacles{Cat}";
					bolFeminin = true;
					break;

				case eUsageImmeubleEntier.COMMERCE_MAGASIN_BOUTIQUE:
					strTmp = "Un commerce{Cat}";
					bolFeminin = false;
					break;

				case eUsageImmeubleEntier.HABITATION:
					strTmp = "Un immeuble{Cat} à usage d'habitation";
					bolFeminin = false;
					break;

				case eUsageImmeubleEntier.HOTEL_RESTAURANT:
					strTmp = "Un hôtel/restaurant{Cat}";
					bolFeminin = false;
					break;

				case eUsageImmeubleEntier.MIXTE_PROFESSIONNEL_HABITATION:
					strTmp = "Un immeuble{Cat} à usage professionnel et d'habitation";
					bolFeminin = false;
					break;

				case eUsageImmeubleEntier.MULTI_PROFESSIONNEL:
					strTmp = "Un immeuble{Cat} à usage multi professionnel";
					bolFeminin = false;
					break;

				case eUsageImmeubleEntier.PARKING_COLLECTIF:
					strTmp = "Un parking collectif{Cat}";
					bolFeminin = false;
					break;

				case eUsageImmeubleEntier.PROFESSIONNEL:
					strTmp = "Un immeuble{Cat} à usage professionnel";
					bolFeminin = false;
					break;

				case eUsageImmeubleEntier.RESIDENCE_SERVICE:
					strTmp = "Une résidence-service{Cat}";
					bolFeminin = true;
					break;

				case eUsageImmeubleEntier.USINE_BATIMENT_INDUSTRIEL:
					strTmp = "Une usine{Cat}";
					bolFeminin = true;
					break;

				default:
					strTmp = "Un immeuble{Cat}";
					bolFeminin = false;
					break;
			}

			// The marker is replaced in every branch, with an empty string for any category other
			// than bourgeois or grand standing, so no literal {Cat} reaches the output.
			if ( Categorie == eCategorie.BOURGEOIS )
			{
				if ( bolFeminin )
				{
					strTmp = strTmp.Replace( "{Cat}", " bourgeoise" );
				}
				else
				{
					strTmp = strTmp.Replace( "{Cat}", " bourgeois" );
				}
			}
			else if ( Categorie == eCategorie.GRAND_STANDING )
			{
				strTmp = strTmp.Replace( "{Cat}", " de grand standing" );
			}
			else
			{
				strTmp = strTmp.Replace( "{Cat}", "" );
			}

			oSB.Append( strTmp );

			// A year above 0 wins over the period; with no year and period INCONNUE no
			// construction clause is written. Example: a résidence-service built in 1975 gives Une
			// résidence-service, construite en 1975.
			if ( i32AnneeConstruction > 0 )
			{
				oSB.Append( ", construit" );

				if ( bolFeminin )
				{
					oSB.Append( "e" );
				}

				oSB.Append( " en " );
				oSB.Append( i32AnneeConstruction );
			}
			else if ( EpoqueConstruction != eEpoqueConstruction.INCONNUE )
			{
				oSB.Append( ", construit" );

				if ( bolFeminin )
				{
					oSB.Append( "e" );
				}

				oSB.Append( " " );
				// The period label from cLibellesEnums is lowercased so it reads mid-sentence.
				oSB.Append( cLibellesEnums.EpoqueConstruction.ToString( EpoqueConstruction ).ToLower() );
			}

			// Any heating value other than COLLECTIF, including INCONNU, is described as
			// individual.
			if ( Chauffage == eChauffage.COLLECTIF )
			{
				oSB.Append( ", à chauffage collectif" );
			}
			else
			{
				oSB.Append( ", à chauffage individuel" );
			}

			// An unknown lift value adds nothing.
			if ( Ascenseur == eOuiNonInconnu.OUI )
			{
				oSB.Append( ", avec ascenseur" );
			}
			else if ( Ascenseur == eOuiNonInconnu.NON )
			{
				oSB.Append( ", sans ascenseur" );
			}

			// strs holds the separator for the next item: the opening sentence until the first
			// item is written, then a comma. Because the parking item is appended unconditionally,
			// the opening sentence always appears, even with one building and no logements or
			// locaux.
			string strs = ". Cet immeuble comporte ";

			// A single building is not mentioned; only counts above 1 are.
			if ( i32NbBatiments > 1 )
			{
				oSB.Append( strs );
				strs = ", ";

				oSB.Append( i32NbBatiments );
				oSB.Append( " bâtiments" );
			}

			if ( i32NbLogements > 0 )
			{
				oSB.Append( strs );
				strs = ", ";

				oSB.Append( i32NbLogements );
				oSB.Append( " logement" );

				if ( i32NbLogements > 1 )
				{
					oSB.Append( "s" );
				}
			}

			if ( i32NbLocaux > 0 )
			{
				oSB.Append( strs );
				strs = ", ";

				oSB.Append( i32NbLocaux );

				if ( i32NbLocaux > 1 )
				{
					oSB.Append( " locaux" );
				}
				else
				{
					oSB.Append( " local" );
				}
			}

			// Parking is always listed: null prints des places de parking, otherwise the number,
			// singular for 0 or 1 and plural above 1, so 0 gives 0 place de parking.
			oSB.Append( strs );
			strs = ", ";

			if ( ni32NbParkings == null )
			{
				oSB.Append( "des places de parking" );
			}
			else
			{
				oSB.Append( ni32NbParkings );

				if ( ni32NbParkings > 1 )
				{
					oSB.Append( " places de parking" );
				}
				else
				{
					oSB.Append( " place de parking" );
				}
			}

			oSB.Append( strs );
			strs = ", ";

			// A principal elevation count of 0 prints nothing; null prints the generic phrase.
			if ( ni32NbNiveauxElevationPrincipal == null )
			{
				oSB.Append( "des niveaux en élévation" );
			}
			else if ( ni32NbNiveauxElevationPrincipal > 0 )
			{
				oSB.Append( ni32NbNiveauxElevationPrincipal );
				oSB.Append( " niveau" );

				if ( ni32NbNiveauxElevationPrincipal > 1 )
				{
					oSB.Append( "x" );
				}

				oSB.Append( " en élévation" );
			}

			// " et " is added only when elevation text was printed just before. A null
			// elevation count prints the text "des niveaux", which also triggers the join.
			if ( ni32NbNiveauxSousSolPrincipal == null )
			{
				if ( ( ni32NbNiveauxElevationPrincipal == null ) || ( ni32NbNiveauxElevationPrincipal > 0 ) )
				{
					oSB.Append( " et " );
				}

				oSB.Append( "des niveaux en sous-sol" );
			}
			else if ( ni32NbNiveauxSousSolPrincipal > 0 )
			{
				// Example: elevation 5 and sous-sol 1 give 5 niveaux en élévation et 1 niveau en
				// sous-sol dans le bâtiment principal; elevation 0 with sous-sol 2 gives 2 niveaux
				// en sous-sol with no join.
				if ( ( ni32NbNiveauxElevationPrincipal == null ) || ( ni32NbNiveauxElevationPrincipal > 0 ) )
				{
					oSB.Append( " et " );
				}

				oSB.Append( ni32NbNiveauxSousSolPrincipal );
				oSB.Append( " niveau" );

				if ( ni32NbNiveauxSousSolPrincipal > 1 )
				{
					oSB.Append( "x" );
				}

				oSB.Append( " en sous-sol" );
			}

			oSB.Append( " dans le bâtiment principal" );

			// The secondary building clause repeats the principal logic and is written whatever
			// i32NbBatiments holds, including 1.
			oSB.Append( strs );
			strs = ", ";

			if ( ni32NbNiveauxElevationSecondaire == null )
			{
				oSB.Append( "des niveaux en élévation" );
			}
			else if ( ni32NbNiveauxElevationSecondaire > 0 )
			{
				oSB.Append( ni32NbNiveauxElevationSecondaire );
				oSB.Append( " niveau" );

				if ( ni32NbNiveauxElevationSecondaire > 1 )
				{
					oSB.Append( "x" );
				}

				oSB.Append( " en élévation" );
			}

			if ( ni32NbNiveauxSousSolSecondaire == null )
			{
				if ( ( ni32NbNiveauxElevationSecondaire == null ) || ( ni32NbNiveauxElevationSecondaire > 0 ) )
				{
					oSB.Append( " et " );
				}

				oSB.Append( "des niveaux en sous-sol" );
			}
			else if ( ni32NbNiveauxSousSolSecondaire > 0 )
			{
				if ( ( ni32NbNiveauxElevationSecondaire == null ) || ( ni32NbNiveauxElevationSecondaire > 0 ) )
				{
					oSB.Append( " et " );
				}

				oSB.Append( ni32NbNiveauxSousSolSecondaire );
				oSB.Append( " niveau" );

				if ( ni32NbNiveauxSousSolSecondaire > 1 )
				{
					oSB.Append( "x" );
				}

				oSB.Append( " en sous-sol" );
			}

			// Three or more buildings give the plural dans les bâtiments secondaires; two or fewer
			// give the singular.
			if ( i32NbBatiments > 2 )
			{
				oSB.Append( " dans les bâtiments secondaires" );
			}
			else
			{
				oSB.Append( " dans le bâtiment secondaire" );
			}

			// Surfaces are joined into one sentence: each prefix ends in l or L so that the
			// following a surface completes the article. Example: bâtie 120, terrain 500, SDHOP 80
			// gives La surface totale bâtie est de 120 m², la surface du terrain est de 500 m² et
			// la surface développée ... est de 80 m².
			if ( decSurfaceBatie > 0 )
			{
				oSB.Append( ". La surface totale bâtie est de " );
				// StringBuilder.Append of a decimal formats it with the current culture, so the
				// decimal separator follows the running culture.
				oSB.Append( decSurfaceBatie );
				oSB.Append( " m²" );
			}

			// The terrain clause uses a comma only when an SDHOP clause will follow, so the final
			// joined clause is the one introduced by et; with no bâtie surface the terrain opens a
			// new sentence.
			if ( decSurfaceTerrain > 0 )
			{
				if ( decSurfaceBatie > 0 )
				{
					if ( decSDHOP > 0 )
					{
						oSB.Append( ", l" );
					}
					else
					{
						oSB.Append( " et l" );
					}
				}
				else
				{
					oSB.Append( ". L" );
				}

				oSB.Append( "a surface du terrain est de " );
				oSB.Append( decSurfaceTerrain );
				oSB.Append( " m²" );
			}

			if ( decSDHOP > 0 )
			{
				if ( decSurfaceBatie > 0 || decSurfaceTerrain > 0 )
				{
					oSB.Append( " et l" );
				}
				else
				{
					oSB.Append( ". L" );
				}

				oSB.Append( "a surface développée hors-œuvre pondérée (SDHOP) est de " );
				oSB.Append( decSDHOP );
				oSB.Append( " m²" );
			}

			// The closing period is appended unconditionally, so the result always ends with a
			// period.
			oSB.Append( "." );

			return oSB.ToString();
		}

		/// <summary>
		/// The same phrase for every usage, unlike strGetDesignation.
		/// </summary>
		public override string strNature
		{
			get
			{
				return "Un immeuble";
			}
		}

		/// <summary>
		/// Starts from the base answer for the data name. The nullable level counts are then
		/// modifiable only when they hold a value, and the parking count only when the stored
		/// parking-area field is true, not the derived property. Other listed names and any
		/// unlisted name keep the base result. Example: a null sous-sol principal count returns
		/// false for IMMEUBLE_ENTIER_NB_NIVEAUX_SOUS_SOL_PRINCIPAL whatever the base said.
		/// </summary>
		public override bool IsDataModifiable( eValidatedDataName pDataName )
		{
			bool bolTmp = base.IsDataModifiable( pDataName );

			switch ( pDataName )
			{
				case eValidatedDataName.IMMEUBLE_ENTIER_NB_BATIMENTS: break;
				case eValidatedDataName.IMMEUBLE_ENTIER_NB_LOCAUX: break;
				case eValidatedDataName.IMMEUBLE_ENTIER_NB_LOGEMENTS: break;
				case eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_ELEVATION_PRINCIPAL: bolTmp = _ni32NbNiveauxElevationPrincipal.HasValue; break;
				case eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_ELEVATION_SECONDAIRE: bolTmp = _ni32NbNiveauxElevationSecondaire.HasValue; break;
				case eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_SOUS_SOL_PRINCIPAL: bolTmp = _ni32NbNiveauxSousSolPrincipal.HasValue; break;
				case eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_SOUS_SOL_SECONDAIRE: bolTmp = _ni32NbNiveauxSousSolSecondaire.HasValue; break;
				case eValidatedDataName.IMMEUBLE_ENTIER_NB_PARKINGS: bolTmp = _bolAireStationnement; break;
				case eValidatedDataName.IMMEUBLE_ENTIER_SDHOP: break;
				case eValidatedDataName.IMMEUBLE_ENTIER_SURFACE_BATIE: break;
				case eValidatedDataName.IMMEUBLE_ENTIER_USAGE: break;
			}

			return bolTmp;
		}

		/// <summary>
		/// Appends this record's checks to the list from base.IsValid, each tagged with a severity
		/// and the data name it concerns. The method also corrects data: it may reset i32NbLocaux
		/// and set bolAireStationnement, so calling it changes the record.
		/// </summary>
		public override List<cValidationError> IsValid()
		{
			List<cValidationError> oColErr = base.IsValid();

			// Building count: negative is an error, 0 a missing-value warning, above 10 a warning;
			// 1 to 10 passes.
			if ( i32NbBatiments < 0 )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_NB_BATIMENTS, "Le nombre de bâtiments ne peut pas être négatif." ) );
			}
			else if ( i32NbBatiments == 0 )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_BATIMENTS, "Le nombre de bâtiments n'est pas renseigné." ) );
			}
			else if ( i32NbBatiments > 10 )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_BATIMENTS, "Le nombre de bâtiments est supérieur à 10." ) );
			}

			string strTemp;
			// The locaux checks form one else-if chain, so the usage rules only apply to counts
			// from 0 to 50. Example: HOTEL_RESTAURANT with 3 locaux gets a warning and is reset to
			// 1; with 60 it gets only the above-50 warning and keeps 60.
			if ( i32NbLocaux < 0 )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_NB_LOCAUX, "Le nombre de locaux d'activité ne peut pas être négatif." ) );
			}
			else if ( i32NbLocaux > 50 )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_LOCAUX, "Le nombre de locaux d'activité est supérieur à 50." ) );
			}
			else if ( ( Usage == eUsageImmeubleEntier.ACTIVITES_MEDICALES ) ||
					( Usage == eUsageImmeubleEntier.CINEMA_THEATRE_SPECTACLE ) ||
					( Usage == eUsageImmeubleEntier.HOTEL_RESTAURANT ) ||
					( Usage == eUsageImmeubleEntier.PARKING_COLLECTIF ) )
			{
				if ( i32NbLocaux != 1 )
				{
					// strTemp picks the usage phrase inserted into the reset warning; the final
					// else covers PARKING_COLLECTIF.
					if ( Usage == eUsageImmeubleEntier.ACTIVITES_MEDICALES )
					{
						strTemp = "d'activités médicales";
					}
					else if ( Usage == eUsageImmeubleEntier.CINEMA_THEATRE_SPECTACLE )
					{
						strTemp = "d'un cinéma/théâtre/spectacle";
					}
					else if ( Usage == eUsageImmeubleEntier.HOTEL_RESTAURANT )
					{
						strTemp = "d'hôtel/restaurant";
					}
					else
					{
						strTemp = "de parking collectif";
					}

					oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_LOCAUX, String.Format( "Comme il s'agit d'un immeuble à usage {0}, le nombre de locaux d'activité a été réinitialisé à 1.", strTemp ) ) );
					// Written through the property, so the corrected count is what later
					// serialization and comparisons see.
					i32NbLocaux = 1;
				}
			}
			else if ( Usage == eUsageImmeubleEntier.HABITATION )
			{
				if ( i32NbLocaux != 0 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_LOCAUX, "Comme il s'agit d'une habitation, le nombre de locaux d'activité a été réinitialisé à 0." ) );
					i32NbLocaux = 0;
				}
			}
			else if ( ( Usage == eUsageImmeubleEntier.ADMINISTRATION_SERVICE_PUBLIC ) ||
					( Usage == eUsageImmeubleEntier.BUREAU ) ||
					( Usage == eUsageImmeubleEntier.COMMERCE_MAGASIN_BOUTIQUE ) ||
					( Usage == eUsageImmeubleEntier.MIXTE_PROFESSIONNEL_HABITATION ) ||
					( Usage == eUsageImmeubleEntier.MULTI_PROFESSIONNEL ) ||
					( Usage == eUsageImmeubleEntier.PROFESSIONNEL ) ||
					( Usage == eUsageImmeubleEntier.RESIDENCE_SERVICE ) ||
					( Usage == eUsageImmeubleEntier.USINE_BATIMENT_INDUSTRIEL ) )
			{
				if ( i32NbLocaux < 0 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_NB_LOCAUX, "Le nombre de locaux d'activité est négatif." ) );
				}
				else if ( i32NbLocaux == 0 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_NB_LOCAUX, "Le nombre de locaux d'activité n'est pas renseigné." ) );
				}
			}

			// Logements: 0 is an error only for HABITATION and MIXTE_PROFESSIONNEL_HABITATION, so
			// other usages accept no dwellings; above 100 is a warning.
			if ( i32NbLogements < 0 )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_NB_LOGEMENTS, "Le nombre de logements ne peut pas être négatif." ) );
			}
			else if ( i32NbLogements == 0 )
			{
				if ( ( Usage == eUsageImmeubleEntier.HABITATION ) ||
					( Usage == eUsageImmeubleEntier.MIXTE_PROFESSIONNEL_HABITATION ) )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_NB_LOGEMENTS, "Le nombre de logements n'est pas renseigné." ) );
				}
			}
			else if ( i32NbLogements > 100 )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_LOGEMENTS, "Le nombre de logements est supérieur à 100." ) );
			}

			// Null level counts are skipped as unknown. The principal building warns on 0 levels
			// in elevation; the secondary checks below have no zero warning, so an empty secondary
			// building passes.
			if ( ni32NbNiveauxElevationPrincipal != null )
			{
				if ( ni32NbNiveauxElevationPrincipal < 0 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_ELEVATION_PRINCIPAL, "Le nombre de niveaux en élévation du bâtiment principal ne peut pas être négatif." ) );
				}
				else if ( ni32NbNiveauxElevationPrincipal == 0 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_ELEVATION_PRINCIPAL, "Le nombre de niveaux en élévation du bâtiment principal n'est pas renseigné." ) );
				}
				else if ( ni32NbNiveauxElevationPrincipal > 20 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_ELEVATION_PRINCIPAL, "Le nombre de niveaux en élévation du bâtiment principal est supérieur à 20." ) );
				}
			}

			if ( ni32NbNiveauxElevationSecondaire != null )
			{
				if ( ni32NbNiveauxElevationSecondaire < 0 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_ELEVATION_SECONDAIRE, "Le nombre de niveaux en élévation du bâtiment secondaire ne peut pas être négatif." ) );
				}
				else if ( ni32NbNiveauxElevationSecondaire > 20 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_ELEVATION_SECONDAIRE, "Le nombre de niveaux en élévation du bâtiment secondaire est supérieur à 20." ) );
				}
			}

			// Sous-sol counts warn above 5, whereas elevation counts warn above 20.
			if ( ni32NbNiveauxSousSolPrincipal != null )
			{
				if ( ni32NbNiveauxSousSolPrincipal < 0 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_SOUS_SOL_PRINCIPAL, "Le nombre de niveaux en sous-sol du bâtiment principal ne peut pas être négatif." ) );
				}
				else if ( ni32NbNiveauxSousSolPrincipal == 0 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_SOUS_SOL_PRINCIPAL, "Le nombre de niveaux en sous-sol du bâtiment principal n'est pas renseigné." ) );
				}
				else if ( ni32NbNiveauxSousSolPrincipal > 5 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_SOUS_SOL_PRINCIPAL, "Le nombre de niveaux en sous-sol du bâtiment principal est supérieur à 5." ) );
				}
			}

			if ( ni32NbNiveauxSousSolSecondaire != null )
			{
				if ( ni32NbNiveauxSousSolSecondaire < 0 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_SOUS_SOL_SECONDAIRE, "Le nombre de niveaux en sous-sol du bâtiment secondaire ne peut pas être négatif." ) );
				}
				else if ( ni32NbNiveauxSousSolSecondaire > 5 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_NIVEAUX_SOUS_SOL_SECONDAIRE, "Le nombre de niveaux en sous-sol du bâtiment secondaire est supérieur à 5." ) );
				}
			}

			// A null parking count is not checked; a count above 500 gives a warning.
			if ( ni32NbParkings != null )
			{
				if ( ni32NbParkings < 0 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_NB_PARKINGS, "Le nombre de places de parkings ne peut pas être négatif." ) );
				}
				else if ( !bolAireStationnement && ni32NbParkings > 0 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_PARKINGS, "Comme il y a des places de parkings, il y a forcément une aire de stationnement." ) );
					bolAireStationnement = true;
				}
				else if ( ni32NbParkings > 500 )
				{
					oColErr.Add( new cValidationError( this, eValidationSeverity.WARNING, eValidatedDataName.IMMEUBLE_ENTIER_NB_PARKINGS, "Le nombre de places de parkings est supérieur à 500." ) );
				}
			}

			// SDHOP and surface bâtie must lie between 0 and 99999 m² inclusive; values outside
			// that range are errors, not warnings.
			if ( decSDHOP < 0 )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_SDHOP, "La Surface Développée Hors Œuvre Pondérée (SDHOP) ne peut pas être négative." ) );
			}
			else if ( decSDHOP > 99999 )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_SDHOP, "La Surface Développée Hors Œuvre Pondérée (SDHOP) ne peut pas être supérieure à 99999 m²." ) );
			}

			if ( decSurfaceBatie < 0 )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_SURFACE_BATIE, "La surface bâtie ne peut pas être négative." ) );
			}
			else if ( decSurfaceBatie > 99999 )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_SURFACE_BATIE, "La surface bâtie ne peut pas être supérieure à 99999 m²." ) );
			}

			// INCONNU is also the constructor default, so a freshly built record reports this
			// error until Usage is set.
			if ( Usage == eUsageImmeubleEntier.INCONNU )
			{
				oColErr.Add( new cValidationError( this, eValidationSeverity.ERROR, eValidatedDataName.IMMEUBLE_ENTIER_USAGE, "L'usage n'est pas renseigné." ) );
			}

			return oColErr;
		}

		/// <summary>
		/// Base-typed entry point: the argument is cast with as, so a description of another type
		/// becomes null and the typed overload returns an empty list.
		/// </summary>
		public override List<cComparedValue> GetModifications( cImmeubleDescriptionAvecInfosConstruction pImmeubleDescriptionAvecInfosConstruction, string pStrNumActe )
		{
			return GetModifications( pImmeubleDescriptionAvecInfosConstruction as cFicheImmeubleEntier, pStrNumActe );
		}

		/// <summary>
		/// Lists differences against pFicheImmeubleEntier: the base type's changes come first, then
		/// one comparison per field in a fixed order, each passing the other record's value before
		/// this record's and appending to the same list by ref. A null argument yields an empty
		/// list, not null.
		/// </summary>
		public List<cComparedValue> GetModifications( cFicheImmeubleEntier pFicheImmeubleEntier, string pStrNumActe )
		{
			List<cComparedValue> oColCVResult = new List<cComparedValue>();

			if ( pFicheImmeubleEntier != null )
			{
				oColCVResult.AddRange( base.GetModifications( pFicheImmeubleEntier, pStrNumActe ) );

				cComparedValue.GetModifications( "Catégorie", pFicheImmeubleEntier.Categorie, Categorie, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Usage", pFicheImmeubleEntier.Usage, Usage, ref oColCVResult, pStrNumActe );

				cComparedValue.GetModifications( "Surface du terrain", pFicheImmeubleEntier.decSurfaceTerrain, decSurfaceTerrain, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Surface bâtie", pFicheImmeubleEntier.decSurfaceBatie, decSurfaceBatie, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Nombre de bâtiments", pFicheImmeubleEntier.i32NbBatiments, i32NbBatiments, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Nombre de logements", pFicheImmeubleEntier.i32NbLogements, i32NbLogements, ref oColCVResult, pStrNumActe );
				// Uses the derived property, so a parking count above zero on one side shows as a
				// parking-area change even when both stored flags are equal.
				cComparedValue.GetModifications( "Aire de stationnement", pFicheImmeubleEntier.bolAireStationnement, bolAireStationnement, ref oColCVResult );
				cComparedValue.GetModifications( "SDHOP", pFicheImmeubleEntier.decSDHOP, decSDHOP, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Nombre de places de parking", pFicheImmeubleEntier.ni32NbParkings, ni32NbParkings, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Nombre de locaux d'activité", pFicheImmeubleEntier.i32NbLocaux, i32NbLocaux, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Nombre de niveaux en élévation du bâtiment principal", pFicheImmeubleEntier.ni32NbNiveauxElevationPrincipal, ni32NbNiveauxElevationPrincipal, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Nombre de niveaux en élévation du bâtiment secondaire", pFicheImmeubleEntier.ni32NbNiveauxElevationSecondaire, ni32NbNiveauxElevationSecondaire, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Nombre de niveaux en sous-sol du bâtiment principal", pFicheImmeubleEntier.ni32NbNiveauxSousSolPrincipal, ni32NbNiveauxSousSolPrincipal, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Nombre de niveaux en sous-sol du bâtiment secondaire", pFicheImmeubleEntier.ni32NbNiveauxSousSolSecondaire, ni32NbNiveauxSousSolSecondaire, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Type de chauffage", pFicheImmeubleEntier.Chauffage, Chauffage, ref oColCVResult, pStrNumActe );
				cComparedValue.GetModifications( "Présence d'un ascenseur", pFicheImmeubleEntier.Ascenseur, Ascenseur, ref oColCVResult, pStrNumActe );
			}

			return oColCVResult;
		}

		#endregion

		#region Méthodes techniques

		public override string TagName
		{
			get { return TAGNAME; }
		}

		/// <summary>
		/// XML attribute names read by OnDeserializing and written by OnSerializing; changing a
		/// value stops files saved under the old name from loading that field.
		/// </summary>
		private struct _ATTRIBUTES
		{
			public const string strAIRE_STATIONNEMENT = "aire-statio";
			public const string strASCENSEUR = "ascenceur";
			[Obsolete( "Utilisé uniquement pour Perval 2007; Inutilisé avec Perval 2008; N'est plus saisissable dans la fiche d'immeuble; Laissé pour compatibilité car la version fait du 2007." )]
			public const string strCATEGORIE = "categorie";
			public const string strCHAUFFAGE = "chauffage";
			public const string strNB_BATIMENTS = "nbbatiments";
			public const string strNB_LOCAUX = "nblocaux";
			public const string strNB_LOGEMENTS = "nblogements";
			public const string strNB_NIVEAUX_ELEVATION_PRINCIPAL = "nbniveaux-elev-principal";
			public const string strNB_NIVEAUX_ELEVATION_SECONDAIRE = "nbniveaux-elev-secondaire";
			public const string strNB_NIVEAUX_SOUS_SOL_PRINCIPAL = "nbniveaux-ssol-principal";
			public const string strNB_NIVEAUX_SOUS_SOL_SECONDAIRE = "nbniveaux-ssol-secondaire";
			public const string strNB_PARKINGS = "nbparkings";
			public const string strSDHOP = "sdhop";
			public const string strSURFACE_BATIE = "surface-batie";
			public const string strSURFACE_TERRAIN = "surface-terrain";
			public const string strUSAGE = "usage";
		}

		/// <summary>
		/// Méthode appelée lors de la désérialisation du noeud du XML en un objet de la classe.
		/// </summary>
		/// <param name="pDeserialisedNode"></param>
		protected override void OnDeserializing( XmlNode pDeserialisedNode )
		{
			// Base attributes are read first. Each field is then assigned directly, so setter
			// clamping and the Usage side effect on locaux do not run while loading.
			base.OnDeserializing( pDeserialisedNode );

			_bolAireStationnement = bolGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strAIRE_STATIONNEMENT, false );
			_ascenseur = cXmlAttributesValues.OuiNonInconnu.FromString( strGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strASCENSEUR, false ), eOuiNonInconnu.INCONNU );
			_categorie = cXmlAttributesValues.Categorie.FromString( strGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strCATEGORIE, false ), eCategorie.INCONNU );
			// The fallback passed for heating is INDIVIDUEL, whereas the constructors start from
			// INCONNU.
			_chauffage = cXmlAttributesValues.Chauffage.FromString( strGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strCHAUFFAGE, false ), eChauffage.INDIVIDUEL );
			_i32NbBatiments = i32GetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strNB_BATIMENTS, _DEFAULT_VALUES.i32NB_BATIMENTS );
			_i32NbLocaux = i32GetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strNB_LOCAUX, _DEFAULT_VALUES.i32NB_LOCAUX );
			_i32NbLogements = i32GetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strNB_LOGEMENTS, _DEFAULT_VALUES.i32NB_LOGEMENTS );
			_ni32NbNiveauxElevationPrincipal = ni32GetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strNB_NIVEAUX_ELEVATION_PRINCIPAL, _DEFAULT_VALUES.ni32NB_NIVEAUX_ELEVATION_PRINCIPAL );
			_ni32NbNiveauxElevationSecondaire = ni32GetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strNB_NIVEAUX_ELEVATION_SECONDAIRE, _DEFAULT_VALUES.ni32NB_NIVEAUX_ELEVATION_SECONDAIRE );
			_ni32NbNiveauxSousSolPrincipal = ni32GetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strNB_NIVEAUX_SOUS_SOL_PRINCIPAL, _DEFAULT_VALUES.ni32NB_NIVEAUX_SOUS_SOL_PRINCIPAL );
			_ni32NbNiveauxSousSolSecondaire = ni32GetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strNB_NIVEAUX_SOUS_SOL_SECONDAIRE, _DEFAULT_VALUES.ni32NB_NIVEAUX_SOUS_SOL_SECONDAIRE );
			// The nbgarages attribute is read first with 0 as fallback; only when that gives 0 is
			// nbparkings read, as a nullable with a null fallback. Example: nbgarages 3 gives 3
			// whatever nbparkings holds; nbgarages absent and nbparkings 12 gives 12.
			_ni32NbParkings = i32GetAttributeValue( pDeserialisedNode, "nbgarages", 0 );

			if ( _ni32NbParkings == 0 )
			{
				_ni32NbParkings = ni32GetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strNB_PARKINGS, _DEFAULT_VALUES.ni32NB_PARKINGS );
			}

			_decSDHOP = decGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strSDHOP, _DEFAULT_VALUES.decSDHOP );
			_decSurfaceBatie = decGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strSURFACE_BATIE, _DEFAULT_VALUES.decSURFACE_BATIE );
			_decSurfaceTerrain = decGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strSURFACE_TERRAIN, _DEFAULT_VALUES.decSURFACE_TERRAIN );
			_usage = cXmlAttributesValues.UsageImmeubleEntier.FromString( strGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strUSAGE, false ), eUsageImmeubleEntier.INCONNU );
		}

		/// <summary>
		/// Méthode appelée lors de la sérialisation de l'objet de la classe pour produire le XML.
		/// </summary>
		/// <param name="pSerialisedNode"></param>
		protected override void OnSerializing( XmlNode pSerialisedNode )
		{
			// Base attributes are written first. Values go through the public properties, so
			// aire-statio is saved as true whenever the parking count is above zero, and the count
			// is written under nbparkings only, so a count loaded from nbgarages is saved under
			// nbparkings.
			base.OnSerializing( pSerialisedNode );

			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strAIRE_STATIONNEMENT, bolAireStationnement );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strASCENSEUR, cXmlAttributesValues.OuiNonInconnu.ToString( Ascenseur ) );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strCATEGORIE, cXmlAttributesValues.Categorie.ToString( Categorie ) );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strCHAUFFAGE, cXmlAttributesValues.Chauffage.ToString( Chauffage ) );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strNB_BATIMENTS, i32NbBatiments );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strNB_LOCAUX, i32NbLocaux );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strNB_LOGEMENTS, i32NbLogements );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strNB_NIVEAUX_ELEVATION_PRINCIPAL, ni32NbNiveauxElevationPrincipal );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strNB_NIVEAUX_ELEVATION_SECONDAIRE, ni32NbNiveauxElevationSecondaire );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strNB_NIVEAUX_SOUS_SOL_PRINCIPAL, ni32NbNiveauxSousSolPrincipal );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strNB_NIVEAUX_SOUS_SOL_SECONDAIRE, ni32NbNiveauxSousSolSecondaire );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strNB_PARKINGS, ni32NbParkings );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strSDHOP, decSDHOP, 2 );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strSURFACE_BATIE, decSurfaceBatie, 2 );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strSURFACE_TERRAIN, decSurfaceTerrain, 2 );
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strUSAGE, cXmlAttributesValues.UsageImmeubleEntier.ToString( Usage ) );
		}
		#endregion
	}
}
