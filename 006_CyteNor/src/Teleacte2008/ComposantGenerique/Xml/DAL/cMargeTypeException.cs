using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'MargeType"
    /// </summary>
    public class cMargeTypeException : cExceptionBase
    {
        #region Définition des enumérations

        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum MargeChildrenException
        {
            NonDefinie,
            Haut,
            Bas,
            Gauche,
            Droite
        }

        #endregion
        #region Constructeur

        public cMargeTypeException(int pIType)
            : base(pIType)
        { }
        #endregion
    }
}
