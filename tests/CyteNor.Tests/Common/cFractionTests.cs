/*
 * Checks the fraction helpers. ExtractFractionParts splits a fraction text into signed numbers and
 * their display formats, and cFraction parses, prints, rejects bad input and compares.
 */
using System;
using CyteNor.Common.Calculation;
using CyteNor.Common.ComposantGenerique;
using Xunit;

namespace CyteNor.Tests.Common
{
    public class cFractionTests
    {
        [Fact]
        public void FractionTextIsSplit()
        {
            double? dblNumerator, dblDenominator;
            string strNumeratorFormat, strDenominatorFormat;
            // For " 1,50 / -4" the comma is read as the decimal separator and the spaces are
            // ignored. The denominator's minus sign moves to the numerator, giving -1.5 with
            // format "0.00" (two decimals, as written) and 4 with format "0".
            cMaths.ExtractFractionParts(" 1,50 / -4", out dblNumerator, out strNumeratorFormat, out dblDenominator, out strDenominatorFormat);
            Assert.Equal(-1.5, dblNumerator);
            Assert.Equal("0.00", strNumeratorFormat);
            Assert.Equal(4, dblDenominator);
            Assert.Equal("0", strDenominatorFormat);

            // A numerator written with a leading zero leaves both parts null.
            cMaths.ExtractFractionParts("01/2", out dblNumerator, out strNumeratorFormat, out dblDenominator, out strDenominatorFormat);
            Assert.Null(dblNumerator);
            Assert.Null(dblDenominator);
        }

        [Fact]
        public void FractionsAreParsedAndCompared()
        {
            cFraction fraction = cFraction.Parse(" 3 / -4");
            Assert.Equal(-3, fraction.dNumerator);
            Assert.Equal(4, fraction.dDenominator);
            Assert.Equal("-3/4", fraction.ToString());
            Assert.Equal(1.5, cFraction.Parse("1,5/1").dValue);

            // Parse gives null rather than throwing for a zero denominator or a non-numeric part,
            // while the constructor throws on a zero denominator.
            Assert.Null(cFraction.Parse("1/0"));
            Assert.Null(cFraction.Parse("a/2"));
            Assert.False(cFraction.TryParse("", out fraction));
            Assert.Throws<DivideByZeroException>(() => new cFraction(1, 0));

            // CompareTo goes by value, so 1/2 and 2/4 compare as 0. Equals is not value equality:
            // it fails for 1/2 against 2/4 but holds for -1/-2 against 1/2.
            Assert.Equal(0, new cFraction(1, 2).CompareTo(new cFraction(2, 4)));
            Assert.False(new cFraction(1, 2).Equals(new cFraction(2, 4)));
            Assert.True(new cFraction(-1, -2).Equals(new cFraction(1, 2)));
        }
    }
}
