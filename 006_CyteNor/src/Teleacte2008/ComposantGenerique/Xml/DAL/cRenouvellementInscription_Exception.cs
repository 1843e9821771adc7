using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie 'Renouvellement_Inscription"
    /// </summary>
    public class cRenouvellementInscription_Exception : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum RenouvellementInscriptionChildrenException
        {
            NonDefinie,
            CodeChDepot,
            ReferenceRenouvellementInscription,
        }
        #endregion

        #region Constructeur

        public cRenouvellementInscription_Exception(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
