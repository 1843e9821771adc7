using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie 'Avenant_Inscription"
    /// </summary>
    public class cAvenantInscription_Exception : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum AvenantInscriptionChildrenException
        {
            NonDefinie,
            CodeChDepot,
            ReferenceAvenantInscription,
        }
        #endregion
        #region Constructeur

        public cAvenantInscription_Exception(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
