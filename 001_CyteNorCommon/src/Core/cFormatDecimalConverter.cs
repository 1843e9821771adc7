namespace CyteNor.Common.Core
{
    using System.Globalization;
    using System;

    public static class cFormatDecimalConverter
    {
        /// <summary>
        /// Captured once at type initialisation, so later culture changes are not seen here.
        /// </summary>
        private static readonly string _strSystemDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString();

        public static string formatDecimal(string pStrDecimal)
        {
            // "N" adds group separators and rounds to the culture's number of decimal digits, two
            // by default.
            return getDecimal(pStrDecimal).ToString("N");
        }

        public static decimal getDecimal(string pStrDecimal)
        {
            string strCurrentCultureDecimalSeparator = string.Empty;

            // valorisation du séparateur decimal courant.
            if (_strSystemDecimalSeparator == ".")
            {
                strCurrentCultureDecimalSeparator = ",";
            }
            else if (_strSystemDecimalSeparator == ",")
            {
                strCurrentCultureDecimalSeparator = ".";
            }

            // When the culture separator is absent or in first position, the other notation's
            // separator is swapped in. With ',' as the separator, "1.5" reads as 1.5. Null input
            // throws here.
            string strNewDecimal = pStrDecimal;

            // si le séparateur est différent de celui en cours.
            if (pStrDecimal.IndexOf(_strSystemDecimalSeparator) < 1)
                strNewDecimal = pStrDecimal.Replace(strCurrentCultureDecimalSeparator, _strSystemDecimalSeparator);

            decimal resultDecimal = new Decimal(0);
            // Unreadable input throws a FormatException.
            resultDecimal = decimal.Parse(strNewDecimal);

            return resultDecimal;
        }

        public static bool strToDecimal(string pStrDecimalStrValue, out decimal dResult)
        {
            bool bolIsRes = false;

            dResult = new decimal(0);

            try
            {
                // The value is read as it is, so "1.239" keeps its three digits; unreadable text
                // throws and gives false.
                dResult = getDecimal(pStrDecimalStrValue);
                bolIsRes = true;
            }
            catch { }
            return bolIsRes;
        }
    }
}
