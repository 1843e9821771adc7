/*
 * Round-trips the currency list and the office settings through XML files placed in subfolders
 * that do not exist yet, so each Serialize call must create its folder before writing.
 */
using System.IO;
using CyteNor.Common.Etude;
using CyteNor.Common.Money;
using CyteNor.DataManager.Engine.BAL;
using CyteNor.DataManager.Engine.BAL.Etude;
using Xunit;

namespace CyteNor.Tests.Engine
{
    /// <summary>
    /// Currencies and office settings kept as XML files.
    /// </summary>
    public class cSettingsManagersTests : cTempFolderTest
    {
        [Fact]
        public void Moneys_RoundTripThroughAFileCreatedWithItsFolder()
        {
            cMoneyList monnaies = new cMoneyList() { StrDefaultMoneyCode = "EUR" };
            monnaies.LstMoney.Add(new cMoney("EUR", "euro", "euros", "EUR", "€", 1m) { BolHasDecimal = true });
            monnaies.LstMoney.Add(new cMoney("XPF", "franc CFP", "francs CFP", "XPF", "F", 119.33m));
            string strFichier = Path.Combine(_strDossier, "monnaies", "moneys.xml");

            // The conversion factor survives and BolHasDecimal reads back false when never set;
            // the overload without a path returns the XML text, and a missing file gives null
            // instead of throwing.
            Assert.True(cMoneyManager.SerializeMoney(monnaies, strFichier));
            cMoneyList relues = cMoneyManager.DeserializeMoney(strFichier);
            Assert.Equal("euro", relues.GetDefaultMoney().StrFullName);
            Assert.Equal(119.33m, relues.GetMoney("XPF").DecConversion);
            Assert.False(relues.GetMoney("XPF").BolHasDecimal);
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?><moneys ", cMoneyManager.SerializeMoney(monnaies));
            Assert.Null(cMoneyManager.DeserializeMoney(Path.Combine(_strDossier, "absent.xml")));
        }

        [Fact]
        public void OfficeSettings_RoundTripThroughAFileCreatedWithItsFolder()
        {
            string strFichier = Path.Combine(_strDossier, "etude", "parametres.xml");

            // The default settings carry known values checked after reading back; a truncated file
            // then makes Deserialize return null.
            Assert.True(cEtudeManager.Serialize(cParametres.GetDefaultCParametresInstance(), strFichier));
            cParametres parametres = cEtudeManager.Deserialize(strFichier);
            Assert.Equal(123456789u, parametres.Demandeur.ui32Crpcen);
            Assert.Equal("99999", parametres.Adresse.strCodePostal);
            File.WriteAllText(strFichier, "<cParametres>");
            Assert.Null(cEtudeManager.Deserialize(strFichier));
        }
    }
}
