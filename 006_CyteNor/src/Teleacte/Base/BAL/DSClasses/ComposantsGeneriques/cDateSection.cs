/*
 * Holds a deed date in two parallel forms: Date, a numeric form such as "12-03-2020" or
 * "2020-03-12", and FormatedDate, a text form such as "12 Mars 2020". The constructor's mode sets
 * the direction. In "NumericDate" mode the input is numeric and GetStringDate derives the text.
 * Any other mode treats the input as text, and GetNumericDate derives the numeric form and
 * normalises the text. A failed parse leaves one or both forms empty or null instead of throwing,
 * and IsValid later reports an empty derived form as a child exception. The DatePatterns constants
 * drive both parsers.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique.Exceptions;

namespace CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques
{
    public class cDateSection
    {
        #region Attributs

        /// <summary>
        /// The numeric form. In text mode it is year-first with _Separateur between the parts, as
        /// GetNumericDate builds it.
        /// </summary>
        string _Date = string.Empty;
        string _FormatedDate = string.Empty;
        /// <summary>
        /// Compared with "NumericDate" here and in IsValid; any other value, including null,
        /// selects the text path.
        /// </summary>
        string _Mode = null;

        struct Separators
        {
            public const char TIRET = '-';
            public const char SLASH = '/';
        }

        enum _month : int
        {
            Janvier = 1,
            Février = 2,
            Mars = 3,
            Avril = 4,
            Mai = 5,
            Juin = 6,
            Juillet = 7,
            Août = 8,
            Septembre = 9,
            Octobre = 10,
            Novembre = 11,
            Décembre = 12
        }

        /// <summary>
        /// Used both to split numeric input and to join numeric output. It must match the separator
        /// actually in the input, because the patterns accept '/', '-' or '.' but splitting uses
        /// only this character.
        /// </summary>
        char _Separateur = '-';
        #endregion

        #region Constructeurs

        public cDateSection(string pStrDate, string pMode)
            : this(pStrDate, pMode, '-')
        {

        }

        public cDateSection(string pStrDate, string pMode, char pSeparateur)
        {
            this._Separateur = pSeparateur;
            this._Mode = pMode;
                        
            if (pMode == "NumericDate")
            {
                // Any input containing "0001" is treated like an empty one, and both forms stay
                // empty.
                if (String.IsNullOrEmpty(pStrDate) || pStrDate.Contains("0001"))
                {
                    _Date = string.Empty;
                    _FormatedDate = string.Empty;
                }
                else
                {
                    this._Date = pStrDate;
                    // Can be null when no branch succeeds. For example, "31/12/2020" with the
                    // default '-' matches the day-month-year pattern but splits into one piece,
                    // and no later pattern fits.
                    this._FormatedDate = this.GetStringDate();
                }
            }
            else
            {
                try
                {
                    // A null pStrDate throws here and falls into the catch, which leaves both
                    // forms empty.
                    string[] tab = pStrDate.Split(' ');
                    // Pads a one-character first token, so "3 mars 2020" becomes "03 mars 2020".
                    // Longer tokens such as "mars" or "2020" are unchanged, and an empty input
                    // becomes "00", which GetNumericDate then rejects.
                    if (tab[0] != null && tab[0].Length != 2)
                        tab[0] = tab[0].PadLeft(2, '0');

                    // Input with more than three space-separated tokens matches no case, so
                    // _FormatedDate keeps its empty initial value and the numeric form comes out
                    // empty.
                    switch (tab.Length)
                    {
                        case 1:
                            this._FormatedDate = tab[0];
                            break;
                        case 2:
                            this._FormatedDate = tab[0] + " " + tab[1];
                            break;
                        case 3:
                            this._FormatedDate = tab[0] + " " + tab[1] + " " + tab[2];
                            break;
                    }
                    // Must run after _FormatedDate is set, because GetNumericDate parses that
                    // field and may rewrite it.
                    this._Date = this.GetNumericDate();
                }
                catch
                {
                    _Date = string.Empty;
                    _FormatedDate = string.Empty;
                }
            }
        }

        /// <summary>
        /// Field-by-field copy; no parsing is redone.
        /// </summary>
        public cDateSection(cDateSection pDate)
        {
            this._Date = pDate.Date;
            this._FormatedDate = pDate.FormatedDate;
            this._Separateur = pDate.Separateur;
            this._Mode = pDate.Mode;
        }

        #endregion

        #region Propriétés

        public string Date
        {
            get { return _Date; }
        }

        public string FormatedDate
        {
            get { return _FormatedDate; }
        }

        public string Mode
        {
            get { return _Mode; }
        }

        public char Separateur
        {
            get { return _Separateur; }

        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Returns false when the form derived in the constructor is empty: FormatedDate in
        /// "NumericDate" mode, Date otherwise. On failure a null pException is first replaced by a
        /// new container, so callers can pass null and read it back through the ref. Each failing
        /// date adds one child exception.
        /// </summary>
        public bool IsValid(ref cExceptionBase pException, string pStrLabel)
        {
            bool _bolIsValid = true;
            string _strMessage = string.Empty;
            cExceptionBase _exception;

            if (_Mode == "NumericDate")
            {
                if (string.IsNullOrEmpty(_FormatedDate))
                {
                    _exception = new cDateTimeFormatException(0);
                    _exception.strDescription = "La chaine de caractère sélectionnée n'est pas au bon format.";
                    if (pException == null) pException = new cDateTimeFormatException(0);
                    pException.LstChildrenException.Add(_exception);
                    _bolIsValid = false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(_Date))
                {
                    _exception = new cDateTimeFormatException(0);
                    _exception.strDescription = "La chaine de caractère sélectionnée n'est pas au bon format.";
                    if (pException == null) pException = new cDateTimeFormatException(0);
                    pException.LstChildrenException.Add(_exception);
                    _bolIsValid = false;
                }
            }

            return _bolIsValid;
        }

        #endregion

        #region Méthodes statiques

        /// <summary>
        /// Turns the numeric _Date into display text by trying five patterns in a fixed order. Each
        /// later pattern applies only while no earlier one has produced a result. Returns null when
        /// nothing matches, or when a matching input splits on _Separateur into the wrong number of
        /// parts.
        /// </summary>
        public string GetStringDate()
        {
            string _strJour, _strMois, _strAnnee, _strAffiche = null;
            bool _bolMatch;

            /// Expression régulière (^(\d{1,2})((/)|(-)|(\.))(\d{1,2})((/)|(-)|(\.))(\d{4}|\d{2})$) analysant une date conforme avec le format "dd sp(-|.|/) mm sp(-|.|/)(aa|aaaa)".
            string _strPatterns = DatePatterns.INT_FR_DAY_MONTH_YEAR;
            Regex _regEx = new Regex(_strPatterns);

            // Day-month-year, e.g. "12-03-2020" gives "12 Mars 2020". Order matters: "12-03-20"
            // also fits the year-first pattern below, but this earlier day-first reading wins and
            // gives "12 Mars 20".
            _bolMatch = _regEx.IsMatch(_Date);
            if (_bolMatch)
            {
                string[] _mots = _Date.Split(_Separateur);

                if (_mots != null && _mots.Length == 3)
                {
                    _strJour = _mots[0];
                    _strMois = _mots[1];
                    _strAnnee = _mots[2];

                    // GetStrMonth maps only two-digit codes, so "5-3-2020" gives "5 3 2020".
                    _strAffiche = _strJour + " " + GetStrMonth(_strMois) + " " + _strAnnee;
                }
            }

            /// Expression régulière (^(\d{1,2})((/)|(-)|(\.))(\d{4}|\d{2})$) analysant une date conforme avec le format "mm sp(-|.|/)(aa|aaaa)".
            _strPatterns = DatePatterns.INT_FR_MONTH_YEAR;
            _regEx = new Regex(_strPatterns);

            // Month-year, e.g. "03-2020" gives "Mars 2020". A pair like "12-20" is read here as
            // month 12, year 20 before the year-month pattern gets its turn.
            _bolMatch = _regEx.IsMatch(_Date);
            if (String.IsNullOrEmpty(_strAffiche) && _bolMatch)
            {
                string[] _mots = _Date.Split(_Separateur);

                if (_mots != null && _mots.Length == 2)
                {
                    _strMois = _mots[0];
                    _strAnnee = _mots[1];
                    _strAffiche = GetStrMonth(_strMois) + " " + _strAnnee;
                }
            }

            /// Expression régulière (^(\d{4}|\d{2})((/)|(-)|(\.))(\d{1,2})((/)|(-)|(\.))(\d{1,2})$) analysant une date conforme avec le format "(aa|aaaa) sp(-|.|/) dd sp(-|.|/) mm".
            _strPatterns = DatePatterns.INT_EN_DAY_MONTH_YEAR;
            _regEx = new Regex(_strPatterns);

            // Year first, day last, the shape GetNumericDate produces: "2020-03-12" splits into
            // year, month and day and gives "12 Mars 2020".
            _bolMatch = _regEx.IsMatch(_Date);
            if (String.IsNullOrEmpty(_strAffiche) && _bolMatch)
            {
                string[] _mots = _Date.Split(_Separateur);

                if (_mots != null && _mots.Length == 3)
                {
                    _strAnnee = _mots[0];
                    _strMois = _mots[1];
                    _strJour = _mots[2];

                    _strAffiche = _strJour + " " + GetStrMonth(_strMois) + " " + _strAnnee;
                }
            }

            /// Expression régulière (^(\d{4}|\d{2})((/)|(-)|(\.))(\d{1,2})$) analysant une date conforme avec le format "(aa|aaaa) sp(-|.|/) mm".
            _strPatterns = DatePatterns.INT_EN_MONTH_YEAR;
            _regEx = new Regex(_strPatterns);

            // Year-month, e.g. "2020-03" gives "Mars 2020".
            _bolMatch = _regEx.IsMatch(_Date);
            if (String.IsNullOrEmpty(_strAffiche) && _bolMatch)
            {
                string[] _mots = _Date.Split(_Separateur);

                if (_mots != null && _mots.Length == 2)
                {
                    _strAnnee = _mots[0];
                    _strMois = _mots[1];
                    _strAffiche = GetStrMonth(_strMois) + " " + _strAnnee;
                }
            }

            /// Expression régulière (^(\d{4})$) analysant une date conforme avec le format "aaaa)".
            _strPatterns = DatePatterns.INT_YEAR_ONLY;
            _regEx = new Regex(_strPatterns);

            _bolMatch = _regEx.IsMatch(_Date);
            // A bare four-digit year is returned as is.
            if (String.IsNullOrEmpty(_strAffiche) && _bolMatch)
            {
                _strAffiche = _Date;
            }

            return _strAffiche;
        }

        /// <summary>
        /// Parses the text _FormatedDate into a year-first numeric string joined by _Separateur. On
        /// success it also rewrites _FormatedDate with the canonical month name. Patterns are tried
        /// in order, each only while the result is still empty. Input that matches none, or whose
        /// parts fail validation, returns String.Empty and leaves _FormatedDate as it was.
        /// </summary>
        public string GetNumericDate()
        {
            string _strAffiche = string.Empty;

            // Validators for the day, the month name and the year; each branch loads the matching
            // parts into them and calls IsValid.
            cNumerique _iJour = new cNumerique(1, 2, 0, true, true);
            cStringBase _strMois = new cStringBase(3, 9, 0, true, string.Empty);
            cNumerique _iAnnee = new cNumerique(4, 4, 0, true, true);

            /// Expression régulière (^(\d{1,2})( )([a-zA-Zéû]{3,9})( )(\d{4})$) analysant une date conforme avec le format "dd sp mois sp aaaa".
            string _strPatterns = DatePatterns.STR_FR_DAY_MONTH_YEAR;
            Regex _regEx = new Regex(_strPatterns);
            string[] _mots;
            // Example: "12 mars 2020" splits into "12", "mars", "2020". The month normalises to
            // "Mars" and GetIntMonth gives "03", so _FormatedDate becomes "12 Mars 2020" and the
            // result is "2020-03-12".
            if (_regEx.IsMatch(_FormatedDate))
            {
                _mots = _FormatedDate.Split(' ');

                if (_mots != null && _mots.Length == 3)
                {
                    _iJour.strValue = _mots[0];
                    _strMois.strValue = _mots[1];
                    _iAnnee.strValue = _mots[2];

                    cExceptionBase _exception = null;
                    // The month check needs GetIntMonth to return something other than "00", its
                    // code for an unknown name. The regex guarantees at least three letters, so
                    // Substring(0, 1) cannot fail.
                    bool _bolValueOK = _iJour.IsValid(ref _exception, "") && _strMois.IsValid(ref _exception, "") && _iAnnee.IsValid(ref _exception, "")
                        && GetIntMonth(_strMois.strValue.Substring(0, 1).ToUpper() + _strMois.strValue.Remove(0, 1).ToLower()) != "00";
                    if (_bolValueOK)
                    {
                        // Month casing is normalised to capital-then-lowercase before the lookup,
                        // because GetIntMonth compares exact names.
                        _FormatedDate = _iJour.strValue + " "
                        + GetStrMonth(GetIntMonth(_strMois.strValue.Substring(0, 1).ToUpper() + _strMois.strValue.Remove(0, 1).ToLower())) + " "
                        + _iAnnee.strValue;

                        _strAffiche = _iAnnee.strValue + _Separateur + GetIntMonth(_strMois.strValue.Substring(0, 1).ToUpper() + _strMois.strValue.Remove(0, 1).ToLower()) + _Separateur + _iJour.strValue;
                    }
                }
            }

            /// Expression régulière (^([a-zA-Zéû]{3,9})( )(\d{4})$) analysant une date conforme avec le format "mois sp aaaa".
            _strPatterns = DatePatterns.STR_FR_MONTH_YEAR;
            _regEx = new Regex(_strPatterns);
            // Example: "août 2020" sets _FormatedDate to "Août 2020" and returns "2020-08".
            if (String.IsNullOrEmpty(_strAffiche) && _regEx.IsMatch(_FormatedDate))
            {
                _mots = _FormatedDate.Split(' ');

                if (_mots != null && _mots.Length == 2)
                {
                    _strMois.strValue = _mots[0];
                    _iAnnee.strValue = _mots[1];

                    cExceptionBase _exception = null;
                    bool _bolValueOK = _strMois.IsValid(ref _exception, "") && _iAnnee.IsValid(ref _exception, "")
                        && GetIntMonth(_strMois.strValue.Substring(0, 1).ToUpper() + _strMois.strValue.Remove(0, 1).ToLower()) != "00";
                    if (_bolValueOK)
                    {
                        _FormatedDate = GetStrMonth(GetIntMonth(_strMois.strValue.Substring(0, 1).ToUpper() + _strMois.strValue.Remove(0, 1).ToLower())) + " "
                        + _iAnnee.strValue;

                        _strAffiche = _iAnnee.strValue + _Separateur + GetIntMonth(_strMois.strValue.Substring(0, 1).ToUpper() + _strMois.strValue.Remove(0, 1).ToLower());
                    }
                }
            }

            /// Expression régulière (^(\d{4})$) analysant une date conforme avec le format "aaaa".
            _strPatterns = DatePatterns.INT_YEAR_ONLY;
            _regEx = new Regex(_strPatterns);
            // Year only: "2020" is kept as both the text and the numeric form.
            if (String.IsNullOrEmpty(_strAffiche) && _regEx.IsMatch(_FormatedDate))
            {
                _iAnnee.strValue = _FormatedDate;

                cExceptionBase _exception = null;
                bool _bolValueOK = _iAnnee.IsValid(ref _exception, "");
                if (_bolValueOK)
                {
                    _FormatedDate = _iAnnee.strValue;

                    _strAffiche = _iAnnee.strValue;
                }
            }

            return _strAffiche;
        }

        /// <summary>
        /// Maps "01" to "12" onto the French month names taken from the _month enum; any other
        /// input, including "1" or null, is returned unchanged.
        /// </summary>
        private static string GetStrMonth(string month)
        {
            switch (month)
            {
                case "01": month = _month.Janvier.ToString(); break;
                case "02": month = _month.Février.ToString(); break;
                case "03": month = _month.Mars.ToString(); break;
                case "04": month = _month.Avril.ToString(); break;
                case "05": month = _month.Mai.ToString(); break;
                case "06": month = _month.Juin.ToString(); break;
                case "07": month = _month.Juillet.ToString(); break;
                case "08": month = _month.Août.ToString(); break;
                case "09": month = _month.Septembre.ToString(); break;
                case "10": month = _month.Octobre.ToString(); break;
                case "11": month = _month.Novembre.ToString(); break;
                case "12": month = _month.Décembre.ToString(); break;
            }

            return month;
        }

        /// <summary>
        /// Reverse lookup by exact, case-sensitive name with accents, e.g. "Août" gives 8, returned
        /// as "08". An unknown name yields 0, returned as "00", which callers treat as failure.
        /// </summary>
        private static string GetIntMonth(string month)
        {
            ushort intmonth = 0;

            switch (month)
            {
                case "Janvier": intmonth = 1; break;
                case "Février": intmonth = 2; break;
                case "Mars": intmonth = 3; break;
                case "Avril": intmonth = 4; break;
                case "Mai": intmonth = 5; break;
                case "Juin": intmonth = 6; break;
                case "Juillet": intmonth = 7; break;
                case "Août": intmonth = 8; break;
                case "Septembre": intmonth = 9; break;
                case "Octobre": intmonth = 10; break;
                case "Novembre": intmonth = 11; break;
                case "Décembre": intmonth = 12; break;
            }

            return intmonth.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Numeric patterns accept '/', '-' or '.' as the separator and a two- or four-digit year.
        /// Text patterns take a day, a month of three to nine letters (ASCII plus é and û) and a
        /// four-digit year.
        /// </summary>
        public struct DatePatterns
        {

            #region present in Teleacte

            /// <summary>
            /// Expression régulière analysant une date conforme avec le format "jj sp(-|.|/) mm sp(-|.|/)(aa|aaaa)".
            /// </summary>
            public const string INT_FR_DAY_MONTH_YEAR = @"^(\d{1,2})((/)|(-)|(\.))(\d{1,2})((/)|(-)|(\.))(\d{4}|\d{2})$";
            /// <summary>
            /// Expression régulière analysant une date conforme avec le format "(aa|aaaa) sp(-|.|/) dd sp(-|.|/) mm".
            /// </summary>
            public const string INT_EN_DAY_MONTH_YEAR = @"^(\d{4}|\d{2})((/)|(-)|(\.))(\d{1,2})((/)|(-)|(\.))(\d{1,2})$";
            /// <summary>
            /// Expression régulière analysant une date conforme avec le format "mm sp(-|.|/)(aa|aaaa)".
            /// </summary>
            public const string INT_FR_MONTH_YEAR = @"^(\d{1,2})((/)|(-)|(\.))(\d{4}|\d{2})$";
            /// <summary>
            /// Expression régulière analysant une date conforme avec le format "(aa|aaaa) sp(-|.|/) mm".
            /// </summary>
            public const string INT_EN_MONTH_YEAR = @"^(\d{4}|\d{2})((/)|(-)|(\.))(\d{1,2})$";
            /// <summary>
            /// Expression régulière analysant une date conforme avec le format "aaaa".
            /// </summary>
            public const string INT_YEAR_ONLY = @"^(\d{4})$";

            /// <summary>
            /// Expression régulière analysant une date conforme avec le format "jj sp mois sp aaaa".
            /// </summary>
            public const string STR_FR_DAY_MONTH_YEAR = @"^(\d{1,2})( )([a-zA-Zéû]{3,9})( )(\d{4})$";
            /// <summary>
            /// Expression régulière analysant une date conforme avec le format "mois sp aaaa".
            /// </summary>
            public const string STR_FR_MONTH_YEAR = @"^([a-zA-Zéû]{3,9})( )(\d{4})$";
            /// <summary>
            /// Expression régulière analysant une date conforme avec le format "jj sp mois sp aaaa".
            /// </summary>
            public const string STR_EN_DAY_MONTH_YEAR = @"^(\d{1,2})( )([a-zA-Zéû]{3,9})( )(\d{4})$";
            /// <summary>
            /// Expression régulière analysant une date conforme avec le format "mois sp aaaa".
            /// </summary>
            public const string STR_EN_MONTH_YEAR = @"^([a-zA-Zéû]{3,9})( )(\d{4})$";

            #endregion
        }

        #endregion
    }
}
