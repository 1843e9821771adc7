/*
 * Defines string keys in three structs that contain only constants: case-file variables marked
 * with a leading "#", duty variables whose principal and secondary forms end in 1 and 2, and
 * reserved variables mostly prefixed "VR" or "RO". As const members, the values are compiled into
 * every caller, so a change needs every dependent assembly rebuilt. Several keys are prefixes of
 * others. That matters to any code that finds keys by substring or starts-with matching rather
 * than by whole-string equality.
 */
namespace CyteNor.DataManager.BAL
{
   
    /// <summary>
    /// Every value starts with "#". "#NOMCL", "#NOMNO", "#NOMSEC" and "#NUMACT" are prefixes of
    /// their numbered or longer siblings. Under plain text replacement, "#NOMCL" would also hit
    /// inside "#NOMCL1" and "#NUMACT" inside "#NUMACTORIGIN" unless the longer keys are handled
    /// first.
    /// </summary>
    public struct VARDOSKEY
    {
        public const string REFDOSS = "#REFDO";
        public const string CATG = "#CATG";
        public const string NUMDOSS = "#NUMDO";
        public const string NUMACT = "#NUMACT";
        public const string NUMACTORIGIN = "#NUMACTORIGIN";
        public const string REFCLERC = "#REFCL";
        public const string REFSECRETAIRE = "#REFSE";
        public const string REFNOTAIRE = "#REFNO";
        public const string NOMCLERC = "#NOMCL";
        public const string NOMCLERC1 = "#NOMCL1";
        public const string NOMCLERC2 = "#NOMCL2";
        public const string NOMCLERC3 = "#NOMCL3";
        public const string NUMEROINTERNE = "#INTERNE";
        public const string NUMEROARCHIVE = "#ARCHIVE";
        public const string NOMNOTAIRE = "#NOMNO";
        public const string NOMNOTAIRE2 = "#NOMNO2";
        public const string NOMNOTAIRE3 = "#NOMNO3";
        public const string NOMSECRETAIRE = "#NOMSEC";
        public const string NOMSECRETAIRE2 = "#NOMSEC2";
        public const string NOMSECRETAIRE3 = "#NOMSEC3";
        public const string CURRENTDATE = "#CURRENTDATE";
        public const string DEFAULTMONEY = "#DEFAULTMONEY";
    }

    /// <summary>
    /// Keys for a principal and a secondary set of the same fields, told apart only by the final 1
    /// or 2. LIBELLE is the exception: its principal key has no digit and is a prefix of
    /// "DROIT_LIBELLE2". NUMERO_BIEN is the only value without the "DROIT_" prefix.
    /// </summary>
    public struct VARDROIT
    {
        public const string NB_OCCURENCE = "DROIT_NB_OCCURENCE";
        public const string NUMERO_BIEN = "NUMERO_BIEN";
        public const string ASSIETTE_PRINCIPAL = "DROIT_ASSIETTE1";
        public const string ASSIETTE_PRINCIPAL_DEPARTEMENT = "DROIT_ASSIETTE_DEPART1";
        public const string ART_CGI_PRINCIPAL = "DROIT_ART_CGI1";
        public const string TAUX_DEPARTEMENT_PRINCIPAL = "DROIT_TAUX_DEPARTEMENT1";
        public const string TAUX_COMMUNE_PRINCIPAL = "DROIT_TAUX_COMMUNE1";
        public const string TAUX_ETAT_PRINCIPAL = "DROIT_TAUX_ETAT1";
        public const string TAUX_TRF_PRINCIPAL = "DROIT_TAUX_TRF1";
        public const string TAUX_FRAIS_PRINCIPAL = "DROIT_TAUX_FRAIS1";

        public const string ASSIETTE_SECONDAIRE = "DROIT_ASSIETTE2";
        public const string ASSIETTE_SECONDAIRE_DEPARTEMENT = "DROIT_ASSIETTE_DEPART2";
        public const string ART_CGI_SECONDAIRE = "DROIT_ART_CGI2";
        public const string TAUX_DEPARTEMENT_SECONDAIRE = "DROIT_TAUX_DEPARTEMENT2";
        public const string TAUX_COMMUNE_SECONDAIRE = "DROIT_TAUX_COMMUNE2";
        public const string TAUX_ETAT_SECONDAIRE = "DROIT_TAUX_ETAT2";
        public const string TAUX_TRF_SECONDAIRE = "DROIT_TAUX_TRF2";
        public const string TAUX_FRAIS_SECONDAIRE = "DROIT_TAUX_FRAIS2";

        public const string LIBELLE = "DROIT_LIBELLE";
        public const string LIBELLE_SECONDAIRE = "DROIT_LIBELLE2";
    }

    /// <summary>
    /// Values do not follow the member names; most start with "VR" or "RO". IS_VALID is wrapped in
    /// "#" on both sides, and INSCRIPTION_OCCURENCE_IMMEUBLE starts with a lowercase "v", which an
    /// ordinal comparison keeps distinct from an uppercase form.
    /// </summary>
    public struct VARRESERVED
    {
        public const string MODALITE_DE_PAIEMENT = "VRMOPM";
        public const string DROITS_ACQUEREURS = "VRDRAC";
        /// <summary>
        /// "VRDRAC" is a prefix of both this value and the next, so only whole-string equality
        /// separates the three.
        /// </summary>
        public const string DROITS_ACQUEREURS_MONSIEUR = "VRDRACM";
        public const string DROITS_ACQUEREURS_MADAME = "VRDRACF";
        public const string EXONORATION_PLUS_VALUE = "VREXOPV";
        public const string EXONORATION_TFCTC = "VREXOTF";
        public const string EFFETS_RELATIFS_AVANT_1956 = "VREFR56";
        public const string IMMATRICULATION_EN_COURS = "VRECIM";
        public const string AUTRES_OPERATIONS_JURIDIQUES = "VRCHGE";
        public const string TRANSFERT_DE_PROPRIETE_DIFFEREE = "VRTRPRD";
        public const string CERTIFICATION_D_IDENTITE_DANS_LA_MINUTE = "VRCFIM";
        public const string RADIATION_TOTALE = "VRRATO";
        public const string RADIATION_PARTIELLE = "VRRAPA";
        public const string HYPOTHEQUE_CONVENTIONNELLE = "VRHCON";
        public const string PRIVILEGE_DE_PRETEUR_DE_DENIERS = "VRPRPD";
        public const string AUTRES_PRIVILEGES = "VRPRIV";
        public const string PRIVILEGE_DU_VENDEUR = "VRPRVE";
        public const string HYPOTHEQUE_RECHARGEABLE = "VRHCOR";

        public const string TYPE_BORDEREAU_INSCRIPTION = "VRTYBD";
        public const string EFFET_RELATIF_INSCRIPTION = "VREFBOT";

        public const string NB_EFFET_RELATIF_PUBLIE = "ROXEFGE";
        public const string NB_ATT_RECT_EFFET_RELATIF_PUBLIE = "ROATEFP";
        public const string NB_ATT_RECT_EFFET_RELATIF_EN_COURS = "ROATECC";
        public const string FRAME_MODEL = "FRAMEMODEL";
        public const string CODESAGES = "CODESAGES";
        public const string TABLEAU_DROIT_0 = "VDRT0";
        public const string CERTIFICATION_PAPIER = "VCERTIF";

        public const string NATURE_SERVITUDE_PRDI = "PRDI";
        public const string NATURE_SERVITUDE_SCOC = "SCOC";
        public const string IS_VALID = "#CONTROLETEL#";

        public const string ACQUEREUR_PROP_FDS_DOMINANT = "PFDOAC";
        public const string ACQUEREUR_PROP_FDS_SERVANT = "PFSEAC";
        public const string VENDEUR_PROP_FDS_DOMINANT = "PFDOVE";
        public const string VENDEUR_PROP_FDS_SERVANT = "PFSEVE";
        public const string TIERS_PROP_FDS_DOMINANT = "PFDOTI";
        public const string TIERS_PROP_FDS_SERVANT = "PFSETI";
        public const string SERVITUDE_EXIST = "VSERVIT";

        public const string IMMEUBLE_FDS_DOMINANT = "IFDDO";
        public const string IMMEUBLE_FDS_SERVANT = "IFDSE";

        public const string CODES_SAGES_SELECTED = "CSSELECT";

       

        //valeurs utilisées pour la formalité spécifique
        public const string MAIN_CH = "MAINCH";
        /// <summary>
        /// "QUOTITE" is a prefix of "QUOTITECODE", as "RODAT" is of "RODATR" below.
        /// </summary>
        public const string QUOTITE = "QUOTITE";
        public const string QUOTITECODE = "QUOTITECODE";
        public const string VBDIMM = "VBDIMM";
        public const string ARTICLE_CGI = "VRARTCGI";

        /// <summary>
        /// The three attribute keys share the "RO000" stem and differ only in their last two
        /// letters.
        /// </summary>
        public const string ATTR_AJOUT = "RO000AJ";
        public const string ATTR_REMPL = "RO000RE";
        public const string ATTR_SUPPR = "RO000SU";

        public const string NB_INSCRIPTION_INITIALE = "ROINSCR";
        public const string NB_DATE_ACTE = "RODAT";
        public const string NB_DATE_ACTE_RECTIFICATIF = "RODATR";

        public const string VERSION_BIBLE = "VBIBLE";

        public const string INSCRIPTION_OCCURENCE_IMMEUBLE = "vINIMM";
    }
}
