/*
 * Checks the services that the installed application gives the rest of the code. These cover being
 * the current application of every base, stylesheets, the quotity table and office parameters read
 * from the settings beside the program, and currencies. They also cover number spelling, cleanup
 * of person values, deed data files in the documents folder, building loading and the rules for
 * addresses and parcels. Each test runs with the application that cStartTest installs, and tests
 * that create folders remove them in finally blocks.
 */
using System;
using System.IO;
using CyteNor.Common.Core;
using CyteNor.Common.Etude;
using cAdresse = CyteNor.Immeuble.DAL.cAdresse;
using CyteNor.Common.Money;
using CyteNor.Common.Xml;
using CyteNor.DataManager.Engine;
using CyteNor.DataManager.Engine.BAL;
using CyteNor.DataManager.Engine.DAL;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.BAL.Providers;
using CyteNor.Immeuble.DAL;
using CyteNor.Knowledge;
using CyteNor.Knowledge.DataManager;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.XSL;
using CyteNor.Tests.Engine;
using Xunit;

namespace CyteNor.Tests.Start
{
    /// <summary>
    /// What every part asks the program's application for: its messages, the folders and files
    /// of its settings (CyteNor.exe.config), its currencies, office parameters and data sources.
    /// </summary>
    public class cApplicationTests : cStartTest
    {
        [Fact]
        public void Install_MakesTheProgramTheApplicationOfEveryPart()
        {
            // One Install call sets Current on all three bases, and a null application is refused.
            Assert.Same(_application, cApplicationBoFolderBase.Current);
            Assert.Same(_application, cApplicationBoFolder.Current);
            Assert.Same(_application, cActeApplicationBoFolder.Current);
            Assert.Throws<ArgumentNullException>(() => cCyteNorApplication.Install(null));
        }

        [Fact]
        public void StylesheetsBibleAndOfficeParameters_ComeFromTheSettingsBesideTheProgram()
        {
            Assert.True(File.Exists(XSLManager.GetXslFile(XslFile.COMMON_RemoveNameSpace)));
            using (Stream stream = XSLManager.GetXslStream(XslFileCAD.CADData))
                Assert.NotNull(stream);
            Assert.NotNull(cQuotiteManager.ProportionsParams.GetQuotiteByCode("us"));

            cParametres parametres = new cParametres();
            // These expected values come from the office parameters in the test settings, so
            // changing those settings changes these expectations.
            Assert.Equal(Titre_DemandeurType.SCP, parametres.GetTitreDemandeur());
            Assert.Equal("123456789", parametres.GetStrCRPCEN());
            Assert.Equal("SCP EXEMPLE", parametres.GetNomDemandeur());
        }

        [Fact]
        public void Currencies_ComeFromTheProgramsMoneyFile()
        {
            Assert.True(cMoneyWrapper.LoadMoneys(false));
            // FRF converts to the default currency EUR at 6.55957.
            Assert.Equal(6.55957m, cMoneyWrapper.GetMoney("FRF").DecConversion);
            Assert.Equal("EUR", cMoneyWrapper.DefaultMoney.StrCode);

            // A deed amount may name any of these currencies.
            string strMontant = "100 frf";
            // CheckValue with format "M1" rewrites the text through ref, upper-casing the currency
            // code. bolExtractMoneyAmount then splits it into 100 and the currency whose full name
            // is "franc".
            Assert.Equal(ERROR_CODE.NO_ERROR, cFormating.CheckValue(ref strMontant, "M1"));
            Assert.Equal("100 FRF", strMontant);
            decimal decMontant;
            cMoney monnaie;
            Assert.True(cFormating.bolExtractMoneyAmount(strMontant, out decMontant, out monnaie));
            Assert.Equal("franc", monnaie.StrFullName);
            Assert.Equal(100m, decMontant);
        }

        [Fact]
        public void DefaultCountry_SpellsNumbersTheFrenchWay()
        {
            string strLettres = null;
            // Format "L" spells the number in words; the expected text has no hyphen and ends with
            // a space.
            Assert.True(cFormating.bolFormatValue("70", "L", ref strLettres, null));
            Assert.Equal("soixante dix ", strLettres);
        }

        [Fact]
        public void PersonValues_LoseTabsAndReturnsUnlessTheSettingsAllowThem()
        {
            IFolder dossier = cBOFolderManager.Read(cBoFolderTests.FICHIER).iNot.Customer.Folder;
            // Each tab and carriage return in a person value becomes a space, so "DU\tRAND\r" is
            // stored as "DU RAND ".
            Assert.True(dossier.SetValue("NOM", null, "CJS1", "1", "DU\tRAND\r", null));
            Assert.Equal("DU RAND ", dossier.GetPersonValue("NOM", "CJS1", "1"));
        }

        [Fact]
        public void DeedDataFiles_AreReadAndWrittenInTheDocumentsFolder()
        {
            // The sample data file is copied under the name the application builds for deed
            // "2008", so BuildBoFolderTemp finds it and writes the temporary copy ending in
            // "2008_temp.xml".
            string strDossier = _application.strGetServerDocumentFolderFolderPath("2008");
            Directory.CreateDirectory(strDossier);
            File.Copy(cBoFolderTests.FICHIER, _application.strBuildBoFolderFilePath(strDossier, "2008", false));
            cApplicationBoFolderManager manager = new cApplicationBoFolderManager(_application);
            try
            {
                string strFichier;
                Assert.True(manager.BuildBoFolderTemp(null, "2008", "VENTE", out strFichier));
                Assert.EndsWith("2008_temp.xml", strFichier);
                Assert.Equal("DURAND", cBOFolderManager.Read(strFichier).iNot.Customer.Folder.GetPersonValue("NOM", "CJS1", "1"));

                // A deed with no data file yet gets an empty one, in a folder of its own.
                Assert.True(manager.BuildBoFolder(null, "2010", "VENTE", out strFichier));
                Assert.Empty(cBOFolderManager.Read(strFichier).iNot.Customer.Folder.Persons);
            }
            finally
            {
                // Backslashes are turned into slashes so that GetDirectoryName finds the parent
                // folder whichever separator the built path uses; that whole tree is then deleted.
                Directory.Delete(Path.GetDirectoryName(_application.strGetServerDocumentFolderFolderPath("2008").Replace('\\', '/')), true);
            }
        }

        [Fact]
        public void LoadBuilding_TurnsAVolumetricSetIntoACoOwnershipAndSaysSo()
        {
            // A new GUID-named folder under the temp path keeps runs apart. The path is passed on
            // with a trailing backslash, which is trimmed again before the folder is deleted.
            string strDossier = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imm" + Guid.NewGuid().ToString("N"))).FullName + "\\";
            try
            {
                // A set saved as EnsembleVolumetrique reloads as Copropriete. The conversion is
                // reported through the message manager, which the test application records in
                // LstMessages instead of showing.
                cFileImmeubleProvider.Save(cImmeubleProvider.Create("31", null, eNatureImmeuble.EnsembleVolumetrique), strDossier);

                Assert.Equal(eNatureImmeuble.Copropriete, cFileImmeubleProvider.Load("31", null, strDossier).Nature);
                Assert.Contains("l'ensemble volumétrique n° 31 a automatiquement été converti", _application.LstMessages[0]);
            }
            finally
            {
                Directory.Delete(strDossier.TrimEnd('\\'), true);
            }
        }

        [Fact]
        public void CheckCityCoherency_LeavesAnAddressAbroadAsGiven()
        {
            cAdresse adresse = new cAdresse((cAdresseCollection)null) { strPays = "BELGIQUE", strCodePostal = "1000", strLocalite = "BRUXELLES" };

            // For a country other than France, the postcode and town stay exactly as given.
            adresse.CheckCityCoherency(cApplicationBoFolderBase.Current.GetPersistenceBase().LocationDataSource);

            Assert.Equal("BELGIQUE", adresse.strPays);
            Assert.Equal("1000", adresse.strCodePostal);
            Assert.Equal("BRUXELLES", adresse.strLocalite);
        }

        [Fact]
        public void ParcelReferences_FollowTheOfficeMode()
        {
            cCadastre cadastre = new cCadastre((cCadastreCollection)null);

            // A four-character prefix is cleared while "12" is kept, and the section is trimmed
            // and upper-cased.
            cadastre.strPrefixe = "1000";
            cadastre.strSection = " ab ";
            Assert.Equal(string.Empty, cadastre.strPrefixe);
            Assert.Equal("AB", cadastre.strSection);
            cadastre.strPrefixe = "12";
            Assert.Equal("12", cadastre.strPrefixe);
        }
    }
}
