using System.Reflection;
using CyteNor.Common;
using Xunit;

namespace CyteNor.Tests.Common
{
    public class cRibValidatorTests
    {
        [Fact]
        public void RibKeyIsChecked()
        {
            Assert.True(cRibValidator.ValidateRib("30003", "03620", "00020216907", "50"));
            Assert.False(cRibValidator.ValidateRib("30003", "03620", "00020216907", "51"));
            // Letters of the account stand for digits (Z gives 9), and short parts are padded.
            Assert.True(cRibValidator.ValidateRib("30002", "550", "157841Z", "25"));
        }

        [Fact]
        public void MalformedRibValuesAreRefused()
        {
            Assert.False(cRibValidator.ValidateRib("30003", "03620", "00020216907", ""));
            Assert.False(cRibValidator.ValidateRib("30003", "03620", "0002021690z", "50"));
        }

        [Fact]
        public void IbanKeyIsChecked()
        {
            Assert.True(cRibValidator.ValidateIBAN("30006", "00001", "12345678901", "89", "FR", "76"));
            Assert.False(cRibValidator.ValidateIBAN("30006", "00001", "12345678901", "89", "FR", "77"));
            Assert.True(cRibValidator.ValidateIBAN("30006000011234567890189", "FR", "76"));
            // A remainder of 0 gives key 98; keys under 10 are padded.
            Assert.True(cRibValidator.ValidateIBAN("30006000011234567890084", "FR", "98"));
            Assert.True(cRibValidator.ValidateIBAN("30006000011234567890037", "FR", "09"));
            // No key and no country: nothing to check.
            Assert.True(cRibValidator.ValidateIBAN("30006000011234567890189", "", ""));
            Assert.False(cRibValidator.ValidateIBAN("30006000011234567890189", "FR", ""));
        }

        [Fact]
        public void ModuloOfARemainderOf97IsZero()
        {
            // 000000009 leaves 9, and 9 followed by the last digit 7 makes 97, which is 0 modulo 97.
            MethodInfo findModulo = typeof(cRibValidator).GetMethod("FindModulo", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Equal("0", findModulo.Invoke(null, new object[] { "0000000097" }));
        }
    }
}
