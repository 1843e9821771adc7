using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Cosignataire"
    /// </summary>
    public class cCosignataireException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum CosignataireChildrenException
        {
            NonDefinie,
            PrenomCosignataire,
            NomCosignataire,
            LibGradeCosignataire
        }
        #endregion
        #region Constructeur

        public cCosignataireException(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
