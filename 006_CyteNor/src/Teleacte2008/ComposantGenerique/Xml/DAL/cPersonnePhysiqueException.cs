/*
 * Exception for errors on a natural person, derived from the shared person exception base; it can
 * keep the cPersonne_Physique_Type that failed and map an integer back to its enumeration of child
 * fields.
 */
using System.Xml.Serialization;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    public class cPersonnePhysiqueException : cPersonne_TypeBaseException
    {
        #region Constructeurs
        public cPersonnePhysiqueException()
            : base()
        {
        }

        /// <summary>
        /// The parameterless base constructor runs implicitly first, then the type code is stored
        /// through the I32Type property and the person is kept for LinkedPerson.
        /// </summary>
        public cPersonnePhysiqueException(int pIType, cPersonne_Physique_Type pLinkedPerson)
        {
            _LinkedPerson = pLinkedPerson;
            this.I32Type = pIType;
        }
        #endregion

        #region attributes

        cPersonne_Physique_Type _LinkedPerson = null;

        [XmlIgnore]
        public cPersonne_Physique_Type LinkedPerson
        {
            get { return _LinkedPerson; }
        }
        #endregion

        #region ENumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum PersonnePhysiqueChildrenException
        {
            NonDefinie,
            EtatCivil,
            ListOfAdresse,
            RegimeMatrimonial,
            NomConjoint
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Retourne le type de l'enum du param
        /// </summary>
        /// <param name="pI32Type">La valeur numérique du type</param>
        /// <returns>Le type correspondant</returns>
        public cPersonnePhysiqueException.PersonnePhysiqueChildrenException GetEnumType(int pI32Type)
        {
            // Unchecked cast: 1 yields EtatCivil, and any value outside zero to four yields an
            // unnamed enum value instead of failing.
            return (cPersonnePhysiqueException.PersonnePhysiqueChildrenException)pI32Type;
        }

        #endregion
    }
}
