/*
 * Normalizes a numeric text field: a value that parses as an integer strictly between two bounds
 * is returned in plain integer form, any other value is replaced by the default, and null or empty
 * input is returned unchanged.
 */
using CyteNor.Common.Core;

namespace CyteNor.Common.ComposantGenerique
{
    public static class cTeleacteNumericValueComputer
    {
        public static string StrComputeValue( string pStrCurrentValue, int pI32ExclusiveMinValue, int pI32ExclusiveMaxValue, int pI32DefaultValue)
        {
            if (string.IsNullOrEmpty(pStrCurrentValue))
            {
                return pStrCurrentValue;
            }

            string strInitializedValue = pI32DefaultValue.ToString();

            int i32ValueToCheck;
            if (int.TryParse(pStrCurrentValue, out i32ValueToCheck))
            {
                // Both bounds are excluded: with bounds 0 and 10 and default 1, '5' stays '5',
                // '10' becomes '1' and 'abc' becomes '1'.
                if (BolBetween(pI32ExclusiveMinValue, i32ValueToCheck, pI32ExclusiveMaxValue))
                {
                    strInitializedValue = i32ValueToCheck.ToString();
                }
            }

            return strInitializedValue;
        }

        private static bool BolBetween(int pI32ExclusiveMinValue, int pI32ValueToCheck, int pI32ExclusiveMaxValue)
        {
            bool bolValueIsInIntervalle = (pI32ExclusiveMinValue < pI32ValueToCheck) && (pI32ValueToCheck < pI32ExclusiveMaxValue);
            return bolValueIsInIntervalle;
        }

    }
}
