using System.Text;
using System.Text.RegularExpressions;

namespace CyteNor.Common.Calculation
{
    public static class cMaths
    {
        /// <summary>
        /// The second character of 1.2 formatted in the current culture is that culture's decimal
        /// separator, such as ',' under French settings. It is read once, when the type is first
        /// used.
        /// </summary>
        static readonly char cDECIMAL_SEPATOR = 1.2f.ToString()[1];
        /// <summary>
        /// The pattern allows an optional sign and spaces inside either number, with '.' or ',' as
        /// the separator. Leading zeros are rejected except for a lone 0. A denominator of 0 is
        /// accepted.
        /// </summary>
        static readonly Regex reFRACTION =  new Regex(@"^\s*[+-]?\s*(([1-9][0-9\s]*)|0)([.,][0-9\s]*)?/\s*[+-]?\s*(([1-9][0-9\s]*)|0)([.,][0-9\s]*)?$");

        public static void ExtractFractionParts(string pStrText, out double? oDblNumerator, out string oStrNumeratorDecimalDigitsFormat, out double? oDblDenominator, out string oStrDenominatorDecimalDigitsFormat)
        {
            oDblNumerator = null;
            oStrNumeratorDecimalDigitsFormat = null;
            oDblDenominator = null;
            oStrDenominatorDecimalDigitsFormat = null;

            if (null != pStrText && reFRACTION.IsMatch(pStrText))
            {
                //chiffre avant le point décimal 
                //et après si existe
                //car - si ne précède pas le chiffre du numérateur (on veut une quote-part positive), 
                //et suivi de 0 ou plusieurs chaine blanche + un seul séparateur décimal + au moins un chiffre (sinon on autorise le texte d'un nombre non correct)
                StringBuilder[] sbCalcul = new StringBuilder[2];
                sbCalcul[0] = new StringBuilder();
                sbCalcul[1] = new StringBuilder();
                int i32Index = 0;
                char cCarac;
                double dblNumerator, dblDenominator;
                int i32DecimalSeparatorIndexOnNumerator, i32DecimalSeparatorIndexOnDenominator;

                //supprimer les espaces de la chaine
                //remplacer le séparateur décimal par celui de la culture courante

                foreach (char c in pStrText.ToCharArray())
                {
                    cCarac = c;
                    if ('0' <= cCarac && cCarac <= '9')
                    {
                        //rajoute le chiffre
                        sbCalcul[i32Index].Append(cCarac);
                    }
                    //caractères invariants
                    else if (cCarac == '.' || cCarac == ',')
                    {
                        //rajoute le séparateur décimal courant
                        sbCalcul[i32Index].Append(cDECIMAL_SEPATOR);
                    }
                    else if (cCarac == '-')
                    {
                        //rajoute le signe négatif
                        sbCalcul[i32Index].Append('-');
                    }
                    else if (cCarac == '/')
                    {
                        // on se déplace vers le dénominateur
                        i32Index++;
                    }
                }

                string strNum = sbCalcul[0].ToString();
                string strDenom = sbCalcul[1].ToString();
                if (double.TryParse(strNum, out dblNumerator)
                    && double.TryParse(strDenom, out dblDenominator))
                {
                    // The sign moves to the numerator, so "3/-4" gives -3 and 4. A denominator of
                    // 0 passes through unchanged.
                    if (dblDenominator < 0)
                    {
                        dblNumerator = -dblNumerator;
                        dblDenominator = -dblDenominator;
                    }

                    oDblNumerator = dblNumerator;
                    i32DecimalSeparatorIndexOnNumerator = strNum.IndexOf(cDECIMAL_SEPATOR);
                    // The format keeps the number of decimals typed. "1,50" gives "0.00", and "3"
                    // gives "0".
                    if (i32DecimalSeparatorIndexOnNumerator > 0)
                    {
                        oStrNumeratorDecimalDigitsFormat = string.Format("0.{0}", new string('0', strNum.Length - i32DecimalSeparatorIndexOnNumerator - 1));
                    }
                    else
                    {
                        oStrNumeratorDecimalDigitsFormat = "0";
                    }

                    oDblDenominator = dblDenominator;
                    i32DecimalSeparatorIndexOnDenominator = strDenom.IndexOf(cDECIMAL_SEPATOR);
                    if (i32DecimalSeparatorIndexOnDenominator > 0)
                    {
                        oStrDenominatorDecimalDigitsFormat = string.Format("0.{0}", new string('0', strDenom.Length - i32DecimalSeparatorIndexOnDenominator - 1));
                    }
                    else
                    {
                        oStrDenominatorDecimalDigitsFormat = "0";
                    }
                }
            }
        }

    }
}
