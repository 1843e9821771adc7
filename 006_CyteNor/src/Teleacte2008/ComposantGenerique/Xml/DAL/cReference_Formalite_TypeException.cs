using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Reference_Formalite_Type"
    /// </summary>
    public class cReference_Formalite_TypeException : cExceptionBase
    {
        /// <summary>
        /// Single child kind wrapping the base reference. Values follow declaration order.
        /// </summary>
        public enum ReferenceFormaliteChildrenException
        {
            NonDefinie,
            ReferenceFormaliteTypeBase
        }

        #region Constructeur

        public cReference_Formalite_TypeException(int pIType)
            : base(pIType)
        { }

        #endregion
    }
}
