/*
 * Defines the codes a value of this enum can take, and the exact text each code has when
 * XmlSerializer reads or writes it. Each member's XmlEnum text equals its name, so the XML form
 * and ToString agree for every member except NON_DEFINI, whose XML form is an empty string. Every
 * member has an explicit integer, so reordering members in the source leaves their stored numbers
 * unchanged; only editing those numbers alters them. The enum holds data only, and any check or
 * conversion happens where it is used.
 */
using System.Xml.Serialization;
using System;

namespace CyteNor.Immeuble.BAL
{
    /// <summary>
    /// Serializable lets the enum take part in runtime serialization of the objects that hold it.
    /// AnonymousType = true tells XmlSerializer not to treat the enum as a named top-level schema
    /// type, so it appears only as the type of elements or attributes inside the types that use it.
    /// </summary>
    [Serializable, XmlTypeAttribute(AnonymousType = true)]
    public enum eTypeVoie
    {
        /// <summary>
        /// XmlSerializer maps empty text to this member when reading and writes this member back as
        /// empty text, so an absent code round-trips through XML as an empty value. Its value, -1,
        /// lies outside the 0 to 215 range of the real codes, so a test for "not set" can compare
        /// against it or check for a negative number. Enum.Parse and ToString use the name
        /// NON_DEFINI, not the empty string, so for this one member the text from XML and the text
        /// from ToString differ.
        /// </summary>
        [XmlEnumAttribute("")]
        NON_DEFINI = -1,
        /// <summary>
        /// ACH has the value 0, which makes it the enum's default. A new field, an array slot or
        /// default(eTypeVoie) holds ACH, not NON_DEFINI, and XmlSerializer would write it as the
        /// text ACH. Code that needs an unset state has to assign NON_DEFINI explicitly.
        /// </summary>
        [XmlEnumAttribute("ACH")]
        ACH = 0,
        [XmlEnumAttribute("AER")]
        AER = 1,
        [XmlEnumAttribute("AERG")]
        AERG = 2,
        [XmlEnumAttribute("AGL")]
        AGL = 3,
        [XmlEnumAttribute("AIRE")]
        AIRE = 4,
        [XmlEnumAttribute("ALL")]
        ALL = 5,
        [XmlEnumAttribute("ANGL")]
        ANGL = 6,
        [XmlEnumAttribute("ARC")]
        ARC = 7,
        [XmlEnumAttribute("ART")]
        ART = 8,
        [XmlEnumAttribute("AUT")]
        AUT = 9,
        /// <summary>
        /// XmlSerializer matches the exact attribute strings. Text that matches none of them, such
        /// as a lower-case form of a code, makes reading fail with an exception rather than fall
        /// back to NON_DEFINI.
        /// </summary>
        [XmlEnumAttribute("AV")]
        AV = 10,
        [XmlEnumAttribute("BASE")]
        BASE = 11,
        [XmlEnumAttribute("BD")]
        BD = 12,
        [XmlEnumAttribute("BER")]
        BER = 13,
        [XmlEnumAttribute("BORD")]
        BORD = 14,
        [XmlEnumAttribute("BRE")]
        BRE = 15,
        [XmlEnumAttribute("BRG")]
        BRG = 16,
        [XmlEnumAttribute("BRTL")]
        BRTL = 17,
        [XmlEnumAttribute("BSN")]
        BSN = 18,
        [XmlEnumAttribute("CAE")]
        CAE = 19,
        [XmlEnumAttribute("CALL")]
        CALL = 20,
        [XmlEnumAttribute("CAMI")]
        CAMI = 21,
        [XmlEnumAttribute("CAMP")]
        CAMP = 22,
        [XmlEnumAttribute("CAN")]
        CAN = 23,
        [XmlEnumAttribute("CAR")]
        CAR = 24,
        [XmlEnumAttribute("CARE")]
        CARE = 25,
        [XmlEnumAttribute("CASR")]
        CASR = 26,
        [XmlEnumAttribute("CC")]
        CC = 27,
        [XmlEnumAttribute("CCAL")]
        CCAL = 28,
        [XmlEnumAttribute("CD")]
        CD = 29,
        [XmlEnumAttribute("CF")]
        CF = 30,
        [XmlEnumAttribute("CHA")]
        CHA = 31,
        [XmlEnumAttribute("CHE")]
        CHE = 32,
        [XmlEnumAttribute("CHEM")]
        CHEM = 33,
        [XmlEnumAttribute("CHL")]
        CHL = 34,
        [XmlEnumAttribute("CHP")]
        CHP = 35,
        [XmlEnumAttribute("CHS")]
        CHS = 36,
        [XmlEnumAttribute("CHT")]
        CHT = 37,
        [XmlEnumAttribute("CHV")]
        CHV = 38,
        /// <summary>
        /// Casting an integer to this enum is not checked against the listed values. For example,
        /// (eTypeVoie)500 compiles and runs, but XmlSerializer refuses to write it because it has
        /// no XML text. Enum.IsDefined tells a listed value apart from such a number.
        /// </summary>
        [XmlEnumAttribute("CITE")]
        CITE = 39,
        [XmlEnumAttribute("CIVE")]
        CIVE = 40,
        [XmlEnumAttribute("CLOS")]
        CLOS = 41,
        [XmlEnumAttribute("CLR")]
        CLR = 42,
        [XmlEnumAttribute("COIN")]
        COIN = 43,
        [XmlEnumAttribute("COL")]
        COL = 44,
        [XmlEnumAttribute("COR")]
        COR = 45,
        [XmlEnumAttribute("CORO")]
        CORO = 46,
        [XmlEnumAttribute("COTE")]
        COTE = 47,
        [XmlEnumAttribute("COUR")]
        COUR = 48,
        [XmlEnumAttribute("CPG")]
        CPG = 49,
        [XmlEnumAttribute("CR")]
        CR = 50,
        [XmlEnumAttribute("CRS")]
        CRS = 51,
        [XmlEnumAttribute("CRX")]
        CRX = 52,
        [XmlEnumAttribute("CTR")]
        CTR = 53,
        [XmlEnumAttribute("CTRE")]
        CTRE = 54,
        [XmlEnumAttribute("DARS")]
        DARS = 55,
        [XmlEnumAttribute("DEVI")]
        DEVI = 56,
        [XmlEnumAttribute("DIG")]
        DIG = 57,
        [XmlEnumAttribute("DOM")]
        DOM = 58,
        [XmlEnumAttribute("DRA")]
        DRA = 59,
        [XmlEnumAttribute("DSC")]
        DSC = 60,
        [XmlEnumAttribute("ECA")]
        ECA = 61,
        [XmlEnumAttribute("ECL")]
        ECL = 62,
        [XmlEnumAttribute("EMBR")]
        EMBR = 63,
        [XmlEnumAttribute("EMP")]
        EMP = 64,
        [XmlEnumAttribute("ENC")]
        ENC = 65,
        [XmlEnumAttribute("ENV")]
        ENV = 66,
        [XmlEnumAttribute("ESC")]
        ESC = 67,
        [XmlEnumAttribute("ESP")]
        ESP = 68,
        [XmlEnumAttribute("ESPA")]
        ESPA = 69,
        [XmlEnumAttribute("ETNG")]
        ETNG = 70,
        [XmlEnumAttribute("FD")]
        FD = 71,
        [XmlEnumAttribute("FG")]
        FG = 72,
        [XmlEnumAttribute("FON")]
        FON = 73,
        [XmlEnumAttribute("FOR")]
        FOR = 74,
        [XmlEnumAttribute("FORT")]
        FORT = 75,
        [XmlEnumAttribute("FOS")]
        FOS = 76,
        [XmlEnumAttribute("FRM")]
        FRM = 77,
        [XmlEnumAttribute("GAL")]
        GAL = 78,
        [XmlEnumAttribute("GARE")]
        GARE = 79,
        [XmlEnumAttribute("GBD")]
        GBD = 80,
        [XmlEnumAttribute("GPL")]
        GPL = 81,
        [XmlEnumAttribute("GR")]
        GR = 82,
        [XmlEnumAttribute("GREV")]
        GREV = 83,
        [XmlEnumAttribute("HAB")]
        HAB = 84,
        [XmlEnumAttribute("HAM")]
        HAM = 85,
        [XmlEnumAttribute("HIP")]
        HIP = 86,
        [XmlEnumAttribute("HLE")]
        HLE = 87,
        [XmlEnumAttribute("HLG")]
        HLG = 88,
        [XmlEnumAttribute("HLM")]
        HLM = 89,
        [XmlEnumAttribute("HTR")]
        HTR = 90,
        [XmlEnumAttribute("ILE")]
        ILE = 91,
        [XmlEnumAttribute("ILOT")]
        ILOT = 92,
        [XmlEnumAttribute("IMM")]
        IMM = 93,
        [XmlEnumAttribute("IMP")]
        IMP = 94,
        [XmlEnumAttribute("JARD")]
        JARD = 95,
        [XmlEnumAttribute("JTE")]
        JTE = 96,
        [XmlEnumAttribute("LAC")]
        LAC = 97,
        [XmlEnumAttribute("LD")]
        LD = 98,
        [XmlEnumAttribute("LEVE")]
        LEVE = 99,
        [XmlEnumAttribute("LICE")]
        LICE = 100,
        [XmlEnumAttribute("LIGN")]
        LIGN = 101,
        [XmlEnumAttribute("LOT")]
        LOT = 102,
        [XmlEnumAttribute("MAIL")]
        MAIL = 103,
        [XmlEnumAttribute("MAIS")]
        MAIS = 104,
        [XmlEnumAttribute("MAR")]
        MAR = 105,
        [XmlEnumAttribute("MARE")]
        MARE = 106,
        [XmlEnumAttribute("MAS")]
        MAS = 107,
        [XmlEnumAttribute("MNE")]
        MNE = 108,
        [XmlEnumAttribute("MRN")]
        MRN = 109,
        [XmlEnumAttribute("MTE")]
        MTE = 110,
        [XmlEnumAttribute("NTE")]
        NTE = 111,
        [XmlEnumAttribute("PAE")]
        PAE = 112,
        [XmlEnumAttribute("PARC")]
        PARC = 113,
        [XmlEnumAttribute("PAS")]
        PAS = 114,
        [XmlEnumAttribute("PCH")]
        PCH = 115,
        [XmlEnumAttribute("PCHE")]
        PCHE = 116,
        [XmlEnumAttribute("PHAR")]
        PHAR = 117,
        [XmlEnumAttribute("PIST")]
        PIST = 118,
        [XmlEnumAttribute("PKG")]
        PKG = 119,
        [XmlEnumAttribute("PL")]
        PL = 120,
        [XmlEnumAttribute("PLA")]
        PLA = 121,
        [XmlEnumAttribute("PLAG")]
        PLAG = 122,
        [XmlEnumAttribute("PLAN")]
        PLAN = 123,
        [XmlEnumAttribute("PLCI")]
        PLCI = 124,
        [XmlEnumAttribute("PLE")]
        PLE = 125,
        [XmlEnumAttribute("PLN")]
        PLN = 126,
        [XmlEnumAttribute("PLT")]
        PLT = 127,
        [XmlEnumAttribute("PNT")]
        PNT = 128,
        [XmlEnumAttribute("PONT")]
        PONT = 129,
        [XmlEnumAttribute("PORT")]
        PORT = 130,
        [XmlEnumAttribute("POST")]
        POST = 131,
        [XmlEnumAttribute("POT")]
        POT = 132,
        [XmlEnumAttribute("PROM")]
        PROM = 133,
        [XmlEnumAttribute("PRT")]
        PRT = 134,
        [XmlEnumAttribute("PRV")]
        PRV = 135,
        [XmlEnumAttribute("PTA")]
        PTA = 136,
        [XmlEnumAttribute("PTE")]
        PTE = 137,
        [XmlEnumAttribute("PTR")]
        PTR = 138,
        [XmlEnumAttribute("PTTE")]
        PTTE = 139,
        [XmlEnumAttribute("QUA")]
        QUA = 140,
        [XmlEnumAttribute("QUAI")]
        QUAI = 141,
        [XmlEnumAttribute("RAC")]
        RAC = 142,
        [XmlEnumAttribute("REM")]
        REM = 143,
        [XmlEnumAttribute("RES")]
        RES = 144,
        [XmlEnumAttribute("RIVE")]
        RIVE = 145,
        [XmlEnumAttribute("RLE")]
        RLE = 146,
        [XmlEnumAttribute("ROC")]
        ROC = 147,
        [XmlEnumAttribute("RPE")]
        RPE = 148,
        [XmlEnumAttribute("RPT")]
        RPT = 149,
        [XmlEnumAttribute("RTD")]
        RTD = 150,
        [XmlEnumAttribute("RTE")]
        RTE = 151,
        [XmlEnumAttribute("RUE")]
        RUE = 152,
        [XmlEnumAttribute("RUET")]
        RUET = 153,
        [XmlEnumAttribute("RUIS")]
        RUIS = 154,
        [XmlEnumAttribute("RULT")]
        RULT = 155,
        [XmlEnumAttribute("RVE")]
        RVE = 156,
        [XmlEnumAttribute("SAS")]
        SAS = 157,
        [XmlEnumAttribute("SEN")]
        SEN = 158,
        [XmlEnumAttribute("SQ")]
        SQ = 159,
        [XmlEnumAttribute("STDE")]
        STDE = 160,
        [XmlEnumAttribute("TER")]
        TER = 161,
        [XmlEnumAttribute("TOUR")]
        TOUR = 162,
        [XmlEnumAttribute("TPL")]
        TPL = 163,
        [XmlEnumAttribute("TRA")]
        TRA = 164,
        [XmlEnumAttribute("TRAB")]
        TRAB = 165,
        [XmlEnumAttribute("TRN")]
        TRN = 166,
        [XmlEnumAttribute("TRT")]
        TRT = 167,
        [XmlEnumAttribute("TSSE")]
        TSSE = 168,
        [XmlEnumAttribute("TUN")]
        TUN = 169,
        [XmlEnumAttribute("VAL")]
        VAL = 170,
        [XmlEnumAttribute("VALL")]
        VALL = 171,
        [XmlEnumAttribute("VC")]
        VC = 172,
        [XmlEnumAttribute("VCHE")]
        VCHE = 173,
        [XmlEnumAttribute("VEN")]
        VEN = 174,
        [XmlEnumAttribute("VIA")]
        VIA = 175,
        [XmlEnumAttribute("VIAD")]
        VIAD = 176,
        [XmlEnumAttribute("VIL")]
        VIL = 177,
        /// <summary>
        /// VGE, at 178, comes right after VIL at 177. Here the numeric order of the members does
        /// not follow the alphabetical order of their codes, so sorting by the integer value and
        /// sorting by the code text give different results.
        /// </summary>
        [XmlEnumAttribute("VGE")]
        VGE = 178,
        [XmlEnumAttribute("VLA")]
        VLA = 179,
        [XmlEnumAttribute("VOIE")]
        VOIE = 180,
        [XmlEnumAttribute("VOIR")]
        VOIR = 181,
        [XmlEnumAttribute("VOUT")]
        VOUT = 182,
        [XmlEnumAttribute("VOY")]
        VOY = 183,
        [XmlEnumAttribute("VTE")]
        VTE = 184,
        [XmlEnumAttribute("ZA")]
        ZA = 185,
        [XmlEnumAttribute("ZAC")]
        ZAC = 186,
        [XmlEnumAttribute("ZAD")]
        ZAD = 187,
        [XmlEnumAttribute("ZI")]
        ZI = 188,
        [XmlEnumAttribute("ZONE")]
        ZONE = 189,
        [XmlEnumAttribute("ZUP")]
        ZUP = 190,
        /// <summary>
        /// From AEP at 191 to the end, the codes start again from the beginning of the alphabet
        /// instead of continuing it. A numeric range test such as value &lt;= 190 therefore misses
        /// these codes. Loops over all codes should use Enum.GetValues rather than a fixed upper
        /// bound, and should skip NON_DEFINI, which GetValues also returns.
        /// </summary>
        [XmlEnumAttribute("AEP")]
        AEP = 191,
        [XmlEnumAttribute("BAT")]
        BAT = 192,
        [XmlEnumAttribute("BOIS")]
        BOIS = 193,
        [XmlEnumAttribute("BOUC")]
        BOUC = 194,
        [XmlEnumAttribute("CA")]
        CA = 195,
        [XmlEnumAttribute("CERC")]
        CERC = 196,
        [XmlEnumAttribute("CLO")]
        CLO = 197,
        [XmlEnumAttribute("COMM")]
        COMM = 198,
        [XmlEnumAttribute("COTT")]
        COTT = 199,
        [XmlEnumAttribute("GAV")]
        GAV = 200,
        [XmlEnumAttribute("GPE")]
        GPE = 201,
        [XmlEnumAttribute("MLN")]
        MLN = 202,
        [XmlEnumAttribute("PAL")]
        PAL = 203,
        [XmlEnumAttribute("PAV")]
        PAV = 204,
        [XmlEnumAttribute("PRA")]
        PRA = 205,
        [XmlEnumAttribute("PRE")]
        PRE = 206,
        [XmlEnumAttribute("PVE")]
        PVE = 207,
        [XmlEnumAttribute("RD")]
        RD = 208,
        [XmlEnumAttribute("RN")]
        RN = 209,
        [XmlEnumAttribute("SENT")]
        SENT = 210,
        [XmlEnumAttribute("GD")]
        GD = 211,
        [XmlEnumAttribute("STA")]
        STA = 212,
        [XmlEnumAttribute("HT")]
        HT = 213,
        [XmlEnumAttribute("PT")]
        PT = 214,
        /// <summary>
        /// ROND, at 215, is the highest value, so a new code should take 216. Reusing a number
        /// would give two members the same integer, and a stored value could then no longer be
        /// mapped back to a single code by ToString.
        /// </summary>
        [XmlEnumAttribute("ROND")]
        ROND = 215
    }
}
