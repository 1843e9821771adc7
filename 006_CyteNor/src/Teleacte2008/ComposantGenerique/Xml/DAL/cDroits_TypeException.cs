using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie 'Droits"
    /// </summary>
    public class cDroits_TypeException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum Droits_ChildrenException
        {
            NonDefinie,
            CodeCommune,
            CodeDepartement,
            BaseTaxable
        }
        #endregion


        #region Constructeur

        public cDroits_TypeException(int pIType)
            : base(pIType)
        { }

        /// <summary>
        /// Overload carrying a message, used when the error is a missing-value text rather than a
        /// field code.
        /// </summary>
        public cDroits_TypeException(int pIType, string pStrValuesRequired)
            : base(pIType, pStrValuesRequired)
        { }
        #endregion
    }
}
