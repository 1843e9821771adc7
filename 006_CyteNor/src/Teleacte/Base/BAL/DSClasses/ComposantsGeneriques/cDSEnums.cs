/*
 * Declares enumerations in three namespaces: value kinds, line layouts and the two parts of a deed
 * for the DS components; data and reference kinds; and building natures, filing natures and
 * extracted-document natures. Only NatureImmeubleTeleacteEnum carries XML attributes, so
 * XmlSerializer reads and writes its members under the given strings, such as "non-bati" for
 * nonbati.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques
{
    public enum TypeDS
    {
        String,
        Boolean,
        Numerique,
        Date,
        Somme,
        None
    }

    public enum TypeLine
    {
        SINGLE_LINE,
        MULTI_LINE,
        EMPTY_LINE,
        SEPARATOR_UP,
        SEPARATOR_DOWN,
        NONE
    }

    public enum TypePartie
    {
        PremierePartie,
        DeuxiemePartie
    }
}

namespace CyteNor.Teleacte.Base.BAL.Enums
{
    public enum TypeData
    {
        NULL,
        STRING,
        NUMERIQUE,
        MONEY,
        DATE
    }

    public enum TypeRef
    {
        REF1,
        REF2,
        REF3
    }

    public enum TypeGroupComboEnum
    {
        CATEGORY
    }
}

namespace CyteNor.Teleacte.Base.BAL
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum NatureImmeubleTeleacteEnum
    {
        /// <summary>
        /// XmlEnum strings are what appear in the serialized XML, so changing one breaks the
        /// reading of files already written, while renaming the member alone does not.
        /// </summary>
        [XmlEnum("bati")]
        bati,
        [XmlEnum("non-bati")]
        nonbati,
        [XmlEnum("copropriété")]
        copropriete,
        [XmlEnum("lotissement")]
        lotissement,
        [XmlEnum("volume")]
        volume
    }

    public enum eNatureDepot
    {
        /// <summary>
        /// Unknown is member zero, so it is the default value of any eNatureDepot field that was
        /// never set.
        /// </summary>
        Unknown,
        VENT,
        RAD,
        INS,
        RADS,
        AVE,
        VIMR,
        VHAB,
        VEFA,
        PRET,
        RINS,
        CONR,
        ATTE,
        SERV,
        ACTR,
        ATTR,
        BORR
    }

    public enum eNatureExtractedDocument
    {
        /// <summary>
        /// Unknown is member zero here too, so an unset eNatureExtractedDocument reads as Unknown.
        /// </summary>
        Unknown,
        ActeVente,
        Radiation,
        Inscription,
        Radiation_Simplifiee,
        Avenant,
        AttestationApresDeces,
        Convention,
        Renouvellement,
        RegularisationACTR,
        RegularisationATTR,
        RegularisationBORR,
        Servitude
    }
}
