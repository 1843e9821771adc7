/*
 * Exception type for civil-status input errors; its enumeration names the child fields that can
 * fail, numbered in declaration order from NonDefinie at zero up to CodeCommuneNaissanceTopad at
 * seven.
 */
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	public class cEtat_Civil_TypeException : cExceptionBase
	{
		#region Définition des enumérations
		/// <summary>
		/// Ennumération des différents fils
		/// </summary>
		public enum EtatCivilChildrenException
		{
            NonDefinie,
			Nom,
			List_Of_Prenom,
			DateNaissance,
			CommuneNaissance,
			DepartementNaissance,
			LibellePaysNaissance,
			CodeCommuneNaissanceTopad
		}
		#endregion
		#region Constructeur

		public cEtat_Civil_TypeException(int pItype)
			: base(pItype)
		{}

		#endregion
	}
}
