/*
 * Enumerations for the choice lists of a property record. They cover grape variety, heating,
 * production rights, construction period, condition, orientation, zoning, publication, the annex,
 * apartment, garage, house, agricultural, vineyard and wood types, and the record kind. No member
 * is given a value, so each member's number is its position from 0, and adding one in the middle
 * renumbers every later member wherever values are stored or compared as numbers. default(T) is
 * the first member, so only the enums that list their unknown member first (ePOS, eOuiNonInconnu,
 * eTypeAppartement, eTypeEtatFuturAchevement) start out unknown. eCategorie is kept but marked
 * obsolete, and eTypeBureauBelge is the only enum here without [Serializable].
 */
using CyteNor.Immeuble.DAL;
using CyteNor.Immeuble.XML;
using System;

namespace CyteNor.Immeuble.BAL
{
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eCepage
	{
		ALTESSE_VERTE,

		ARAMON,

		/// <summary>
		/// AUTRE has value 2, sitting alphabetically among the grape names rather than at either
		/// end of the list.
		/// </summary>
		AUTRE,

		BLANC_BRUN,

		BOUSSASE,

		BURGER_BLANC,

		CABERNET,

		CARIGNAN,

		CHAMBOURCIN,

		CHARDONNAY,

		CHASSELAS,

		CHEMIN_BLANC,

		CINSAULT,

		CLAIRETTE,

		CORBEAU,

		CORBEL,

		DANLAS,

		FOLIE_BLANCHE,

		GAMAY,

		GEWURTZTRAMINER,

		GREC_ROUGE,

		GRENACHE,

		MALBEC,

		MALVOISIE,

		MARSANNE,

		MERLOT,

		MONDEUSE,

		MOURVEDRE,

		MUSCAT_ALSACE,

		MUSCAT_BLANC,

		PICPOUL,

		PINOT,

		PINOT_BLANC,

		PINOT_NOIR,

		POULSARD,

		QUILLAUT,

		RIESLING,

		SAUVIGNON,

		SEMILLON_BLANC,

		SYLVANER,

		SYRAH,

		TRESSOT,

		VERDESSE,
	}
	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eChauffage
	{
		/// <summary>
		/// default(eChauffage) is COLLECTIF (0), not INCONNU (2), so an enum field never assigned
		/// reads as collective heating.
		/// </summary>
		COLLECTIF,

		INDIVIDUEL,

		INCONNU,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eDroitProduire
	{
		/// <summary>
		/// BETTERAVIERS is 0 and therefore the default; INCONNU is 2.
		/// </summary>
		BETTERAVIERS,

		CEREALIERS,

		INCONNU,

		LAITIERS,
	}

	//-------------------------------------------------------------------------------------------------
	[Obsolete( "Utilisé uniquement pour Perval 2007; Inutilisé avec Perval 2008; N'est plus saisissable dans la fiche d'immeuble; Laissé pour compatibilité car la version fait du 2007." )]
	[Serializable]
	public enum eCategorie
	{
		/// <summary>
		/// The Obsolete attribute makes every use raise a compiler warning; the members still keep
		/// the values 0 to 3.
		/// </summary>
		BOURGEOIS,

		GRAND_STANDING,

		INCONNU,

		ORDINAIRE,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eEpoqueConstruction
	{
		/// <summary>
		/// Periods run in date order from AVANT_1850 (0) to DE_2011_A_2020 (8), with INCONNUE at 9;
		/// inserting a later period before INCONNUE shifts its value.
		/// </summary>
		AVANT_1850,

		DE_1850_A_1913,

		DE_1914_A_1947,

		DE_1948_A_1969,

		DE_1970_A_1980,

		DE_1981_A_1991,

		DE_1992_A_2000,

		DE_2001_A_2010,

		DE_2011_A_2020,

		INCONNUE,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eEtat
	{
		/// <summary>
		/// A_RENOVER is 0 and the default; INCONNU is 2, between BON and TRAVAUX_A_PREVOIR.
		/// </summary>
		A_RENOVER,

		BON,

		INCONNU,

		TRAVAUX_A_PREVOIR,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eOrientation
	{
		/// <summary>
		/// EST is 0 and the default; INCONNUE is 1, placed alphabetically.
		/// </summary>
		EST,

		INCONNUE,

		NORD,

		NORD_EST,

		NORD_OUEST,

		OUEST,

		SUD,

		SUD_EST,

		SUD_OUEST,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eOuiNonInconnu
	{
		/// <summary>
		/// INCONNU is 0, so an unset value means unknown rather than yes or no.
		/// </summary>
		INCONNU,

		NON,

		OUI,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum ePOS
	{
		/// <summary>
		/// INCONNU is first and the default, while AUTRE is last with value 6.
		/// </summary>
		INCONNU,

		EXTENSION_DES_HAMEAUX,

		ZONE_AGRICOLE,

		ZONE_PROTEGEE_ET_INCONSTRUCTIBLE,

		ZONE_URBAINE,

		ZONE_URBANISATION_FUTURE,

		AUTRE,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum ePublication
	{
		/// <summary>
		/// AVANT_1956 is 0 and therefore the default value.
		/// </summary>
		AVANT_1956,

		EN_COURS,

		PUBLIE,
	}

	//-------------------------------------------------------------------------------------------------
	[Serializable]
	public enum eTypeAnnexe
	{
		/// <summary>
		/// default(eTypeAnnexe) is AUTRES_CAS (0) while INCONNUE is 24. cFicheAnnexe sets INCONNUE
		/// explicitly, and its validation only rejects INCONNUE.
		/// </summary>
		AUTRES_CAS,

		BANDE_TERRAIN,

		BUANDERIE,

		BUCHERS,

		CABANON,

		CAGE_ASCENSEUR,

		CASIER_A_SKIS,

		/// <summary>
		/// cFicheAnnexe maps CAVE and GRENIER to record kinds of their own. CAVE is also the only
		/// annex type it allows a negative floor.
		/// </summary>
		CAVE,

		CELLIER,

		COMBLES,

		COULOIR,

		COUR,

		COURETTE,

		COURSIVE,

		COURTS_DE_TENNIS,

		DEBARRAS,

		DEGAGEMENT,

		DEPENDANCE,

		DIVERS_BIENS,

		ENTREE,

		ESCALIER,

		ESPACE_SOUS_TOITURE,

		GRANGE,

		GRENIER,

		INCONNUE,

		KIOSQUE,

		LINGERIE,

		LOCAL,

		PALIER,

		PARTIE_ATELIER,

		PARTIE_COMBLES,

		PARTIES_COMMUNES,

		PORCHE_ACCES,

		PUIT_DE_LUMIERE,

		REMISE,

		RESERVE,

		SALLE_EAU,

		SECHOIR,

		SOUPENTE,

		STATION_DE_CHAUFFAGE,

		VERANDA,

		WC,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eTypeAppartement
	{
		/// <summary>
		/// INCONNU first gives 0 and the default.
		/// </summary>
		INCONNU,

		APPARTEMENT_STANDARD,

		ATELIER_ARTISTE,

		CHAMBRE_DE_SERVICE,

		DUPLEX,

		GRENIER_A_AMENAGER,

		LOFT,

		LOGEMENT_DE_GARDIEN,

		STUDETTE,

		STUDIO,

		TRIPLEX,
	}

	//-------------------------------------------------------------------------------------------------
	[Serializable]
	public enum eTypeBienAgricole
	{
		/// <summary>
		/// eTypeBienAgricole and eTypeBienViticole share member names but not numbers. TERRES is 5
		/// here and 4 in eTypeBienViticole, so converting between them must go by name.
		/// </summary>
		BATIMENT,

		BOIS_FUTAIES_TAILLIS,

		DOMAINE,

		GRANDE_PROPRIETE_AGRICOLE,

		INCONNU,

		TERRES,
	}

	//-------------------------------------------------------------------------------------------------
	[Serializable]
	public enum eTypeBienViticole
	{
		BATIMENT,

		DOMAINE,

		GRANDE_PROPRIETE_VITICOLE,

		INCONNU,

		TERRES,

		VIGNES,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eTypeBois
	{
		/// <summary>
		/// No unknown member; BOIS_RASE is 0 and the default.
		/// </summary>
		BOIS_RASE,

		FEUILLUS,

		FUTAIES,

		PETITBOIS,

		PEUPLIERS,

		RESINEUX,

		TAILLIS,
	}

	//-------------------------------------------------------------------------------------------------
	public enum eTypeBureauBelge
	{
		/// <summary>
		/// Not in alphabetical order, unlike most lists here; HYPOTHEQUES is 0.
		/// </summary>
		HYPOTHEQUES,

		COMMUNAL,

		PROVINCIAL,

		CADASTRAL,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eTypeEtatFuturAchevement
	{
		INCONNU,

		ACHEVEMENT,

		RENOVATION,

		RENOVATION_LOURDE,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eTypeFiche
	{
		/// <summary>
		/// Record classes report one of these through TypeFiche: cFicheAnnexe gives ANNEXE,
		/// ANNEXE_CAVE or ANNEXE_GRENIER, and cFicheAutreCas gives AUTRE_CAS. ANNEXE is 0 and the
		/// default.
		/// </summary>
		ANNEXE,

		ANNEXE_CAVE,

		ANNEXE_GRENIER,

		APPARTEMENT,

		AUTRE_CAS,

		COPROPRIETE,

		ENSEMBLE_VOLUMETRIQUE,

		FICHE_VOLUMETRIQUE,

		GARAGE,

		IMMEUBLE_ENTIER,

		LOCAL,

		LOT_VOLUME,

		LOTISSEMENT,

		MAISON,

		NON_DEFINI,

		TEMPORAIRE,

		TERRAIN,

		TERRAIN_AGRICOLE,

		TERRAIN_VITICOLE,

		VOLUME_SEUL,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eTypeGarage
	{
		/// <summary>
		/// INCONNU is 4, among the alphabetically ordered garage kinds.
		/// </summary>
		BATIMENT_A_USAGE_GARAGE,

		BOX_FERME,

		EMPLACEMENT_A_CIEL_OUVERT,

		EMPLACEMENT_INDIVIDUEL_POUR_2_ROUES,

		INCONNU,

		PLACE_DE_PARKING_COUVERT,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eTypeMaison
	{
		/// <summary>
		/// INCONNU is 5; CHALET is 0 and the default.
		/// </summary>
		CHALET,

		DIVERS,

		FERME,

		GRANDE_PROPRIETE,

		HOTEL_PARTICULIER,

		INCONNU,

		MAISON_DE_MAITRE,

		MAISON_DE_VILLE,

		MAISON_RURALE,

		PAVILLON,

		VILLA,
	}

	//-------------------------------------------------------------------------------------------------
	/// <summary>
	/// Sélectionner l'une des options suivantes.
	/// </summary>
	[Serializable]
	public enum eTypePropriete
	{
		/// <summary>
		/// Same names as the TYPE_PROPRIETE string constants; NUE is 0 and the default.
		/// </summary>
		NUE,

		PLEINE,

		USUFRUIT,
	}

}
