using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de lot de copropriété
    /// </summary>
    public class cLot_Copropriete_TypeException : cExceptionBase
    {
        #region Définition des enumérations

        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum LotCoproprieteChildrenException
        {
            NonDefinie,
            Numero,
            Surface,
        }

        #endregion

        #region Constructeur

        public cLot_Copropriete_TypeException(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
