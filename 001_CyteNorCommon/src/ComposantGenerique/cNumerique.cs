/*
 * Holds a numeric value as a string, together with its length bounds and three flags: required,
 * positive integer and negatives allowed. strValue stores and returns the raw text. strValueForXml
 * is the form written to XML: it zero-pads fixed-length values, trims the others, and turns a
 * blank value into an empty string or null depending on whether it is required. IsValid checks
 * that formatted form, not the raw text, and reports a failure by adding a cNumeriqueException to
 * the caller's exception.
 */
using CyteNor.Common.ComposantGenerique.Exceptions;
using CyteNor.Common.Exceptions;
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace CyteNor.Common.ComposantGenerique
{
    /// <summary>
    /// Composant numérique
    /// </summary>
    public class cNumerique
    {

        private string _strValue;

        private int _minLength = 1; 
        private int _maxLength = int.MaxValue;
        private int _I32Type;

        private bool _bolIsPositiveInteger = false;
        private bool _bolIsValueRequired = false;
        private bool _bolAllowNegativeValue = false;

        #region constructors
        /// <summary>
        /// Fixed length: the minimum and maximum are both pIntFixe, which is what makes
        /// strValueForXml pad with zeros.
        /// </summary>
        public cNumerique(int pIntFixe, int pIType, bool pBolIsValueRequired)
            : this(pIntFixe, pIntFixe, pIType, pBolIsValueRequired, false) { }
        public cNumerique(int pMinLength, int pMaxLength, int pIType, bool pBolIsValueRequired)
            : this(pMinLength, pMaxLength, pIType, pBolIsValueRequired,false) { }
        /// <summary>
        /// pBolIsPositiveInteger is forwarded; this overload always builds a no-negative component.
        /// </summary>
        public cNumerique(int pMinLength, int pMaxlength, int pIType, bool pBolIsValueRequired, bool pBolIsPositiveInteger)
            : this(pMinLength, pMaxlength, pIType, pBolIsValueRequired, pBolIsPositiveInteger,false){}

        /// <summary>
        /// The pBolIsInteger argument becomes the positive-integer flag. The value starts as an
        /// empty string, so a new component reads as blank: an empty string if required, null
        /// otherwise.
        /// </summary>
        public cNumerique(int pMinLength, int pMaxlength, int pIType, bool pBolIsValueRequired, bool pBolIsInteger,bool pBolAllowNegativeValue)
        {
            this._I32Type = pIType;
            this._minLength = pMinLength;
            this._maxLength = pMaxlength;
            this._bolIsValueRequired = pBolIsValueRequired;
            this._bolIsPositiveInteger = pBolIsInteger;
            this._bolAllowNegativeValue = pBolAllowNegativeValue;
            this.strValue = string.Empty;            
        }
        
        /// <summary>
        /// Sets only the value; the lengths keep their field defaults of 1 and int.MaxValue, and
        /// every flag stays false.
        /// </summary>
        private cNumerique(string pStrValue)
        {
            this._strValue = pStrValue;
        }
        #endregion constructors

        #region properties

        /// <summary>
        /// Valeur maximale des chiffres acceptés
        /// </summary>
        [XmlIgnore()]
        public int iMaxLength { get { return _maxLength; } }

        /// <summary>
        /// Valeur minimale des chiffres acceptés
        /// </summary>
        [XmlIgnore()]
        public int iMinLength { get { return _minLength; } }

        [XmlIgnore()]
        public string strValue
        {
            get { return _strValue; }
            set { _strValue = value; }
        }
        [XmlText()]
        public string strValueForXml
        {
            get
            {
                if (string.IsNullOrEmpty(_strValue))
                {
                    if (_bolIsValueRequired)
                        return string.Empty;
                    else
                        return null;
                }
                else
                {
                    // Padding applies only when min equals max, the text parses as an unsigned
                    // 32-bit integer and positive-integer mode is off. With a fixed length of 5,
                    // "42" gives "00042", while "-4" fails the parse and falls through to the trim
                    // below.
                    if (_minLength == _maxLength)
                    {
                        //# Le check de positivité de la valeur permet
                        //# de ne pas rajouter de "0" au début de la chaine s'il s'agit d'un nombre negatif
                        uint pTempInt;
						if (UInt32.TryParse(_strValue,out pTempInt) &&  _bolIsPositiveInteger == false)
							if(pTempInt>=0)
								return _strValue.PadLeft(_maxLength, '0');
                    }

                    // There is no truncation: text longer than the maximum comes back whole, and
                    // only IsValid rejects it.
                    return _strValue.Trim();
                }
            }
            set { _strValue = value; }
        }
        #endregion properties

        #region methods
        /// <summary>
        /// Matches the formatted value against ^.{min,max}$. Unless negatives are allowed, the
        /// value must also parse as an unsigned 32-bit integer, and be nonzero in positive-integer
        /// mode. A blank value fails only when required. With min = max = 5, "42" is checked as
        /// "00042" and passes. On failure the exception is appended to
        /// pException.LstChildrenException, so pException must not be null.
        /// </summary>
        public bool IsValid(ref cExceptionBase pException, string pStrLabel)
        {
            bool bolIsValid = true;
            string strRegex = string.Empty;

            cExceptionBase pcnumericException = new cNumeriqueException(this._I32Type);

            StringBuilder pSb = new StringBuilder();
            pSb.Append(@"^.{");
            pSb.Append(_minLength.ToString());
            pSb.Append(@",");
            pSb.Append(_maxLength.ToString());
            pSb.Append(@"}$");
            
            Regex pRegex = new Regex(pSb.ToString());

            if (!String.IsNullOrEmpty(strValueForXml))
            {
                // Inside this class this reads cNumerique's own strValueForXml, since a derived
                // class that declares it with new hides it rather than overriding it.
                bolIsValid = pRegex.IsMatch(this.strValueForXml);

                if(_bolAllowNegativeValue == false )
                {
                    uint pTempInt;
                    if (_bolIsPositiveInteger)
                    {
                        // "0", "-1" and non-digit text fail here; an earlier length failure also
                        // ends with this message.
                        bolIsValid &= UInt32.TryParse(strValueForXml, out pTempInt) && pTempInt != 0;

                        if (!bolIsValid)
                        {
                            pcnumericException.strDescription = string.Format(
                                        "{0}: La valeur doit être supérieur à 0.", pStrLabel);
                        }
                    }
                    else
                    {
                        bolIsValid &= UInt32.TryParse(strValueForXml, out pTempInt);

                        if (!bolIsValid)
                        {
                            pcnumericException.strDescription = string.Format(
                                        "{0}: La valeur doit être spécifiée avec au plus {1} chiffre(s), et doit être un entier positif.", pStrLabel, this._maxLength.ToString());
                        }
                    }
                        
                }
                else
                {
                    // With negatives allowed, only the length match decides the result.
                    if (!bolIsValid)
                    {
                        pcnumericException.strDescription = string.Format(
                                    "{0}: Vous devez saisir une valeur numérique.", pStrLabel);
                    }
                }
                
            }
            else if (_bolIsValueRequired)
            {
                pcnumericException.strDescription = string.Format(
                                    "{0}: La valeur doit obligatoirement être spécifiée.", pStrLabel);    
                bolIsValid = false;
            }

            if (!bolIsValid) pException.LstChildrenException.Add(pcnumericException);

            return bolIsValid;
        }
        #endregion methods
    }
}
