/*
 * Numeric component whose XML value is adjusted on every read. The getter passes the base
 * formatted value, the two exclusive bounds and the default to
 * cTeleacteNumericValueComputer.StrComputeValue, stores the result as strValue, and returns it
 * formatted again by the base class.
 */
using System.Xml.Serialization;

namespace CyteNor.Common.ComposantGenerique
{
	/// <summary>
	/// Composant numérique délimité (cf demande DTS 984976 et 984967)
	/// </summary>
	public class cNumeriqueDelimite:cNumerique
	{
		#region Private fields

		private int _i32MinExclusiveValue = 0;
		private int _i32MaxExclusiveValue = 0;
		private int _i32DefaultValue = 0;

		#endregion Private fields

		#region Constructor

		public cNumeriqueDelimite(int pMinLength, int pMaxLength, int pIType, bool pBolIsValueRequired, int pI32MinExclusiveValue, int pI32MaxExclusiveValue, int pI32DefaultValue) 
            : this(pMinLength, pMaxLength, pIType, pBolIsValueRequired, false, pI32MinExclusiveValue, pI32MaxExclusiveValue, pI32DefaultValue)
		{
		}

        /// <summary>
        /// The bounds and default are fixed here and used on every read of strValueForXml.
        /// </summary>
        public cNumeriqueDelimite(int pMinLength, int pMaxlength, int pIType, bool pBolIsValueRequired, bool pBolIsPositiveInteger, int pI32MinExclusiveValue, int pI32MaxExclusiveValue, int pI32DefaultValue)
            : base(pMinLength, pMaxlength, pIType, pBolIsValueRequired, pBolIsPositiveInteger)
		{
			this._i32MinExclusiveValue = pI32MinExclusiveValue;
			this._i32MaxExclusiveValue = pI32MaxExclusiveValue;
			this._i32DefaultValue = pI32DefaultValue;
		}
		#endregion Constructor
		
		/// <summary>
		/// Strvalue pour l'Xml
		/// </summary>
		[XmlText()]
		public new string strValueForXml
		{
			// Reading changes the stored value. The property hides the base one with new, so code
			// holding a cNumerique reference, including cNumerique.IsValid, gets the unadjusted
			// value.
			get 
			{ 
				//assigne la valeur et ajuste le résultat à l'intervalle définit
				strValue =	cTeleacteNumericValueComputer.StrComputeValue(base.strValueForXml, _i32MinExclusiveValue, _i32MaxExclusiveValue, _i32DefaultValue);				
				return base.strValueForXml; 
			}
			set
			{
				base.strValueForXml = value;
			}
		}
    }
}
