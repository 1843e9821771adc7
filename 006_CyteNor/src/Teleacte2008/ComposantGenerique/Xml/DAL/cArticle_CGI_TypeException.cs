using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
    /// <summary>
    /// Permet de gérer les erreurs en saisie de 'Article_CGI"
    /// </summary>
    public class cArticle_CGI_TypeException : cExceptionBase
	{
		#region Définition des enumérations
		/// <summary>
		/// Ennumération des différents fils
		/// </summary>
		public enum Article_CGIChildrenException
		{
            NonDefinie,
			Numero,
			Libelle,
			Niveau1,
			Niveau2,
			Niveau3,
			Niveau4,
			Niveau5,
			Niveau6		
		}
		
		#endregion
		
		#region Constructeur
		
		public cArticle_CGI_TypeException(int pIType)
			: base(pIType)
		{}
		
		#endregion
	}
}
