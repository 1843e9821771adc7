/*
 * Exception type for first-name entries of a civil status, with constructors that forward nothing,
 * a type code, or a code plus required-value text to cExceptionBase; its enumeration names Numero
 * and Prenom after NonDefinie at zero.
 */
using CyteNor.Common.Exceptions;
using System.Xml.Serialization;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    public class cPrenom_Etat_Civil_TypeException : cExceptionBase
    {
        #region Constructeurs
        public cPrenom_Etat_Civil_TypeException()
            : base()
        { }

        public cPrenom_Etat_Civil_TypeException(int pIType)
            : base(pIType)
        { }

        public cPrenom_Etat_Civil_TypeException(int pIType, string pStrValueRequired)
            : base(pIType, pStrValueRequired)
        { }
        #endregion

        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum PrenomEtatCivilChildrenException
        {
            NonDefinie,
            Numero,
            Prenom
        }
        #endregion
    }
}
