/*
 * Maps deed section types to display resources. SECTIONS_COLORS.GetHighlightColor turns each
 * listed TypeSectionEnum value into a fixed HTML colour, and GetPen wraps that same colour in a
 * new Pen, so a section's highlight and its outline always agree.
 * SECTION_INFO.GetImageForDSControl returns null for every section type, because its switch has
 * only a default case. CADComposantsGeneriques holds a single shared static array.
 */
using System.Drawing;

namespace CyteNor.Teleacte.Base.BAL.Enums
{
    /// <summary>
    /// Only a static field lives here, so callers never need an instance.
    /// </summary>
    public class CADComposantsGeneriques
    {
        /// <summary>
        /// The array is static and mutable, so every caller in the process shares the same two
        /// entries, and a write through any reference is seen by all of them.
        /// </summary>
        public static string[] strTypeRegime = new string[] { "", "" };
    }

    public class SECTION_INFO
    {
        /// <summary>
        /// Callers must be ready for a null Image: no case label exists, so the default branch
        /// answers every value of pTypeSection, including integers that name no enum member.
        /// </summary>
        public static Image GetImageForDSControl(TypeSectionEnum pTypeSection)
        {
            switch (pTypeSection)
            {
                default: return null;
            }
        }
    }

    /// <summary>
    /// Stateless: both members are static and depend only on their argument.
    /// </summary>
    public class SECTIONS_COLORS
    {
        /// <summary>
        /// The tests run top to bottom and the first match returns. Any value not listed, including
        /// an undefined enum value, falls through to Color.Transparent. Colours are not unique:
        /// PARTIES, IDENTIFICATION_COMPARANTS and TITRE_CREANCIER all give #808000, and
        /// DEUXIEME_PARTIE1 and DEUXIEME_PARTIE2 both give #FFFF00, so a colour cannot be mapped
        /// back to one section type. ColorTranslator.FromHtml parses each #RRGGBB literal into an
        /// opaque colour with alpha 255.
        /// </summary>
        public static Color GetHighlightColor(TypeSectionEnum pTypeSection)
        {
                //================================
            if (pTypeSection == TypeSectionEnum.REDACTEUR)
                return ColorTranslator.FromHtml("#B22222"); //FireBrick
                //================================
                else if (pTypeSection == TypeSectionEnum.QUALIFICATION_JURIDIQUE)
                    return ColorTranslator.FromHtml("#FF8C00"); //DarkOrange
                    //================================
                else if (pTypeSection == TypeSectionEnum.PARTIES)
                    return ColorTranslator.FromHtml("#808000"); //Olive fonce
                    //================================
                else if (pTypeSection == TypeSectionEnum.IMMEUBLES)
                    return ColorTranslator.FromHtml("#DAA520"); //Orange
                    //================================
                else if (pTypeSection == TypeSectionEnum.EFFET_RELATIF)
                    return ColorTranslator.FromHtml("#008B8B"); //Bleu Turquoise
                    //================================
                else if (pTypeSection == TypeSectionEnum.AUTRES_OPERATIONS_A_PUBLIER)
                    return ColorTranslator.FromHtml("#228B22"); //Green
                    //================================
                else if (pTypeSection == TypeSectionEnum.CHARGES_CONDITIONS)
                    return ColorTranslator.FromHtml("#0000CD"); //Bleu
                    //================================
                else if (pTypeSection == TypeSectionEnum.PROPRIETE_ENTREE_JOUISSANCE)
                    return ColorTranslator.FromHtml("#800080"); //Purple
                    //================================
                else if (pTypeSection == TypeSectionEnum.PRIX_MODALITES_PAIEMENT)
                    return ColorTranslator.FromHtml("#BDB76B"); //Kaki
                    //================================
                else if (pTypeSection == TypeSectionEnum.DECLARATION_FISCALE)
                    return ColorTranslator.FromHtml("#6495ED"); //Bleu clair
                    //================================
                else if (pTypeSection == TypeSectionEnum.PROJET_LIQ_DROITS)
                    return ColorTranslator.FromHtml("#808080"); //Gray
                    //================================
                else if (pTypeSection == TypeSectionEnum.MENTION_CLOTURE)
                    return ColorTranslator.FromHtml("#BC8F8F"); //Rose
                    //================================
                else if (pTypeSection == TypeSectionEnum.DEUXIEME_PARTIE1)
                    return ColorTranslator.FromHtml("#FFFF00"); //Jaune
                    //================================
                else if (pTypeSection == TypeSectionEnum.DEUXIEME_PARTIE2)
                    return ColorTranslator.FromHtml("#FFFF00"); //Jaune
                    //================================
                else if (pTypeSection == TypeSectionEnum.RENVOIS_IN_FINE)
                    return ColorTranslator.FromHtml("#A0522D"); //Sienna
                    //================================
                else if (pTypeSection == TypeSectionEnum.CERTIFICATION_IDENTITE)
                    return ColorTranslator.FromHtml("#696969"); //Gris
                    //================================
                else if (pTypeSection == TypeSectionEnum.IDENTIFICATION_COMPARANTS)
                    return ColorTranslator.FromHtml("#808000"); //Olive Fonce
                    //================================
                else if (pTypeSection == TypeSectionEnum.INDICATIONS_PREALABLES)
                    return ColorTranslator.FromHtml("#008B8B"); //Bleu Turquoise
                    //================================
                else if (pTypeSection == TypeSectionEnum.MAINLEVEE)
                    return ColorTranslator.FromHtml("#BC8F8F"); //Rose
                    //================================
                else if (pTypeSection == TypeSectionEnum.REFERENCE_HYPOTHEQUE_CONVENTIONNELLE)
                    return ColorTranslator.FromHtml("#228B22"); //Green
                    //================================
                else if (pTypeSection == TypeSectionEnum.CERTIFICATIONS)
                    return ColorTranslator.FromHtml("#696969"); //Gris
                    //================================
                else if (pTypeSection == TypeSectionEnum.PUBLICATION)
                    return ColorTranslator.FromHtml("#6495ED"); //Bleu clair
                    //================================
                else if (pTypeSection == TypeSectionEnum.DOMICILE_ELU)
                    return ColorTranslator.FromHtml("#FF8C00"); //Dark Orange
                    //================================
                else if (pTypeSection == TypeSectionEnum.TITRE_CREANCIER)
                    return ColorTranslator.FromHtml("#808000"); //Olive fonce
                    //================================
                else if (pTypeSection == TypeSectionEnum.CREANCIER)
                    return ColorTranslator.FromHtml("#BDB76B"); //Kaki
                    //================================
                else if (pTypeSection == TypeSectionEnum.PROPRIETAIRE_GREVE)
                    return ColorTranslator.FromHtml("#228B22"); //Green
                    //================================
                else if (pTypeSection == TypeSectionEnum.IMMEUBLE_GREVE)
                    return ColorTranslator.FromHtml("#DAA520"); //Orange
                    //================================
                else if (pTypeSection == TypeSectionEnum.CREANCE_GARANTIE)
                    return ColorTranslator.FromHtml("#6495ED"); //Bleu clair
                    //================================
                else if (pTypeSection == TypeSectionEnum.DISPOSITIONS_PARTICULIERES)
                    return ColorTranslator.FromHtml("#A0522D"); //Sienna
                    //================================
                    else
                        return Color.Transparent;
        }

        /// <summary>
        /// A new Pen is created on every call, and Pen is IDisposable, so the caller owns it and
        /// must dispose it; no pen is cached. For a type with no listed colour the pen is
        /// transparent and draws nothing visible.
        /// </summary>
        public static Pen GetPen(TypeSectionEnum pTypeSection)
        {
            // Delegating to GetHighlightColor means a colour changed there also changes the pen,
            // with no second table to keep in step.
            return new Pen(GetHighlightColor(pTypeSection));
        }
    }
}
