using System;
using System.Text;
using System.Text.RegularExpressions;


namespace CyteNor.Common.ComposantGenerique
{
    #region Fraction Structure
    /// <summary>
    /// Represents a fraction.
    /// </summary>
    public class cFraction : IComparable<cFraction>, IEquatable<cFraction>
    {
        #region Class constant
        /// <summary>
        /// Represents separator by default between valorisation of the two double of a fraction.
        /// </summary>
        private const string _strDEFAULT_FRACTION_SEPARATOR = "/";
        #endregion
        #region Class elements
        /// <summary>
        /// Represents current decimal separator.
        /// </summary>
        private static readonly char _cDECIMAL_SEPARATOR = 0.5.ToString()[1];
        /// <summary>
        /// Represents the regular expression to evaluate a fraction.
        /// </summary>
        private static readonly Regex _reFRACTION = new Regex(string.Format(@"^[-]?(([1-9][0-9]*)|0)([{0}][0-9]+)?/[-]?(([1-9][0-9]*)|0)([{0}][0-9]+)?$", _cDECIMAL_SEPARATOR));
        #endregion
        #region Class elements
        /// <summary>
        /// Represents the numerator of the fraction.
        /// </summary>
        private double _dNumerator;
        /// <summary>
        /// Represents denumerator of the fraction.
        /// </summary>
        private double _dDenominator;
        #endregion
        #region Constructors and Destructors
        /// <summary>
        /// Fraction contructor.
        /// </summary>
        /// <param name="pdNumerator">Double representing the numerator of the fraction.</param>
        /// <param name="pdDenominator">Double representing the denominator of the fraction.</param>
        /// <exception cref="DivideByZeroException">Exception raised if denominator is equals to 0.</exception>
        public cFraction(double pdNumerator, double pdDenominator)
        {
            // The order matters here. The numerator is set first so the denominator setter can
            // move a negative sign onto it: (3, -4) becomes -3/4. A zero denominator throws
            // DivideByZeroException.
            dNumerator = pdNumerator; dDenominator = pdDenominator;
        }
        /// <summary>
        /// Cloning constructor.
        /// </summary>
        /// <param name="pFraction">Fraction to clone to initialize instance.</param>
        /// <exception cref="ArgumentNullException">Exception raised if <c>null</c> parameter is passed in the constructor..</exception>
        public cFraction(cFraction pFraction)
        {
            if (pFraction == null)
            {
                throw new ArgumentNullException("pFraction", "Can not duplicate a null object !");
            }

            // Copies the fields directly; the source already holds a positive, non-zero
            // denominator.
            _dNumerator = pFraction._dNumerator;
            _dDenominator = pFraction._dDenominator;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Compares the fraction with the instance.
        /// </summary>
        /// <param name="pFraction">Fraction to compare.</param>
        /// <returns>Integer which determines if the fractions are equals or the way to inverses. </returns>
        public int CompareTo(cFraction pFraction)
        {
            // If the parameter equal null, returns a 1.
            if (pFraction == null)
            {
                return 1;
            }
            // Compares by value, so 1/2 and 2/4 compare as 0 even though Equals reports them as
            // different.
            return dValue.CompareTo(pFraction.dValue);
        }
        /// <summary>
        /// Compare the fraction instance with the parameter..
        /// </summary>
        /// <param name="pFraction">Fraction to compare.</param>
        /// <returns><c>true</c> if the fractions are equals; otherwise <c>false</c>.</returns>
        public bool Equals(cFraction pFraction)
        {
            // Validates if pFraction refers to null reference or reference another object.
            if (pFraction == null)
            {
                return false;
            }
            // Compares the stored parts, not the value, so 1/2 and 2/4 are not equal.
            return _dDenominator == pFraction._dDenominator && _dNumerator == pFraction._dNumerator;
        }
        /// <summary>
        /// Return a instance of cFraction from string in parameter.
        /// </summary>
        /// <param name="pStrValue">String containing the value to parse to molt it into a fraction.</param>
        /// <returns>The valid parameter to parse in fraction; otherwise <c>null</c>.</returns>
        public static cFraction Parse(string pStrValue)
        {
            string strToParse;
            double dNumerator, dDenominator;
            char cValue;
            string[] tabStrNumerators;
            StringBuilder strbNewString = new StringBuilder();

            // Validates the string format of the value.
            if (string.IsNullOrEmpty(pStrValue))
            {
                return null;
            }

            // Cleaning current value to avoid syntax error.
            foreach (char cToEvaluate in pStrValue)
            {
                // Valorises character if current character is a number, a minus of a slash.
                if ((cToEvaluate >= '0') && (cToEvaluate <= '9') || (cToEvaluate == '-') || (cToEvaluate == '/'))
                {
                    // Digits, minus signs and slashes pass through here; the regex later rejects
                    // any that are misplaced.
                    strbNewString.Append(cToEvaluate);
                    continue;
                }
                // Valorise current evaluated character by fraction separator or delete it. 
                switch (cToEvaluate)
                {
                    // Cases if character is a space, a tabulation or return character.
                    case ' ':
                    case '\t':
                    case '\r':
                    case '\n':
                        // Whitespace anywhere is dropped, so "1 / 2" parses as "1/2".
                        break;
                    // Cases if the character is a point or it corresponds to the system's separator. 
                    case '.':
                    case ',':
                    default:
                        // Both '.' and ',' become the decimal separator captured at type
                        // initialisation from how 0.5 prints (',' for "0,5"). So "1.5/2" and
                        // "1,5/2" parse alike. Any other character makes Parse return null.
                        if ((cToEvaluate == '.') || (cToEvaluate == ',') || (cToEvaluate == _cDECIMAL_SEPARATOR))
                        {
                            strbNewString.Append(_cDECIMAL_SEPARATOR);
                        }
                        else
                        {
                            return null;
                        }
                        break;
                }
            }
            // Gets the new value as string.
            strToParse = strbNewString.ToString();
            // Validates after cleaning if the new value is equal to the regular expression for the fraction.
            if (!_reFRACTION.IsMatch(strToParse))
            {
                // The pattern allows one optional minus per side, no leading zeros except a lone
                // 0, and an optional fractional part. "-1,5/2" passes; "01/2" and "1/" fail.
                return null;
            }
            // Split the value in two parts by the slash separator.
            tabStrNumerators = strToParse.Split(new[] { '/' });
            if (tabStrNumerators.Length != 2)
            {
                return null;
            }
            // Validates the first numerator to convert in double.
            if (!double.TryParse(tabStrNumerators[0], out dNumerator))
            {
                // double.TryParse reads the current culture, which must still use the separator
                // captured at type initialisation.
                return null;
            }
            // Validates the second numerator to convert in double.
            if (!double.TryParse(tabStrNumerators[1], out dDenominator))
            {
                return null;
            }
            // Validates the second parameter.
            if (dDenominator == 0)
            {
                // Zero is rejected here, so Parse returns null instead of letting the constructor
                // throw DivideByZeroException.
                return null;
            }
            // Parse and return the fraction.
            try
            {
                return new cFraction(dNumerator, dDenominator);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Return a new string corresponding to the fraction with default fraction separator.
        /// </summary>
        /// <returns>String instance corresponding to the fraction.</returns>
        public override string ToString()
        {
            return ToString(_strDEFAULT_FRACTION_SEPARATOR);
        }
        /// <summary>
        /// Return a new string corresponding to the fraction with the particular fraction separator.
        /// </summary>
        /// <param name="pStrFractionSeparator">Separator which will be inserted between numerator and denominator.</param>
        /// <returns>String instance corresponding to the fraction.</returns>
        public virtual string ToString(string pStrFractionSeparator)
        {
            //  Validates if the fraction separator is equals to String.emty or a char blank.
            if (string.IsNullOrEmpty(pStrFractionSeparator))
            {
                pStrFractionSeparator = _strDEFAULT_FRACTION_SEPARATOR;
            }
            // Parts print in the current culture, so 1.5 over 2 prints as "1,5/2" under a comma
            // culture, which Parse can read back.
            return string.Format("{0}{1}{2}", _dNumerator, pStrFractionSeparator, _dDenominator);
        }
        /// <summary>
        /// Tries to parse 
        /// </summary>
        /// <param name="pStrValue">String containing the value to parse to molt it into a fraction.</param>
        /// <param name="pFraction">Fraction parsed.</param>
        /// <returns><c>true</c> if <c>pStrValue</c> was parsed successfully; otherwise <c>false</c>.</returns>
        public static bool TryParse(string pStrValue, out cFraction pFraction)
        {
            // Parses value.
            pFraction = Parse(pStrValue);
            // Tests whether value parsed is a valid fraction.
            return pFraction != null;
        }
        #endregion
        #region Accessors
        /// <summary>
        /// Gets or sets the numerator.
        /// </summary>
        /// <value>Double representing the numerator.</value>
        public double dNumerator
        {
            get { return _dNumerator; }
            set { _dNumerator = value; }
        }
        /// <summary>
        /// Gets or sets the denominator.
        /// </summary>
        /// <value>Double representing the denominator.</value>
        public double dDenominator
        {
            get { return _dDenominator; }
            set
            {
                // validates the value corresponds the zero.
                if (value == 0)
                {
                    throw new DivideByZeroException("The denominator can not be null !");
                }
                // valires denominateur.
                if (value < 0)
                {
                    // Keeps the denominator positive by moving the sign to the numerator: -2/-4
                    // becomes 2/4.
                    _dDenominator = -value;
                    _dNumerator = -_dNumerator;
                }
                else
                {
                    _dDenominator = value;
                }
            }
        }
        /// <summary>
        /// Gets actual value of the fraction.
        /// </summary>
        /// <value>Double corresponding the value.</value>
        public double dValue { get { return dNumerator / dDenominator; } }
        #endregion
    }
    #endregion
}
