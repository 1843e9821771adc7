using System;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques.Exceptions
{
	/// <summary>
	/// Class cStructuredDeed_Exception.
	/// Levée svt conditions particulières
	/// </summary>
	public class cStructuredDeed_Exception : cExceptionBase
	{

		#region constructeur ...
		public cStructuredDeed_Exception() : base() { }
		public cStructuredDeed_Exception(int pIType) : base(pIType) { }
		public cStructuredDeed_Exception(int pIType, string pStrValuesRequired) : base(pIType, pStrValuesRequired) { }
		#endregion

		#region Enumeration des Exceptions Fils ...

		/// <summary>
		/// Child exception codes; 0 means undefined.
		/// </summary>
		public enum ActeDeVenteChildrenException : int
		{

			/// L'exception n'est pas définie.
			NonDefinie = 0x00,
			/// Exception fils : Depot
			Depot = 0x01,
			/// Exception fils : Formalite
			Formalite = 0x02,
			/// Exception fils : Certificat de Minute
			CertificatMinute = 0x03

		}
		#endregion
	}
}
