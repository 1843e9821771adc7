namespace CyteNor.Common.ComposantGenerique
{
	using System;
    using CyteNor.Common.Exceptions;
    using CyteNor.Common.ComposantGenerique.Xml.DAL;
	using System.Xml.Serialization;


    /// <summary>
    /// object Pattern. Defines the layout for characters which have to be validated to check if a string value is alphaNumeric.
    /// </summary>
    public  class cAlphaNumeric  : cStringBase
    {
      
        public cAlphaNumeric(int pMinLength, int pMaxLMength , int pIType, bool pBolIsRequired)
            : base( pMinLength ,pMaxLMength , pIType, pBolIsRequired, sPatternValues  )
        {
        }

        
        /// <summary>
        /// Allows ASCII letters and digits only, so accented letters fail. The empty string
        /// matches, which leaves emptiness to the required check. The field is static and writable,
        /// so a change affects only instances built afterwards.
        /// </summary>
        public static string sPatternValues = "^[A-Za-z0-9]*$";



        // surcharge de l'operateur de convertion string.
        public static implicit operator  String(cAlphaNumeric pValue)
        {
            if (pValue != null)
            {
                return pValue.strValue;
            }
            else
                return null;
        }
 
    }
}
