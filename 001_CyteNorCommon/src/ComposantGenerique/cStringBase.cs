/*
 * Holds a string value together with the rules it must meet: a minimum and maximum length, an
 * optional regular expression and a required flag. IsValid checks the value against the rules set
 * by the constructors and, on failure, appends one child exception to the caller's exception, so
 * several fields can be checked in turn and their errors gathered on one parent. The value is
 * exposed through one backing field in two ways, strValue for code and strXmlValue for
 * XmlSerializer, and implicit conversions let an instance stand in for a plain string.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;
using System.Xml;

namespace CyteNor.Common.ComposantGenerique
{
    public class cStringBase
    {
        /// <summary>
        /// Sets a minimum length of zero and an empty pattern, so IsValid checks only the maximum
        /// length and the required flag.
        /// </summary>
        public cStringBase(int  piMaxLength, int  pi32Type, bool  pBolIsRequired)
            : this(0, piMaxLength, pi32Type, pBolIsRequired, string.Empty)
        {
            // Nothing is done.
        }
        public cStringBase(int piMinLength, int piMaxLength, int pi32Type, bool pBolIsValueRequired, string pStrRegex)
            : this(piMinLength, piMaxLength, pi32Type, pBolIsValueRequired, pStrRegex, false)
        {
            // nothing else to do.
        }
        /// <summary>
        /// The other public constructors chain to this one. The value starts as an empty string
        /// rather than null, so a new instance that is not required passes IsValid.
        /// </summary>
        public cStringBase(int piMinLength, int piMaxLength, int pi32Type, bool pBolIsValueRequired, string pStrRegex, bool pBolControlStrict)
        {
            _i32Type = pi32Type;
            _strRegexValue = pStrRegex;
            _iMinLength = piMinLength;
            _iMaxLength = piMaxLength;
            _bolIsValueRequired = pBolIsValueRequired;
            _strValue = string.Empty;
            _bolControlStrict = pBolControlStrict;
        }


        /// <summary>
        /// Builds the French error texts, each prefixed with the label passed to IsValid; the
        /// count-based messages add an 's' when the count is above one, so 1 gives 'caractère' and
        /// 5 gives 'caractères'.
        /// </summary>
        private struct STRINGERRORS
        {

            public static string StringMustBeRequired(string pStrLabel)
            {
                return string.Format("{0} : La valeur doit obligatoirement être spécifiée.", pStrLabel);
            }

            public static string StringLengthMustBeAtLeast(string pStrLabel, int piMinLength)
            {
                return string.Format("{0} : La valeur doit comporter au moins {1} caractère{2}.", pStrLabel, piMinLength, (piMinLength > 1 ? "s" : ""));
            }

            public static string StringLengthMustBeAtMost(string pStrLabel, int piMaxLength)
            {
                return string.Format("{0} : La valeur doit comporter au plus {1} caractère{2}.", pStrLabel, piMaxLength, (piMaxLength > 1 ? "s" : ""));
            }

            public static string StringLengthMustBeExactly(string pStrLabel, int piLength)
            {
                return string.Format("{0} : La valeur doit comporter exactement {1} caractère{2}.", pStrLabel, piLength, (piLength > 1 ? "s" : ""));
            }
            public static string StringMustNotContainSpecialCharacters(string pStrLabel)
            {
                return string.Format("{0} : La valeur doit obligatoirement être spécifiée sans caractères spéciaux ou accentués", pStrLabel);
            }

        }

        private bool _bolControlStrict;
        private string _strValue;
        private int _iMinLength;
        private int _iMaxLength;
        private string _strRegexValue;
        private bool _bolIsValueRequired;
        /// <summary>
        /// Handed to cStringBaseException when IsValid builds its error, so each error carries the
        /// type given to the constructor.
        /// </summary>
        private int _i32Type;

        [XmlIgnore]
        public string strValue
        {
            get { return _strValue; }

            set { _strValue = value; }
        }

        // the two following properties are used to handle XmlSerialization. They are used only for this.
        [XmlText()]
        public string strXmlValue
        {
            get
            {
                if (string.IsNullOrEmpty(_strValue))
                {
                    // we want to have a 'empty' tag if the field is mandatory, so we return an empty string
                    // (it will create a '<fieldname></fieldname>' in the xml
                    if (_bolIsValueRequired)
                    {
                        return string.Empty;
                    }
                    else
                        // in the other case, we return null, and the field is not serialized.
                        return null;
                }
                else
                    return _strValue;
            }
            // Writes the same backing field as strValue, so text read from XML is what IsValid
            // later checks.
            set { _strValue = value; }
        }

        [XmlIgnore]
        public int iMaxLength
        {
            get { return _iMaxLength; }
        }

        [XmlIgnore]
        public int iMinLength
        {
            get { return _iMinLength; }
        }

        // surcharge de l'operateur de convertion string.
        public static implicit operator  String(cStringBase pStringValue)
        {
            if (pStringValue != null)
            {
                return pStringValue.strValue;
            }
            else
                return null;

        }

        // surcharge de l'operateur de convertion string
        public static implicit operator cStringBase(String pStrValue)
        {
            // The result keeps only the text: the private constructor leaves both lengths at zero,
            // the pattern null and the required flag false.
            return new cStringBase(pStrValue);
        }

        private cStringBase(string pStrValue)
        {
            _strValue = pStrValue;
        }

        /// <summary>
        /// Length and pattern checks run only on a non-empty value; a null or empty value fails
        /// only when it is required. One exception object is created up front and added to
        /// pExceptionBase.LstChildrenException only if a check fails, so a call adds at most one
        /// child, whose description is the last failing message.
        /// </summary>
        public bool IsValid(ref cExceptionBase pExceptionBase, string pStrLabel)
        {
            bool boolRes = true;

            cExceptionBase newException = new cStringBaseException(_i32Type);

            if (!string.IsNullOrEmpty(this.strValue))
            {
                // tests of the min/max length.
                if (_iMinLength == _iMaxLength && this.strValue.Length != this._iMinLength)
                {
                    // When both bounds are equal only that exact length passes: with 5 and 5,
                    // 'abcd' gets this message, while 'abcde' skips the following checks, which
                    // cannot fail for it.
                    newException.strDescription = STRINGERRORS.StringLengthMustBeExactly(pStrLabel, _iMinLength);
                    boolRes = false;
                }
                else
                    if (this.strValue.Length < this._iMinLength)
                    {
                        newException.strDescription = STRINGERRORS.StringLengthMustBeAtLeast(pStrLabel, _iMinLength);
                        boolRes = false;

                    }
                    else if (this.strValue.Length > this._iMaxLength)
                    {
                        newException.strDescription = STRINGERRORS.StringLengthMustBeAtMost(pStrLabel, _iMaxLength);
                        boolRes = false;

                    }

                // The pattern is checked even after a length check has failed, and its message
                // then replaces the length message. Regex.IsMatch accepts a match anywhere in the
                // value, so a pattern must carry ^ and $ to constrain the whole string.
                if (!string.IsNullOrEmpty(_strRegexValue))
                {
                    bool isMatch = Regex.IsMatch(strValue, _strRegexValue);

                    if (!isMatch)
                    {
                        newException.strDescription = STRINGERRORS.StringMustNotContainSpecialCharacters(pStrLabel);
                        boolRes = false;
                    }

                }
            }
            else
            {
                // checks required fields.
                if (_bolIsValueRequired)
                {

                    newException.strDescription = STRINGERRORS.StringMustBeRequired(pStrLabel);
                    boolRes = false;
                }
                else
                {
                    boolRes = true;
                }
            }

            // pExceptionBase is dereferenced only here, on failure; a passing value leaves it
            // untouched.
            if (!boolRes)
                pExceptionBase.LstChildrenException.Add(newException);

            return boolRes;
        }

        /// <summary>
        /// Maps upper-case accented Latin letters to their plain letter, for example 'É' to 'E' and
        /// 'Ç' to 'C'; lower-case and all other characters are copied unchanged, and null or empty
        /// input gives an empty string.
        /// </summary>
        private string _ReplaceUpperCaseAccents(string pString)
        {
            if (string.IsNullOrEmpty(pString))
            {
                return string.Empty;
            }
            else
            {
                StringBuilder strbNewString = new StringBuilder();
                char characterToEvaluate;

                char[] tabStrString = pString.ToCharArray();

                for (int i = 0; i < tabStrString.Length; i++)
                {
                    characterToEvaluate = tabStrString[i];

                    switch (characterToEvaluate)
                    {
                        case 'À':
                        case 'Á':
                        case 'Â':
                        case 'Ã':
                        case 'Ä':
                        case 'Å':
                            {
                                strbNewString.Append('A');
                                break;
                            }

                        case 'È':
                        case 'É':
                        case 'Ê':
                        case 'Ë':
                            {
                                strbNewString.Append('E');
                                break;
                            }

                        case 'Ì':
                        case 'Í':
                        case 'Î':
                        case 'Ï':
                            {
                                strbNewString.Append('I');
                                break;
                            }

                        case 'Ò':
                        case 'Ó':
                        case 'Ô':
                        case 'Õ':
                        case 'Ö':
                        case 'Ø':
                            {
                                strbNewString.Append('O');
                                break;
                            }

                        case 'Ù':
                        case 'Ú':
                        case 'Û':
                        case 'Ü':
                            {
                                strbNewString.Append('U');
                                break;
                            }

                        case 'Ý':
                        case 'Ÿ':
                            {
                                strbNewString.Append('Y');
                                break;
                            }

                        case 'Ñ':
                            {
                                strbNewString.Append('N');
                                break;
                            }

                        case 'Ç':
                            {
                                strbNewString.Append('C');
                                break;
                            }

                        default:
                            {
                                strbNewString.Append(characterToEvaluate);
                                break;

                            }
                    }
                }

                return strbNewString.ToString();
            }
        }
    }
}
