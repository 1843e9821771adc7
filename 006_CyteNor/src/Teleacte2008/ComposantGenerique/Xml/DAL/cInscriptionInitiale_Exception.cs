using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Inscription_Initiale"
    /// </summary>
    public class cInscriptionInitiale_Exception : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum InscriptionInitialeChildrenException
        {
            NonDefinie,
            CodeChDepot,
            ReferenceInscriptionInitiale
        }
        #endregion

        #region Constructeur

        public cInscriptionInitiale_Exception(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
