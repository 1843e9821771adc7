/*
 * Exercises cFormating in two passes: CheckValue checks a typed deed value and rewrites it in
 * place for storage, and bolFormatValue turns a stored value into the text written in the deed.
 * The format code picks the kind of value: D dates, M amounts, C areas, E thousandths, P ranks, Y
 * bracketed text and L numbers in words. Amount formats need a currency list, so every formatting
 * call goes through _Monnaies, which builds a fresh list each time.
 */
using CyteNor.Common.Money;
using CyteNor.DataManager.Engine.BAL;
using CyteNor.Knowledge.DataManager;
using Xunit;

namespace CyteNor.Tests.Engine
{
    /// <summary>
    /// The deed values are typed and written the French way: the tests run in fr-FR, as the
    /// program does. Tens from twenty to ninety-nine are left out, because spelling them asks the
    /// application for its country (Belgian "septante").
    /// </summary>
    public class cFormatingTests
    {
        /// <summary>
        /// EUR is the default with a conversion factor of 1 and CHF has 1.5, which matches the
        /// counter-value row expecting 200 euros to be written as three hundred Swiss francs (200 ×
        /// 1.5 = 300).
        /// </summary>
        private static cMoneyList _Monnaies()
        {
            cMoneyList monnaies = new cMoneyList();
            // Only EUR is given cent names, and the amount with a decimal part relies on them to
            // write "ET DIX CENTIMES".
            monnaies.LstMoney.Add(new cMoney("EUR", "euro", "euros", "EUR", "€", 1m) { StrCentName = "centime", StrCentNamePlurial = "centimes", BolHasDecimal = true });
            monnaies.LstMoney.Add(new cMoney("CHF", "franc suisse", "francs suisses", "CHF", "FS", 1.5m) { BolHasDecimal = true });
            monnaies.StrDefaultMoneyCode = "EUR";
            return monnaies;
        }

        /// <summary>
        /// Asserts that formatting succeeded before handing back the text, so the tests only
        /// compare the output and a refused value fails here.
        /// </summary>
        private static string _Format(string pStrValeur, string pStrFormat)
        {
            string strResultat = null;
            Assert.True(cFormating.bolFormatValue(pStrValeur, pStrFormat, ref strResultat, _Monnaies()));
            return strResultat;
        }

        /// <summary>
        /// Each row gives the typed value, the format code and what CheckValue must leave in its
        /// ref argument: dates are reordered year first, spaces in amounts, the ordinal suffix and
        /// the brackets are stripped, areas and thousandths are kept as typed, and blank input
        /// becomes an empty string.
        /// </summary>
        [Theory]
        [InlineData("17122005", "D1", "20051217")]
        [InlineData("12/2005", "D2", "200512")]
        [InlineData("1 250 000", "M0", "1250000")]
        [InlineData("1ha 20a 5ca", "C1", "1ha 20a 5ca")]
        [InlineData("12,5/1000", "E1", "12,5/1000")]
        [InlineData("3EME", "P1", "3")]
        [InlineData("(FRANCE)", "Y1", "FRANCE")]
        [InlineData("  ", "D1", "")]
        public void CheckValue_AcceptsAndStoresDeedValues(string pStrValeur, string pStrFormat, string pStrStockee)
        {
            Assert.Equal(ERROR_CODE.NO_ERROR, cFormating.CheckValue(ref pStrValeur, pStrFormat));
            Assert.Equal(pStrStockee, pStrValeur);
        }

        /// <summary>
        /// Covers an impossible day, a month above twelve, three decimals on an amount, a negative
        /// area, an unknown area unit, a zero denominator and a non-numeric rank, each with its own
        /// error code.
        /// </summary>
        [Theory]
        [InlineData("32122005", "D1", ERROR_CODE.ERROR_FORMAT_DATE)]
        [InlineData("13/2005", "D1", ERROR_CODE.ERROR_FORMAT_DATE)]
        [InlineData("1234,567", "M1", ERROR_CODE.ERROR_FORMAT_MONTANT)]
        [InlineData("-3", "C1", ERROR_CODE.ERROR_FORMAT_CONTENANCE)]
        [InlineData("12c", "C1", ERROR_CODE.ERROR_FORMAT_CONTENANCE)]
        [InlineData("12/0", "E1", ERROR_CODE.ERROR_FORMAT_MILLIEME)]
        [InlineData("2B", "P1", ERROR_CODE.ERROR_FORMAT_QUANTIEME)]
        public void CheckValue_RefusesAMistypedValueAndLeavesItAsTyped(string pStrValeur, string pStrFormat, ERROR_CODE pErreur)
        {
            // Copies the input so the test can check that a refused value is not rewritten through
            // the ref argument.
            string strSaisie = pStrValeur;
            Assert.Equal(pErreur, cFormating.CheckValue(ref strSaisie, pStrFormat));
            Assert.Equal(pStrValeur, strSaisie);
        }

        [Fact]
        public void FormatValue_WritesDatesForTheDeed()
        {
            // D1 accepts a slashed full date and a year-month value, the latter written without a
            // day; D2 to D7 spell parts in words, and the trailing and doubled spaces in the
            // expected strings must match exactly.
            Assert.Equal("17 DÉCEMBRE 2005", _Format("17/12/2005", "D1"));
            Assert.Equal("DÉCEMBRE 2005", _Format("200512", "D1"));
            Assert.Equal("L'AN DEUX MIL CINQ  LE DIX SEPT DÉCEMBRE", _Format("20051217", "D2"));
            Assert.Equal("DIX SEPT DÉCEMBRE DEUX MIL CINQ ", _Format("20051217", "D3"));
            Assert.Equal("DIX SEPT DÉCEMBRE 2005", _Format("20051217", "D4"));
            Assert.Equal("DIX SEPT DÉCEMBRE", _Format("20051217", "D5"));
            Assert.Equal("L'AN DEUX MILLE CINQ ", _Format("20051217", "D6"));
            Assert.Equal("L'AN DEUX MIL CINQ ", _Format("20051217", "D7"));
            // These two rows check that eighty-one and ninety-one are joined without "ET".
            Assert.Equal("L'AN MIL NEUF CENT QUATRE-VINGT UN ", _Format("19810615", "D7"));
            Assert.Equal("L'AN MIL NEUF CENT QUATRE-VINGT ONZE ", _Format("19910615", "D7"));
        }

        [Fact]
        public void FormatValue_KeepsADateOfUnknownLengthAndReportsIt()
        {
            string strResultat = null;
            // A five-digit value matches no date layout, so bolFormatValue returns false and
            // leaves the input as the result; no currency list is needed, so null is passed.
            Assert.False(cFormating.bolFormatValue("17122", "D1", ref strResultat, null));
            Assert.Equal("17122", strResultat);
        }

        [Fact]
        public void FormatValue_WritesAmountsInWordsWithTheirCounterValue()
        {
            // M0 writes the figure with two decimals; M1 writes words, with "D'" before the
            // currency after a round million and a trailing currency code switching currency; M3
            // adds figure and code in brackets; M4 leaves the currency name out, hence the double
            // space; M6 and M8 use the code and the symbol.
            Assert.Equal("200,00", _Format("200", "M0"));
            Assert.Equal("MILLE CINQ CENTS EUROS ET DIX CENTIMES", _Format("1500,10", "M1"));
            Assert.Equal("DEUX MILLIONS D'EUROS", _Format("2000000", "M1"));
            Assert.Equal("TROIS CENTS FRANCS SUISSES", _Format("300 CHF", "M1"));
            Assert.Equal("DEUX CENTS EUROS (200,00 EUR)", _Format("200", "M3"));
            Assert.Equal("DEUX CENTS  (200)", _Format("200", "M4"));
            Assert.Equal("200,00 EUR", _Format("200", "M6"));
            Assert.Equal("200,00 €", _Format("200", "M8"));
            // The CCHF suffix after M1 asks for a counter-value in CHF, derived with the listed
            // conversion factor.
            Assert.Equal("DEUX CENTS EUROS SOIT UNE CONTRE-VALEUR DE TROIS CENTS FRANCS SUISSES", _Format("200", "M1CCHF"));
        }

        [Fact]
        public void FormatValue_WritesAreasRanksAndNumbersInWords()
        {
            // C1 reads five packed digits as hectares, ares and centiares padded to two digits, C2
            // takes slash-separated parts, C3 joins words and figures, and C4 totals square
            // metres: 5 ares and 5 centiares make 505.
            Assert.Equal("01HA 15A 05CA", _Format("11505", "C1"));
            Assert.Equal("UN HECTARE QUINZE ARES CINQ CENTIARES", _Format("01/15/05", "C2"));
            Assert.Equal("UN HECTARE QUINZE ARES CINQ CENTIARES (01HA 15A 05CA)", _Format("11505", "C3"));
            Assert.Equal("505 M²", _Format("0ha 5a 5ca", "C4"));
            // E1 writes the share in words, P2 the ordinal, and L the number in lower case with a
            // trailing space.
            Assert.Equal("DOUZE MILLIÈMES", _Format("12/1000", "E1"));
            Assert.Equal("TROISIÈME", _Format("3", "P2"));
            Assert.Equal("deux cent quinze ", _Format("215", "L"));
        }
    }
}
