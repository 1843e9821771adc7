using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Effet_Relatif"
    /// </summary>
    public class cEffet_Relatif_TypeException : cExceptionBase
    {
        #region Définition des enumérations
        /// <summary>
        /// Ennumération des différents fils
        /// </summary>
        public enum EffetRelatifTypeChildrenException
        {
            NonDefinie,
            ReferenceFormaliteType,
            CodeChDepot,
        }
        #endregion

        #region Constructeur

        public cEffet_Relatif_TypeException(int pIType)
            : base(pIType)
        { }

        /// <summary>
        /// Overload carrying a message, for errors described by text instead of a child code.
        /// </summary>
        public cEffet_Relatif_TypeException(int pIType, string pStrValuesRequired)
            : base(pIType, pStrValuesRequired)
        { }
        #endregion
    }
}
