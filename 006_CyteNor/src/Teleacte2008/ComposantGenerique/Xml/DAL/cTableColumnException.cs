using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de TableColumn"
    /// </summary>
    public class cTableColumnException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum TableColumnChildrenException
        {
            NonDefinie,
            ColumnWidth
        }
        #endregion
        #region Constructeur
        public cTableColumnException(int pIType)
            : base(pIType)
        { }
        public cTableColumnException(int pIType, string pStrVaueRequired)
            : base(pIType,pStrVaueRequired)
        { }
        #endregion
    }
}
