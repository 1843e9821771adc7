using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Ref_Type1_Type"
    /// </summary>
    public class cRef_Type1_TypeException : cExceptionBase
	{
		#region Définition des enumérations
		/// <summary>
		/// Ennumération des différents fils
		/// </summary>
		public enum RefType1ChildrenException
		{
            NonDefinie,
			Annee,
			LettreEnliassement,
			NumeroEnliassement
		}
		#endregion


        #region Constructeur
        public cRef_Type1_TypeException(int pIType)
            : base(pIType)
        { }
        public cRef_Type1_TypeException(int pIType,string pStrMessage)
            : base(pIType,pStrMessage)
        { }
        #endregion
    }
}
