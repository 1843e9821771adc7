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
        }
    }
}
