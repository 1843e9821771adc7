/*
 * Checks how cAdresse splits free-text addresses into number, extension, street type, street,
 * second line, postcode and town, and joins them back. Static helpers split a mortgage office name
 * into town and number and classify departments. CheckCityCoherency matches postcode and town
 * against a location source, here an in-memory table of three towns served through a proxy, and
 * fills in the commune code, department and mortgage office.
 */
using System;
using System.Data;
using System.Linq;
using CyteNor.Common.Data;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.DAL;
using Xunit;

namespace CyteNor.Tests.Immeuble
{
    public class cAdresseTests
    {
        #region Découpage et affichage

        [Fact]
        public void Parse_SplitsAFreeTextAddressAndToStringJoinsItBack()
        {
            // Lines split on CRLF: the first gives number, extension, type and street, a middle
            // line becomes strLigne2, and the last gives postcode and town, with the town
            // upper-cased.
            cAdresse adresse = cAdresse.Parse("12 bis avenue Foch\r\nBâtiment A\r\n75016 Paris");

            Assert.Equal("12", adresse.strNumVoie);
            Assert.Equal("bis", adresse.strExtentionVoie);
            Assert.Equal(eTypeVoie.AV, adresse.TypeVoie);
            Assert.Equal("Foch", adresse.strVoie);
            Assert.Equal("Bâtiment A", adresse.strLigne2);
            Assert.Equal("75016", adresse.strCodePostal);
            Assert.Equal("PARIS", adresse.strLocalite);
            // ToString places the given separator between lines and writes the street type label
            // in full.
            Assert.Equal("12 bis avenue Foch / Bâtiment A / 75016 PARIS", adresse.ToString(" / "));
        }

        [Fact]
        public void Parse_ReadsCodesAccentlessLabelsAndOneLineAddresses()
        {
            // A comma also separates lines, a type may be given as its code such as BD, and the
            // town is still split off the postcode.
            cAdresse adresse = cAdresse.Parse("3 BD DE LA LIBERTE, 67000 STRASBOURG");
            Assert.Equal(eTypeVoie.BD, adresse.TypeVoie);
            Assert.Equal("DE LA LIBERTE", adresse.strVoie);
            Assert.Equal("67000", adresse.strCodePostal);

            // Labels match without accents, and a missing number leaves an empty string instead of
            // null.
            adresse = cAdresse.Parse("allee des Chenes");
            Assert.Equal(eTypeVoie.ALL, adresse.TypeVoie);
            Assert.Equal("", adresse.strNumVoie);

            // Two-word types are recognised and taken out of the street name.
            adresse = cAdresse.Parse("5 Chemin communal des Prés");
            Assert.Equal(eTypeVoie.CC, adresse.TypeVoie);
            Assert.Equal("des Prés", adresse.strVoie);

            // With no known type the whole text stays as the street and the type is NON_DEFINI.
            adresse = cAdresse.Parse("Le Clos Fleuri");
            Assert.Equal(eTypeVoie.NON_DEFINI, adresse.TypeVoie);
            Assert.Equal("Le Clos Fleuri", adresse.strVoie);
        }

        [Fact]
        public void Parse_OneLineAddressKeepsTheNumberWithItsStreetAfterAComma()
        {
            // The comma after the number must not split it from its street, unlike the comma
            // before the postcode.
            cAdresse adresse = cAdresse.Parse("12, rue de la Paix, 75002 Paris");

            Assert.Equal("12", adresse.strNumVoie);
            Assert.Equal(eTypeVoie.RUE, adresse.TypeVoie);
            Assert.Equal("de la Paix", adresse.strVoie);
            Assert.Equal("", adresse.strLigne2);
            Assert.Equal("75002", adresse.strCodePostal);
            Assert.Equal("PARIS", adresse.strLocalite);
        }

        #endregion

        #region Règles des bureaux des hypothèques

        [Fact]
        public void MortgageOfficeName_IsSplitIntoTownAndNumber()
        {
            // The cast selects the constructor overload taking a cAdresseCollection.
            cAdresse adresse = new cAdresse((cAdresseCollection)null);
            // Setting the office name fills the derived town, upper-cased, and number; the static
            // extractors keep the case they are given.
            adresse.strNomBureauHypotheque = "Saint Omer 2 Bureau";

            Assert.Equal("SAINT OMER", adresse.strVilleBureauHypotheque);
            Assert.Equal("2", adresse.strNumeroBureauHypotheque);
            Assert.Equal("Calais", cAdresse.ExtraitNomBureauHypotheque("Calais 2 Bureau"));
            Assert.Equal("2", cAdresse.ExtraitNumeroBureauHypotheque("Calais 2 Bureau"));
        }

        /// <summary>
        /// Each row gives a department, whether it is in Alsace-Moselle and whether it has no
        /// mortgage office; "67" counts, "057" does not, and an empty department still reports no
        /// office.
        /// </summary>
        [Theory]
        [InlineData("67", true, true)]
        [InlineData("057", false, false)]
        [InlineData("988", false, true)]
        [InlineData("976", false, true)]
        [InlineData("", false, true)]
        public void AlsaceMoselleAndOverseasDepartments_HaveNoMortgageOffice(string pStrDepartement, bool pBolAlsaceMoselle, bool pBolSansBureau)
        {
            Assert.Equal(pBolAlsaceMoselle, cAdresse.EstEnAlsaceMoselle(pStrDepartement));
            Assert.Equal(pBolSansBureau, cAdresse.DepartementSansBureauHypotheques(pStrDepartement));
        }

        #endregion

        #region Cohérence ville / code postal

        /// <summary>
        /// Builds the location source: a DataTable with the columns the address code reads, and a
        /// proxy whose handler receives each call's method name and arguments.
        /// </summary>
        private static ILocationDataSource _Communes()
        {
            DataTable communes = new DataTable();
            foreach (string strColonne in new[] { "CODPOS", "COMLIB", "COMCOD", "DEP", "CSAGES", "NUMECH", "LIBECH" })
                communes.Columns.Add(strColonne);
            communes.Rows.Add("62100", "CALAIS", "62193", "62", "6204P02", "2", "CALAIS 2 BUREAU");
            communes.Rows.Add("67000", "STRASBOURG", "67482", "67", "", "", "");
            communes.Rows.Add("62500", "SAINT-OMER", "62765", "62", "6204P01", "1", "SAINT OMER 1 BUREAU");
            // A null text matches any row; BEGINSWITH compares case-sensitively, and any other
            // filter compares whole values ignoring case.
            Func<FieldSelectionFilter, string, string, bool> correspond = (pFiltre, pStrValeur, pStrTexte) =>
                pStrTexte == null || (pFiltre == FieldSelectionFilter.BEGINSWITH ? pStrValeur.StartsWith(pStrTexte) : string.Equals(pStrValeur, pStrTexte, StringComparison.OrdinalIgnoreCase));
            // Arguments are read as two filter and text pairs, postcode then town; matching rows
            // are copied into a clone so the source table itself is never handed out.
            Func<object[], DataTable> selection = pArgs =>
            {
                DataTable resultat = communes.Clone();
                foreach (DataRow row in communes.Rows.Cast<DataRow>().Where(r => correspond((FieldSelectionFilter)pArgs[0], (string)r["CODPOS"], (string)pArgs[1]) && correspond((FieldSelectionFilter)pArgs[2], (string)r["COMLIB"], (string)pArgs[3])))
                    resultat.ImportRow(row);
                return resultat;
            };
            // A method not listed throws NotSupportedException, so a test fails at once if
            // CheckCityCoherency calls anything else.
            return cFakeProxy<ILocationDataSource>.Create((pStrMethode, pArgs) =>
            {
                switch (pStrMethode)
                {
                    case "GetDistinctCommunes":
                    case "GetCityAndMortgagesOfficeList":
                        return selection(pArgs);
                    case "GetTOPADCityDptCodeFromZipCodeAndName":
                        // Looks up the department for an exact postcode and town; no match gives
                        // an empty string.
                        DataTable ville = selection(new object[] { FieldSelectionFilter.EQUALS, pArgs[0], FieldSelectionFilter.EQUALS, pArgs[1] });
                        return ville.Rows.Count == 0 ? "" : (string)ville.Rows[0]["DEP"];
                }
                throw new NotSupportedException(pStrMethode);
            });
        }

        [Fact]
        public void CheckCityCoherency_CompletesTheTownAndItsMortgageOffice()
        {
            // The lower-case town is corrected, and the commune code is expected without its
            // department prefix: "62193" gives "193".
            cAdresse adresse = cAdresse.Parse("1 rue Royale\r\n62100 calais");

            adresse.CheckCityCoherency(_Communes());

            Assert.Equal("CALAIS", adresse.strLocalite);
            Assert.Equal("193", adresse.strCodeCommune);
            Assert.Equal("62", adresse.strCodeDepartement);
            Assert.Equal("6204P02", adresse.strCodeBureauHypotheque);
            Assert.Equal("CALAIS 2 BUREAU", adresse.strNomBureauHypotheque);
        }

        [Fact]
        public void CheckCityCoherency_MendsAWrongPostcodeAndSkipsAlsaceOffices()
        {
            // A postcode unknown for the town is replaced by the town's own postcode, and its
            // office is filled in.
            cAdresse adresse = cAdresse.Parse("1 place Foch\r\n62999 Saint-Omer");
            adresse.CheckCityCoherency(_Communes());
            Assert.Equal("62500", adresse.strCodePostal);
            Assert.Equal("SAINT OMER 1 BUREAU", adresse.strNomBureauHypotheque);

            // The table has no office for Strasbourg, so the code set by hand must be kept.
            adresse = cAdresse.Parse("2 quai Kléber\r\n67000 Strasbourg");
            adresse.strCodeBureauHypotheque = "6704P01";
            adresse.CheckCityCoherency(_Communes());
            Assert.True(adresse.bolEstEnAlsaceMoselle);
            Assert.Equal("6704P01", adresse.strCodeBureauHypotheque);

            // When neither postcode nor town is found, both are cleared.
            adresse = cAdresse.Parse("Lieu-dit Nulle Part\r\n99999 Nulle Part");
            adresse.CheckCityCoherency(_Communes());
            Assert.Equal("", adresse.strCodePostal);
            Assert.Equal("", adresse.strLocalite);
        }

        #endregion
    }
}
