/*
 * Exception type for presentation input errors, built from an integer type code; its enumeration
 * names the Marge and List_Of_Style children, with NonDefinie at zero.
 */
using CyteNor.Common.Exceptions;
using System.Xml.Serialization;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    public class cPresentationException : cExceptionBase
    {
        #region Constructeur

        public cPresentationException(int pIType)
            : base(pIType)
        { }
        #endregion

        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum PresentationChildrenException
        {
            NonDefinie,
            Marge,
            List_Of_Style
        }
        #endregion
    }
}
