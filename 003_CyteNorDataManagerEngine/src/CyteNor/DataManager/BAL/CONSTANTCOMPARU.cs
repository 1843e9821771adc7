/*
 * Holds compile-time string codes grouped into structs that contain only constants: person and
 * couple codes, bookmark names, appearance-type and macro codes, agreement codes, and
 * six-character field keys grouped per table. None of the structs has instance state, so callers
 * read the members as static values and never need an instance. Each member is a const, so its
 * value is copied into every calling assembly at compile time, and changing a value here means
 * rebuilding every assembly that reads it. In the field-key structs each value is identical to its
 * member name, so the name shows the exact text used.
 */
namespace CyteNor.DataManager.BAL
{
    /// <summary>
    /// Four distinct one-letter codes, so a single character identifies the member exactly.
    /// </summary>
    public struct TYPE_COUPLE
    {
        public const string COUPLE = "C";
        public const string HOMME = "H";
        public const string FEMME = "F";
        public const string JEUNE_FILLE = "J";
    }


    /// <summary>
    /// Each title is padded with trailing spaces to exactly five characters ("M." plus three
    /// spaces, "MME" plus two, "MELLE" with none), so an exact string comparison against a trimmed
    /// value will not match.
    /// </summary>
    public struct TITRE_PERSONNE
    {
        public const string MONSIEUR = "M.   ";
        public const string MADAME = "MME  ";
        public const string MADEMOISELLE = "MELLE";
    }

    /// <summary>
    /// Bookmark names; several contain the accented letter é, so a match depends on the exact
    /// characters, and the values mix case freely while ordinal comparison is case-sensitive.
    /// </summary>
    public struct SIGNET_COMPARUTION
    {
        /// <summary>
        /// "CompPP" is a prefix of "CompPPHMDE" and "CompPPFMDE" below, so a starts-with or
        /// contains test on it also hits those two.
        /// </summary>
        public const string PERSONNE_PHYSIQUE = "CompPP";
        public const string SOCIETE = "MoralSTE";
        public const string ASSOCIATION = "MoralASS";
        public const string SYNDICAT = "MoralSYN";
        public const string ETABLISSEMENT = "MoralETS";
        public const string DIVERS = "MoralDIV";
        public const string COMMUNE = "MoralCOM";
        public const string REGION = "MoralREG";
        public const string DEPARTEMENT = "MoralDEP";
        /// <summary>
        /// Unlike its neighbours, this value has neither a "Comp" nor a "Moral" prefix, and it
        /// contains an accented é.
        /// </summary>
        public const string REGIME = "Régim";
        public const string NATION01 = "Nation01";
        public const string NATION02 = "Nation02";
        public const string NATION03 = "Nation03";
        public const string NATION04 = "Nation04";
        public const string REDUIT01 = "CompREDUIT01";
        public const string REDUIT02 = "CompREDUIT02";
        public const string REDUIT03 = "CompREDUIT03";
        public const string COMPPPHMDE = "CompPPHMDE";
        public const string COMPPPFMDE = "CompPPFMDE";
        public const string MARIAGEDEPUIS2ANS = "Mariage2ans";

        /// <summary>
        /// Numbered series run 01 to 06 here and for PRESENCE, 01 to 04 for NATION, ADRESSECOUR and
        /// TITRECOMP, and 01 to 03 for REDUIT and COMPSIMPLE; a name built from an index outside
        /// these ranges matches no member.
        /// </summary>
        public const string RESIDENCE01 = "Résident01";
        public const string RESIDENCE02 = "Résident02";
        public const string RESIDENCE03 = "Résident03";
        public const string RESIDENCE04 = "Résident04";
        public const string RESIDENCE05 = "Résident05";
        public const string RESIDENCE06 = "Résident06";

        public const string PRESENCE01 = "Présence01";
        public const string PRESENCE02 = "Présence02";
        public const string PRESENCE03 = "Présence03";
        public const string PRESENCE04 = "Présence04";
        public const string PRESENCE05 = "Présence05";
        public const string PRESENCE06 = "Présence06";

        public const string REPRESENTATION = "Repres";
        public const string INCAPACITE = "Incap";

        public const string HISTORIQUE = "HistoMarital";
        public const string COMPNAISSDECES = "COMPNAISSDECES";
        public const string COMPMARIAGE = "COMPMARIAGE";
        public const string INFOSNAISSANCE = "INFOSNAISSANCE";
        public const string INFOSMARIAGE = "INFOSMARIAGE";
        public const string INFOSDECES = "INFOSDECES";

        public const string VILNAISSANCE = "VILLENAISSANCE";
        public const string VILMARIAGE = "VILLEMARIAGE";
        public const string VILDECES = "VILLEDECES";

        public const string ADRESSECOUR01 = "ADRESSECOUR01";
        public const string ADRESSECOUR02 = "ADRESSECOUR02";
        public const string ADRESSECOUR03 = "ADRESSECOUR03";
        public const string ADRESSECOUR04 = "ADRESSECOUR04";

        public const string TITRECOMP01 = "TITRECOMP01";
        public const string TITRECOMP02 = "TITRECOMP02";
        public const string TITRECOMP03 = "TITRECOMP03";
        public const string TITRECOMP04 = "TITRECOMP04";

        public const string COURPP = "CourPP";
        /// <summary>
        /// "Moral" is a prefix of all eight Moral* values above (STE, ASS, SYN, ETS, DIV, COM, REG,
        /// DEP), so a starts-with or contains test with it matches every one of them, while
        /// whole-string equality matches none.
        /// </summary>
        public const string MORAL = "Moral";
    public const string COMPSIMPLE01 = "COMPSIMPLE01";
    public const string COMPSIMPLE02 = "COMPSIMPLE02";
    public const string COMPSIMPLE03 = "COMPSIMPLE03";

    }

    /// <summary>
    /// Thirteen two-letter uppercase codes, all distinct, so each code maps back to exactly one
    /// member.
    /// </summary>
    public struct TYPE_COMPARUTION
    {
        public const string COMPLETE = "CO";
        public const string NORMALISE = "NO";
        public const string SIMPLIFIE = "SI";
        public const string SOUS_PRODUIT = "SP";
        public const string SUCESSION_COMPLETES = "SC";
        public const string FAMILLE = "FA";
        public const string PRESENCE = "PR";
        public const string REDUITE = "RE";
        public const string SUCCESION_DECEDE = "SD";
        public const string DONATION_ENTRE_EPOUX = "DE";
        public const string REPERTOIRE = "RP";
        public const string MARIAGE_AVEC_ACCORD = "MP";
        public const string MARIAGE = "MA";
    }


    /// <summary>
    /// Each value starts with "$", which none of the bookmark names or field keys in this namespace
    /// contain, so these never collide with them; DS and DP differ only in their second letter.
    /// </summary>
    public struct TYPE_MACRO
    {
        public const string DS = "$DSNEW";
        public const string DP = "$DPNEW";
        public const string QUOTITE = "$QUOTITE";
        public const string ADDINACTION = "$ADDINACTION";
    }

    /// <summary>
    /// Seventeen six-character keys, each ending in "MA".
    /// </summary>
    public struct TABLE_HISTMA
    {
        public const string NUINMA = "NUINMA";
        public const string NUORMA = "NUORMA";
        public const string COTYMA = "COTYMA";
        public const string LNCOMA = "LNCOMA";
        public const string LPCOMA = "LPCOMA";
        public const string DAMAMA = "DAMAMA";
        public const string LVMAMA = "LVMAMA";
        public const string CPVMMA = "CPVMMA";
        public const string COPAMA = "COPAMA";
        public const string LVT1MA = "LVT1MA";
        public const string LVT2MA = "LVT2MA";
        public const string DACOMA = "DACOMA";
        public const string LISEMA = "LISEMA";
        public const string CORGMA = "CORGMA";
        public const string COASMA = "COASMA";
        public const string COCRMA = "COCRMA";
        public const string DASEMA = "DASEMA";
    }

    /// <summary>
    /// The value carries a "Signet" prefix that the member name leaves out.
    /// </summary>
    public struct SIGNET_DP
    {
        public const string MASSE = "SignetMASSE";
    }

    /// <summary>
    /// Two lowercase letters: the first is m or f and the second s or p, matching the gender and
    /// number in each member name; an ordinal comparison will not match an uppercase "MS".
    /// </summary>
    public struct TYPE_ACCORD
    {
        public const string MASCULIN_SINGULIER = "ms";
        public const string MASCULIN_PLURIEL = "mp";
        public const string FEMININ_SINGULIER = "fs";
        public const string FEMININ_PLURIEL = "fp";
    }

    /// <summary>
    /// Sixteen six-character keys, each ending in "ME".
    /// </summary>
    public struct TABLE_REGIME
    {
        public const string NUINME = "NUINME";
        public const string LNNOME = "LNNOME";
        public const string LPNOME = "LPNOME";
        public const string LRARME = "LRARME";
        public const string LIRGME = "LIRGME";
        public const string DADCME = "DADCME";
        public const string DACMME = "DACMME";
        public const string DAHOME = "DAHOME";
        public const string LVTGME = "LVTGME";
        public const string LNN1ME = "LNN1ME";
        public const string LPN1ME = "LPN1ME";
        public const string LRANME = "LRANME";
        public const string DAOPME = "DAOPME";
        public const string LITCME = "LITCME";
        public const string LIRPME = "LIRPME";
        public const string DAACME = "DAACME";
    }


    /// <summary>
    /// Eighty six-character keys, each ending in "RU"; LRA1RU to LRA4RU form a numbered run of
    /// four.
    /// </summary>
    public struct TABLE_COMPRU
    {
        public const string NUINRU = "NUINRU";
        public const string COTYRU = "COTYRU";
        public const string COPORU = "COPORU";
        public const string COTIRU = "COTIRU";
        public const string LNN1RU = "LNN1RU";
        public const string LPN1RU = "LPN1RU";
        public const string LRA1RU = "LRA1RU";
        public const string LRA2RU = "LRA2RU";
        public const string LRA3RU = "LRA3RU";
        public const string LRA4RU = "LRA4RU";
        public const string COPYRU = "COPYRU";
        public const string NUT1RU = "NUT1RU";
        public const string NUT2RU = "NUT2RU";
        public const string NUTERU = "NUTERU";
        public const string NUF1RU = "NUF1RU";
        public const string NUF2RU = "NUF2RU";
        public const string CONORU = "CONORU";
        public const string COCLRU = "COCLRU";
        public const string NUV1RU = "NUV1RU";
        public const string COEMRU = "COEMRU";
        public const string LPECRU = "LPECRU";
        public const string LNECRU = "LNECRU";
        public const string LPPFRU = "LPPFRU";
        public const string DANARU = "DANARU";
        public const string LVNARU = "LVNARU";
        public const string COPARU = "COPARU";
        public const string CODERU = "CODERU";
        public const string DADCRU = "DADCRU";
        public const string LVDCRU = "LVDCRU";
        public const string CPDCRU = "CPDCRU";
        public const string CODCRU = "CODCRU";
        public const string LNNTRU = "LNNTRU";
        public const string CORGRU = "CORGRU";
        public const string QTCARU = "QTCARU";
        public const string LNMORU = "LNMORU";
        public const string NURCRU = "NURCRU";
        public const string LVVIRU = "LVVIRU";
        public const string CPVIRU = "CPVIRU";
        public const string COPRRU = "COPRRU";
        public const string DADMRU = "DADMRU";
        public const string DACRRU = "DACRRU";
        public const string COAURU = "COAURU";
        public const string NUICRU = "NUICRU";
        public const string NUNORU = "NUNORU";
        public const string NUORRU = "NUORRU";
        public const string DASTRU = "DASTRU";
        public const string DADSRU = "DADSRU";
        public const string LVSTRU = "LVSTRU";
        public const string LVESRU = "LVESRU";
        public const string DAMERU = "DAMERU";
        public const string LPNORU = "LPNORU";
        public const string NUDCRU = "NUDCRU";
        public const string LIIDRU = "LIIDRU";
        public const string DADERU = "DADERU";
        public const string COSORU = "COSORU";
        public const string COACRU = "COACRU";
        public const string DADBRU = "DADBRU";
        public const string LIRFRU = "LIRFRU";
        public const string COPFRU = "COPFRU";
        public const string COAPRU = "COAPRU";
        public const string NUSIRU = "NUSIRU";
        public const string NUGERU = "NUGERU";
        public const string DACORU = "DACORU";
        public const string QTPARU = "QTPARU";
        public const string MTVARU = "MTVARU";
        public const string QTAGRU = "QTAGRU";
        public const string LIGARU = "LIGARU";
        public const string NUCARU = "NUCARU";
        public const string DAFERU = "DAFERU";
        public const string DACCRU = "DACCRU";
        public const string COSIRU = "COSIRU";
        public const string COCARU = "COCARU";
        public const string QTSARU = "QTSARU";
        public const string QTHERU = "QTHERU";
        public const string COIMRU = "COIMRU";
        public const string QTPFRU = "QTPFRU";
        public const string COGSRU = "COGSRU";
        public const string COINRU = "COINRU";
        public const string COMARU = "COMARU";
        public const string ETATRU = "ETATRU";
    }


    /// <summary>
    /// Eight keys ending in "SS"; the four LRA*SS keys are numbered 1 to 4, in the same pattern as
    /// LRA1RU to LRA4RU in the struct above.
    /// </summary>
    public struct TABLE_ADRESS
    {
        public const string NUINSS = "NUINSS";
        public const string COTYSS = "COTYSS";
        public const string NUORSS = "NUORSS";
        public const string LRA1SS = "LRA1SS";
        public const string LRA2SS = "LRA2SS";
        public const string LRA3SS = "LRA3SS";
        public const string LRA4SS = "LRA4SS";
        public const string COPASS = "COPASS";
    }

    
}
