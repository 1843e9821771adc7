namespace CyteNor.Common.ComposantGenerique
{
    using CyteNor.Common.ComposantGenerique.Exceptions;

    /// <summary>
    /// A string limited by length and by the character set in sPatternValues, which has no space.
    /// </summary>
    public class cStringSEMin_Max : cStringBase
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="pMinLength"></param>
        /// <param name="pMaxlength"></param>
        /// <param name="pIType"></param>
        public cStringSEMin_Max(int pMinLength, int pMaxlength, int pIType): this(pMinLength, pMaxlength, pIType, false) { }

        /// <summary>
        /// Contructeur
        /// </summary>
        /// <param name="pMinLength"></param>
        /// <param name="pMaxLength"></param>
        /// <param name="pIType"></param>
        /// <param name="pBolIsValueRequired"></param>
        public cStringSEMin_Max(int pMinLength, int pMaxLength, int pIType, bool pBolIsValueRequired) :
            base(pMinLength, pMaxLength, pIType, pBolIsValueRequired, sPatternValues) { 
        }
        #endregion

        /// <summary>
        /// Convertit l'objet en une chaîne de caractère
        /// </summary>
        /// <param name="pValue"></param>
        /// <returns></returns>
        public static implicit operator string(cStringSEMin_Max pValue)
        {
            // A null object converts to a null string.
            if (pValue != null) return pValue.strValue; return null;
        }

        /// <summary>
        /// Spaces are not allowed. The '*' also lets the empty string match the pattern.
        /// </summary>
        static public string sPatternValues = @"^[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µéèçàùâêîôûäëïöü]*$";

    }
}
