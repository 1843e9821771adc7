/*
 * Base exception for person input errors, shared by the legal-entity and natural-person
 * exceptions; its static helper sorts a person object into NonDefinie, PersonneMorale or
 * PersonnePhysique.
 */
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    public class cPersonne_TypeBaseException : cExceptionBase
    {
        #region Constructeurs
        public cPersonne_TypeBaseException()
            : base()
        {
        }
        public cPersonne_TypeBaseException(int pIType)
            : base(pIType)
        { }

        public cPersonne_TypeBaseException(int pIType, string pStrValueRequired)
            : base(pIType, pStrValueRequired)
        { }
        #endregion

        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum PersonneBaseChildrenException
        {
            NonDefinie,
            PersonneMorale,
            PersonnePhysique
        }

        #endregion

        #region Méthodes Publiques
        /// <summary>
        /// Classifies by exact runtime type: null gives NonDefinie, an object whose type is exactly
        /// cPersonne_Physique_Type gives PersonnePhysique, and every other type, including any
        /// subclass of cPersonne_Physique_Type, falls through to PersonneMorale.
        /// </summary>
        public static cPersonne_TypeBaseException.PersonneBaseChildrenException GetEnumPersonneType(cPersonne_TypeBase pPersonne)
        {
            if (pPersonne != null)
            {
                if (pPersonne.GetType() == typeof(cPersonne_Physique_Type))
                {
                    return cPersonne_TypeBaseException.PersonneBaseChildrenException.PersonnePhysique;
                }
                else
                    return cPersonne_TypeBaseException.PersonneBaseChildrenException.PersonneMorale;
            }
            else
                return cPersonne_TypeBaseException.PersonneBaseChildrenException.NonDefinie;
        }
        #endregion
    }
}
