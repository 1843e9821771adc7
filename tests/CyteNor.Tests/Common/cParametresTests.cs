/*
 * Tests the office parameters, EEC countries, currencies and departments. The parameters are
 * checked by an XmlSerializer round trip of the defaults, then by validation. The validation test
 * edits one instance step by step and clears the error list between steps. Each expected code list
 * therefore reflects every change made so far, not only the latest one.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CyteNor.Common.Countries;
using CyteNor.Common.Data;
using CyteNor.Common.Etude;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Money;
using Xunit;

namespace CyteNor.Tests.Common
{
    public class cParametresTests
    {
        [Fact]
        public void OfficeParametersRoundTripAndValidate()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(cParametres));
            StringWriter writer = new StringWriter();
            // The defaults go out to XML text and come back as a new instance, so the asserts
            // below prove the defaults survive serialization.
            serializer.Serialize(writer, cParametres.GetDefaultCParametresInstance());
            cParametres parametres = (cParametres)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(Titre_DemandeurType.SCP, parametres.Demandeur.Titre);
            Assert.Equal(123456789u, parametres.Demandeur.ui32Crpcen);
            Assert.Equal("99999", parametres.Adresse.strCodePostal);
            Assert.True(parametres.bFraisPerceptionDepot);

            // The example numbers hold spaces, which the ten-digit rule refuses.
            List<cTeleacteException> lstErrors = new List<cTeleacteException>();
            // IsValid returns true here even though it reports two codes, so callers must read the
            // list as well as the result. The order of the codes is part of the expectation.
            Assert.True(parametres.IsValid(ref lstErrors));
            Assert.Equal(new uint[] { 17, 16 }, lstErrors.Select(e => e.ErrorCode));

            lstErrors.Clear();
            parametres.Demandeur.strCommune = string.Empty;
            parametres.Adresse = new cAdresse { strCodePostal = "7500A", strNumLib = "1 rue Haute", strCommune = "PARIS", strEmail = "pas-un-email" };
            // The result is ignored here. Only the three codes, in the order IsValid adds them,
            // are checked.
            parametres.IsValid(ref lstErrors);
            Assert.Equal(new uint[] { 2, 18, 13 }, lstErrors.Select(e => e.ErrorCode));

            // A CRPCEN left at 0 and a commune holding a character outside the norm are refused.
            lstErrors.Clear();
            // The empty requester commune and the address email from the step before are left in
            // place, so this list mixes codes from both steps.
            parametres.Demandeur.ui32Crpcen = 0;
            parametres.Adresse.strCodePostal = "75001";
            parametres.Adresse.strCommune = "PARIS%";
            parametres.IsValid(ref lstErrors);
            Assert.Equal(new uint[] { 2, 3, 14, 18 }, lstErrors.Select(e => e.ErrorCode));
        }

        [Fact]
        public void CountriesAreReadFromTheirList()
        {
            string strPath = Path.GetTempFileName();
            // A two-country list in the same element and attribute names the manager reads.
            File.WriteAllText(strPath, "<pays-cee-liste><pays-cee nom=\"France\" code=\"FR\"/><pays-cee nom=\"Belgique\" code=\"BE\"/></pays-cee-liste>");
            cListPaysCee pays = cPaysCeeManager.Deserialize(strPath);
            Assert.Equal("Belgique", pays.FindCountryFromCode("BE").StrName);
            Assert.Equal("FR", pays.FindCountryFromName("France").StrCode);
            // An unknown name gives null rather than an exception.
            Assert.Null(pays.FindCountryFromName("Italie"));
            Assert.True(new FRANCE().CompareName("FRANCE"));
            File.WriteAllText(strPath, "<pays-cee-liste>");
            // A truncated file makes Deserialize return null instead of throwing.
            Assert.Null(cPaysCeeManager.Deserialize(strPath));
        }

        [Fact]
        public void MoneysAreConverted()
        {
            cMoneyList moneys = (cMoneyList)new XmlSerializer(typeof(cMoneyList)).Deserialize(new StringReader(
                "<moneys><default>EUR</default><money><code>EUR</code><full-name>Euro</full-name><conversion>1</conversion><decimal>true</decimal></money>"
                + "<money><code>FRF</code><full-name>Franc</full-name><conversion>6.55957</conversion></money></moneys>"));
            Assert.Equal("Euro (EUR)", moneys.GetDefaultMoney().ToString());
            // The amount is multiplied by the rate: 100 × 6.55957 = 655.957.
            Assert.Equal(655.957m, new cMoneyAmount(moneys.GetMoney("FRF"), 100m).GetConvertedAmount());
            // Currency codes match case-sensitively, so lowercase "frf" finds nothing.
            Assert.Null(moneys.GetMoney("frf"));
        }

        [Fact]
        public void DepartementsAreLookedUp()
        {
            Assert.Equal("Corse-du-Sud", cDepartments.GetDepartmentName("2A"));
            Assert.Equal("75", cDepartments.GetDepartmentNumber("Paris"));
            // An unknown code gives an empty string, not null.
            Assert.Equal(string.Empty, cDepartments.GetDepartmentName("00"));
            // ToString formats as "number - name", and the list starts with department 01.
            Assert.Equal("01 - Ain", cDepartments.Departments[0].ToString());
        }
    }
}
