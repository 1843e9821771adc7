/*
 * Annex record (cave, attic, courtyard and the like) built on the shared description base, adding
 * an annex type and a floor; each override handles the base first and then these two fields.
 * Constructors copy both fields from a source annex when one is given, and for every type except
 * CAVE a negative floor is reset to 0. The type drives the nature phrase, the designation sentence
 * and the reported record kind. IsValid rejects an unknown type, GetModifications appends type and
 * floor differences after the base ones, and XML serialisation writes and reads the two fields as
 * the "etage" and "type" attributes.
 */
using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.XML;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace CyteNor.Immeuble.DAL
{
	public class cFicheAnnexe : cImmeubleDescription, IModificationsLister<cFicheAnnexe>
	{
		/// <summary>
		/// XML attribute names under which the floor and annex type are written and read.
		/// </summary>
		private struct _ATTRIBUTES
		{
			public const string strETAGE = "etage";
			public const string strTYPE = "type";
		}

		/// <summary>
		/// Fallback values handed to the XML readers in OnDeserializing: unknown type and floor 0.
		/// </summary>
		private struct _DEFAULT_VALUES
		{
			public const eTypeAnnexe TYPE = eTypeAnnexe.INCONNUE;
			public const decimal decETAGE = (decimal)0.0;
		}

		#region Membres

		private cEtage _etage;
		private eTypeAnnexe _type;

		#endregion

		#region Constructeur(s)

		/// <summary>
		/// Constructeur principal
		/// </summary>
		public cFicheAnnexe( cImmeuble pParent )
			: this( pParent, eTypeAnnexe.INCONNUE )
		{ }

		/// <summary>
		/// The floor starts at 0 and the type comes from the caller; the one-argument constructor
		/// passes INCONNUE.
		/// </summary>
		public cFicheAnnexe( cImmeuble pParent, eTypeAnnexe pTypeAnnexe )
			: base( pParent )
		{
			_etage = new cEtage( 0m );
			_type = pTypeAnnexe;
		}

		public cFicheAnnexe( cImmeuble pParent, cImmeubleDescription pImmeubleDescription )
			: base( pParent, pImmeubleDescription )
		{
			// The as cast yields null when the source is another kind of description. That case
			// falls back to floor 0 and INCONNUE, so only the base part is copied.
			cFicheAnnexe tmpFicheAnnexe = pImmeubleDescription as cFicheAnnexe;

			if ( tmpFicheAnnexe == null )
			{
				_etage = new cEtage( 0m );
				_type = eTypeAnnexe.INCONNUE;
			}
			else
			{
				// A new cEtage is built from the source's floor, so the two records do not hold
				// the same floor object.
				_etage = new cEtage( tmpFicheAnnexe._etage );
				_type = tmpFicheAnnexe._type;

				// Only a cave may sit below ground. A source of type LOCAL at floor -1 is copied
				// with floor 0, while a CAVE keeps -1.
				if ( ( _type != eTypeAnnexe.CAVE ) && ( _etage.decValeur < 0 ) ) _etage.decValeur = 0;
			}
		}

		/// <summary>
		/// Chosen over the cImmeubleDescription overload when the argument is typed cFicheAnnexe;
		/// Clone goes through it.
		/// </summary>
		public cFicheAnnexe( cImmeuble pParent, cFicheAnnexe pFicheAnnexe )
			: base( pParent, pFicheAnnexe )
		{
			if ( pFicheAnnexe == null )
			{
				_etage = new cEtage( 0m );
				_type = eTypeAnnexe.INCONNUE;
			}
			else
			{
				_etage = new cEtage( pFicheAnnexe._etage );
				_type = pFicheAnnexe._type;

				if ( ( _type != eTypeAnnexe.CAVE ) && ( _etage.decValeur < 0 ) ) _etage.decValeur = 0;
			}
		}

		/// <summary>
		/// The given type replaces the source's while the floor is still copied. The clamp runs
		/// after the type is set, so turning a cave at -2 into a GRENIER gives floor 0.
		/// </summary>
		public cFicheAnnexe( cImmeuble pParent, eTypeAnnexe pTypeAnnexe, cImmeubleDescription pImmeubleDescription )
			: base( pParent, pImmeubleDescription )
		{
			cFicheAnnexe tmpFicheAnnexe = pImmeubleDescription as cFicheAnnexe;
			if ( tmpFicheAnnexe == null )
				_etage = new cEtage( 0m );
			else
				_etage = new cEtage( tmpFicheAnnexe._etage );
			_type = pTypeAnnexe;

			if ( ( _type != eTypeAnnexe.CAVE ) && ( _etage.decValeur < 0 ) ) _etage.decValeur = 0;
		}

		public cFicheAnnexe( cImmeuble pParent, eTypeAnnexe pTypeAnnexe, cFicheAnnexe pFicheAnnexe )
			: base( pParent, pFicheAnnexe )
		{
			if ( pFicheAnnexe == null )
				_etage = new cEtage( 0m );
			else
				_etage = new cEtage( pFicheAnnexe._etage );
			_type = pTypeAnnexe;

			if ( ( _type != eTypeAnnexe.CAVE ) && ( _etage.decValeur < 0 ) ) _etage.decValeur = 0;
		}
		#endregion

		#region Properties

		/// <summary>
		/// propriété property
		/// </summary>
		public decimal decEtage
		{
			// Returning a cEtage as a decimal relies on a conversion declared on cEtage; the
			// setter stores a fresh cEtage instead of changing the existing one.
			get { return _etage; }
			set { _etage = new cEtage( value ); }
		}

		/// <summary>
		/// propriété property
		/// </summary>
		public eTypeAnnexe Type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// TypeFiche
		/// </summary>
		public override eTypeFiche TypeFiche
		{
			get
			{
				// CAVE and GRENIER get their own record kinds; every other type, INCONNUE
				// included, reports ANNEXE.
				if ( _type == eTypeAnnexe.CAVE )
					return eTypeFiche.ANNEXE_CAVE;
				else if ( _type == eTypeAnnexe.GRENIER )
					return eTypeFiche.ANNEXE_GRENIER;
				else
					return eTypeFiche.ANNEXE;
			}
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clone.
		/// </summary>
		public override cImmeubleDescription Clone()
		{
			// Copies under the same parent through the typed copy constructor, which also applies
			// the floor clamp.
			return new cFicheAnnexe( Parent, this );
		}

		#endregion

		/// <summary>
		/// Désignation
		/// </summary>
		public override string strGetDesignation()
		{
			// With no lot number, a cave's designation shows "..." in its place.
			return strGetDesignation( (string)null );
		}

		/// <summary>
		/// Retourne la désignation de l'immeuble.
		/// </summary>
		public string strGetDesignation( string pStrNumLot )
		{
			// A cave is described by its lot number in the cave plan, with no floor and no closing
			// period. Lot "12" gives "Une cave portant le numéro 12 au plan des caves".
			if ( _type == eTypeAnnexe.CAVE )
			{
				return string.Format( "Une cave portant le numéro {0} au plan des caves", string.IsNullOrEmpty( pStrNumLot ) ? "..." : pStrNumLot );
			}
			else
			{
				// Convertie la nature en string
				StringBuilder tmpStrDesignation = new StringBuilder( this.strNature );

				// Ajoute l'étage
				if ( _etage != null )
				{
					// Débute par "Une " ou "Un "
					bool bolUne = this.strNature.ToLower().StartsWith( "une " );
					// Only a nature starting with "une " (any case) takes "située"; all others,
					// including plural ones such as "Des combles", take "situé". BUANDERIE gives
					// "Une buanderie située au " followed by the floor's text and a period.
					if ( bolUne )
					{
						tmpStrDesignation.Append( " située" );
					}
					else
					{
						tmpStrDesignation.Append( " situé" );
					}

					tmpStrDesignation.Append( " au " );
					tmpStrDesignation.Append( _etage.ToString() );
				}

				tmpStrDesignation.Append( "." );
				return tmpStrDesignation.ToString();
			}
		}

		/// <summary>
		/// Nature de l'annexe
		/// </summary>
		public override string strNature
		{
			get
			{
				// Maps each annex type to the phrase, with its article, that opens the
				// designation. AUTRES_CAS, INCONNUE and any value without a case all read "Une
				// annexe".
				switch ( _type )
				{
					case eTypeAnnexe.AUTRES_CAS:
						return "Une annexe";

					case eTypeAnnexe.BANDE_TERRAIN:
						return "Une bande de terrain";

					case eTypeAnnexe.BUANDERIE:
						return "Une buanderie";

					case eTypeAnnexe.BUCHERS:
						return "Un bûcher";

					case eTypeAnnexe.CABANON:
						return "Un cabanon";

					case eTypeAnnexe.CAGE_ASCENSEUR:
						return "Une cage d'ascenseur";

					case eTypeAnnexe.CASIER_A_SKIS:
						return "Un casier à skis";

					case eTypeAnnexe.CAVE:
						return "Une cave";

					case eTypeAnnexe.CELLIER:
						return "Un cellier";

					case eTypeAnnexe.COMBLES:
						return "Des combles";

					case eTypeAnnexe.COULOIR:
						return "Un couloir";

					case eTypeAnnexe.COUR:
						return "Une cour";

					case eTypeAnnexe.COURETTE:
						return "Une courette";

					case eTypeAnnexe.COURSIVE:
						return "Une coursive";

					case eTypeAnnexe.COURTS_DE_TENNIS:
						return "Un court de tennis";

					case eTypeAnnexe.DEBARRAS:
						return "Un débarras";

					case eTypeAnnexe.DEGAGEMENT:
						return "Un dégagement";

					case eTypeAnnexe.DEPENDANCE:
						return "Une dépendance";

					case eTypeAnnexe.DIVERS_BIENS:
						return "Divers biens";

					case eTypeAnnexe.ENTREE:
						return "Une entrée";

					case eTypeAnnexe.ESCALIER:
						return "Un escalier";

					case eTypeAnnexe.ESPACE_SOUS_TOITURE:
						return "Un espace sous toiture";

					case eTypeAnnexe.GRANGE:
						return "Une grange";

					case eTypeAnnexe.GRENIER:
						return "Un grenier";

					case eTypeAnnexe.KIOSQUE:
						return "Un kiosque";

					case eTypeAnnexe.LINGERIE:
						return "Une lingerie";

					case eTypeAnnexe.LOCAL:
						return "Un local";

					case eTypeAnnexe.PALIER:
						return "Un palier";

					case eTypeAnnexe.PARTIE_ATELIER:
						return "Une partie d'atelier";

					case eTypeAnnexe.PARTIE_COMBLES:
						return "Une partie de combles";

					case eTypeAnnexe.PARTIES_COMMUNES:
						return "Des parties communes";

					case eTypeAnnexe.PORCHE_ACCES:
						return "Un porche d'accès";

					case eTypeAnnexe.PUIT_DE_LUMIERE:
						return "Un puit de lumière";

					case eTypeAnnexe.REMISE:
						return "Une remise";

					case eTypeAnnexe.RESERVE:
						return "Une réserve";

					case eTypeAnnexe.SALLE_EAU:
						return "Une salle d'eau";

					case eTypeAnnexe.SECHOIR:
						return "Un séchoir";

					case eTypeAnnexe.SOUPENTE:
						return "Une soupente";

					case eTypeAnnexe.STATION_DE_CHAUFFAGE:
						return "Une station de chauffage";

					case eTypeAnnexe.VERANDA:
						return "Une véranda";

					case eTypeAnnexe.WC:
						return "Des toilettes";

					default:
						return "Une annexe";
				}
			}
		}

		#region VALIDATION

		/// <summary>
		/// Crée la liste des erreurs de validation s'il y a une erreur de validation
		/// </summary>
		public override List<cValidationError> IsValid()
		{
			// Base errors come first, then one ERROR is added when the type is INCONNUE; the floor
			// is not checked here.
			List<cValidationError> listReturn = base.IsValid();

			if ( Type == eTypeAnnexe.INCONNUE )
			{
				listReturn.Add( new cValidationError( this, eValidationSeverity.ERROR,
															eValidatedDataName.ANNEXE_TYPE, "Le type d'annexe n'est pas spécifié." ) );
			}

			return listReturn;
		}

		#endregion

		#region GetModification

		/// <summary>
		/// Liste les différences entre les deux objets spécifiés.
		/// </summary>
		public override List<cComparedValue> GetModifications( cImmeubleDescription pImmeubleDescription, string pStrNumActe )
		{
			// The as cast turns any other kind of description into null, for which the typed
			// overload returns an empty list.
			return GetModifications( pImmeubleDescription as cFicheAnnexe, pStrNumActe );
		}

		/// <summary>
		/// Liste les différences entre les deux objets spécifiés.
		/// </summary>
		public List<cComparedValue> GetModifications( cFicheAnnexe pFicheAnnexe, string pStrNumActe )
		{
			List<cComparedValue> tmpLstRetour = new List<cComparedValue>();

			if ( pFicheAnnexe != null )
			{
				// Base differences come first, then type and floor, with the other record's values
				// passed before this one's.
				tmpLstRetour.AddRange( base.GetModifications( pFicheAnnexe, pStrNumActe ) );

				cComparedValue.GetModifications<eTypeAnnexe>( "Type d'annexe", pFicheAnnexe.Type, this.Type, ref tmpLstRetour, pStrNumActe );
				cComparedValue.GetModifications<decimal>( "Etage", pFicheAnnexe.decEtage, this.decEtage, ref tmpLstRetour, pStrNumActe );
			}

			return tmpLstRetour;
		}

		#endregion

		#region IXmlSerializable

		public override string TagName
		{
			get { return TAGNAME; }
		}

		/// <summary>
		/// Base sub-elements are read before the attributes. The floor falls back to 0, and the
		/// trailing 1 matches the argument OnSerializing passes for the same attribute.
		/// </summary>
		protected override void OnDeserializing( XmlNode pDeserialisedNode )
		{
			// Sous élément
			base.OnDeserializing( pDeserialisedNode );

			// Attributs
			_etage = new cEtage( decGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strETAGE, _DEFAULT_VALUES.decETAGE
																			, 1 ) );
			// The type text is converted through cXmlAttributesValues.TypeAnnexe with INCONNUE as
			// fallback; OnSerializing writes it through the same mapping.
			_type = cXmlAttributesValues.TypeAnnexe.FromString( strGetAttributeValue( pDeserialisedNode, _ATTRIBUTES.strTYPE, false )
																, _DEFAULT_VALUES.TYPE );
		}

		protected override void OnSerializing( XmlNode pSerialisedNode )
		{
			// Sous élément
			base.OnSerializing( pSerialisedNode );

			// Attributs
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strETAGE, decEtage, 1 );
			// The type is written as text through cXmlAttributesValues, not as its enum number.
			base.AddAttributeToNode( pSerialisedNode, _ATTRIBUTES.strTYPE, cXmlAttributesValues.TypeAnnexe.ToString( Type ) );
		}

		#endregion
	}
}
