using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de TableCell"
    /// </summary>
    public class cTableCellException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum TableCellChildrenException
        {
            NonDefinie,
            Paragraphe,
            Width,
            Heigth,
            NumberColumnsSpanned,
            NumberRowsSpanned
        }
        #endregion

        #region Constructeur

        public cTableCellException(int pIType)
            : base(pIType)
        { }

        public cTableCellException(int pIType, string pStrValuesRequired)
            : base(pIType,pStrValuesRequired)
        { }
        #endregion
    }
}
