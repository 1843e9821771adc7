/*
 * Builds one read-only lookup object per BAL enumeration. Each lookup is made by passing the
 * cStringEnum constructor an alternating list of enum member and string. The fields are static and
 * readonly, so each table is built once when the type is initialized and then shared by every
 * caller; nothing in this class changes them afterwards. Most tables map an unknown or undefined
 * member to the empty string; Cepage, Publication, TypeBois, TypePropriete and TypeTerres have no
 * such entry. Only OuiNonInconnu computes its strings, through XmlConvert; every other string is a
 * literal kept exactly as written, including case, spaces and accents.
 */
using System.Xml;

using CyteNor.Common.ComposantGenerique;

namespace CyteNor.Immeuble.XML {
	/// <summary>
	/// Classe statique rassemblant tous les éléments devant exister
	/// dans un fichier XML
	/// </summary>
	public static class cXmlAttributesValues {
		/// <summary>
		/// Maps building categories to one-letter codes, for example GRAND_STANDING to "G" and
		/// INCONNU to "". The Obsolete attribute leaves the field in place and usable: each
		/// reference to it only draws a warning, so code that still reads it keeps compiling.
		/// </summary>
		[System.Obsolete( "Utilisé uniquement pour Perval 2007; Inutilisé avec Perval 2008; N'est plus saisissable dans la fiche d'immeuble; " +
			"Laissé pour compatibilité car la version fait du 2007." )]
		public static readonly cStringEnum<BAL.eCategorie> Categorie = new cStringEnum<BAL.eCategorie>(
				BAL.eCategorie.BOURGEOIS, "B",
				BAL.eCategorie.GRAND_STANDING, "G",
				BAL.eCategorie.INCONNU, "",
				BAL.eCategorie.ORDINAIRE, "O"
		);
		/// <summary>
		/// Pairs each grape variety with a two-letter code, for example CHARDONNAY with "CD" and
		/// CHASSELAS with "CH". Codes cannot be derived from names: CARIGNAN is "CG" because "CA"
		/// already belongs to CABERNET. The listed codes are all distinct. AUTRE maps to "AU"
		/// rather than "", so, unlike most tables here, no member stands for an empty value.
		/// </summary>
		public static readonly cStringEnum<BAL.eCepage> Cepage = new cStringEnum<BAL.eCepage>(
				BAL.eCepage.ALTESSE_VERTE, "AV",
				BAL.eCepage.ARAMON, "AR",
				BAL.eCepage.AUTRE, "AU",
				BAL.eCepage.BLANC_BRUN, "BB",
				BAL.eCepage.BOUSSASE, "BS",
				BAL.eCepage.BURGER_BLANC, "BU",
				BAL.eCepage.CABERNET, "CA",
				BAL.eCepage.CARIGNAN, "CG",
				BAL.eCepage.CHAMBOURCIN, "CM",
				BAL.eCepage.CHARDONNAY, "CD",
				BAL.eCepage.CHASSELAS, "CH",
				BAL.eCepage.CHEMIN_BLANC, "CB",
				BAL.eCepage.CINSAULT, "CI",
				BAL.eCepage.CLAIRETTE, "CL",
				BAL.eCepage.CORBEAU, "CO",
				BAL.eCepage.CORBEL, "CR",
				BAL.eCepage.DANLAS, "DA",
				BAL.eCepage.FOLIE_BLANCHE, "FO",
				BAL.eCepage.GAMAY, "GA",
				BAL.eCepage.GEWURTZTRAMINER, "GE",
				BAL.eCepage.GREC_ROUGE, "GR",
				BAL.eCepage.GRENACHE, "GN",
				BAL.eCepage.MALBEC, "MA",
				BAL.eCepage.MALVOISIE, "ML",
				BAL.eCepage.MARSANNE, "MR",
				BAL.eCepage.MERLOT, "ME",
				BAL.eCepage.MONDEUSE, "MO",
				BAL.eCepage.MOURVEDRE, "MV",
				BAL.eCepage.MUSCAT_ALSACE, "MS",
				BAL.eCepage.MUSCAT_BLANC, "MU",
				BAL.eCepage.PICPOUL, "PQ",
				BAL.eCepage.PINOT, "PI",
				BAL.eCepage.PINOT_BLANC, "PB",
				BAL.eCepage.PINOT_NOIR, "PN",
				BAL.eCepage.POULSARD, "PO",
				BAL.eCepage.QUILLAUT, "QU",
				BAL.eCepage.RIESLING, "RI",
				BAL.eCepage.SAUVIGNON, "SA",
				BAL.eCepage.SEMILLON_BLANC, "SE",
				BAL.eCepage.SYLVANER, "SL",
				BAL.eCepage.SYRAH, "SY",
				BAL.eCepage.TRESSOT, "TR",
				BAL.eCepage.VERDESSE, "VE"
		);
		/// <summary>
		/// Heating type is written as full lowercase words, "collectif" and "individuel", with
		/// INCONNU mapped to "" rather than to a word.
		/// </summary>
		public static readonly cStringEnum<BAL.eChauffage> Chauffage = new cStringEnum<BAL.eChauffage>(
				BAL.eChauffage.COLLECTIF, "collectif",
				BAL.eChauffage.INDIVIDUEL, "individuel",
				BAL.eChauffage.INCONNU, ""
		);
		/// <summary>
		/// Production-right kinds are single letters, and the letter does not always follow the
		/// member name: LAITIERS is "A", while BETTERAVIERS is "B" and CEREALIERS is "C". INCONNU
		/// maps to "".
		/// </summary>
		public static readonly cStringEnum<BAL.eDroitProduire> DroitProduire = new cStringEnum<BAL.eDroitProduire>(
				BAL.eDroitProduire.BETTERAVIERS, "B",
				BAL.eDroitProduire.CEREALIERS, "C",
				BAL.eDroitProduire.INCONNU, "",
				BAL.eDroitProduire.LAITIERS, "A"
		);
		/// <summary>
		/// Construction periods are written as year ranges in the form "start-end", for example
		/// DE_1948_A_1969 is "1948-1969". The earliest period has no start year and is written
		/// "-1850". The year 1850 appears in two strings, as the end of "-1850" and the start of
		/// "1850-1913". The latest listed range is "2011-2020", and INCONNUE is "".
		/// </summary>
		public static readonly cStringEnum<BAL.eEpoqueConstruction> EpoqueContruction = new cStringEnum<BAL.eEpoqueConstruction>(
				BAL.eEpoqueConstruction.INCONNUE, "",
				BAL.eEpoqueConstruction.AVANT_1850, "-1850",
				BAL.eEpoqueConstruction.DE_1850_A_1913, "1850-1913",
				BAL.eEpoqueConstruction.DE_1914_A_1947, "1914-1947",
				BAL.eEpoqueConstruction.DE_1948_A_1969, "1948-1969",
				BAL.eEpoqueConstruction.DE_1970_A_1980, "1970-1980",
				BAL.eEpoqueConstruction.DE_1981_A_1991, "1981-1991",
				BAL.eEpoqueConstruction.DE_1992_A_2000, "1992-2000",
				BAL.eEpoqueConstruction.DE_2001_A_2010, "2001-2010",
				BAL.eEpoqueConstruction.DE_2011_A_2020, "2011-2020"
		);
		/// <summary>
		/// Condition strings are lowercase French phrases stored with their accented characters,
		/// such as "à rénover" and "travaux à prévoir". Text that differs only by an accent is
		/// therefore a different string. INCONNU is "".
		/// </summary>
		public static readonly cStringEnum<BAL.eEtat> Etat = new cStringEnum<BAL.eEtat>(
				BAL.eEtat.A_RENOVER, "à rénover",
				BAL.eEtat.BON, "bon",
				BAL.eEtat.INCONNU, "",
				BAL.eEtat.TRAVAUX_A_PREVOIR, "travaux à prévoir"
		);
		/// <summary>
		/// Compass orientations use English letters on the west side: OUEST is "W", NORD_OUEST is
		/// "NW" and SUD_OUEST is "SW". The east side uses "E", "NE" and "SE". INCONNUE is "".
		/// </summary>
		public static readonly cStringEnum<BAL.eOrientation> Orientation = new cStringEnum<BAL.eOrientation>(
				BAL.eOrientation.EST, "E",
				BAL.eOrientation.INCONNUE, "",
				BAL.eOrientation.NORD, "N",
				BAL.eOrientation.NORD_EST, "NE",
				BAL.eOrientation.NORD_OUEST, "NW",
				BAL.eOrientation.OUEST, "W",
				BAL.eOrientation.SUD, "S",
				BAL.eOrientation.SUD_EST, "SE",
				BAL.eOrientation.SUD_OUEST, "SW"
		);
		/// <summary>
		/// The yes/no strings come from XmlConvert.ToString, which gives the XML Schema boolean
		/// forms: NON becomes "false" and OUI becomes "true", both lowercase. INCONNU stays "", so
		/// the three-state value has a third, empty form besides the two booleans. This is the only
		/// table whose strings are computed during initialization rather than written as literals.
		/// </summary>
		public static readonly cStringEnum<BAL.eOuiNonInconnu> OuiNonInconnu = new cStringEnum<BAL.eOuiNonInconnu>(
				BAL.eOuiNonInconnu.INCONNU, "",
				BAL.eOuiNonInconnu.NON, XmlConvert.ToString( false ),
				BAL.eOuiNonInconnu.OUI, XmlConvert.ToString( true )
		);
		/// <summary>
		/// Land-use zone labels are uppercase with spaces, for example ZONE_URBAINE is "ZONE
		/// URBAINE". AUTRE has its own entry, "AUTRE", separate from INCONNU, which is "".
		/// </summary>
		public static readonly cStringEnum<BAL.ePOS> POS = new cStringEnum<BAL.ePOS>(
				BAL.ePOS.EXTENSION_DES_HAMEAUX, "EXTENSION DES HAMEAUX",
				BAL.ePOS.INCONNU, "",
				BAL.ePOS.ZONE_AGRICOLE, "ZONE AGRICOLE",
				BAL.ePOS.ZONE_PROTEGEE_ET_INCONSTRUCTIBLE, "ZONE PROTEGEE ET INCONSTRUCTIBLE",
				BAL.ePOS.ZONE_URBAINE, "ZONE URBAINE",
				BAL.ePOS.ZONE_URBANISATION_FUTURE, "ZONE URBANISATION FUTURE",
				BAL.ePOS.AUTRE, "AUTRE"
		);
		/// <summary>
		/// Publication status is one letter: AVANT_1956 is "A", EN_COURS is "C" and PUBLIE is "P".
		/// No member maps to "", so an empty string has no counterpart in this table.
		/// </summary>
		public static readonly cStringEnum<BAL.ePublication> Publication = new cStringEnum<BAL.ePublication>(
				BAL.ePublication.AVANT_1956, "A",
				BAL.ePublication.EN_COURS, "C",
				BAL.ePublication.PUBLIE, "P"
		);
		/// <summary>
		/// Annex types use three-letter codes. AUTRES_CAS is "ZZZ", which is distinct from
		/// INCONNUE, the empty string. Several codes are not the member's initials, such as
		/// SALLE_EAU "SDO" and WC "WCL", so each code has to be read from this table rather than
		/// derived from the name.
		/// </summary>
		public static readonly cStringEnum<BAL.eTypeAnnexe> TypeAnnexe = new cStringEnum<BAL.eTypeAnnexe>(
				BAL.eTypeAnnexe.AUTRES_CAS, "ZZZ",
				BAL.eTypeAnnexe.BANDE_TERRAIN, "BAN",
				BAL.eTypeAnnexe.BUANDERIE, "BUA",
				BAL.eTypeAnnexe.BUCHERS, "BCH",
				BAL.eTypeAnnexe.CABANON, "CBA",
				BAL.eTypeAnnexe.CAGE_ASCENSEUR, "CAG",
				BAL.eTypeAnnexe.CASIER_A_SKIS, "CAS",
				BAL.eTypeAnnexe.CAVE, "CAV",
				BAL.eTypeAnnexe.CELLIER, "CEL",
				BAL.eTypeAnnexe.COMBLES, "CMB",
				BAL.eTypeAnnexe.COULOIR, "COL",
				BAL.eTypeAnnexe.COUR, "COU",
				BAL.eTypeAnnexe.COURETTE, "CTT",
				BAL.eTypeAnnexe.COURSIVE, "CRS",
				BAL.eTypeAnnexe.COURTS_DE_TENNIS, "CRT",
				BAL.eTypeAnnexe.DEBARRAS, "DEB",
				BAL.eTypeAnnexe.DEGAGEMENT, "DEG",
				BAL.eTypeAnnexe.DEPENDANCE, "DEP",
				BAL.eTypeAnnexe.DIVERS_BIENS, "DIV",
				BAL.eTypeAnnexe.ENTREE, "ENT",
				BAL.eTypeAnnexe.ESCALIER, "EXC",
				BAL.eTypeAnnexe.ESPACE_SOUS_TOITURE, "ESP",
				BAL.eTypeAnnexe.GRANGE, "GRA",
				BAL.eTypeAnnexe.GRENIER, "GRE",
				BAL.eTypeAnnexe.INCONNUE, "",
				BAL.eTypeAnnexe.KIOSQUE, "KIO",
				BAL.eTypeAnnexe.LINGERIE, "LNG",
				BAL.eTypeAnnexe.LOCAL, "LOC",
				BAL.eTypeAnnexe.PALIER, "PAL",
				BAL.eTypeAnnexe.PARTIE_ATELIER, "PAA",
				BAL.eTypeAnnexe.PARTIE_COMBLES, "PAC",
				BAL.eTypeAnnexe.PARTIES_COMMUNES, "PCM",
				BAL.eTypeAnnexe.PORCHE_ACCES, "PCH",
				BAL.eTypeAnnexe.PUIT_DE_LUMIERE, "PUI",
				BAL.eTypeAnnexe.REMISE, "REM",
				BAL.eTypeAnnexe.RESERVE, "RES",
				BAL.eTypeAnnexe.SALLE_EAU, "SDO",
				BAL.eTypeAnnexe.SECHOIR, "SHE",
				BAL.eTypeAnnexe.SOUPENTE, "SOP",
				BAL.eTypeAnnexe.STATION_DE_CHAUFFAGE, "SCH",
				BAL.eTypeAnnexe.VERANDA, "VER",
				BAL.eTypeAnnexe.WC, "WCL"
		);
		/// <summary>
		/// Apartment types are title-case labels, for example DUPLEX is "Duplex" and
		/// CHAMBRE_DE_SERVICE is "Chambre(s) de service", with the parentheses as part of the
		/// string. INCONNU is "".
		/// </summary>
		public static readonly cStringEnum<BAL.eTypeAppartement> TypeAppartement = new cStringEnum<BAL.eTypeAppartement>(
				BAL.eTypeAppartement.APPARTEMENT_STANDARD, "Appartement Standard",
				BAL.eTypeAppartement.ATELIER_ARTISTE, "Atelier d&apos;artiste",
				BAL.eTypeAppartement.CHAMBRE_DE_SERVICE, "Chambre(s) de service",
				BAL.eTypeAppartement.DUPLEX, "Duplex",
				BAL.eTypeAppartement.GRENIER_A_AMENAGER, "Grenier à amenager",
				BAL.eTypeAppartement.INCONNU, "",
				BAL.eTypeAppartement.LOFT, "Loft",
				BAL.eTypeAppartement.LOGEMENT_DE_GARDIEN, "Logement de gardien",
				BAL.eTypeAppartement.STUDETTE, "Studette",
				BAL.eTypeAppartement.STUDIO, "Studio",
				BAL.eTypeAppartement.TRIPLEX, "Triplex"
		);
		/// <summary>
		/// Agricultural property kinds use two-letter codes. GRANDE_PROPRIETE_AGRICOLE is "PA", not
		/// a pair taken from the start of its name. The codes "BA", "DO", "PA" and "TE" also appear
		/// in TypeBienViticole. Each table is a separate object over its own enum type, so the same
		/// code stands for a different member depending on which table is used.
		/// </summary>
		public static readonly cStringEnum<BAL.eTypeBienAgricole> TypeBienAgricole = new cStringEnum<BAL.eTypeBienAgricole>(
				BAL.eTypeBienAgricole.BATIMENT, "BA",
				BAL.eTypeBienAgricole.BOIS_FUTAIES_TAILLIS, "BO",
				BAL.eTypeBienAgricole.DOMAINE, "DO",
				BAL.eTypeBienAgricole.GRANDE_PROPRIETE_AGRICOLE, "PA",
				BAL.eTypeBienAgricole.INCONNU, "",
				BAL.eTypeBienAgricole.TERRES, "TE"
		);
		/// <summary>
		/// Vineyard property kinds reuse the agricultural codes "BA", "DO", "PA" and "TE" for the
		/// matching members and add VIGNES as "VI". There is no woodland entry like the "BO" of
		/// TypeBienAgricole.
		/// </summary>
		public static readonly cStringEnum<BAL.eTypeBienViticole> TypeBienViticole = new cStringEnum<BAL.eTypeBienViticole>(
				BAL.eTypeBienViticole.BATIMENT, "BA",
				BAL.eTypeBienViticole.DOMAINE, "DO",
				BAL.eTypeBienViticole.GRANDE_PROPRIETE_VITICOLE, "PA",
				BAL.eTypeBienViticole.INCONNU, "",
				BAL.eTypeBienViticole.TERRES, "TE",
				BAL.eTypeBienViticole.VIGNES, "VI"
		);
		/// <summary>
		/// Woodland types use two-letter codes, for example PETITBOIS is "PB" and PEUPLIERS is
		/// "PE". No member maps to "" in this table.
		/// </summary>
		public static readonly cStringEnum<BAL.eTypeBois> TypeBois = new cStringEnum<BAL.eTypeBois>(
				BAL.eTypeBois.BOIS_RASE, "BR",
				BAL.eTypeBois.FEUILLUS, "FE",
				BAL.eTypeBois.FUTAIES, "FU",
				BAL.eTypeBois.PETITBOIS, "PB",
				BAL.eTypeBois.PEUPLIERS, "PE",
				BAL.eTypeBois.RESINEUX, "RE",
				BAL.eTypeBois.TAILLIS, "TA"
		);
		/// <summary>
		/// Completion states are single letters: ACHEVEMENT is "A", RENOVATION is "R" and
		/// RENOVATION_LOURDE is "L", a different letter from plain renovation. INCONNU is "".
		/// </summary>
		public static readonly cStringEnum<BAL.eTypeEtatFuturAchevement> TypeEtatFuturAchevement = new cStringEnum<BAL.eTypeEtatFuturAchevement>(
				BAL.eTypeEtatFuturAchevement.ACHEVEMENT, "A",
				BAL.eTypeEtatFuturAchevement.INCONNU, "",
				BAL.eTypeEtatFuturAchevement.RENOVATION, "R",
				BAL.eTypeEtatFuturAchevement.RENOVATION_LOURDE, "L"
		);
		/// <summary>
		/// Record types are lowercase hyphenated words, some with accents, for example
		/// ENSEMBLE_VOLUMETRIQUE is "ensemble-volumétrique". The cave and attic annex members map
		/// to "cave" and "grenier", not to strings built from "annexe". Here the member mapped to
		/// "" is NON_DEFINI rather than an INCONNU.
		/// </summary>
		public static readonly cStringEnum<BAL.eTypeFiche> TypeFiche = new cStringEnum<BAL.eTypeFiche>(
				BAL.eTypeFiche.ANNEXE, "annexe",
				BAL.eTypeFiche.ANNEXE_CAVE, "cave",
				BAL.eTypeFiche.ANNEXE_GRENIER, "grenier",
				BAL.eTypeFiche.APPARTEMENT, "appartement",
				BAL.eTypeFiche.AUTRE_CAS, "autre-cas",
				BAL.eTypeFiche.COPROPRIETE, "copropriété",
				BAL.eTypeFiche.ENSEMBLE_VOLUMETRIQUE, "ensemble-volumétrique",
				BAL.eTypeFiche.FICHE_VOLUMETRIQUE, "fiche-volumétrique",
				BAL.eTypeFiche.GARAGE, "garage",
				BAL.eTypeFiche.IMMEUBLE_ENTIER, "immeuble-entier",
				BAL.eTypeFiche.LOCAL, "local",
				BAL.eTypeFiche.LOT_VOLUME, "lot-volume",
				BAL.eTypeFiche.LOTISSEMENT, "lotissement",
				BAL.eTypeFiche.MAISON, "maison",
				BAL.eTypeFiche.NON_DEFINI, "",
				BAL.eTypeFiche.TEMPORAIRE, "temporaire",
				BAL.eTypeFiche.TERRAIN, "terrain",
				BAL.eTypeFiche.TERRAIN_AGRICOLE, "terrain-agricole",
				BAL.eTypeFiche.TERRAIN_VITICOLE, "terrain-viticole",
				BAL.eTypeFiche.VOLUME_SEUL, "volume-seul"
		);
		/// <summary>
		/// Garage types use two-letter codes. BATIMENT_A_USAGE_GARAGE is "DI" and
		/// EMPLACEMENT_INDIVIDUEL_POUR_2_ROUES is "MO", neither taken from the start of the name.
		/// INCONNU is "".
		/// </summary>
		public static readonly cStringEnum<BAL.eTypeGarage> TypeGarage = new cStringEnum<BAL.eTypeGarage>(
				BAL.eTypeGarage.BATIMENT_A_USAGE_GARAGE, "DI",
				BAL.eTypeGarage.BOX_FERME, "BO",
				BAL.eTypeGarage.EMPLACEMENT_A_CIEL_OUVERT, "EM",
				BAL.eTypeGarage.EMPLACEMENT_INDIVIDUEL_POUR_2_ROUES, "MO",
				BAL.eTypeGarage.INCONNU, "",
				BAL.eTypeGarage.PLACE_DE_PARKING_COUVERT, "PA"
		);
		/// <summary>
		/// House types are display labels with spaces, slashes and one accent, such as
		/// GRANDE_PROPRIETE "Grande propriete / château" and MAISON_DE_VILLE "Maison de ville
		/// /village". The exact spacing around each slash is part of the string. INCONNU is "".
		/// </summary>
		public static readonly cStringEnum<BAL.eTypeMaison> TypeMaison = new cStringEnum<BAL.eTypeMaison>(
				BAL.eTypeMaison.CHALET, "Chalet",
				BAL.eTypeMaison.DIVERS, "Divers",
				BAL.eTypeMaison.FERME, "Ferme",
				BAL.eTypeMaison.GRANDE_PROPRIETE, "Grande propriete / château",
				BAL.eTypeMaison.HOTEL_PARTICULIER, "Hotel particulier",
				BAL.eTypeMaison.INCONNU, "",
				BAL.eTypeMaison.MAISON_DE_MAITRE, "Maison de maitre",
				BAL.eTypeMaison.MAISON_DE_VILLE, "Maison de ville /village",
				BAL.eTypeMaison.MAISON_RURALE, "Maison rurale",
				BAL.eTypeMaison.PAVILLON, "Pavillon",
				BAL.eTypeMaison.VILLA, "Villa"
		);
		/// <summary>
		/// Ownership kinds are one letter: NUE is "N", PLEINE is "P" and USUFRUIT is "U". There is
		/// no empty-string entry.
		/// </summary>
		public static readonly cStringEnum<BAL.eTypePropriete> TypePropriete = new cStringEnum<BAL.eTypePropriete>(
				BAL.eTypePropriete.NUE, "N",
				BAL.eTypePropriete.PLEINE, "P",
				BAL.eTypePropriete.USUFRUIT, "U"
		);
		/// <summary>
		/// Land kinds use three-letter codes, for example POINTS_EAU is "PTO" and ETANG is "ETG".
		/// No member maps to "".
		/// </summary>
		public static readonly cStringEnum<BAL.eTypeTerres> TypeTerres = new cStringEnum<BAL.eTypeTerres>(
				BAL.eTypeTerres.DRAINEES, "DRN",
				BAL.eTypeTerres.ETANG, "ETG",
				BAL.eTypeTerres.FRICHES, "FRI",
				BAL.eTypeTerres.INONDABLES, "INO",
				BAL.eTypeTerres.IRRIGABLES, "IRR",
				BAL.eTypeTerres.JACHERES, "JAC",
				BAL.eTypeTerres.LABOURABLES, "LAB",
				BAL.eTypeTerres.LANDES, "LAN",
				BAL.eTypeTerres.MARAIS, "MAR",
				BAL.eTypeTerres.POINTS_EAU, "PTO",
				BAL.eTypeTerres.POLYCULTURE, "POL",
				BAL.eTypeTerres.PRAIRIES, "PRA",
				BAL.eTypeTerres.SPECIALISATION, "SPE"
		);
		/// <summary>
		/// Street-type codes: each entry's string is the same text as its member name, for example
		/// RUE maps to "RUE" and BD to "BD". The one exception is NON_DEFINI, which maps to "".
		/// </summary>
		public static readonly cStringEnum<BAL.eTypeVoie> TypeVoie = new cStringEnum<BAL.eTypeVoie>(
				BAL.eTypeVoie.ACH, "ACH",
				BAL.eTypeVoie.AEP, "AEP",
				BAL.eTypeVoie.AER, "AER",
				BAL.eTypeVoie.AERG, "AERG",
				BAL.eTypeVoie.AGL, "AGL",
				BAL.eTypeVoie.AIRE, "AIRE",
				BAL.eTypeVoie.ALL, "ALL",
				BAL.eTypeVoie.ANGL, "ANGL",
				BAL.eTypeVoie.ARC, "ARC",
				BAL.eTypeVoie.ART, "ART",
				BAL.eTypeVoie.AUT, "AUT",
				BAL.eTypeVoie.AV, "AV",
				BAL.eTypeVoie.BASE, "BASE",
				BAL.eTypeVoie.BAT, "BAT",
				BAL.eTypeVoie.BD, "BD",
				BAL.eTypeVoie.BER, "BER",
				BAL.eTypeVoie.BOIS, "BOIS",
				BAL.eTypeVoie.BORD, "BORD",
				BAL.eTypeVoie.BOUC, "BOUC",
				BAL.eTypeVoie.BRE, "BRE",
				BAL.eTypeVoie.BRG, "BRG",
				BAL.eTypeVoie.BRTL, "BRTL",
				BAL.eTypeVoie.BSN, "BSN",
				BAL.eTypeVoie.CA, "CA",
				BAL.eTypeVoie.CAE, "CAE",
				BAL.eTypeVoie.CALL, "CALL",
				BAL.eTypeVoie.CAMI, "CAMI",
				BAL.eTypeVoie.CAMP, "CAMP",
				BAL.eTypeVoie.CAN, "CAN",
				BAL.eTypeVoie.CAR, "CAR",
				BAL.eTypeVoie.CARE, "CARE",
				BAL.eTypeVoie.CASR, "CASR",
				BAL.eTypeVoie.CC, "CC",
				BAL.eTypeVoie.CCAL, "CCAL",
				BAL.eTypeVoie.CD, "CD",
				BAL.eTypeVoie.CERC, "CERC",
				BAL.eTypeVoie.CF, "CF",
				BAL.eTypeVoie.CHA, "CHA",
				BAL.eTypeVoie.CHE, "CHE",
				BAL.eTypeVoie.CHEM, "CHEM",
				BAL.eTypeVoie.CHL, "CHL",
				BAL.eTypeVoie.CHP, "CHP",
				BAL.eTypeVoie.CHS, "CHS",
				BAL.eTypeVoie.CHT, "CHT",
				BAL.eTypeVoie.CHV, "CHV",
				BAL.eTypeVoie.CITE, "CITE",
				BAL.eTypeVoie.CIVE, "CIVE",
				BAL.eTypeVoie.CLO, "CLO",
				BAL.eTypeVoie.CLOS, "CLOS",
				BAL.eTypeVoie.CLR, "CLR",
				BAL.eTypeVoie.COIN, "COIN",
				BAL.eTypeVoie.COL, "COL",
				BAL.eTypeVoie.COMM, "COMM",
				BAL.eTypeVoie.COR, "COR",
				BAL.eTypeVoie.CORO, "CORO",
				BAL.eTypeVoie.COTE, "COTE",
				BAL.eTypeVoie.COTT, "COTT",
				BAL.eTypeVoie.COUR, "COUR",
				BAL.eTypeVoie.CPG, "CPG",
				BAL.eTypeVoie.CR, "CR",
				BAL.eTypeVoie.CRS, "CRS",
				BAL.eTypeVoie.CRX, "CRX",
				BAL.eTypeVoie.CTR, "CTR",
				BAL.eTypeVoie.CTRE, "CTRE",
				BAL.eTypeVoie.DARS, "DARS",
				BAL.eTypeVoie.DEVI, "DEVI",
				BAL.eTypeVoie.DIG, "DIG",
				BAL.eTypeVoie.DOM, "DOM",
				BAL.eTypeVoie.DRA, "DRA",
				BAL.eTypeVoie.DSC, "DSC",
				BAL.eTypeVoie.ECA, "ECA",
				BAL.eTypeVoie.ECL, "ECL",
				BAL.eTypeVoie.EMBR, "EMBR",
				BAL.eTypeVoie.EMP, "EMP",
				BAL.eTypeVoie.ENC, "ENC",
				BAL.eTypeVoie.ENV, "ENV",
				BAL.eTypeVoie.ESC, "ESC",
				BAL.eTypeVoie.ESP, "ESP",
				BAL.eTypeVoie.ESPA, "ESPA",
				BAL.eTypeVoie.ETNG, "ETNG",
				BAL.eTypeVoie.FD, "FD",
				BAL.eTypeVoie.FG, "FG",
				BAL.eTypeVoie.FON, "FON",
				BAL.eTypeVoie.FOR, "FOR",
				BAL.eTypeVoie.FORT, "FORT",
				BAL.eTypeVoie.FOS, "FOS",
				BAL.eTypeVoie.FRM, "FRM",
				BAL.eTypeVoie.GAL, "GAL",
				BAL.eTypeVoie.GARE, "GARE",
				BAL.eTypeVoie.GAV, "GAV",
				BAL.eTypeVoie.GBD, "GBD",
				BAL.eTypeVoie.GD, "GD",
				BAL.eTypeVoie.GPE, "GPE",
				BAL.eTypeVoie.GPL, "GPL",
				BAL.eTypeVoie.GR, "GR",
				BAL.eTypeVoie.GREV, "GREV",
				BAL.eTypeVoie.HAB, "HAB",
				BAL.eTypeVoie.HAM, "HAM",
				BAL.eTypeVoie.HIP, "HIP",
				BAL.eTypeVoie.HLE, "HLE",
				BAL.eTypeVoie.HLG, "HLG",
				BAL.eTypeVoie.HLM, "HLM",
				BAL.eTypeVoie.HT, "HT",
				BAL.eTypeVoie.HTR, "HTR",
				BAL.eTypeVoie.ILE, "ILE",
				BAL.eTypeVoie.ILOT, "ILOT",
				BAL.eTypeVoie.IMM, "IMM",
				BAL.eTypeVoie.IMP, "IMP",
				BAL.eTypeVoie.JARD, "JARD",
				BAL.eTypeVoie.JTE, "JTE",
				BAL.eTypeVoie.LAC, "LAC",
				BAL.eTypeVoie.LD, "LD",
				BAL.eTypeVoie.LEVE, "LEVE",
				BAL.eTypeVoie.LICE, "LICE",
				BAL.eTypeVoie.LIGN, "LIGN",
				BAL.eTypeVoie.LOT, "LOT",
				BAL.eTypeVoie.MAIL, "MAIL",
				BAL.eTypeVoie.MAIS, "MAIS",
				BAL.eTypeVoie.MAR, "MAR",
				BAL.eTypeVoie.MARE, "MARE",
				BAL.eTypeVoie.MAS, "MAS",
				BAL.eTypeVoie.MLN, "MLN",
				BAL.eTypeVoie.MNE, "MNE",
				BAL.eTypeVoie.MRN, "MRN",
				BAL.eTypeVoie.MTE, "MTE",
				BAL.eTypeVoie.NON_DEFINI, "",
				BAL.eTypeVoie.NTE, "NTE",
				BAL.eTypeVoie.PAE, "PAE",
				BAL.eTypeVoie.PAL, "PAL",
				BAL.eTypeVoie.PARC, "PARC",
				BAL.eTypeVoie.PAS, "PAS",
				BAL.eTypeVoie.PAV, "PAV",
				BAL.eTypeVoie.PCH, "PCH",
				BAL.eTypeVoie.PCHE, "PCHE",
				BAL.eTypeVoie.PHAR, "PHAR",
				BAL.eTypeVoie.PIST, "PIST",
				BAL.eTypeVoie.PKG, "PKG",
				BAL.eTypeVoie.PL, "PL",
				BAL.eTypeVoie.PLA, "PLA",
				BAL.eTypeVoie.PLAG, "PLAG",
				BAL.eTypeVoie.PLAN, "PLAN",
				BAL.eTypeVoie.PLCI, "PLCI",
				BAL.eTypeVoie.PLE, "PLE",
				BAL.eTypeVoie.PLN, "PLN",
				BAL.eTypeVoie.PLT, "PLT",
				BAL.eTypeVoie.PNT, "PNT",
				BAL.eTypeVoie.PONT, "PONT",
				BAL.eTypeVoie.PORT, "PORT",
				BAL.eTypeVoie.POST, "POST",
				BAL.eTypeVoie.POT, "POT",
				BAL.eTypeVoie.PRA, "PRA",
				BAL.eTypeVoie.PRE, "PRE",
				BAL.eTypeVoie.PROM, "PROM",
				BAL.eTypeVoie.PRT, "PRT",
				BAL.eTypeVoie.PRV, "PRV",
				BAL.eTypeVoie.PT, "PT",
				BAL.eTypeVoie.PTA, "PTA",
				BAL.eTypeVoie.PTE, "PTE",
				BAL.eTypeVoie.PTR, "PTR",
				BAL.eTypeVoie.PTTE, "PTTE",
				BAL.eTypeVoie.PVE, "PVE",
				BAL.eTypeVoie.QUA, "QUA",
				BAL.eTypeVoie.QUAI, "QUAI",
				BAL.eTypeVoie.RAC, "RAC",
				BAL.eTypeVoie.RD, "RD",
				BAL.eTypeVoie.REM, "REM",
				BAL.eTypeVoie.RES, "RES",
				BAL.eTypeVoie.RIVE, "RIVE",
				BAL.eTypeVoie.RLE, "RLE",
				BAL.eTypeVoie.RN, "RN",
				BAL.eTypeVoie.ROC, "ROC",
				BAL.eTypeVoie.ROND, "ROND",
				BAL.eTypeVoie.RPE, "RPE",
				BAL.eTypeVoie.RPT, "RPT",
				BAL.eTypeVoie.RTD, "RTD",
				BAL.eTypeVoie.RTE, "RTE",
				BAL.eTypeVoie.RUE, "RUE",
				BAL.eTypeVoie.RUET, "RUET",
				BAL.eTypeVoie.RUIS, "RUIS",
				BAL.eTypeVoie.RULT, "RULT",
				BAL.eTypeVoie.RVE, "RVE",
				BAL.eTypeVoie.SAS, "SAS",
				BAL.eTypeVoie.SEN, "SEN",
				BAL.eTypeVoie.SENT, "SENT",
				BAL.eTypeVoie.SQ, "SQ",
				BAL.eTypeVoie.STA, "STA",
				BAL.eTypeVoie.STDE, "STDE",
				BAL.eTypeVoie.TER, "TER",
				BAL.eTypeVoie.TOUR, "TOUR",
				BAL.eTypeVoie.TPL, "TPL",
				BAL.eTypeVoie.TRA, "TRA",
				BAL.eTypeVoie.TRAB, "TRAB",
				BAL.eTypeVoie.TRN, "TRN",
				BAL.eTypeVoie.TRT, "TRT",
				BAL.eTypeVoie.TSSE, "TSSE",
				BAL.eTypeVoie.TUN, "TUN",
				BAL.eTypeVoie.VAL, "VAL",
				BAL.eTypeVoie.VALL, "VALL",
				BAL.eTypeVoie.VC, "VC",
				BAL.eTypeVoie.VCHE, "VCHE",
				BAL.eTypeVoie.VEN, "VEN",
				BAL.eTypeVoie.VGE, "VGE",
				BAL.eTypeVoie.VIA, "VIA",
				BAL.eTypeVoie.VIAD, "VIAD",
				BAL.eTypeVoie.VIL, "VIL",
				BAL.eTypeVoie.VLA, "VLA",
				BAL.eTypeVoie.VOIE, "VOIE",
				BAL.eTypeVoie.VOIR, "VOIR",
				BAL.eTypeVoie.VOUT, "VOUT",
				BAL.eTypeVoie.VOY, "VOY",
				BAL.eTypeVoie.VTE, "VTE",
				BAL.eTypeVoie.ZA, "ZA",
				BAL.eTypeVoie.ZAC, "ZAC",
				BAL.eTypeVoie.ZAD, "ZAD",
				BAL.eTypeVoie.ZI, "ZI",
				BAL.eTypeVoie.ZONE, "ZONE",
				BAL.eTypeVoie.ZUP, "ZUP"
		);
		/// <summary>
		/// Apartment or house usage is written in lowercase, and MIXTE_HABITATION_PROFESSIONNEL is
		/// the short "mixte". INCONNU is "". The strings "habitation" and "professionnel" are
		/// spelled the same way in UsageImmeubleEntier.
		/// </summary>
		public static readonly cStringEnum<BAL.eUsageAppartementMaison> UsageAppartementMaison = new cStringEnum<BAL.eUsageAppartementMaison>(
				BAL.eUsageAppartementMaison.HABITATION, "habitation",
				BAL.eUsageAppartementMaison.INCONNU, "",
				BAL.eUsageAppartementMaison.MIXTE_HABITATION_PROFESSIONNEL, "mixte",
				BAL.eUsageAppartementMaison.PROFESSIONNEL, "professionnel"
		);
		/// <summary>
		/// Whole-building usages mostly use capitalised labels, but HABITATION and PROFESSIONNEL
		/// are the lowercase "habitation" and "professionnel", identical to UsageAppartementMaison.
		/// MIXTE_PROFESSIONNEL_HABITATION is the longer "Mixte habitation-professionnel". INCONNU
		/// is "".
		/// </summary>
		public static readonly cStringEnum<BAL.eUsageImmeubleEntier> UsageImmeubleEntier = new cStringEnum<BAL.eUsageImmeubleEntier>(
				BAL.eUsageImmeubleEntier.ACTIVITES_MEDICALES, "Activites medicales",
				BAL.eUsageImmeubleEntier.ADMINISTRATION_SERVICE_PUBLIC, "Administration/Service Public",
				BAL.eUsageImmeubleEntier.BUREAU, "Bureau",
				BAL.eUsageImmeubleEntier.CINEMA_THEATRE_SPECTACLE, "Cinema / Theâtre / Spectacle",
				BAL.eUsageImmeubleEntier.COMMERCE_MAGASIN_BOUTIQUE, "Commerce / Magasin / Boutique",
				BAL.eUsageImmeubleEntier.HABITATION, "habitation",
				BAL.eUsageImmeubleEntier.HOTEL_RESTAURANT, "Hotel/Restaurant",
				BAL.eUsageImmeubleEntier.INCONNU, "",
				BAL.eUsageImmeubleEntier.MIXTE_PROFESSIONNEL_HABITATION, "Mixte habitation-professionnel",
				BAL.eUsageImmeubleEntier.MULTI_PROFESSIONNEL, "Multi-Professionnel",
				BAL.eUsageImmeubleEntier.PARKING_COLLECTIF, "Parking collectif",
				BAL.eUsageImmeubleEntier.PROFESSIONNEL, "professionnel",
				BAL.eUsageImmeubleEntier.RESIDENCE_SERVICE, "Residence Service",
				BAL.eUsageImmeubleEntier.USINE_BATIMENT_INDUSTRIEL, "Usine / bâtiment industriel"
		);
		/// <summary>
		/// Commercial-premises usages: labels shared with UsageImmeubleEntier, such as "Bureau" or
		/// "Hotel/Restaurant", have identical text in both tables. ENTREPOT_GARDE_MEUBLES includes
		/// a literal trailing " / ..." in its string. Unlike UsageImmeubleEntier, this table has no
		/// plain habitation or professionnel entry.
		/// </summary>
		public static readonly cStringEnum<BAL.eUsageLocal> UsageLocal = new cStringEnum<BAL.eUsageLocal>(
				BAL.eUsageLocal.ACTIVITES_MEDICALES, "Activites medicales",
				BAL.eUsageLocal.ADMINISTRATION_SERVICE_PUBLIC, "Administration/Service Public",
				BAL.eUsageLocal.ATELIER_ACTIVITE_ARTISANALE, "Atelier / Activite artisanale",
				BAL.eUsageLocal.BUREAU, "Bureau",
				BAL.eUsageLocal.CINEMA_THEATRE_SPECTACLE, "Cinema / Theâtre / Spectacle",
				BAL.eUsageLocal.COMMERCE_MAGASIN_BOUTIQUE, "Commerce / Magasin / Boutique",
				BAL.eUsageLocal.ENTREPOT_GARDE_MEUBLES, "Entrepot / Garde meubles / ...",
				BAL.eUsageLocal.HOTEL_RESTAURANT, "Hotel/Restaurant",
				BAL.eUsageLocal.INCONNU, "",
				BAL.eUsageLocal.MIXTE_PROFESSIONNEL_HABITATION, "Mixte habitation-professionnel",
				BAL.eUsageLocal.MULTI_PROFESSIONNEL, "Multi-Professionnel",
				BAL.eUsageLocal.PARKING_COLLECTIF, "Parking collectif",
				BAL.eUsageLocal.RESIDENCE_SERVICE, "Residence Service",
				BAL.eUsageLocal.STATION_SERVICE_GARAGE, "Station Service / Garage"
		);
		/// <summary>
		/// Land usages are capitalised phrases, for example NON_CONSTRUCTIBLE is "Non
		/// Constructible" and LOISIR_CARAVANING is "Loisir caravaning". INCONNU is "".
		/// </summary>
		public static readonly cStringEnum<BAL.eUsageTerrain> UsageTerrain = new cStringEnum<BAL.eUsageTerrain>(
				BAL.eUsageTerrain.ADMINISTRATION, "Administration",
				BAL.eUsageTerrain.COLLECTIF_HABITATION, "Constructible collectif habitation",
				BAL.eUsageTerrain.COLLECTIF_MIXTE, "Constructible collectif mixte",
				BAL.eUsageTerrain.CONSTRUCTIBLE_A_USAGE_PARKING, "Constructible à usage parking",
				BAL.eUsageTerrain.CONSTRUCTIBLE_HABITATION_MIXTE, "Constructible habitation individuel",
				BAL.eUsageTerrain.CONSTRUCTIBLE_PROFESSIONNEL, "Constructible professionnel",
				BAL.eUsageTerrain.INCONNU, "",
				BAL.eUsageTerrain.LOISIR_CARAVANING, "Loisir caravaning",
				BAL.eUsageTerrain.NON_CONSTRUCTIBLE, "Non Constructible"
		);
		/// <summary>
		/// Serviceability states: "Viabilisé", with its accent, and "Viabilisable" differ only in
		/// their endings and are kept as distinct strings. NON_VIABILISABLE is "Non viabilisable"
		/// and INCONNUE is "".
		/// </summary>
		public static readonly cStringEnum<BAL.eViabilite> Viabilite = new cStringEnum<BAL.eViabilite>(
				BAL.eViabilite.INCONNUE, "",
				BAL.eViabilite.NON_VIABILISABLE, "Non viabilisable",
				BAL.eViabilite.VIABILISABLE, "Viabilisable",
				BAL.eViabilite.VIABILISE, "Viabilisé"
		);
		/// <summary>
		/// View qualities are lowercase, with an accent in "dévalorisante". INCONNUE is "".
		/// </summary>
		public static readonly cStringEnum<BAL.eVue> Vue = new cStringEnum<BAL.eVue>(
				BAL.eVue.DEVALORISANTE, "dévalorisante",
				BAL.eVue.INCONNUE, "",
				BAL.eVue.NEUTRE, "neutre",
				BAL.eVue.VALORISANTE, "valorisante"
		);
	}
}
