/*
 * Checks bank account keys. ValidateRib recomputes the RIB key as a weighted sum modulo 97; the
 * ValidateIBAN overloads rebuild IBAN check digits by turning letters into numbers, appending the
 * country code and '00', and reducing the digit string modulo 97 through FindModulo.
 */
namespace CyteNor.Common
{
    using System;

    /// <summary>
    /// validation du rib soit par la clé simple soit par la clé iban
    /// </summary>
    public class cRibValidator
    {
        public static bool ValidateRib(string pStrBank, string pStrGuichet, string pStrAccountNumber, string pStrKey)
        {
            bool bolRet = false;

            // Padding to 5, 5 and 11 gives 21 characters, cut below into three 7-character blocks;
            // letters are turned into digits first so Convert.ToUInt32 can read them.
            string strRibToProcess = ConvertRibCharsToNumbers(string.Format("{0}{1}{2}", pStrBank.PadLeft(5, '0'), pStrGuichet.PadLeft(5, '0'), pStrAccountNumber.PadLeft(11, '0')));

            if (!string.IsNullOrEmpty(strRibToProcess))
            {
                try
                {
                    System.UInt32 ui32Part1 = Convert.ToUInt32(strRibToProcess.Substring(0, 7));
                    System.UInt32 ui32Part2 = Convert.ToUInt32(strRibToProcess.Substring(7, 7));
                    System.UInt32 ui32Part3 = Convert.ToUInt32(strRibToProcess.Substring(14, 7));

                    // The largest sum, 9999999 × 99, fits in UInt32. Example: bank '1', branch
                    // '1', account '1' give '000010000100000000001', blocks 100, 10000 and 1, sum
                    // 346203, remainder 10, key 87.
                    System.UInt32 ui32SumParts = (ui32Part1 * 62 + ui32Part2 * 34 + ui32Part3 * 3) % 97;

                    // The key is 1 to 97; pStrKey is compared as a number, so '087' also matches
                    // 87.
                    System.UInt32 ui32KeyFound = (97 - ui32SumParts);

                    bolRet = (Convert.ToUInt32(pStrKey) == ui32KeyFound);
                }
                catch
                {
                    bolRet = false;
                }
            }
       
            return bolRet;
        }

        public static bool ValidateIBAN(string pStrBank, string pStrGuichet, string pStrCtpNumber, string pStrKey, string pStrCountry, string pStrIbanKey)
        {
            // With neither a country nor an IBAN key there is nothing to check, so the account is
            // accepted.
            if (string.IsNullOrEmpty(pStrIbanKey) && string.IsNullOrEmpty(pStrCountry))
                return true;

            bool bolValid = false;
            string strIbanToProcess = pStrBank + pStrGuichet + pStrCtpNumber + pStrKey;
            string strConvertedIban;

            // The country code and '00' follow the account part once letters become numbers; for
            // example, 'FR' becomes '1527'.
            strConvertedIban = ConvertIbanCharsToNumbers(strIbanToProcess) + ConvertIbanCharsToNumbers(pStrCountry) + "00";

            string strModuloResult="";
            try
            {
                strModuloResult = FindModulo(strConvertedIban);
            }
            catch
            {
                return bolValid;
            }

            // The check digits, 98 minus the remainder, are padded to two and compared as text, so
            // pStrIbanKey needs its leading zero, as in '07'.
            strModuloResult= Convert.ToString(98 - int.Parse(strModuloResult)).PadLeft(2,'0');

            if (strModuloResult == pStrIbanKey)
                bolValid = true;

            return bolValid;
        }

        /// <summary>
        /// Same check as the overload above, for a BBAN that is already assembled.
        /// </summary>
        public static bool ValidateIBAN(string pStrBban, string pStrCountry, string pStrIbanKey)
        {
            if (string.IsNullOrEmpty(pStrIbanKey) && string.IsNullOrEmpty(pStrCountry))
                return true;

            bool bolValid = false;
            string strConvertedIban;

            strConvertedIban = ConvertIbanCharsToNumbers(pStrBban) + ConvertIbanCharsToNumbers(pStrCountry) + "00";
           
            string strModuloResult = "";
            try
            {
                strModuloResult = FindModulo(strConvertedIban);
            }
            catch
            {
                return bolValid;
            }


            strModuloResult = Convert.ToString(98 - int.Parse(strModuloResult)).PadLeft(2, '0');

            if (strModuloResult == pStrIbanKey)
                bolValid = true;

            return bolValid;
        }

        /// <summary>
        /// Reduces a digit string modulo 97 without big numbers: up to nine leading digits, which
        /// fit in an int, are reduced and the remainder is put back in front of the rest. Example:
        /// '123456789012' gives '39012', then 18. Empty input makes int.Parse throw, which the
        /// callers turn into false.
        /// </summary>
        private static string FindModulo(string Value)
        {
            string strToProcess = Value;
            string strDataLeft = string.Empty;
            string strModuloResult = string.Empty;

            if (Value.Length > 9)
            {
                strToProcess = Value.Substring(0, 9);
                strDataLeft = Value.Substring(9);
            }

            strModuloResult = (int.Parse(strToProcess) % 97).ToString() + strDataLeft;

            if (strModuloResult.Length > 2)
                return FindModulo(strModuloResult);
            else
            {
                if (int.Parse(strModuloResult) >= 97)
                    return FindModulo(strModuloResult);
                else
                    return strModuloResult;
            }
        }

        /// <summary>
        /// Digits are kept and letters map to 1 to 9 in three rows, A–I, J–R and S–Z (S is 2); any
        /// other character, such as a lower-case letter, is copied unchanged and later makes the
        /// UInt32 conversion fail.
        /// </summary>
        private static string ConvertRibCharsToNumbers(string pString)
        {
            System.Text.StringBuilder strbNewRib = new System.Text.StringBuilder();
            string value = string.Empty;
            string p = string.Empty;
            int test;
            for (int i = 0; i < pString.Length; i++)
			{
                value = pString.Substring(i, 1);
                p = value;

                if (!int.TryParse(value, out test))
                {
                    
                    if (value == "A" || value == "J")
                    {
                        p = "1";
                    }
                    else if (value == "B" || value == "K" || value == "S")
                    {
                        p = "2";
                    }
                    else if (value == "C" || value == "L" || value == "T")
                    {
                        p = "3";
                    }
                    else if (value == "D" || value == "M" || value == "U")
                    {
                        p = "4";
                    }
                    else if (value == "E" || value == "N" || value == "V")
                    {
                        p = "5";
                    }
                    else if (value == "F" || value == "O" || value == "W")
                    {
                        p = "6";
                    }
                    else if (value == "G" || value == "P" || value == "X")
                    {
                        p = "7";
                    }
                    else if (value == "H" || value == "Q" || value == "Y")
                    {
                        p = "8";
                    }
                    else if (value == "I" || value == "R" || value == "Z")
                    {
                        p = "9";
                    }
                }
              
               strbNewRib.Append(p);
			}
           
            return strbNewRib.ToString(); ;
        }

        /// <summary>
        /// Digits are copied and letters of either case become 10 to 35 ('A' or 'a' is 10); any
        /// other character, such as a space, is dropped. On an exception the input is returned
        /// unchanged.
        /// </summary>
        private static string ConvertIbanCharsToNumbers(string pString)
        {
            string strIban = string.Empty;
            int i = 0;

            try
            {
                while ( i < pString.Length)
                {
                    if (pString[i] < '0' || pString[i] > '9')
                    {
                        int intTemp;
                        if (pString[i] >= 'A' && pString[i] <= 'Z')
                        {
                            intTemp = pString[i] - 55;
                            strIban += intTemp.ToString();
                        }
                        else if (pString[i] >= 'a' && pString[i] <= 'z')
                        {
                            intTemp = pString[i] - 87;
                            strIban += intTemp.ToString();
                        }
                 
                    }
                    else
                    {
                        strIban += pString.Substring(i, 1);
                    }
                    i++;
                }
            }
            catch
            {
                strIban = pString;
            }

            return strIban;
        }
    }
}
