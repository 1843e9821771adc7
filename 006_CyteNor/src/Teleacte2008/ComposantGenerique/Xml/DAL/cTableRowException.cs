using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de TableRow"
    /// </summary>
    public class cTableRowException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum TableRowChildrenException
        {
            NonDefinie,
            List_of_TablesCells,
            Height
        }
        #endregion

        #region Constructeur

        public cTableRowException(int pIType)
            : base(pIType)
        { }

        public cTableRowException(int pIType,string pStrValuesRequired)
            : base(pIType,pStrValuesRequired)
        { }
        #endregion
    }
}
