using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Disposant_Beneficiaire"
    /// </summary>
    public class cDisposant_Beneficiaire_TypeException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum Disposant_Beneficiaire_ChildrenException
        {
            NonDefinie,
            Disposant,
            Beneficiaire,
        }
        #endregion

        #region Constructeur

        public cDisposant_Beneficiaire_TypeException(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
