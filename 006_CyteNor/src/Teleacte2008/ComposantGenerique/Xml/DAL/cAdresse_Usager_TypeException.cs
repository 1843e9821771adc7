using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie adresse usager
    /// </summary>
    public class cAdresse_Usager_TypeException : cExceptionBase
	{
		#region Définition des enumérations
		/// <summary>
		/// Ennumération des différents fils
		/// </summary>
		public enum AdresseUsagerChildrenException
		{
            NonDefinie,
			ResidenceBatiment,
			NumeroLibelle,
			LieuDit,
			CodePostal,
			Commune,
			LieuResidence,
			Telephone,
			Fax,
			InfoMel,
			mail
		}
		
		#endregion
		
		#region Constructeur
		
		public cAdresse_Usager_TypeException(int pIType)
			: base(pIType)
		{}
		
		#endregion
	}
}
