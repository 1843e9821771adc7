/*
 * Defines one keyword test per word that appears in French matrimonial-regime labels. Each
 * subclass lowercases the input and checks whether its word occurs anywhere in it, usually in both
 * the unaccented and the accented spelling. Every subclass returns false for null or empty input.
 * The predicates in cPredicatRegimeMatrimonial combine several of these tests to recognise a
 * regime.
 */
using System;

namespace CyteNor.Teleacte.Base.Xml.Flux
{
    public abstract class cMotCleRegimeMatrimonial
    {
        /// <summary>
        /// Implementations return true when the keyword occurs as a substring of the value, not
        /// only when it stands as a whole word.
        /// </summary>
        public abstract bool bolExistsInString(string pStrValue);
    }

    public class cMotCleReduite : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            // ToLower makes the test case-insensitive, so "Communauté RÉDUITE aux acquêts"
            // contains "réduite" and matches. Both spellings are tried so that text with or
            // without accents is accepted.
            return string.IsNullOrEmpty(pStrValue) == false && (pStrValue.ToLower().Contains("reduite") || pStrValue.ToLower().Contains("réduite"));
        }
    }

    public class cMotCleAcquets : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            // Matches "acquets" or "acquêts" after lowercasing, so "Acquêts" becomes "acquêts" and
            // passes.
            return string.IsNullOrEmpty(pStrValue) == false && (pStrValue.ToLower().Contains("acquets") || pStrValue.ToLower().Contains("acquêts"));
        }
    }

    public class cMotCleSeparation : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            return string.IsNullOrEmpty(pStrValue) == false 
                    && (pStrValue.ToLower().Contains("separation") 
                        || pStrValue.ToLower().Contains("séparation"));
        }
    }

    public class cMotCleSociete : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            return string.IsNullOrEmpty(pStrValue) == false 
                    && (pStrValue.ToLower().Contains("societe") 
                        || pStrValue.ToLower().Contains("société"));
        }
    }

    public class cMotCleMeubles : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            // This is a plain substring test, so any word containing "meubles", such as
            // "immeubles", also matches.
            return string.IsNullOrEmpty(pStrValue) == false && pStrValue.ToLower().Contains("meubles");
        }
    }

    public class cMotCleBiens : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            // Tests only for "biens", a word with no accented form.
            return string.IsNullOrEmpty(pStrValue) == false && pStrValue.ToLower().Contains("biens");
        }
    }

    public class cMotCleUniverselle : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            return string.IsNullOrEmpty(pStrValue) == false && pStrValue.ToLower().Contains("universelle");
        }
    }

    public class cMotClePresents : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            return string.IsNullOrEmpty(pStrValue) == false 
                    && (pStrValue.ToLower().Contains("presents") 
                        || pStrValue.ToLower().Contains("présents"));
        }
    }

    public class cMotCleA_Venir : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            // The keyword includes the space. "a venir" and "à venir" match, but "avenir" written
            // as one word does not.
            return string.IsNullOrEmpty(pStrValue) == false 
                    && (pStrValue.ToLower().Contains("a venir") 
                        || pStrValue.ToLower().Contains("à venir"));
        }
    }

    public class cMotClePure : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            return string.IsNullOrEmpty(pStrValue) == false && pStrValue.ToLower().Contains("pure");
        }
    }

    public class cMotCleSimple : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            return string.IsNullOrEmpty(pStrValue) == false && pStrValue.ToLower().Contains("simple");
        }
    }

    public class cMotCleParticipation : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            return string.IsNullOrEmpty(pStrValue) == false && pStrValue.ToLower().Contains("participation");
        }
    }

    public class cMotCleLegale : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            return string.IsNullOrEmpty(pStrValue) == false 
                    && (pStrValue.ToLower().Contains("legale") 
                        || pStrValue.ToLower().Contains("légale"));
        }
    }

    public class cMotCleConventionnelle : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            return string.IsNullOrEmpty(pStrValue) == false && pStrValue.ToLower().Contains("conventionnelle");
        }
    }

    public class cMotCleCivil : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            // "civil" also matches inside "civile", as in "pacte civil de solidarité".
            return string.IsNullOrEmpty(pStrValue) == false && pStrValue.ToLower().Contains("civil");
        }
    }

    public class cMotCleSolidarite : cMotCleRegimeMatrimonial
    {

        public override bool bolExistsInString(string pStrValue)
        {
            // Used together with cMotCleCivil in the cPacs predicate. Accented and unaccented
            // forms both match.
            return string.IsNullOrEmpty(pStrValue) == false 
                    && (pStrValue.ToLower().Contains("solidarite") 
                        || pStrValue.ToLower().Contains("solidarité"));
        }
    }

}
