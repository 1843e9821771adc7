/*
 * Exercises the small value types of the building data: surfaces in hectares, ares and centiares
 * or in square metres, clamped rates and amounts, wording of floors, and dates read from French
 * text. It also round-trips enum values through their XML codes and labels, and queries the duty
 * catalogue read from an XML file in the test output folder. The tests share no state; only the
 * catalogue test reads a file.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using CyteNor.Common.Xml;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.DAL;
using CyteNor.Immeuble.XML;
using Xunit;

namespace CyteNor.Tests.Immeuble
{
    public class cValeursTests
    {
        #region Surfaces et petites valeurs

        [Fact]
        public void Surface_ConvertsBetweenHectaresAresCentiaresAndSquareMetres()
        {
            bool bolMCarre;
            // bolMCarre reports whether the text was in square metres. One hectare is 10 000 m²,
            // one are 100 m² and one centiare 1 m², so "1 ha 2 a 3 ca" gives 10000 + 200 + 3 =
            // 10203.
            cSurface surface = cSurface.Parse("1 ha 2 a 3 ca", out bolMCarre);

            Assert.False(bolMCarre);
            Assert.Equal(10203, surface.I32MCarre);
            Assert.Equal(10000, cSurface.Parse("1 ha", out bolMCarre).I32MCarre);
            // A missing unit counts as zero: "1 ha 3 ca" is 10000 + 3 = 10003.
            Assert.Equal(10003, cSurface.Parse("1 ha 3 ca", out bolMCarre).I32MCarre);
            Assert.Equal("01 ha 02 a 03 ca", surface.ToStringHaAresCa());
            Assert.Equal(10203, new cSurface(1, 2, 3).I32MCarre);
            // 10203 + 97 = 10300 m², which is 1 ha 3 a 0 ca, so the ares carry from 2 to 3.
            Assert.Equal(3, (surface + new cSurface(97)).i32A);
            Assert.Equal(450, cSurface.Parse("450 m²", out bolMCarre).I32MCarre);
            Assert.True(bolMCarre);
            // The static conversion writes each part on two digits, separated by slashes.
            Assert.Equal("01/02/03", cSurface.strConvertToHaACa(10203));
        }

        [Fact]
        public void Surface_MalformedTextGivesZero()
        {
            bool bolMCarre;

            // Text that doesn't parse, empty text and a negative area all give zero rather than an
            // exception.
            Assert.Equal(0, cSurface.Parse("douze m²", out bolMCarre).I32MCarre);
            Assert.Equal(0, cSurface.Parse("", out bolMCarre).I32MCarre);
            Assert.Equal(0, new cSurface(-5).I32MCarre);
        }

        [Fact]
        public void SmallValues_AreClampedAndWorded()
        {
            // Rates are clamped to the range 0 to 999.999, and amounts to the range 0 to
            // 9999999999.99.
            Assert.Equal(999.999M, new cTaux(5000M).decTaux);
            Assert.Equal(0M, (decimal)new cTaux(-1M));
            Assert.Equal(0M, new cMonetaire_1_10(-5M).decValue);
            Assert.Equal(9999999999.99M, (decimal)new cMonetaire_1_10(12345678901M));
            // Floor 0 is worded as the ground floor, positive floors count up as storeys and
            // negative ones count down as basement levels.
            Assert.Equal("rez-de-chaussée", new cEtage(0M).ToString());
            Assert.Equal("1er étage", new cEtage(1M).ToString());
            Assert.Equal("1er sous-sol", new cEtage(-1M).ToString());
        }

        [Fact]
        public void AutresDates_ReadsFrenchTextSortsAndIndexesTheDates()
        {
            // Both written and numeric day/month/year dates are picked out of the text, then
            // sorted. The February date therefore comes first although it is written second, and
            // dteDerniereDate is the latest. Reading past the last index throws.
            cAutresDates dates = new cAutresDates("12 mars 2008 et 01/02/2008");

            Assert.Equal(2, dates.Count);
            Assert.Equal(new DateTime(2008, 2, 1), dates[0]);
            Assert.Equal(new DateTime(2008, 3, 12), dates.dteDerniereDate);
            Assert.Equal("et les 1er février 2008 et 12 mars 2008", dates.ToString());
            Assert.Throws<ArgumentOutOfRangeException>(() => dates[2]);
        }

        #endregion

        #region Codes et libellés des énumérations

        [Fact]
        public void EnumCodesAndLabels_RoundTrip()
        {
            // Every value must survive a trip through its XML code and through its label, so a
            // value added to an enum without either makes this test fail.
            foreach (eTypeVoie typeVoie in Enum.GetValues(typeof(eTypeVoie)))
            {
                Assert.Equal(typeVoie, cXmlAttributesValues.TypeVoie.FromString(cXmlAttributesValues.TypeVoie.ToString(typeVoie)));
                Assert.Equal(typeVoie, cLibellesEnums.TypeVoie.FromString(cLibellesEnums.TypeVoie.ToString(typeVoie)));
            }
            foreach (eTypeFiche typeFiche in Enum.GetValues(typeof(eTypeFiche)))
            {
                Assert.Equal(typeFiche, cXmlAttributesValues.TypeFiche.FromString(cXmlAttributesValues.TypeFiche.ToString(typeFiche)));
                Assert.NotNull(cTypeFiche.GetLibelle(typeFiche));
                Assert.NotNull(cTypeFiche.GetIcon(typeFiche));
            }
            Assert.Equal("Avenue", cLibellesEnums.TypeVoie.ToString(eTypeVoie.AV));
            // An unknown code returns the fallback the caller passes instead of throwing.
            Assert.Equal(eOuiNonInconnu.INCONNU, cXmlAttributesValues.OuiNonInconnu.FromString("peut-être", eOuiNonInconnu.INCONNU));
            Assert.Equal("Copropriété", cTypeFiche.GetLibelle(eTypeFiche.COPROPRIETE));
        }

        [Fact]
        public void NatureImmeuble_CodesRoundTripAndUnknownOnesAreRejected()
        {
            foreach (eNatureImmeuble nature in Enum.GetValues(typeof(eNatureImmeuble)))
            {
                // Inconnue is left out of the round trip. An empty XML value and an unknown
                // FromJuriWinNature code both throw.
                if (nature != eNatureImmeuble.Inconnue)
                    Assert.Equal(nature, cNatureImmeuble.FromXmlValue(cNatureImmeuble.ToXmlValue(nature)));
            }
            Assert.Equal(eNatureImmeuble.Lotissement, cNatureImmeuble.FromJuriWinNature("L"));
            Assert.True(cNatureImmeuble.IsComplexe(eNatureImmeuble.FicheVolumetrique));
            Assert.False(cNatureImmeuble.IsComplexe(eNatureImmeuble.Lot));
            Assert.Throws<Exception>(() => cNatureImmeuble.FromXmlValue(""));
            Assert.Throws<Exception>(() => cNatureImmeuble.FromJuriWinNature("Z"));
        }

        #endregion

        #region Catalogue des droits

        [Fact]
        public void SerializeDroits_FindsADutyByTypeAndId()
        {
            cSerializeDroits droits;
            // The catalogue is read from Data/Immeuble/droits.xml beside the test assembly, so
            // that file must be copied to the output folder.
            using (XmlTextReader lecteur = new XmlTextReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Immeuble", "droits.xml")))
            {
                droits = (cSerializeDroits)new XmlSerializer(typeof(cSerializeDroits)).Deserialize(lecteur);
            }

            // GetItemByID takes the item id first and the type name second. An id that is absent
            // gives null.
            Assert.Equal("Donation simple", droits.GetItemByID("1", "DONATION").libelle);
            Assert.Equal("1594-0 G", droits.GetTypeByName("VENTE").GetItemByID("2").artcgi);
            Assert.True(droits.GetItemByID("1", "VENTE").BolDefault);
            Assert.Null(droits.GetItemByID("9", "VENTE"));
            // Looking up the type "ECHANGE" returns the type whose TypeName is "VENTE".
            Assert.Equal("VENTE", droits.GetTypeByName("ECHANGE").TypeName);
        }

        #endregion
    }
}
