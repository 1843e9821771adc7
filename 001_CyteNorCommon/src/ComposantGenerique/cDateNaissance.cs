/*
 * Holds a birth date whose month and day may be unknown, keeping year, month and day as separate
 * integers where 0 means not given. Text comes in through strValue or strValueForXml, which lead
 * to Parse and the static TryParse. TryParse accepts several day-first or year-first layouts and
 * fills only the parts it finds. ToString writes the date back day-first with '/', or year-first
 * with '-' for XML. IsValid checks the stored parts against today and, when a check fails, adds a
 * cDateTimeFormatException to the parent exception's children.
 */
using System;
using System.Collections.Generic;

using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique.Exceptions;


namespace CyteNor.Common.ComposantGenerique
{
    public class cDateNaissance
    {
        #region Constantes
        /// <summary>
        /// Separator for the XML form, where the parts are written year first, e.g. "1980-05-12".
        /// </summary>
        public const char DATA_SEPARATOR_FOR_XML = '-';
        #endregion

        #region Constructeur
        /// <summary>
        /// Used by Parse for a scratch instance; it chains to exception type 0 with the date not
        /// required.
        /// </summary>
        private cDateNaissance()
            : this(0)
        {
        }

        /// <summary>
        /// The date is optional here: IsValid reports a missing year only when the required flag is
        /// true.
        /// </summary>
        public cDateNaissance(Int32 pI32ExceptionType)
            : this(pI32ExceptionType, false)
        {
        }
        #endregion

        #region Variables Membres
        /// <summary>
        /// Code given to the cDateTimeFormatException that IsValid builds.
        /// </summary>
        private Int32 _I32ExceptionType = 0;
        private bool _bolDataRequired = false;

        /// <summary>
        /// Zero means the part is unknown; a year of 0 means there is no date at all, and ToString
        /// then returns an empty string.
        /// </summary>
        private int _intYear = 0;
        private int _intMonth = 0;
        private int _intDay = 0;
        #endregion

        #region Constructeur
        public cDateNaissance(Int32 pI32ExceptionType, bool pBolDataReduired)
        {
            _I32ExceptionType = pI32ExceptionType;
            _bolDataRequired = pBolDataReduired;
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// The getter writes year first: 1980, 5, 12 gives "1980-05-12", and year plus month alone
        /// gives "1980-05".
        /// </summary>
        public string strValueForXml
        {
            get
            {
                return ToString(DATA_SEPARATOR_FOR_XML, true);
            }
            set
            {
                string strMessageValue = null;

                if (!string.IsNullOrEmpty(value))
                {
                    string[] strValues = value.Split(DATA_SEPARATOR_FOR_XML);
                    // Each segment is put in front of the text built so far, with a leading '-',
                    // so the order is reversed. "1980-05-12" builds "-12-05-1980", and removing
                    // the first character leaves "12-05-1980", which TryParse reads through its
                    // ddMMyyyy case.
                    foreach (string strValue in strValues)
                    {
                        strMessageValue = string.Format("{0}{1}{2}",
                            DATA_SEPARATOR_FOR_XML,
                            strValue,
                            strMessageValue
                            );
                    }
                    if (strMessageValue.Length > 0)
                    {
                        strMessageValue = strMessageValue.Remove(0, 1);
                    }
                }

                // Null or empty input stays null here, and the strValue setter treats that as a
                // reset.
                this.strValue = strMessageValue;
            }
        }

        public string strValue
        {
            get
            {
                // Day-first with '/', e.g. "12/05/1980", "05/1980" or "1980".
                return ToString();
            }
            set
            {
                // Empty text clears all three parts.
                if(string.IsNullOrEmpty(value)){
                    ResetDateDatas();
                }else{
                
                    // A value that cannot be parsed is only traced through cLogFile.Current; the
                    // previous date parts stay unchanged.
                    try
                    {
                        Parse(value);
                    }
                    catch
                    {
                        cLogFile.Current.Trace("Bad string value format for BearthDay : {0}", value);
                    }
                }
            }
        }

        private void ResetDateDatas(){
            _intYear = 0;
            _intMonth = 0;
            _intDay = 0;
        }
        #endregion

        #region Méthodes Publiques
        /// <summary>
        /// Parses into a scratch instance so this one changes only on success; on failure
        /// ArgumentException is thrown and every field keeps its value. Only the date parts are
        /// copied, so the exception type and required flag of this instance are kept.
        /// </summary>
        public void Parse(string pStrValue)
        {
            cDateNaissance objTempValue = new cDateNaissance();
            if (!TryParse(pStrValue, ref objTempValue))
                throw new ArgumentException();
            
            this._intYear = objTempValue._intYear;
            this._intMonth = objTempValue._intMonth;
            this._intDay = objTempValue._intDay;
        }

        /// <summary>
        /// Write-only. It takes year, month and day from the DateTime, drops the time of day and
        /// marks all three parts as known.
        /// </summary>
        public DateTime DateValue
        {
            set
            {
                _intYear = value.Year;
                _intMonth = value.Month;
                _intDay = value.Day;
            }
        }

        /// <summary>
        /// Date avec des données valides
        /// </summary>
        /// <returns></returns>
        public DateTime GetDateValid()
        {
            // DateTime.MinValue is the result when no year is stored or the parts do not form a
            // date.
            DateTime objDateValid = DateTime.MinValue;

            if (_intYear > 0)
            {
                // An unknown month or day defaults to 1, so a year-only value of 1980 gives 1
                // January 1980.
                int I32Month = _intMonth > 0 ? _intMonth : 1;
                int I32Day = _intDay > 0 ? _intDay : 1;

                try
                {
                    objDateValid = new DateTime(_intYear, I32Month, I32Day);
                }
                catch { }
            }

            return objDateValid;
        }
        
        /// <summary>
        /// Copies every field, including the exception type and required flag, whereas Parse copies
        /// only the date parts.
        /// </summary>
        private void CopyTo(cDateNaissance pDateNaissance)
        {
            pDateNaissance._I32ExceptionType = this._I32ExceptionType;
            pDateNaissance._bolDataRequired = this._bolDataRequired;
            pDateNaissance._intYear = this._intYear;
            pDateNaissance._intMonth = this._intMonth;
            pDateNaissance._intDay = this._intDay;
        }

        /// <summary>
        /// Tester la validité de la date de naissance
        /// </summary>
        /// <param name="pExceptionParent"></param>
        /// <param name="pStrLabel"></param>
        /// <returns>return FALSE : erreur pendant la validation</returns>
        public bool IsValid(ref cExceptionBase pExceptionParent, string pStrLabel)
        {
            bool bolResult = true;
            // Created up front but attached to the parent only when a check fails.
            cDateTimeFormatException objChildException = new cDateTimeFormatException(_I32ExceptionType);

            if (string.IsNullOrEmpty(pStrLabel))
            {
                pStrLabel = "Date de naissance";
            }

            if (_intYear > 0)
            {
                // Uses the same defaults as GetDateValid. A year-only 2099 is checked as 1 January
                // 2099 and reported as being in the future, while the current year alone always
                // passes because its 1 January has already come.
                int intDay = 1;
                int intMmonth = 1;
                if (_intMonth > 0)
                {
                    intMmonth = _intMonth;
                }
                if (_intDay > 0)
                {
                    intDay = _intDay;
                }

                try
                {
                    DateTime objDateTime = new DateTime(_intYear, intMmonth, intDay);
                    // Compared with the local DateTime.Now, time of day included.
                    if (objDateTime > DateTime.Now)
                    {
                        objChildException.strDescription = string.Format("{0} : la date de naissance ne peut pas être ultérieure à la date du jour.", pStrLabel);
                        bolResult = false;
                    }
                }
                catch
                {
                    // Reached when the stored parts do not form a calendar date.
                    objChildException.strDescription = string.Format("{0} : la date est incorrecte.", pStrLabel);
                    bolResult = false;
                }
            }
            else if (_bolDataRequired)
            {
                // Only a required date with no year is an error; an unset optional date counts as
                // valid.
                objChildException.strDescription = string.Format("{0} : la date n'est pas renseignée.", pStrLabel);
                bolResult = false;
            }

            if (!bolResult)
            {
                // The parent must be non-null; each failing call adds one child to its
                // LstChildrenException.
                pExceptionParent.LstChildrenException.Add(objChildException);
            }

            return bolResult;
        }
        #endregion

        #region Méthodes Statiques
        /// <summary>
        /// Format : dd/MM/yyyy ou yyyy-MM-dd ou yyyy-MM ou mm/yyyy ou yyyy
        /// Renseigner les champs uniquement si le retour est true;
        /// </summary>
        /// <param name="pStrValue"></param>
        /// <param name="pDateNaissance"></param>
        /// <returns>return : FALSE Conversion en erreur</returns>
        public static bool TryParse(string pStrValue, ref cDateNaissance pDateNaissance)
        {
            bool bolReturn = false;

            // These start at 1 so that a year-only input still builds a date; at the end only the
            // parts flagged as defined are copied out.
            int intYear = 1;
            int intMonth = 1;
            int intDay = 1;

            bool bolDayIsDefined = false;
            bool bolMonthIsDefined = false;

            if (!string.IsNullOrEmpty(pStrValue))
            {
                // Separators are removed, so "12/05/1980", "1980-05-12" and "12.05.1980" all
                // become eight digits. Spaces at the ends go, but inner spaces stay and make the
                // exact formats fail.
                pStrValue = pStrValue.Trim();
                pStrValue = pStrValue.Replace("/", "");
                pStrValue = pStrValue.Replace("-", "");
                pStrValue = pStrValue.Replace(".", "");
                
                DateTime objSystemDateTimeValue;

                //[---Formatage d'une date complète
                if (DateTime.TryParseExact(pStrValue, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out objSystemDateTimeValue) ||
                    DateTime.TryParseExact(pStrValue, "ddMMyyyy", null, System.Globalization.DateTimeStyles.None, out objSystemDateTimeValue))
                {
                    // yyyyMMdd is tried before ddMMyyyy. "12051980" fails as year 1205 with month
                    // 19, then succeeds as 12 May 1980, while an eight-digit string that is valid
                    // both ways is read year first. Both attempts use the current culture through
                    // the null provider.
                    intYear = objSystemDateTimeValue.Year;
                    intMonth = objSystemDateTimeValue.Month;
                    intDay = objSystemDateTimeValue.Day;
                    
                    bolDayIsDefined = true;
                    bolMonthIsDefined = true;
                    
                    bolReturn = true;
                }
                else
                {
                    // With six digits the first two decide the layout: 12 or less means MMyyyy
                    // ("051980" is May 1980), otherwise yyyyMM ("198005"). If MMyyyy fails, as for
                    // "001980", yyyyMM is not tried and the result is false.
                    if (pStrValue.Length == 6)
                    {
                        int intvaleur;
                        if (int.TryParse(pStrValue.Substring(0, 2), out intvaleur) && intvaleur <= 12)
                        {
                            //[---Formatage d'une date au format mm/yyyy
                            if (DateTime.TryParseExact(pStrValue, "MMyyyy", null, System.Globalization.DateTimeStyles.None, out objSystemDateTimeValue))
                            {
                                intYear = objSystemDateTimeValue.Year;
                                intMonth = objSystemDateTimeValue.Month;
                                intDay = objSystemDateTimeValue.Day;

                                bolMonthIsDefined = true;
                                bolDayIsDefined = false;
                                bolReturn = true;
                            }
                        }
                        else
                        {
                            //[---Formatage d'une date au format yyyymm
                            if (DateTime.TryParseExact(pStrValue, "yyyyMM", null, System.Globalization.DateTimeStyles.None, out objSystemDateTimeValue))
                            {
                                intYear = objSystemDateTimeValue.Year;
                                intMonth = objSystemDateTimeValue.Month;
                                intDay = objSystemDateTimeValue.Day;

                                bolMonthIsDefined = true;
                                bolDayIsDefined = false;
                                bolReturn = true;
                            }
                        }
                    }
                  
                    // Four digits are read as a year only; any other length left after stripping
                    // fails.
                    if (pStrValue.Length == 4)
                    {
                        //[---Formatage d'une date en 1992
                        if (DateTime.TryParseExact(pStrValue, "yyyy", null, System.Globalization.DateTimeStyles.None, out objSystemDateTimeValue))
                        {
                            intYear = objSystemDateTimeValue.Year;

                            bolMonthIsDefined = false;
                            bolDayIsDefined = false;
                            bolReturn = true;
                        }
                    }
                }
            }
            
            if (bolReturn)
            {
                // Reset first so that a month or day from an earlier value does not survive a
                // shorter input such as "1980".
                pDateNaissance.ResetDateDatas();

                pDateNaissance._intYear = intYear;
                if (bolMonthIsDefined)
                {
                    pDateNaissance._intMonth = intMonth;
                }
                if (bolDayIsDefined)
                {
                    pDateNaissance._intDay = intDay;
                }
            }

            return bolReturn;
        }
        #endregion

        #region Methodes surchargées
        public string ToString(char pCarSeparator, bool pBolReverseDatas)
        {
            string strValue = string.Empty;

            // The pattern puts each new part either after the text built so far (reversed, year
            // first) or before it. Month is added, then day; with '/' and not reversed, "1980"
            // becomes "05/1980", then "12/05/1980".
            string strFormat = pBolReverseDatas ? "{2}{1}{0:d2}" : "{0:d2}{1}{2}";

            if (_intYear > 0)
            {
                // The year is padded to four digits, so 512 is written "0512".
                strValue = string.Format("{0:d4}", _intYear);

                if (_intMonth > 0)
                {
                    strValue = string.Format(strFormat, _intMonth, pCarSeparator, strValue);
                }

                if (_intDay > 0)
                {
                    strValue = string.Format(strFormat, _intDay, pCarSeparator, strValue);
                }
            }
            return strValue;
        }

        public override string ToString()
        {
            return ToString('/', false);
        }
        #endregion

    }
}
