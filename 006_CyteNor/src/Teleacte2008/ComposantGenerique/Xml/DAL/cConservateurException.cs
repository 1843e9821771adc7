using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Conservateur"
    /// </summary>
    public class cConservateurException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum ConservateurChildrenException
        {
            NonDefinie,
            LibelleConservateur,
            PrenomConservateur,
            NomConservateur,
        }

        #endregion
        #region Constructeur

        public cConservateurException(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
