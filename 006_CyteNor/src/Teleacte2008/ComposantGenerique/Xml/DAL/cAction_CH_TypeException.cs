using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Action_CH"
    /// </summary>
    public class cAction_CH_TypeException : cExceptionBase
    {
        #region Définition des enumérations

        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum ActionCH_ChildrenException
        {
            NonDefinie,
            TypeAction,
            NumeroAction,
            ReferenceAction,
            CodeSages,
            City
        }

        #endregion

        #region Constructeur

        public cAction_CH_TypeException(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
