/*
 * Reads cities and mortgage offices from the test database through ILocationDataSource, filtered
 * by postal code and city name.
 */
using System.Data;
using CyteNor.Common.Data;
using Xunit;

namespace CyteNor.Tests.Database
{
    public class cLocationDataSourceTests
    {
        private readonly ILocationDataSource _Location;

        public cLocationDataSourceTests()
        {
            // Reading ConnectionString runs the static constructor of cTestDatabase, so the config
            // copy exists before the provider builds its data source.
            Assert.NotNull(cTestDatabase.ConnectionString);
            _Location = new cDataSourceProvider().LocationDataSource;
        }

        [Fact]
        public void CityAndMortgagesOfficeAreReadByPosition()
        {
            // The name is given in lowercase yet matches the uppercase stored value.
            DataTable dtb = _Location.GetCityAndMortgagesOfficeList(FieldSelectionFilter.EQUALS, "44800", FieldSelectionFilter.EQUALS, "saint-herblain");
            // Columns come in this fixed order: postal code, city, INSEE code, office code, office
            // name, then a last code.
            Assert.Equal(new object[] { "44800", "SAINT-HERBLAIN", "44162", "4404P02", "NANTES 2 BUREAU", "4402" }, dtb.Rows[0].ItemArray);
            Assert.Equal(1, dtb.Rows.Count);
        }

        [Theory]
        [InlineData(FieldSelectionFilter.EQUALS, "Rennes", 1)]
        [InlineData(FieldSelectionFilter.BEGINSWITH, "saint", 3)]
        [InlineData(FieldSelectionFilter.CONTAINS, "DENIS", 2)]
        [InlineData(FieldSelectionFilter.ENDSWITH, "es", 3)]
        [InlineData(FieldSelectionFilter.EQUALS_LIKE, "SAINT-_ERBLAIN", 1)]
        [InlineData(FieldSelectionFilter.EQUALS, "", 8)]
        public void FiltersBecomeSqlConditions(FieldSelectionFilter pFilter, string pStrName, int pI32Rows)
        {
            // A null postal code adds no postal condition, and an empty name with EQUALS returns
            // all 8 rows. EQUALS_LIKE keeps SQL wildcards, so "_" stands for any one character.
            Assert.Equal(pI32Rows, _Location.GetCityAndMortgagesOfficeList(FieldSelectionFilter.EQUALS, null, pFilter, pStrName).Rows.Count);
        }

        [Fact]
        public void SpacesAndDashesCanBeSkipped()
        {
            Assert.Empty(_Location.GetCityAndMortgagesOfficeList(FieldSelectionFilter.BEGINSWITH, "44", FieldSelectionFilter.CONTAINS, "saint herb", false).Rows);
            // Passing true here lets the space in "saint herb" match the dash in SAINT-HERBLAIN.
            // With false, the same search finds nothing.
            Assert.Single(_Location.GetCityAndMortgagesOfficeList(FieldSelectionFilter.BEGINSWITH, "44", FieldSelectionFilter.CONTAINS, "saint herb", true).Rows);
        }

        [Fact]
        public void MortgageOfficeCodeIsLookedUpByInseeCode()
        {
            Assert.Equal("3504P01", _Location.GetCityChCodeFromInseeCode("35238"));
            // Alsace-Moselle has no mortgage office.
            Assert.Equal(string.Empty, _Location.GetCityChCodeFromInseeCode("67482"));
        }
    }
}
