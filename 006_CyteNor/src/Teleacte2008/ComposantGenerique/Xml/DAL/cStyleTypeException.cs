using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'StyleType"
    /// </summary>
    public class cStyleTypeException : cExceptionBase
    {
        #region Définition des enumérations

        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum StyleChildrenException
        {
            NonDefinie,
            Marge,
            Niveau,
            Police,
            Taille,
            Graisse,
            bolItalique,
            bolSouligne,
            Interligne,
            Alignement,
            Retrait1Ligne,
            InterligneAvant,
            InterligneApres
        }

        #endregion
        #region Constructeurs
        public cStyleTypeException(int pIType)
            : base(pIType)
        {
        }
        #endregion
    }
}
