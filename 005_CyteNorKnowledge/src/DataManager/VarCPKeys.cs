using System;
using System.Linq;

namespace CyteNor.Knowledge.DataManager
{
    /// <summary>
    /// 	Listing des étiquettes (cf AbsolufichePR)
    /// </summary>
    public struct VARCPKEY
    {
        /// <summary>
        /// These keys are passed as pStrValueName to IFolder.getCommonValue and similar lookups.
        /// They are const fields, so their text is copied into every assembly that uses them;
        /// changing a value means rebuilding those callers too. Several constant names differ from
        /// their key text, so search by the text.
        /// </summary>
        public const String ACCORD = "ACCORD";
        public const String ADR1 = "ADR1";
        public const String ADR1IMP = "ADR1IMP";
        public const String ADR1MB = "ADR1MB";
        public const String ADR2 = "ADR2";
        public const String ADR2IMP = "ADR2IMP";
        public const String ADR2MB = "ADR2MB";
        public const String ADR3 = "ADR3";
        public const String ADR4 = "ADR4";
        public const String CAPITA = "CAPITA";

        public const String CODCRU = "CODCRU";

        /// <remarks>
        ///     Le Filetype numeroté est utilisé par le logiciel "clerc" pour la rubrique "crémateur"
        ///     Attention !! Contrairement à ce qui est indiqué dans l'onglet "objet de désignation", cette variable est présente uniquement sur l'onglet "tiers"
        /// </remarks>
        public const String CODEINSEESOCIETE = "COSORU";


        public const String CODERU = "CODERU";

        /// <summary>
        ///     Pays de naissance apparemment le pays de celui délivrant la piece d'identité ( vCPAYDO sous AFJ )
        /// </summary>
        public const String CPAYDO = "CPAYDO";

        /// <summary>
        ///     Pays du mariage (cf AbsolufichePR : VILMA)
        /// </summary>
        public const String CPAYMA = "CPAYMA";
        /// <summary>
        ///     Pays de naissance ( vCPAYNA sous AFJ )
        /// </summary>
        public const String CPAYNA = "CPAYNA";
        /// <summary>
        ///     Pays de naissance pour une personne morale  ( vCPAYNAC sous AFJ )
        /// </summary>
        public const String CPAYNAC = "CPAYNAC";
        /// <summary>
        ///     Pays d'immatriculation au RCS
        /// </summary>
        public const String CPAYRCS = "CPAYRCS";

        /// <summary>
        ///     Pays sur lequel l'imposition porte
        /// </summary>
        public const String CPIMP = "CPIMP";

        public const String CPMB = "CPMB";
        public const String CPRCS = "CPRCS";
        public const String CPSTAT = "CPSTAT";


        /// <summary>
        ///     Pays du lieu de l'union
        /// </summary>
        public const String CPVILMA = "CPVILMA";
        /// <summary>
        ///     Pays du lieu du divorce
        /// </summary>
        public const String CPVILMOR = "CPVILMOR";
        /// <summary>
        ///     un pays!
        /// </summary>
        public const String CPVILNA = "CPVILNA";

        /// <summary>
        ///     Pays du dernier domicile sur lequel s'applique la loi matrimoniale
        /// </summary>
        public const String CPYMOR = "CPYMOR";

        public const String DATAN = "DATAN";
        public const String DATCON = "DATCON";
        /// <summary>
        ///     parcours qui revient à l'identique apparemment (cf vDATE sous AFJ)
        /// </summary>
        public const String DATCONTR = "DATCONTR";
        public const String DATDECL = "DATDECL";
        public const String DATDEP = "DATDEP";
        /// <summary>
        /// The key text is DADIRU, not the constant name. Data and lookups use the text.
        /// </summary>
        public const String DATDISO = "DADIRU";

        public const String DATEMB = "DATEMB";
        public const String DATENR = "DATENR";
        /// <summary>
        ///     Date de l'homologation
        /// </summary>
        public const String DATHOM = "DATHOM";
        public const String DATMA = "DATMA";
        public const String DATMOR = "DATMOR";
        /// <summary>
        ///     Date de naissance  ( vDATESA sous AFJ )
        /// </summary>
        public const String DATNA = "DATNA";
        public const String DATNAC = "DATNAC";
        /// <summary>
        ///     Date de naissance du conjoint  ( vDATESA sous AFJ )
        /// </summary>
        public const String DATNACJ = "DATNACJ";

        /// <summary>
        ///     Date de naissance du logiciel Sey
        /// </summary>
        public const string DATNAISS = "DATNAISS";
        public const String DATOPCO = "DATOPCO";
        public const String DATPAC = "DATPAC";
        public const String DATSEP = "DATSEP";
        /// <summary>
        ///     date du start up
        /// </summary>
        public const String DATSSP = "DATSSP";

        public const String DENOM = "DENOM";
        public const String DEPMOR = "DEPMOR";


        public const String DEPTDO = "DEPTDO";
        public const String DEPTNA = "DEPTNA";
        public const String DOMNOT = "DOMNOT";

        public const String ETAT = "ETAT";


        /// <summary>
        ///     Etat marital de l'exconjoint
        /// </summary>
        public const String ETAT_MARITAL = "COTYMA";

        public const String FORME = "FORME";
        /// <summary>
        /// Mixed case, unlike the upper-case keys around it. The exact text is what must match.
        /// </summary>
        public const String HISTORIQUE = "Historique";
        /// <summary>
        /// The stored key is CONJ. The constant name is not the key.
        /// </summary>
        public const String IDCONJ = "CONJ";
        public const String IDENMB = "IDENMB";
        public const String INCAPABLE = "INCAPABLE";
        public const String INTCONJ = "INTCONJ";
        public const String INTCONJPURIEL = "INTCONJPURIEL";
        public const String JODATE = "JODATE";

        public const String LIEME = "LIEME";
        public const String LIEOPCO = "LIEOPCO";
        /// <summary>
        ///     Lieu de decès du logiciel PerceVal
        /// </summary>
        public const string LVDCRU = "LVDCRU";
        /// <summary>
        /// Acte de décès
        /// </summary>
        public const string LVNARU = "LVNARU";
        
        
        /// <summary>
        ///     Nationalité 
        /// </summary>
        public const String NATION = "NATION";
        /// <summary>
        ///     Nationalite du conjoint 
        /// </summary>
        public const String NATIONC = "NATIONC";
        /// <summary>
        ///     Nationalite du conjoint 
        /// </summary>
        public const String NATIONCJ = "NATIONCJ";

        public const String NOLIMA = "NOLIMA";
        public const String NOM = "NOM";

        /// <summary>
        /// Keys ending in C and in CJ are distinct strings, even where their descriptions match:
        /// NOMC and NOMCJ, PRENOMC and PRENOMCJ, PROFC and PROFCJ, NATIONC and NATIONCJ. The wrong
        /// suffix addresses another variable.
        /// </summary>
        public const String NOMC = "NOMC";

        public const String NOMCJ = "NOMCJ";
        public const String NOMNOT = "NOMNOT";
        public const String NOMU = "NOMU";

        public const String NOPME = "NOPME";

        public const String NOPOPCO = "NOPOPCO";

        public const String NOTMA = "NOTMA";
       

        /// <summary>
        /// Nom exconjoint
        /// </summary>
        public const string NOM_EXCONJOINT = "LNCOMA";

        public const String NOTME = "NOTME";
        public const String NOTOPCO = "NOTOPCO";

        public const String NUMERO = "NUMERO";
        public const String NUMMB = "NUMMB";
        /// <summary>
        /// Despite its name this is an ordinary key, separate from the occurrence carried in
        /// IVar.strOccurence.
        /// </summary>
        public const String OCCURENCE = "OCCURENCE";

        public const String PNOMNOT = "PNOMNOT";
        public const String PNOTMA = "PNOTMA";

        public const String PRECONJ = "PRECONJ";
        public const String PREFDAT = "PREFDAT";
        public const String PRENOM = "PRENOM";

        public const String PRENOMC = "PRENOMC";
        public const String PRENOMCJ = "PRENOMCJ";
        public const String PRENOMU = "PRENOMU";

        /// <summary>
        /// Prénom exconjoint
        /// </summary>
        public const string PRENOM_EXCONJOINT = "LPCOMA";
       
        /// <summary>
        ///     Topologie du couple 1,2 ou AutreTopologie
        /// </summary>
        public const String PRESENCE = "PRESENCE";
        public const String PROF = "PROF";

        public const String PROFC = "PROFC";
        public const String PROFCJ = "PROFCJ";

        /// <summary>
        ///     Qualité (Defunt ou Ascendant) N'existe pas dans AFJ!
        /// </summary>
        public const String QUALITY = "CONTEXT";

        public const String RCS = "RCS";
        public const String REGACTU = "REGACTU";
        public const String REGIME = "REGIME";
        public const String REGPRE = "REGPRE";
        public const String SIGLE = "SIGLE";
        public const String SIREN = "SIREN";
        public const String SIRET = "SIRET";
        public const String SOUS = "SOUS";


        /// <summary>
        ///     Le TGI
        /// </summary>
        public const String TGI = "TGI";
        /// <summary>
        ///     le TGI au format TGIxx
        /// </summary>
        public const String TGIME = "TGIME";
        /// <summary>
        ///     equiv à  MADAME 
        /// </summary>
        public const String TITRE = "TITRE";

        /// <summary>
        ///     equiv à  MADAME 
        /// </summary>
        public const String TITREC = "TITREC";
        public const String TITRECJ = "TITRECJ";
        /// <summary>
        ///     equiv à "Mme"
        /// </summary>
        public const String TITRE_PERSONNE = "CODETITRE";

        public const String TYPE = "TYPE";
        /// <summary>
        ///     Type de couple
        ///     question complémentaire qui peut être proposée en 2e acte 
        ///     lorsque le 1er acte a eut pour objet un DPAD . Ce type de couple vaut :
        ///————- ————- ———————————————
        ///Type  de couple        V A L E U R
        ///————– ————- ———————————————
        ///célibataire :                  1
        ///concubin/cohabitant :          2  (anciennement nonmarié)
        ///marié(e) :                     3
        ///PACSÉ(E) :                     4
        ///Veuf(ve)                       5
        ///Divorcé(e)                     6
        ///Séparé(e) judiciairement       7
        /// </summary>
        public const String TYPE_COUPLE = "Typec";

        public const String VILDOM = "VILDOM";
        public const String VILENR = "VILENR";
        public const String VILLEIMP = "VILLEIMP";
        public const String VILLEMB = "VILLEMB";

        public const String VILLSSP = "VILLSSP";
        /// <summary>
        /// VILSSP and VILLSSP have different text, so moving a caller from one to the other changes
        /// which variable it reads or writes.
        /// </summary>
        [Obsolete("use VARCPKEY.VILLSSP instead")]
        public const String VILSSP = "VILSSP";
        public const String VILMA = "VILMA";
        public const String VILMOR = "VILMOR";
        public const String VILNA = "VILNA";

        public const String VILNAC = "VILNAC";
        public const String VILNACJ = "VILNACJ";

        public const String VILRCS = "VILRCS";

        /// <summary>
        /// Mode....
        /// </summary>
        public const String MODE = "MODE";

        /// <summary>
        /// Caution...
        /// </summary>
        public const String CAUTION = "CAUTION";
        public const string CATEGSP ="CATEGSP";

        /// <summary>
        /// pour boite aux lettres.
        /// </summary>
        public const string BOITE = "vBOITE";

        /// <summary>
        /// pour boite aux lettres du conjoint
        /// </summary>
        public const string BOITEC = "vBOITEC";

    }

    /// <summary>
    /// 	Listing des étiquettes de droits aux fonds.
    /// </summary>
    public struct VARDROITFONDS
    {
        /// <summary>
        /// value type fonds.
        /// </summary>
        public const String DROITSFONDSVALUE = "DROITSFONDS_VALUE";
        /// <summary>
        /// value type mandate.
        /// </summary>
        public const String DROITSFONDSTYPE = "DROITSFONDS_TYPE";
        /// <summary>
        /// from life insurance.
        /// </summary>
        public const String DROITSFONDSMONEY = "DROITSFONDS_MONEY";

    }

}
