/*
 * Holds fixed lists of French labels for enumerated token values as public static arrays. It also
 * pairs legal-category labels with numeric codes and provides a lookup from a code back to its
 * label. The plain string arrays are ordered lists of labels. Each legal-category entry carries
 * its own four-digit code, and GetEnumString.GetCategorieJuridique searches that table by code,
 * returning the matching label or an empty string. The arrays are public, static and not readonly,
 * so any caller can reassign them or overwrite elements, and every later reader in the process
 * sees that change.
 */
using System.Collections.Generic;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL
{
    /// <summary>
    /// Classe définissant les types xsd:token avec énumération fixe
    /// </summary>
    public class cComposantsGeneriquesEnum
    {

        /// <summary>
        /// Two accepted yes/no tokens, "oui" at index 0 and "non" at index 1. Any comparison
        /// against them is an exact, case-sensitive string match unless the caller chooses
        /// otherwise, so "Oui" would not equal the first entry.
        /// </summary>
        public static string[] sBoolValues = new string[] {"oui", "non"};

        /// <summary>
        /// Three civility labels at indices 0 to 2. Anything that stores or sends a position
        /// instead of the text depends on this order, so inserting a label in the middle shifts
        /// every later index.
        /// </summary>
        public static string[] strCivilite = new string[] { "Madame", "Mademoiselle", "Monsieur" };
        /// <summary>
        /// Five property-nature labels at indices 0 to 4. The accented "copropriété" must be
        /// matched with its accent, since a plain ordinal comparison treats "é" and "e" as
        /// different characters.
        /// </summary>
        public static string[] strNatureImmeuble = new string[] { "bati", "non-bati", "copropriété", "lotissement", "volume" };
        /// <summary>
        /// Three company-registration states at indices 0 to 2. The strings contain spaces, hyphens
        /// and an apostrophe, and these must be reproduced exactly wherever the values are
        /// compared.
        /// </summary>
        public static string[] strSituationRCS = new string[] { "Immatriculée", "Non-immatriculée", "En cours d'immatriculation" };
        /// <summary>
        /// Thirteen entries, and the first two are empty strings. The first real regime label
        /// therefore sits at index 2, and "Autre" is the last, at index 12. Code that maps a
        /// position to a label gets an empty string for 0 or 1. One entry uses a typographic
        /// apostrophe rather than ASCII, so text typed with a straight quote will not equal it.
        /// </summary>
        public static string[] strTypeRegime = new string[] {"","", "Cté légale réduite aux acquêts (AC du 01/02/66)", 
        "Cté légale meubles et acquêts (jusqu’au 31/01/66)", "Communauté universelle", "Régime de séparation de biens", 
        "Régime de participation aux acquêts", "Séparation de biens avec société aux acquêts", "Communauté conventionnelle meubles et acquêts",
        "Communauté conventionnelle réduite aux acquêt", "Pacte civil de solidarité", "Divorce" ,"Autre"};
        /// <summary>
        /// Seven property-right labels at indices 0 to 6. Unlike the neighbouring regime and
        /// payment arrays, this one has no leading empty entry, so index 0 is already a real label,
        /// "Nue-propriété en indivision".
        /// </summary>
        public static string[] strTypeDroit = new string[] { "Nue-propriété en indivision", "Nue-propriété", "Indivision en pleine propriété", 
                                                    "Toute propriété", "Droit d'usage et d'habitation", "Usufruit en indivision", "Usufruit" };
        /// <summary>
        /// Six entries, with an empty string at index 0 and the five payment labels at indices 1 to
        /// 5. For example, index 3 yields "Comptant" and index 0 yields an empty string.
        /// </summary>
        public static string[] strModalitePaiement = new string[] { "", "Hors la vue du notaire", "Rente viagère", "Comptant", "Par prêt", "Inconnu ou indéterminé" };


        /// <summary>
        /// Legal-category table in which each entry holds a label and a four-digit code. The codes
        /// are listed in strictly ascending order from 1100 to 9900 with gaps, so no code repeats
        /// and array position cannot be used as the code. For example, "Commerçant" is the second
        /// element but carries code 1200. GetEnumString.GetCategorieJuridique finds entries by code
        /// alone and does not rely on the ordering.
        /// </summary>
        public static TraduceEnum[] strCategorie_Juridique = new TraduceEnum[] {
        new TraduceEnum("Artisan Commerçant",1100),
        new TraduceEnum("Commerçant",1200),
        new TraduceEnum("Artisan",1300),
        new TraduceEnum("Officier public ou ministériel",1400),
        new TraduceEnum("Profession libérale",1500),
        new TraduceEnum("Exploitant agricole",1600),
        new TraduceEnum("Agent commercial",1700),
        new TraduceEnum("Associé Gérant de société",1800),
        new TraduceEnum("(Autre) personne physique",1900),
        new TraduceEnum("Indivision entre personnes physiques",2110),
        new TraduceEnum("Indivision avec personne morale",2120),
        new TraduceEnum("Société créée de fait entre personnes physiques",2210),
        new TraduceEnum("Société créée de fait avec personne morale",2220),
        new TraduceEnum("Société en participation entre personnes physiques",2310),
        new TraduceEnum("Société en participation avec personne morale",2320),
        new TraduceEnum("Société en participation de professions libérales",2385),
        new TraduceEnum("Paroisse hors zone concordataire",2700),
        new TraduceEnum("Autre groupement de droit privé non doté de la personnalité morale",2900),
        new TraduceEnum("Représentation ou agence commerciale d'état ou organisme public étranger immatriculé au RCS",3110),
        new TraduceEnum("Société étrangère immatriculée au RCS",3120),
        new TraduceEnum("Organisation internationale",3205),
        new TraduceEnum("État collectivité ou établissement public étranger ",3210),
        new TraduceEnum("Société étrangère non immatriculée au RCS",3220),
        new TraduceEnum("(Autre) personne morale de droit étranger",3290),
        new TraduceEnum("Établissement public national à caractère industriel ou commercial doté d'un comptable public",4110),
        new TraduceEnum("Établissement public national à caractère industriel ou commercial non doté d'un comptable public",4120),
        new TraduceEnum("Exploitant public",4130),
        new TraduceEnum("Établissement public local à caractère industriel ou commercial",4140),
        new TraduceEnum("Régie d'une collectivité locale à caractère industriel ou commercia",4150),
        new TraduceEnum("Institution Banque de France",4160),
        new TraduceEnum("Société de caution mutuelle",5191),
        new TraduceEnum("Société coopérative de banque populaire",5192),
        new TraduceEnum("Caisse de crédit maritime mutuel",5193),
        new TraduceEnum("Caisse (fédérale) de crédit mutuel",5194),
        new TraduceEnum("Association coopérative inscrite ( droit local Alsace Moselle )",5195),
        new TraduceEnum("Caisse d'épargne et de prévoyance à forme coopérative",5196),
        new TraduceEnum("Société en nom collectif",5202),
        new TraduceEnum("Société en nom collectif coopérative",5203),
        new TraduceEnum("Société en commandite simple",5306),
        new TraduceEnum("Société en commandite simple coopérative",5307),
        new TraduceEnum("Société en commandite par actions",5308),
        new TraduceEnum("Société en commandite par actions coopérative",5309),
        new TraduceEnum("Société d'exercice libéral en commandite par action",5385),
        new TraduceEnum("SARL nationale",5410),
        new TraduceEnum("SARL d'économie mixte",5415),
        new TraduceEnum("SARL immobilière pour le commerce et l'industrie (SICOMI)",5422),
        new TraduceEnum("Société immobilière de gestion",5426),
        new TraduceEnum("Safer en SARL",5430),
        new TraduceEnum("SARL mixte d'intérêt agricole (SMIA)",5431),
        new TraduceEnum("SARL d'intérêt collectif agricole (SICA)",5432),
        new TraduceEnum("SARL d'attribution",5442),
        new TraduceEnum("SARL coopérative de construction",5443),
        new TraduceEnum("SARL coopérative de consommation",5451),
        new TraduceEnum("SARL coopérative artisanale",5453),
        new TraduceEnum("SARL coopérative d'intérêt maritime",5454),
        new TraduceEnum("SARL coopérative de transports",5455),
        new TraduceEnum("SARL coopérative ouvrière de production et de crédit (SCOP)",5458),
        new TraduceEnum("SARL union de sociétés coopératives",5459),
        new TraduceEnum("Autre SARL coopérative",5460),
        new TraduceEnum("Société d'exercice libéral à responsabilité limitée ",5485),
        new TraduceEnum("SARL unipersonnelle",5498),
        new TraduceEnum("Autre société à responsabilité limitée",5499),
        new TraduceEnum("SA à participation ouvrière à conseil d'administration",5505),
        new TraduceEnum("SA nationale à conseil d'administration",5510),
        new TraduceEnum("SA d'économie mixte à conseil d'administration",5515),
        new TraduceEnum("Société d'investissement à capital variable (SICAV) à conseil d'administration",5520),
        new TraduceEnum("Société anonyme immobilière pour le commerce et l'industrie (SICOMI) à conseil d'administration",5522),
        new TraduceEnum("Société anonyme immobilière d'investissement à conseil d'administration",5525),
        new TraduceEnum("Safer anonyme à conseil d'administration",5530),
        new TraduceEnum("Société anonyme mixte d'intérêt agricole (SMIA) à conseil d'administration",5531),
        new TraduceEnum("Société anonyme mixte d'intérêt collectif agricole (SICA) à conseil d'administration",5532),
        new TraduceEnum("Société anonyme d'attribution à conseil d'administration",5542),
        new TraduceEnum("Société anonyme coopérative de construction à conseil d'administration",5543),
        new TraduceEnum("SA de HLM à conseil d'administration",5546),
        new TraduceEnum("SA coopérative de production de HLM à conseil d'administration",5547),
        new TraduceEnum("SA de crédit immobilier à conseil d'administration",5548),
        new TraduceEnum("SA coopérative de consommation à conseil d'administration",5551),
        new TraduceEnum("SA coopérative de commerçants détaillants à conseil d'administration",5552),
        new TraduceEnum("SA coopérative artisanale à conseil d'administration",5553),
        new TraduceEnum("SA coopérative (d'intérêt) maritime à conseil d'administration",5554),
        new TraduceEnum("SA coopérative de transports à conseil d'administration",5555),
        new TraduceEnum("SA coopérative ouvrière de production et de crédit (SCOP) à conseil d'administration",5558),
        new TraduceEnum("SA union de sociétés coopératives à conseil d'administration",5559),
        new TraduceEnum("Autre SA coopérative à conseil d'administration",5560),
        new TraduceEnum("Société d'exercice libéral à forme anonyme à conseil d'administration",5585),
        new TraduceEnum("Autre SA à conseil d'administration",5599),
        new TraduceEnum("SA à participation ouvrière à directoire",5605),
        new TraduceEnum("SA nationale à directoire",5610),
        new TraduceEnum("SA d'économie mixte à directoire",5615),
        new TraduceEnum("Société d'investissement à capital variable (SICAV) à directoire",5620),
        new TraduceEnum("Société immobilière pour le commerce et l'industrie (SICOMI) anonyme à directoire",5622),
        new TraduceEnum("Société immobilière d'investissement anonyme à directoire",5625),
        new TraduceEnum("Safer anonyme à directoire",5630),
        new TraduceEnum("Société anonyme mixte d'intérêt agricole (SMIA)",5631),
        new TraduceEnum("Société anonyme d'intérêt collectif agricole (SICA)",5632),
        new TraduceEnum("Société anonyme d'attribution à directoire",5642),
        new TraduceEnum("Société anonyme coopérative de construction à directoire",5643),
        new TraduceEnum("Société anonyme de HLM à directoire",5646),
        new TraduceEnum("Société coopérative de production de HLM anonyme à directoire",5647),
        new TraduceEnum("SA de crédit immobilier à directoire",5648),
        new TraduceEnum("SA coopérative de consommation à directoire",5651),
        new TraduceEnum("SA coopérative de commerçants détaillants à directoire",5652),
        new TraduceEnum("SA coopérative artisanale à directoire",5653),
        new TraduceEnum("SA coopérative (d'intérêt) maritime à directoire",5654),
        new TraduceEnum("SA coopérative de transport à directoire",5655),
        new TraduceEnum("SA coopérative ouvrière de production et de crédit (SCOP) à directoire",5658),
        new TraduceEnum("SA union de sociétés coopératives à directoire",5659),
        new TraduceEnum("(Autre) SA coopérative à directoire",5660),
        new TraduceEnum("Société d'exercice libéral à forme anonyme à directoire",5685),
        new TraduceEnum("(Autre) SA à directoire",5699),
        new TraduceEnum("Société par actions simplifiée (SAS)",5710),
        new TraduceEnum("Société par actions simplifiée à associé unique ou société par actions simplifiée unipersonnelle",5720),
        new TraduceEnum("Caisse d’épargne et de prévoyance",6100),
        new TraduceEnum("Groupement européen d’intérêt économique (GEIE)",6210),
        new TraduceEnum("Groupement d’intérêt économique (GIE)",6220),
        new TraduceEnum("Coopérative d’utilisation de matériel agricole en commun (CUMA)",6316),
        new TraduceEnum("Société coopérative agricole",6317),
        new TraduceEnum("Union de sociétés coopératives agricoles",6318),
        new TraduceEnum("Société d’assurance mutuelle",6411),
        new TraduceEnum("Société civile de placement collectif immobilier (SCPI)",6521),
        new TraduceEnum("Société civile d’intérêt collectif agricole (SICA)",6532),
        new TraduceEnum("Groupement agricole d’exploitation en commun (GAEC)",6533),
        new TraduceEnum("Groupement foncier agricole",6534),
        new TraduceEnum("Groupement agricole foncier",6535),
        new TraduceEnum("Groupement forestier",6536),
        new TraduceEnum("Groupement pastoral",6537),
        new TraduceEnum("Groupement foncier rural",6538),
        new TraduceEnum("Société civile foncière",6539),
        new TraduceEnum("Société civile immobilière",6540),
        new TraduceEnum("Société civile immobilière de construction vente",6541),
        new TraduceEnum("Société civile d’attribution",6542),
        new TraduceEnum("Société civile coopérative de construction",6543),
        new TraduceEnum("Société civile coopérative de consommation",6551),
        new TraduceEnum("Société civile coopérative (d’intérêt) maritime",6554),
        new TraduceEnum("Société civile coopérative entre médecins",6558),
        new TraduceEnum("Autre société civile coopérative",6560),
        new TraduceEnum("SCP d’avocats",6561),
        new TraduceEnum("SCP d’avocats aux conseil",6562),
        new TraduceEnum("SCP d’avoués d’appel",6563),
        new TraduceEnum("SCP d’huissiers",6564),
        new TraduceEnum("SCP de notaires",6565),
        new TraduceEnum("SCP de commissaires-priseurs",6566),
        new TraduceEnum("SCP de greffiers de tribunal de commerce",6567),
        new TraduceEnum("SCP de conseils juridiques",6568),
        new TraduceEnum("SCP de commissaires aux comptes",6569),
        new TraduceEnum("SCP de médecins",6571),
        new TraduceEnum("SCP de dentistes",6572),
        new TraduceEnum("SCP d’infirmiers",6573),
        new TraduceEnum("SCP de masseurs kinésithérapeutes",6574),
        new TraduceEnum("SCP de directeurs de laboratoire d’analyse médicale",6575),
        new TraduceEnum("SCP de vétérinaire",6576),
        new TraduceEnum("SCP de géomètres-experts",6577),
        new TraduceEnum("SCP d’architectes",6578),
        new TraduceEnum("(Autres) Société Civile professionnelle",6585),
        new TraduceEnum("Société civile de moyens",6589),
        new TraduceEnum("Caisse (locale) de crédit mutuel",6595),
        new TraduceEnum("Caisse de crédit agricole mutuel",6596),
        new TraduceEnum("Société civile d’exploitation agricole",6597),
        new TraduceEnum("Exploitation agricole à responsabilité limitée",6598),
        new TraduceEnum("Autre société civile",6599),
        new TraduceEnum("Autres personnes de droit privé inscrites au registre du commerce et des sociétés",6901),
        new TraduceEnum("Autorité constitutionnelle",7111),
        new TraduceEnum("Autorité administrative indépendante",7112),
        new TraduceEnum("Ministère",7113),
        new TraduceEnum("Service central d’un ministère",7120),
        new TraduceEnum("Service du ministère de la Défense",7150),
        new TraduceEnum("Service déconcentré à compétence nation. D’un ministère (hors Défense)",7160),
        new TraduceEnum("Service déconcentré de l’État à compétence (inter) régionale",7171),
        new TraduceEnum("Service déconcentré de l’État à compétence (inter) départementale",7172),
        new TraduceEnum("(Autre) Service déconcentré de l’État à compétence territoriale",7179),
        new TraduceEnum("Ecole nationale non dotée de la personnalité morale",7190),
        new TraduceEnum("Commune",7210),
        new TraduceEnum("Département",7220),
        new TraduceEnum("Territoire d’Outre-mer",7225),
        new TraduceEnum("(Autre) Collectivité territoriale",7229),
        new TraduceEnum("Région",7230),
        new TraduceEnum("Commune associée",7312),
        new TraduceEnum("Section de commune",7313),
        new TraduceEnum("Ensemble urbain",7314),
        new TraduceEnum("Association syndicale autorisée",7321),
        new TraduceEnum("Association foncière urbaine",7322),
        new TraduceEnum("Association foncière de remembrement",7323),
        new TraduceEnum("Établissement public local d’enseignement",7331),
        new TraduceEnum("Secteur de commune",7341),
        new TraduceEnum("District urbain",7342),
        new TraduceEnum("Communauté urbaine",7343),
        new TraduceEnum("Syndicat intercommunal à vocation multiple (SIVOM)",7345),
        new TraduceEnum("Communauté de communes",7346),
        new TraduceEnum("Communauté de villes",7347),
        new TraduceEnum("Communauté d'agglomération",7348),
        new TraduceEnum("Autre établissement public local de coopération non spécialisé ou entente",7349),
        new TraduceEnum("Institution interdépartemental ou entente",7351),
        new TraduceEnum("Institution interrégionale ou entente",7352),
        new TraduceEnum("Syndicat intercommunal à vocation unique (SIVU)",7353),
        new TraduceEnum("Syndicat mixte communal",7354),
        new TraduceEnum("Autre syndicat mixte",7355),
        new TraduceEnum("Commission syndicale pour la gestion des biens indivis des communes",7356),
        new TraduceEnum("Centre communal d'action sociale",7361),
        new TraduceEnum("Caisse des écoles",7362),
        new TraduceEnum("Caisse de crédit municipal",7363),
        new TraduceEnum("Établissement d'hospitalisation",7364),
        new TraduceEnum("Syndicat inter hospitalier",7365),
        new TraduceEnum("Établissement public local social et médico-social",7366),
        new TraduceEnum("Office public d'habitation à loyer modéré (OPHLM)",7371),
        new TraduceEnum("Service départemental d'incendie",7372),
        new TraduceEnum("Établissement public local culturel",7373),
        new TraduceEnum("Régie d'une collectivité locale à caractère administratif",7378),
        new TraduceEnum("(Autre) Établissement public administratif local",7379),
        new TraduceEnum("Organisme consulaire",7381),
        new TraduceEnum("Établissement public national ayant fonction d'administration centrale",7382),
        new TraduceEnum("Établissement public national à caractère scientifique culturel et professionnel",7383),
        new TraduceEnum("Autre établissement public national d'enseignement",7384),
        new TraduceEnum("Autre établissement public national administratif à compétence territoriale limitée",7385),
        new TraduceEnum("Établissement public national à caractère administratif",7389),
        new TraduceEnum("Groupement d'intérêt public (GIP)",7410),
        new TraduceEnum("Établissement public des cultes d'Alsace-Lorraine",7430),
        new TraduceEnum("Cercle et foyer dans les armées",7450),
        new TraduceEnum("Autre personne morale de droit administratif",7490),
        new TraduceEnum("Régime général de la sécurité sociale",8110),
        new TraduceEnum("Régime spécial de sécurité sociale",8120),
        new TraduceEnum("Institution de retraite complémentaire",8130),
        new TraduceEnum("Mutualité sociale agricol",8140),
        new TraduceEnum("Régime maladie des non-salariés non agricoles",8150),
        new TraduceEnum("Régime vieillesse ne dépendant pas du régime général de la sécurité sociale",8160),
        new TraduceEnum("Régime d'assurance chômage",8170),
        new TraduceEnum("Autre régime de prévoyance sociale",8190),
        new TraduceEnum("Mutuelle",8210),
        new TraduceEnum("Assurance mutuelle agricole",8250),
        new TraduceEnum("Autre organisme mutualiste",8290),
        new TraduceEnum("Comité central d'entreprise",8310),
        new TraduceEnum("Comité d'établissement",8311),
        new TraduceEnum("Syndicat de salariés",8410),
        new TraduceEnum("Syndicat patronal",8420),
        new TraduceEnum("Ordre professionnel ou assimilé",8450),
        new TraduceEnum("Centre technique industriel ou comité professionnel du développement économique",8470),
        new TraduceEnum("Autre organisme professionnel",8490),
        new TraduceEnum("Syndicat de copropriété",9110),
        new TraduceEnum("Association syndicale libre",9150),
        new TraduceEnum("Association non déclarée",9210),
        new TraduceEnum("Association déclarée",9220),
        new TraduceEnum("Association déclarée \"entreprises d'insertion par l'économique\"",9221),
        new TraduceEnum("Association intermédiaire",9222),
        new TraduceEnum("Groupement d'employeurs",9223),
        new TraduceEnum("Association déclarée reconnue d'utilité publique",9230),
        new TraduceEnum("Congrégation",9240),
        new TraduceEnum("Association de droit local",9260),
        new TraduceEnum("Fondation",9300),
        new TraduceEnum("Autre personne morale de droit privé",9900)
        };

        /// <summary>
        /// Street-type labels in a fixed order. The text is stored verbatim with mixed case: some
        /// are upper case and others capitalised, like "Allée". "AIRE " has a trailing space, and
        /// the final group starts with a leading space, such as " Route nationale". A few combine
        /// two forms in one string separated by a comma, like "CALLE, CALLADA". Exact-match
        /// comparisons must therefore reproduce the spacing and punctuation. Trimming or changing
        /// case before comparing would break them, as would adding entries in the middle if
        /// positions are stored elsewhere.
        /// </summary>
        public static string[] strAdresseTypeVoieEnum = new string[] { 
        "ANCIEN CHEMIN",
        "AERODROME",
        "AEROGARE",
        "AGGLOMERATION",
        "AIRE ",
        "Allée",
        "ANGLE",
        "ARCADE",
        "ANCIENNE ROUTE",
        "AUTOROUTE",
        "Avenue",
        "BASE",
        "Boulevard",
        "BERGE",
        "BORD",
        "BARRIERE",
        "BOURG",
        "BRETELLE",
        "BASSIN",
        "CARRIERA",
        "CALLE, CALLADA",
        "CAMIN",
        "CAMP",
        "CANAL",
        "CARREFOUR",
        "CARRIERE",
        "CASERNE",
        "CHEMIN COMMUNAL",
        "Centre commercial",
        "CHEMIN DEPARTEMENTAL",
        "CHEMIN FORESTIER",
        "CHASSE",
        "CHEMIN",
        "CHEMINEMENT",
        "CHALET",
        "CHAMP",
        "CHAUSSEE",
        "CHATEAU",
        "CHEMIN VISCINAL",
        "CITE",
        "COURSIVE",
        "CLOS",
        "COULOIR",
        "COIN",
        "COL",
        "CORNICHE",
        "CORON",
        "COTE",
        "COUR",
        "CAMPING",
        "CHEMIN RURAL",
        "COURS",
        "CROIX",
        "CONTOUR",
        "CENTRE",
        "DARSE, DARCE",
        "DEVIATION",
        "DIGUE",
        "DOMAINE",
        "DRAILLE",
        "DESCENTE",
        "ECART",
        "ECLUSE",
        "EMBRANCHEMENT",
        "EMPLACEMENT",
        "ENCLOS",
        "ENCLAVE",
        "ESCALIER",
        "ESPLANADE",
        "ESPACE",
        "ETANG",
        "FOND",
        "FAUBOURG",
        "FONTAINE",
        "FORET",
        "FORT",
        "FOSSE",
        "FERME",
        "GALERIE",
        "GARE",
        "GRAND BOULEVARD",
        "GRANDE PLACE",
        "GRANDE RUE",
        "GREVE",
        "HABITATION",
        "HAMEAU",
        "HIPPODROME",
        "HALLE",
        "HALAGE",
        "HLM",
        "HAUTEUR",
        "ILE",
        "ILOT",
        "Immeuble(s)",
        "Impasse",
        "JARDIN",
        "JETEE",
        "LAC",
        "Lieu-dit",
        "LEVEE",
        "LICES",
        "LIGNE",
        "Lotissement",
        "MAIL",
        "MAISON",
        "MARCHE",
        "MARE",
        "MAS",
        "MORNE",
        "MARINA",
        "MONTEE",
        "NOUVELLE ROUTE",
        "PETITE AVENUE",
        "PARC",
        "Passage",
        "PETIT CHEMIN",
        "PORCHE",
        "PHARE",
        "PISTE",
        "PARKING",
        "Place",
        "PLACA",
        "PLAGE",
        "PLAN",
        "PLACIS",
        "PASSERELLE",
        "PLAINE",
        "PLATEAU",
        "POINTE",
        "PONT",
        "PORT",
        "POSTE",
        "POTERNE",
        "PROMENADE",
        "PETITE ROUTE",
        "PARVIS",
        "PETITE ALLEE",
        "PORTE",
        "PETITE RUE",
        "PLACETTE",
        "QUARTIER",
        "QUAI",
        "RACCOURCI",
        "REMPART",
        "Résidence",
        "RIVE",
        "RUELLE",
        "ROCADE",
        "RAMPE",
        "Rond-point",
        "ROTONDE",
        "Route",
        "RUE",
        "RUETTE",
        "RUISSEAU",
        "RUELLETTE",
        "RAVINE",
        "SAS",
        "SENTIER, SENTE",
        "Square",
        "STADE",
        "TERRE",
        "TOUR",
        "TERRE PLEIN",
        "TRAVERSE",
        "TRABOULE",
        "TERRAIN",
        "TERTRE",
        "TERRASSE",
        "TUNNEL",
        "VAL",
        "VALLON, VALLEE",
        "VOIE COMMUNALE",
        "VIEUX CHEMIN",
        "VENELLE",
        "VIA",
        "VIADUC",
        "VILLE",
        "Village",
        "VILLA",
        "VOIE",
        "VOIRIE",
        "VOUTE",
        "VOYEUL",
        "VIEILLE ROUTE",
        "Zone d'activité",
        "Zone d'aménagement concerté",
        "Zone d'aménagement différé",
        "Zone industrielle",
        "ZONE",
        "ZUP",
        " Aéroport",
        " Bâtiment",
        " Bois",
        " Boucle",
        " Carre",
        " Cercle",
        " Cloître",
        " ch Communal",
        " Cottage",
        " Grande Avenue",
        " Groupe",
        " Moulin",
        " Palais",
        " Pavillon",
        " Prairie",
        " Pré",
        " Pavée",
        " Route départementale",
        " Route nationale",
        " Sentier",
        " Grand",
        " Station",
        " Haut",
        " Petit",
        " Rond"
        };
    }

    /// <summary>
    /// Pairs a display label with an integer code, the form the legal-category table uses. Both
    /// fields are public and writable, and the constructor does no checking, so a null label or any
    /// int, including zero or a negative number, is accepted as given.
    /// </summary>
    public class TraduceEnum
    {
        /// <summary>
        /// Label text handed back by GetCategorieJuridique when the code matches. None of the
        /// table's labels is empty, so an empty return from the lookup can only mean that no code
        /// matched.
        /// </summary>
        public string value;
        /// <summary>
        /// Code that the lookup compares against. Despite its name, it is not the element's
        /// position in the array: "Artisan" is at position 2 but has code 1300.
        /// </summary>
        public int index;
        /// <summary>
        /// Takes the label first and the code second. Callers building new table entries must keep
        /// that argument order, since both fields are stored unchanged.
        /// </summary>
        public TraduceEnum(string value, int index)
        {
            this.index = index;
            this.value = value;
        }
    }

    /// <summary>
    /// Static helper that turns numeric codes back into their labels by reading the shared
    /// legal-category table at the time of each call.
    /// </summary>
    public class GetEnumString
    {
        /// <summary>
        /// Returns the label whose code equals the argument, or an empty string when none does. For
        /// example, 5710 gives "Société par actions simplifiée (SAS)", while 1000, which is not in
        /// the table, gives an empty string. Because the table is read on each call, any
        /// replacement of the static array takes effect on the next lookup.
        /// </summary>
        public static string GetCategorieJuridique(int index)
        {
            // Copies the array into a new List on every call so that List.Find can be used. The
            // copy holds the same TraduceEnum references rather than clones, and building it costs
            // time proportional to the table length each time. If the static field has been set to
            // null, the List constructor throws ArgumentNullException.
            List<TraduceEnum> list = new List<TraduceEnum>(cComposantsGeneriquesEnum.strCategorie_Juridique);
           
            // Find scans from the first element and stops at the first entry whose code matches,
            // returning null if it reaches the end. With the current strictly ascending,
            // duplicate-free codes, at most one entry can match. A null element in the array would
            // make the lambda throw a NullReferenceException when it reads index.
            TraduceEnum trEnum = list.Find(trEnumSearch => trEnumSearch.index == index);
            // A non-null result means a code matched, so its label is returned directly without
            // further checks.
            if (trEnum != null)
                return trEnum.value;

            // Unknown codes produce an empty string rather than null or an exception. Callers can
            // therefore write the result straight into output but must test for emptiness
            // themselves if they need to detect a missing code.
            return string.Empty;
        }
    }
}
