/*
 * Checks that decimal values turned into text, by the query builder and by the decimal converter,
 * keep a point as separator and lose no digits.
 */
using CyteNor.Common.Core;
using CyteNor.Common.Data;
using Xunit;

namespace CyteNor.Tests.Common
{
    /// <summary>
    /// The run takes the French culture, whose decimal separator is a comma.
    /// </summary>
    public class cDecimalTextTests
    {
        [Fact]
        public void QueryValuesAreListedWithAPointInDecimals()
        {
            cQueryStringBuilder query = new cQueryStringBuilder();
            query.Append(1.5m);
            query.Append(2);
            query.Append("l'acte");
            // Values are joined by commas and decimals keep a point. A text value is quoted, with
            // its inner apostrophe doubled.
            Assert.Equal("1.5,2,'l''acte'", query.ToString());
        }

        [Fact]
        public void DecimalTextKeepsAllItsDigits()
        {
            decimal decValue;
            Assert.True(cFormatDecimalConverter.strToDecimal("1.239", out decValue));
            Assert.Equal(1.239m, decValue);
        }
    }
}
