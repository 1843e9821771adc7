namespace CyteNor.Common.ComposantGenerique.Xml.DAL
{
    using CyteNor.Common.Exceptions;

    /// <summary>
    /// Classe d'exceptions
    /// </summary>
    public class cStringBaseException : cExceptionBase
    {
        /// <summary>
        /// Codes des erreurs propres aux chaînes : MaskError signale une valeur qui ne suit pas le format attendu.
        /// </summary>
        public enum StringBaseExceptionChildren { NonDefinie = 0, MaskError = 1 }

        #region Constructeurs

		#region cStringBaseException(int)
		/// <summary>
		/// Constructeur avec donées
		/// </summary>
		/// <param name="pi32Type">Première donnée</param>
	    public cStringBaseException(int pi32Type) : base(pi32Type){}
		#endregion

		#region cStringBaseException(int, string)
		/// <summary>
		/// Constructeur avec donées
		/// </summary>
		/// <param name="pi32Type">Première donnée</param>
		/// <param name="pStrDescription">Seconde donnée</param>
		public cStringBaseException(int pi32Type, string pStrDescription) : base(pi32Type, pStrDescription) { }
		#endregion

		#region cStringBaseException(int, string, Exception_Priority)

		/// <summary>
		/// Constructeur avec données
		/// </summary>
		/// <param name="pi32Type">Première donnée</param>
		/// <param name="pStrDescription">Seconde donnée</param>
		/// <param name="pPriority">Trosième donnée</param>
		public cStringBaseException(int pi32Type, string pStrDescription, Exception_Priority pPriority)
			: base(pi32Type, pStrDescription, pPriority) { }
		#endregion
		#endregion
    }
}
