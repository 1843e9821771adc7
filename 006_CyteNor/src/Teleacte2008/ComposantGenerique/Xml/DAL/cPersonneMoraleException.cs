/*
 * Exception for errors on a legal-entity person, derived from the shared person exception base. It
 * can keep the cPersonne_Morale_Type that failed and can turn an integer code back into its
 * enumeration of child fields. Enum values follow declaration order from zero, so stored codes
 * depend on that order.
 */
using System.Xml.Serialization;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    public class cPersonneMoraleException : cPersonne_TypeBaseException
    {
        #region Constructeurs
        public cPersonneMoraleException()
            : base()
        { }
        /// <summary>
        /// The type code goes to the base constructor and the person is kept for
        /// LinkedPersonneMorale; the parameterless constructor leaves it null.
        /// </summary>
        public cPersonneMoraleException(int pIType, cPersonne_Morale_Type pPersonMorale)
            : base(pIType)
        {
            _LinkedPersonneMorale = pPersonMorale;
        }
        #endregion

        #region ENumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum PersonneMoraleChildrenException
        {
            NonDefinie,
            Adresse,
            Raison_Sociale,
            Categorie_Juridique,
            Ville_Siege_Sociale,
            Situation_RCS,
            Immatriculation,
            Sigle,
            Date_Depot_Statut,
            Lieu_Depot_Statut,
            Date_Dissolution
        }
        #endregion

        #region attributes
        cPersonne_Morale_Type _LinkedPersonneMorale = null;

        [XmlIgnore]
        public cPersonne_Morale_Type LinkedPersonneMorale
        {
            get { return _LinkedPersonneMorale; }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Retourne le type de l'enum du param
        /// </summary>
        /// <param name="pIType">La valeur numérique du type</param>
        /// <returns>Le type correspondant</returns>
        public cPersonneMoraleException.PersonneMoraleChildrenException GetEnumType(int pIType)
        {
            // Plain cast with no range check: 2 gives Raison_Sociale, while 42 gives an unnamed
            // enum value rather than an error.
            return (cPersonneMoraleException.PersonneMoraleChildrenException)pIType;
        }

        #endregion
    }
}
