/*
 * Holds an amount as entered, its formatted form and a field title, and exposes them through
 * IDataToAnalyze; the amount counts as valid only when a formatted form exists.
 */
using System;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.DataManager.Engine.BAL;
using System.Globalization;

namespace CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques
{
    public class cDecimalToAnalyze : IDataToAnalyze
    {

        string _Somme = string.Empty;
        string _FormatedSomme = string.Empty;
        string _strTitle = string.Empty;

        public cDecimalToAnalyze(string pStrSomme, string pStrTitle)
        {
            _Somme = pStrSomme;
            _strTitle = pStrTitle;
            Decimal pDecSomme;
            // The text is parsed with the currency rules of the current culture, so in en-US both
            // "1,234.50" and "$1,234.50" give 1234.50; on failure the formatted text stays empty
            // and IsValid returns false.
            if (Decimal.TryParse(_Somme, NumberStyles.Currency, CultureInfo.CurrentCulture, out pDecSomme))
                _FormatedSomme = cFormating.strFormatValue(pDecSomme.ToString(), "M0");

        }

        /// <summary>
        /// Copies both strings from the section; the title stays empty.
        /// </summary>
        public cDecimalToAnalyze(cSommeSection pSomme)
        {
            _Somme = pSomme.Somme;
            _FormatedSomme = pSomme.FormatedAmount;
        }

        public string FormatedAmount
        {
            get { return _FormatedSomme; }
        }
        public string Somme
        {
            get { return _Somme; }
        }

        private string FormatSomme()
        {
            decimal voResultat;
            if (decimal.TryParse(_Somme, out voResultat))
            {
                return voResultat.ToString("N");
            }
            return null;
        }

        #region IDataToAnalyze Membres

        /// <summary>
        /// Depends only on the formatted text, not on the raw amount.
        /// </summary>
        public bool IsValid()
        {
            if (!string.IsNullOrEmpty(_FormatedSomme))
            {
                return true;
            }
            return false;
        }

        public string StrFormatedValueToDisplay
        {
            get
            {
                return _FormatedSomme;
            }
        }
        /// <summary>
        /// Returns the raw entered text, not the parsed number.
        /// </summary>
        public object Tag
        {
            get
            {
                return _Somme;
            }
        }
        public string StrTitle
        {
            get
            {
                return _strTitle;
            }
        }

        #endregion
    }
}
