using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Autre_Formalite_Publiee_Type"
    /// </summary>
    public class cAutre_Formalite_Publiee_TypeException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum AutreFormalitePublieTypeChildrenException
        {
            NonDefinie,
            Reference,
            CodeChDepot,
        }

        #endregion

        #region Constructeur

        public cAutre_Formalite_Publiee_TypeException(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
