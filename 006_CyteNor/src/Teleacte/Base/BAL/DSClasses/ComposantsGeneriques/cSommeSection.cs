/*
 * Holds a money amount as the raw input string plus a display form. The constructor parses the
 * input as a currency-style decimal: en-US rules for values read from XML, the current culture
 * otherwise. A successful parse is formatted through cFormating with "M0". A failed parse leaves
 * the display form empty, which IsValid reports.
 */
using System;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.Exceptions;
using CyteNor.Common.ComposantGenerique.Exceptions;
using CyteNor.DataManager.Engine.BAL;
using System.Globalization;

namespace CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques
{
    public class cSommeSection
    {
        #region Attributs

        string _Somme = String.Empty;
        string _FormatedSomme = String.Empty;
        #endregion

        #region Constructeurs

        public cSommeSection(string pStrSomme) : this(pStrSomme, false)
        {

        }

        public cSommeSection(string pStrSomme, bool pBolFromXml)
        {
            _Somme = pStrSomme;

            CultureInfo _culture = null;

            if (pBolFromXml)
            {
                // Fixed culture for XML input, so "1,234.50" parses as 1234.50 whatever the
                // machine's culture.
                _culture = new CultureInfo("en-US");
            }
            else
            {
                _culture = CultureInfo.CurrentCulture;
            }

            Decimal _result;
            if (Decimal.TryParse(_Somme, System.Globalization.NumberStyles.Currency, _culture, out _result))
                _FormatedSomme = cFormating.strFormatValue(_result.ToString(), "M0");
        }

        public cSommeSection(cSommeSection pSomme)
        {
            _Somme = pSomme.Somme;
            _FormatedSomme = pSomme.FormatedAmount;
        }

        #endregion

        #region Propriétés
        public string FormatedAmount
        {
            get { return _FormatedSomme; }
        }

        public string Somme
        {
            get { return _Somme; }
        }


        #endregion
        #region Méthodes

        /// <summary>
        /// pException must already exist: unlike cDateSection.IsValid, this method adds the child
        /// exception without creating the container first.
        /// </summary>
        public bool IsValid(ref cExceptionBase pException, string pStrLabel)
        {
            bool _bolIsValid = true;
            if (!String.IsNullOrEmpty(_FormatedSomme))
            {
                _bolIsValid = true;
            }
            else
            {
                string _strMessage = "La chaine de caractère sélectionnée n'est pas au bon format.";
                pException.LstChildrenException.Add(new cDecimalBaseException(0, _strMessage));
                _bolIsValid = false;
            }

            return _bolIsValid;
        }

        /// <summary>
        /// Parses with the current culture and the default number style, then formats with the "N"
        /// pattern; returns null when parsing fails.
        /// </summary>
        private string FormatSomme()
        {
            decimal dSomme;

            if (decimal.TryParse(this._Somme, out dSomme))
            {
                return dSomme.ToString("N");
            }
            else return null;
        }
        #endregion
    }

}
