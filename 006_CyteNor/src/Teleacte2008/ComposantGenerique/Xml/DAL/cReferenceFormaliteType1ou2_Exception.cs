using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Reference_Formalite_Type1ou2"
    /// </summary>
    public class cReferenceFormaliteType1ou2_Exception : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum ReferenceFormaliteType1ou2ChildrenException
        {
            NonDefinie,
            ReferenceFormaliteTypeBase
        }
        #endregion

        #region Constructeur

        public cReferenceFormaliteType1ou2_Exception(int pIType)
            : base(pIType)
        { }

        public cReferenceFormaliteType1ou2_Exception(int pIType, string pStrValuesRequired)
            : base(pIType,pStrValuesRequired)
        { }
        #endregion
    }
}
