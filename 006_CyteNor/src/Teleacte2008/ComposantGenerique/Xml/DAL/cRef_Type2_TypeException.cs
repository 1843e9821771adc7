using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Ref_Type2_Type"
    /// </summary>
    public class cRef_Type2_TypeException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum RefType2ChildrenException
        {
            NonDefinie,
            Date,
            Volume,
            Numero
        }


        #endregion

        #region Constructeur

        public cRef_Type2_TypeException(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
