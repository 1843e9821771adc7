/*
 * Groups display constants for the deed editor: titles for repeatable controls, the list of
 * section kinds, and a hexadecimal colour string per section for highlighting. TypeSectionEnum is
 * XML-serializable by member name, so renaming a member changes the XML text. HightlightColors
 * names do not map one to one onto TypeSectionEnum members: some differ, such as
 * DESIGNATION_IMMEUBLES against IMMEUBLES and DECL_FISCALE against DECLARATION_FISCALE, and
 * several sections share one colour.
 */
using System;
using System.Xml.Serialization;

namespace CyteNor.Teleacte.Base.BAL.Enums
{
    public struct RepeatableControlTitles
    {
        public const string PP = "Personne physique";
        public const string PM = "Personne morale";
        public const string IMMEUBLE = "Immeuble";
        public const string PRENOM = "Prénom";
        public const string LIGNE = "Ligne";
    }

    /// <summary>
    /// With no XmlEnum attributes, XmlSerializer writes each member's own name, for example
    /// CREANCIER.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum TypeSectionEnum
    {
        REDACTEUR,
        QUALIFICATION_JURIDIQUE,
        PARTIES,
        IMMEUBLES,
        EFFET_RELATIF,
        AUTRES_OPERATIONS_A_PUBLIER,
        CHARGES_CONDITIONS,
        PROPRIETE_ENTREE_JOUISSANCE,
        PRIX_MODALITES_PAIEMENT,
        DECLARATION_FISCALE,
        PROJET_LIQ_DROITS,
        MENTION_CLOTURE,
        DEUXIEME_PARTIE1,
        RENVOIS_IN_FINE,
        CERTIFICATION_IDENTITE,
        DEUXIEME_PARTIE2,
        DOMICILE_ELU,
        TITRE_CREANCIER,
        CREANCIER,
        PROPRIETAIRE_GREVE,
        IMMEUBLE_GREVE,
        CREANCE_GARANTIE,
        DISPOSITIONS_PARTICULIERES,
        REFERENCE_HYPOTHEQUE_CONVENTIONNELLE,
        CERTIFICATIONS,
        PUBLICATION,
        IDENTIFICATION_COMPARANTS,
        INDICATIONS_PREALABLES,
        MAINLEVEE
    }

    /// <summary>
    /// Values are strings in #RRGGBB form, not Color values, so callers must parse or embed them as
    /// text. QUALIFICATION_JURIDIQUE and DOMICILE_ELU, for example, both use #FF8C00.
    /// </summary>
    public struct HightlightColors
    {
        public const string REDACTEUR = "#B22222";
        public const string QUALIFICATION_JURIDIQUE = "#FF8C00";
        public const string PARTIES = "#808000";
        public const string DESIGNATION_IMMEUBLES = "#DAA520";
        public const string EFFET_RELATIF = "#008B8B";
        public const string AUTRES_OPERATIONS_A_PUBLIER = "#228B22";
        public const string CHARGES_CONDITIONS = "#0000CD";
        public const string PROPRIETE_ENTREE_JOUISSANCE = "#800080";
        public const string PRIX_MODALITES_PAIEMENT = "#BDB76B";
        public const string DECL_FISCALE = "#6495ED";
        public const string PROJET_LIQ_DROITS = "#808080";
        public const string MENTION_CLOTURE = "#BC8F8F";
        /// <summary>
        /// One colour covers what TypeSectionEnum splits into DEUXIEME_PARTIE1 and
        /// DEUXIEME_PARTIE2.
        /// </summary>
        public const string DEUXIEME_PARTIE = "#FFFF00";
        public const string RENVOIS_IN_FINE = "#A0522D";
        public const string CERTIFICAT_CONFORMITE = "#696969";
        public const string DOMICILE_ELU = "#FF8C00";
        public const string TITRE_CREANCIER = "#808000";
        public const string CREANCIER = "#BDB76B";
        public const string PROPRIETAIRE_GREVE = "#228B22";
        public const string IMMEUBLE_GREVE = "#DAA520";
        public const string CREANCE_GARANTIE = "#6495ED";
        public const string DISPOSITIONS_PARTICULIERES = "#A0522D";
        public const string IDENTIFICATION_COMPARANTS = "#808000";
        public const string INDICATIONS_PREALABLES = "#008B8B";
        public const string CERTIFICATIONS = "#696969";
        public const string MAINLEVEE = "#BC8F8F";
        public const string REFERENCE_HYPOTHEQUE_CONVENTIONNELLE = "#228B22";
        public const string PUBLICATION = "#6495ED";
    }
}
