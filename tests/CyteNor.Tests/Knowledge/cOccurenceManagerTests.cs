/*
 * Tests how occurrence names are handled. Names starting with "RO" are computed from the data
 * manager instead of stored, and any other name is passed to SetValue. A fake data manager records
 * every call in _lstAppels as the method name with its arguments joined by commas, and it answers
 * three methods with fixed values. xUnit builds a new instance for each test, so the list starts
 * empty each time.
 */
using System.Collections.Generic;
using CyteNor.Knowledge.DataManager;
using Xunit;

namespace CyteNor.Tests.Knowledge
{
    public class cOccurenceManagerTests
    {
        private readonly List<string> _lstAppels = new List<string>();

        private IDataManager _DataManager()
        {
            // Context "05" has three occurrences and any other context has none. The building
            // count answers 7, SetValue succeeds and any other call returns null.
            return cFakeProxy<IDataManager>.Create((pStrMethode, pArgs) =>
            {
                _lstAppels.Add(pStrMethode + "(" + string.Join(",", pArgs) + ")");
                switch (pStrMethode)
                {
                    case "GetOccurencesByContext":
                        return (string)pArgs[0] == "05" ? new List<string> { "1", "2", "3" } : new List<string>();
                    case "i32ComputeBuildingReservedOccurence":
                        return 7;
                    case "SetValue":
                        return ERROR_CODE.NO_ERROR;
                }
                return null;
            });
        }

        [Fact]
        public void i32GetComputeOccurence_CountsStandardOnesAndHandsBuildingOnesOn()
        {
            IDataManager dataManager = _DataManager();

            // "RO05" counts the occurrences of context "05", giving 3. "ROX12" passes "12" as the
            // context and finds none. The building-count name is passed on with its index and
            // context, and "RO21" gives -1 without calling anything, as the recorded calls show.
            Assert.Equal(3, cOccurenceManager.i32GetComputeOccurence("RO05", "", "", dataManager, ""));
            Assert.Equal(0, cOccurenceManager.i32GetComputeOccurence("ROX12", "", "", dataManager, ""));
            Assert.Equal(7, cOccurenceManager.i32GetComputeOccurence(IMMEUBLE_OCCURENCES_RESERVEES.NOMBRE_DIMMEUBLES, "1", "ctx", dataManager, ""));
            Assert.Equal(-1, cOccurenceManager.i32GetComputeOccurence("RO21", "", "", dataManager, ""));
            Assert.Equal(new[] { "GetOccurencesByContext(05)", "GetOccurencesByContext(12)", "i32ComputeBuildingReservedOccurence(RO@NBIM,1,ctx)" }, _lstAppels);
        }

        [Fact]
        public void SetOccurence_StoresAllButStandardCounts()
        {
            IDataManager dataManager = _DataManager();

            // Storing a computed name fails with UNDEFINE_ERROR and makes no call at all. Any
            // other name reaches SetValue, where null arguments show as nothing between the
            // commas.
            Assert.Equal(ERROR_CODE.UNDEFINE_ERROR, cOccurenceManager.SetOccurence("RO01", "", "4", dataManager, "V"));
            Assert.Empty(_lstAppels);
            Assert.Equal(ERROR_CODE.NO_ERROR, cOccurenceManager.SetOccurence("VZMTPRIX", "2", "1000", dataManager, "V"));
            Assert.Equal("SetValue(VZMTPRIX,2,,,1000,,V,)", Assert.Single(_lstAppels));
        }

        [Theory]
        [InlineData(IMMEUBLE_OCCURENCES_RESERVEES.NOMBRE_DE_FICHES_TECHNIQUES, true)]
        [InlineData("RO20", true)]
        [InlineData("RO", false)]
        [InlineData("ro05", false)]
        [InlineData(null, false)]
        public void BolIsComputeOccurence_KnowsTheReservedNames(string pStrOccurence, bool pBolReservee)
        {
            // Reserved names are matched case-sensitively: "ro05" and a bare "RO" are not
            // reserved, and null gives false rather than throwing.
            Assert.Equal(pBolReservee, cOccurenceManager.BolIsComputeOccurence(pStrOccurence));
        }
    }
}
