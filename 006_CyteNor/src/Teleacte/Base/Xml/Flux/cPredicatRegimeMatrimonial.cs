/*
 * Recognises a matrimonial regime from free text. Each predicate subclass lists the keyword tests
 * from cMotCleRegimeMatrimonial that must all be present, and bolMatch returns true only when
 * every one of them matches. A new keyword list is built on each call, so the predicates hold no
 * state. Because the checks are plain substring tests, one text can satisfy several predicates
 * whose keyword sets overlap.
 */
using System.Collections.Generic;

namespace CyteNor.Teleacte.Base.Xml.Flux
{
    public abstract class cPredicatRegimeMatrimonial
    {

        /// <summary>
        /// Implémentation du prédicat: tentative de correspondre aux mots clés statiques.
        /// </summary>
        public virtual bool bolMatch(string pStrValue)
        {
            // Starts at true, so an empty keyword list matches any input, and the loop stops at
            // the first missing keyword. For "Régime de la séparation de biens" under
            // cRegimeDeSeparationDeBiens, both separation and biens match, so the result stays
            // true.
            bool lbolMatch = true;
            foreach (cMotCleRegimeMatrimonial mcrm in this.GetKeyWords())
            {
                lbolMatch &= mcrm.bolExistsInString(pStrValue);
                if (!lbolMatch)
                {
                    break;
                }
            }
            return lbolMatch;
        }

        /// <summary>
        /// Each call returns new keyword instances. The order of the list only decides at which
        /// keyword the loop in bolMatch stops.
        /// </summary>
        protected abstract List<cMotCleRegimeMatrimonial> GetKeyWords();
    }

    public class cCommunauteReduiteAuxAcquets : cPredicatRegimeMatrimonial
    {

        protected override List<cMotCleRegimeMatrimonial> GetKeyWords()
        {
            return new List<cMotCleRegimeMatrimonial>() { 
                new cMotCleReduite(), 
                new cMotCleAcquets() };
        }
    }

    public class cCommunauteBiensReduiteAuxAcquets : cPredicatRegimeMatrimonial
    {

        /// <summary>
        /// Requires meubles and acquets but not réduite, so "communauté de meubles et acquêts"
        /// matches.
        /// </summary>
        protected override List<cMotCleRegimeMatrimonial> GetKeyWords()
        {
            return new List<cMotCleRegimeMatrimonial>() { 
                new cMotCleMeubles(), 
                new cMotCleAcquets() };
        }
    }

    public class cCommunauteUniverselle : cPredicatRegimeMatrimonial
    {

        protected override List<cMotCleRegimeMatrimonial> GetKeyWords()
        {
            return new List<cMotCleRegimeMatrimonial>() { 
                new cMotCleUniverselle() };
        }
    }

    public class cRegimeDeSeparationDeBiens : cPredicatRegimeMatrimonial
    {

        protected override List<cMotCleRegimeMatrimonial> GetKeyWords()
        {
            return new List<cMotCleRegimeMatrimonial>() { 
                new cMotCleSeparation(), new cMotCleBiens() };
        }
    }

    public class cRegimeDeParticipationAuxAcquets : cPredicatRegimeMatrimonial
    {

        protected override List<cMotCleRegimeMatrimonial> GetKeyWords()
        {
            return new List<cMotCleRegimeMatrimonial>() { 
                new cMotCleParticipation(),
                new cMotCleAcquets()
            };
        }
    }

    public class cRegimeConventionelleReduiteAuxAcquets : cPredicatRegimeMatrimonial
    {

        protected override List<cMotCleRegimeMatrimonial> GetKeyWords()
        {
            // Its keywords contain those of both cCommunauteReduiteAuxAcquets and
            // cCommunauteConventionnelle, so any text accepted here is also accepted by both of
            // those.
            return new List<cMotCleRegimeMatrimonial>() { 
                new cMotCleConventionnelle(),
                new cMotCleReduite(),
                new cMotCleAcquets()
            };
        }
    }

    public class cRegimeConventionelleMeublesAcquets : cPredicatRegimeMatrimonial
    {

        protected override List<cMotCleRegimeMatrimonial> GetKeyWords()
        {
            return new List<cMotCleRegimeMatrimonial>() { 
                new cMotCleConventionnelle(),
                new cMotCleMeubles(),
                new cMotCleAcquets()
            };
        }
    }
    public class cRegimeSeparationBienSocieteAcquets : cPredicatRegimeMatrimonial
    {

        protected override List<cMotCleRegimeMatrimonial> GetKeyWords()
        {
            // A text accepted here also passes cRegimeDeSeparationDeBiens, whose two keywords are
            // a subset of these four.
            return new List<cMotCleRegimeMatrimonial>() { 
                new cMotCleSeparation(),
                new cMotCleBiens(),
                new cMotCleSociete(),
                new cMotCleAcquets()
            };
        }
    }
    public class cCommunauteLegale : cPredicatRegimeMatrimonial
    {

        protected override List<cMotCleRegimeMatrimonial> GetKeyWords()
        {
            // A single-keyword predicate: any value containing "legale" or "légale" matches.
            return new List<cMotCleRegimeMatrimonial>() { 
                new cMotCleLegale() };
        }
    }
    public class cCommunauteConventionnelle : cPredicatRegimeMatrimonial
    {

        protected override List<cMotCleRegimeMatrimonial> GetKeyWords()
        {
            return new List<cMotCleRegimeMatrimonial>() { 
                new cMotCleConventionnelle() };
        }
    }
    public class cPacs : cPredicatRegimeMatrimonial
    {

        protected override List<cMotCleRegimeMatrimonial> GetKeyWords()
        {
            // Needs both "civil" and "solidarite" or "solidarité", as in "Pacte civil de
            // solidarité".
            return new List<cMotCleRegimeMatrimonial>() { 
                new cMotCleCivil(),
                new cMotCleSolidarite()
            };
        }
    }
}
