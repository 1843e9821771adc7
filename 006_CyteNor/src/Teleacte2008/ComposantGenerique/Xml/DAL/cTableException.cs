using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Table"
    /// </summary>
    public class cTableException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum TableChildrenException
        {
            NonDefinie,
            TableColumns,
            TableBody,
            Width,
            Height
        }
        #endregion

        #region Constructeur

        public cTableException(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
