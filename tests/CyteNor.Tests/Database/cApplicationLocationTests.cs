/*
 * Each test gives a location class a postal code and a town or country name, and checks what the
 * database lookup writes back. A found town yields an upper-cased name with department, commune
 * and mortgage-office codes. A country missing from the list yields an error text. The error texts
 * come from _Erreurs in cActeVenteTests, which here returns either an empty string or a numbered
 * error list.
 */
using CyteNor.Common.Exceptions;
using CyteNor.DataManager.Engine.BAL;
using CyteNor.DataManager.Engine.DAL;
using CyteNor.Immeuble.DAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Tests.Start;
using CyteNor.Tests.Teleacte;
using Xunit;

namespace CyteNor.Tests.Database
{
    /// <summary>
    /// The town and country checks of the parts, through the program's application and its
    /// database.
    /// </summary>
    public class cApplicationLocationTests : cStartTest
    {
        [Fact]
        public void VerifieDonneesVille_FillsTheTownFromTheDatabase()
        {
            cVille ville = new cVille { strCodePostal = "97400", strVille = "Saint-Denis" };

            // The call returns the same instance it was given, completed in place.
            Assert.Same(ville, cVille.VerifieDonneesVille(ville, true));
            Assert.Equal("SAINT-DENIS", ville.strVille);
            Assert.Equal("974", ville.strNumeroDepartement);
            Assert.Equal("11", ville.strCodeCommune);
            Assert.Equal("Réunion", ville.strNomDepartement);
            Assert.Equal("9744P01", ville.strCodeSAGES);
            Assert.Equal("SAINT-DENIS 1 BUREAU", ville.strNomBureauHypotheques);
        }

        [Fact]
        public void CheckCityCoherency_FillsTheAddressFromTheDatabase()
        {
            // The conversion to cAdresse is the only call made. It alone fills every field checked
            // below.
            cAdresse adresse = (cAdresse)new cAdresse_Type { strCodePostal = "44800", strLocalite = "saint-herblain" };

            Assert.Equal("SAINT-HERBLAIN", adresse.strLocalite);
            Assert.Equal("162", adresse.strCodeCommune);
            Assert.Equal("44", adresse.strCodeDepartement);
            Assert.Equal("4404P02", adresse.strCodeBureauHypotheque);
            Assert.Equal("NANTES 2 BUREAU", adresse.strNomBureauHypotheque);
        }

        [Fact]
        public void CountryChecks_ReadTheDatabaseCountryList()
        {
            cAdresse_Type adresse = new cAdresse_Type { strCodePostal = "1000", strLocalite = "BRUXELLES", strLibellePays = "Belgique" };
            Assert.Equal(string.Empty, cActeVenteTests._Erreurs(adresse.IsValid, true));
            adresse.strLibellePays = "Atlantide";
            // The part before the colon is empty because the address IsValid takes no name. The
            // unknown country is shown upper-cased.
            Assert.Equal("1°)  : Le pays de l'adresse (ATLANTIDE) est incorrect\r\n\r\n", cActeVenteTests._Erreurs(adresse.IsValid, false));

            cEtat_Civil_Type etatCivil = new cEtat_Civil_Type { strNom = "MARTIN", DateNaissanceForXml = "1950-01-02", strCommuneNaissance = "BERLIN", strLibellePaysNaissance = "ALLEMAGNE" };
            etatCivil.LstPrenom.Add(new cPrenom_Etat_Civil_Type { strNumero = "1", strPrenom = "Jean" });
            // The civil-state IsValid needs a label, so a lambda passes the person's name, which
            // then starts the message.
            Assert.Equal(string.Empty, cActeVenteTests._Erreurs((ref cExceptionBase e) => etatCivil.IsValid(ref e, "MARTIN Jean"), true));
            etatCivil.strLibellePaysNaissance = "Atlantide";
            Assert.Equal("1°) MARTIN Jean : Le pays de naissance (ATLANTIDE) est incorrect\r\n\r\n", cActeVenteTests._Erreurs((ref cExceptionBase e) => etatCivil.IsValid(ref e, "MARTIN Jean"), false));
        }

        [Fact]
        public void UnknownTown_IsReportedAndKeptAsTyped()
        {
            // With false as the second argument, a town the database does not know returns null
            // instead of an instance.
            Assert.Null(cVille.VerifieDonneesVille(new cVille { strCodePostal = "44800", strVille = "Nulle-Part" }, false));

            string strVille = null;
            // The unknown town is still formatted: the V2 format puts the postal code first and
            // upper-cases the name.
            Assert.True(cFormating.bolFormatValue("Nulle-Part 44800", "V2", ref strVille, null));
            Assert.Equal("44800 NULLE-PART", strVille);
        }
    }
}
