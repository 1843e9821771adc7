/*
 * Tests the pieces of data entry behind the deed sections. These are dates written as numbers or
 * in French words, sums, marriage regimes recognised in free text, the code and label pairs of the
 * preview's choice lists, and the lock file kept beside an exchange file. Each test builds its own
 * objects. Only the lock test touches the disk, using a unique name under the temp folder that it
 * deletes at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;
using CyteNor.Immeuble.BAL;
using CyteNor.Teleacte.Base.BAL;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Xml.Flux;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte2008.Managers;
using Xunit;

namespace CyteNor.Tests.Teleacte
{
    /// <summary>
    /// What the user types into a section (dates, sums, a marriage regime in free text), the
    /// choice lists of the preview, and the lock of an exchange file.
    /// </summary>
    public class cSaisieTests
    {
        [Fact]
        public void DateSection_WritesAndReadsBackTheDateInWords()
        {
            // "NumericDate" reads year-month-day or year-month, and a separator passed as the
            // third argument makes it read day/month/year. FormatedDate writes the day on two
            // digits and the month in French with a capital; a date without a day gives only month
            // and year.
            cDateSection numerique = new cDateSection("2012-03-05", "NumericDate");
            Assert.Equal("05 Mars 2012", numerique.FormatedDate);
            Assert.Equal("Mars 2012", new cDateSection("2012-03", "NumericDate").FormatedDate);
            Assert.Equal("05 Mars 2012", new cDateSection("05/03/2012", "NumericDate", '/').FormatedDate);

            // "StringDate" works the other way round: French words become an ISO date, and a month
            // without a day becomes year-month.
            cDateSection texte = new cDateSection("5 mars 2012", "StringDate");
            Assert.Equal("2012-03-05", texte.Date);
            Assert.Equal("05 Mars 2012", texte.FormatedDate);
            Assert.Equal("2012-08", new cDateSection("août 2012", "StringDate").Date);

            // The default date of an unset field counts as no date.
            Assert.Equal(string.Empty, new cDateSection("0001-01-01", "NumericDate").FormatedDate);
        }

        [Fact]
        public void DateSection_AMalformedDateGivesTheFormatMessage()
        {
            cExceptionBase erreurs = null;
            // IsValid adds one child error per failure to erreurs, which it receives by ref and
            // creates when it is null. A valid date adds nothing, so one child remains after the
            // second call. An unknown month word fails whether or not a day is given.
            Assert.False(new cDateSection("32 trucs 2012 bis", "StringDate").IsValid(ref erreurs, "Date"));
            Assert.Equal("La chaine de caractère sélectionnée n'est pas au bon format.", erreurs.LstChildrenException[0].strDescription);
            Assert.True(new cDateSection("12 Juin 2010", "StringDate").IsValid(ref erreurs, "Date"));
            Assert.Single(erreurs.LstChildrenException);
            Assert.False(new cDateSection("12 trucs 2012", "StringDate").IsValid(ref erreurs, "Date"));
            Assert.False(new cDateSection("trucs 2012", "StringDate").IsValid(ref erreurs, "Date"));
        }

        [Fact]
        public void SommeSection_FormatsTheAmountAndRejectsText()
        {
            cSommeSection somme = new cSommeSection("150000.5", true);
            Assert.Equal("150000.5", somme.Somme);
            // FormatedAmount uses the current culture's "N" format, so the expected text is built
            // the same way rather than written out, and the test holds under any culture. An
            // analyser built from the section shows the same text.
            Assert.Equal(150000.5m.ToString("N"), somme.FormatedAmount);
            Assert.Equal(somme.FormatedAmount, new cDecimalToAnalyze(somme).StrFormatedValueToDisplay);

            // Here erreurs starts as an existing error with no children, and one refused sum adds
            // exactly one.
            cExceptionBase erreurs = new cStringBaseException(0);
            Assert.False(new cSommeSection("cent euros").IsValid(ref erreurs, "Prix"));
            Assert.Single(erreurs.LstChildrenException);
            Assert.False(new cDecimalToAnalyze("cent euros", "Prix").IsValid());
            Assert.True(new cDecimalToAnalyze("1500", "Prix").IsValid());
        }

        [Fact]
        public void RegimeMatrimonial_IsRecognisedInFreeText()
        {
            // bolMatch recognises a regime from a phrasing of it. A different regime's phrase does
            // not match, and null gives false rather than throwing.
            Assert.True(new cCommunauteReduiteAuxAcquets().bolMatch("Communauté légale réduite aux acquêts"));
            Assert.True(new cRegimeSeparationBienSocieteAcquets().bolMatch("séparation de biens avec société d'acquets"));
            Assert.True(new cPacs().bolMatch("Pacte civil de solidarité"));
            Assert.False(new cRegimeDeSeparationDeBiens().bolMatch("communauté universelle"));
            Assert.False(new cCommunauteUniverselle().bolMatch(null));
        }

        [Fact]
        public void ChoiceLists_PairEachCodeWithItsLabel()
        {
            List<CadComboItem> typesVoie = cCADGenericsManager.BuildListTypeVoie();
            // The list is built once and kept, so a second call returns the same instance, and a
            // caller that changes it changes it for everyone. Each code appears once, with its
            // enum label as its text, and ALL comes first.
            Assert.Same(typesVoie, cCADGenericsManager.BuildListTypeVoie());
            HashSet<object> codes = new HashSet<object>();
            foreach (CadComboItem item in typesVoie)
            {
                Assert.True(codes.Add(item.Key));
                Assert.Equal(cLibellesEnums.TypeVoie.ToString((eTypeVoie)item.Key), item.Value);
            }
            Assert.Equal(eTypeVoie.ALL, typesVoie[0].Key);
            Assert.Contains(typesVoie, i => (eTypeVoie)i.Key == eTypeVoie.IMP && i.Value == "Impasse");

            Assert.Contains(cCADGenericsManager.BuildListRegimeMatrimonial(), i => (Enum_Regime_Matrimonial)i.Key == Enum_Regime_Matrimonial.Cteuniverselle && i.Value == "Communauté universelle");
            Assert.Contains(cCADGenericsManager.BuildListModalitePaiement(), i => (Enum_Modalites_Paiement)i.Key == Enum_Modalites_Paiement.Comptant && i.Value == "Comptant");
            Assert.Contains(cCADGenericsManager.BuildListSituationRCS(), i => (Enum_Situation_RCS)i.Key == Enum_Situation_RCS.C && i.Value == "En cours d'immatriculation");
            Assert.Contains(cCADGenericsManager.BuildListNatureImmeuble(), i => (NatureImmeubleTeleacteEnum)i.Key == NatureImmeubleTeleacteEnum.nonbati && i.Value == "non-bati");
            // These indexes depend on the order in which the builders add their items.
            Assert.Equal("Usufruit", cCADGenericsManager.BuildListDroit()[6].Value);
            Assert.Equal("Monsieur", cCADGenericsManager.BuildListCivilite()[2].Value);

            // The category list mixes codes with group headers: the header marker CATEGORY sits at
            // index 1, just after the first code. An unknown code such as 42 gets empty text.
            List<CadComboItem> categories = cCADGenericsManager.BuildListCategorieJuridique();
            Assert.Equal(Enum_Categorie_Juridique.Item1100, categories[0].Key);
            Assert.Equal(TypeGroupComboEnum.CATEGORY, categories[1].Key);
            Assert.Equal(GetEnumString.GetCategorieJuridique(6540), categories.Find(i => Enum_Categorie_Juridique.Item6540.Equals(i.Key)).Value);
            Assert.Equal("Société civile immobilière", GetEnumString.GetCategorieJuridique(6540));
            Assert.Equal(string.Empty, GetEnumString.GetCategorieJuridique(42));
        }

        [Fact]
        public void FluxLocker_LocksUnlocksAndLetsAnOldLockExpire()
        {
            // A unique name under the temp folder is used. The exchange file itself is never
            // created; only the .lock file beside it is.
            string strFlux = Path.Combine(Path.GetTempPath(), "flux" + Guid.NewGuid().ToString("N") + ".xml");
            string strVerrou = Path.ChangeExtension(strFlux, ".lock");
            Assert.False(cFluxLockerManager.bolIsFluxLock(strFlux));

            cFluxLockerManager.LockFlux(strFlux);
            Assert.True(cFluxLockerManager.bolIsFluxLock(strFlux));
            // The lock records the current Windows user name.
            Assert.Contains("name=" + Environment.UserName, File.ReadAllLines(strVerrou));

            cFluxLockerManager.RemoveLockFlux(strFlux);
            Assert.False(File.Exists(strVerrou));
            Assert.False(cFluxLockerManager.bolIsFluxLock(strFlux));

            // A lock written more than an hour ago is released by the next check.
            File.WriteAllText(strVerrou, "[USER]\nname=autre\ndate=" + DateTime.Now.AddHours(-2).ToString("dd/MM/yyyy HH:mm:ss") + "\n");
            // The check deletes the expired lock itself, so it reports no lock and the file is
            // gone.
            Assert.False(cFluxLockerManager.bolIsFluxLock(strFlux));
            Assert.False(File.Exists(strVerrou));

            // An unreadable date keeps the lock.
            File.WriteAllText(strVerrou, "[USER]\nname=autre\ndate=hier\n");
            // The check leaves a lock with an unreadable date in place, so the test deletes the
            // file itself.
            Assert.True(cFluxLockerManager.bolIsFluxLock(strFlux));
            File.Delete(strVerrou);
        }
    }
}
