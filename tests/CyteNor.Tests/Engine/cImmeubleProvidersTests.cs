/*
 * Checks the property-record providers against a deed read from cBoFolderTests.FICHIER and a
 * temporary folder. cBOFolderImmeubleProvider works on records kept in the deed,
 * cBienImmeubleProvider on those under a single bien, cFileImmeubleProvider on the files of a
 * folder, and the two combined providers join a deed or bien store with the file store. A lot is
 * addressed as the bien number, a dot and the lot number, so "12.3" names lot 3 of bien 12.
 */
using CyteNor.DataManager.Engine.BAL;
using CyteNor.DataManager.Engine.BAL.ImmeubleProviders;
using CyteNor.DataManager.Engine.DAL;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.BAL.Providers;
using CyteNor.Immeuble.DAL;
using CyteNor.Knowledge.DataManager;
using Xunit;

namespace CyteNor.Tests.Engine
{
    /// <summary>
    /// Property records kept inside the deed data file (bien 12: a co-ownership, lot 3 described,
    /// lot 4 not) and in the building files of a folder.
    /// </summary>
    public class cImmeubleProvidersTests : cTempFolderTest
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so the deed is read anew and saves or
        /// removals in one test do not reach another.
        /// </summary>
        private readonly cBoFolderInova _Acte = cBOFolderManager.Read(cBoFolderTests.FICHIER);

        private IBien _Bien
        {
            get { return _Acte.iNot.Customer.Folder.Biens[0]; }
        }

        /// <summary>
        /// Finds the lot's position by its number with FindIndexLot and indexes Lots with it.
        /// </summary>
        private static cLot _Lot(cImmeubleComplexe pComplexe, string pStrNumLot)
        {
            return pComplexe.Lots[pComplexe.Lots.FindIndexLot(pStrNumLot)];
        }

        [Fact]
        public void BOFolderProvider_LoadsSavesAndRemovesTheRecordsOfTheDeed()
        {
            cBOFolderImmeubleProvider provider = new cBOFolderImmeubleProvider(_Acte);
            // A lot exists as a record only when described: lot 3 is, lot 4 is not, and bien 13 is
            // absent altogether.
            Assert.True(provider.Exists("12.3"));
            Assert.False(provider.Exists("12.4"));
            Assert.False(provider.Exists("13"));
            cImmeubleComplexe copro = (cImmeubleComplexe)provider.Load("12", null);
            Assert.Equal(eTypeFiche.APPARTEMENT, _Lot(copro, "3").Immeuble.TypeFiche);

            cLot lot4 = _Lot(copro, "4");
            // Saving a record created for lot 4 makes it exist under its composite id; removing
            // lot 3 then makes Load return null.
            provider.Save(cImmeubleProvider.Create(lot4.strNumFiche, lot4, eNatureImmeuble.Lot));
            Assert.True(provider.Exists("12.4"));
            provider.Remove("12.3");
            Assert.Null(provider.Load("12.3", null));
        }

        [Fact]
        public void BOFolderProvider_FindsALinkedLotByItsOwnFicheNumber()
        {
            // The linked lot carries its own fiche number, and the static Load is expected to find
            // it by that number alone, with the nature it was created with.
            cImmeubleComplexe copro = (cImmeubleComplexe)_Bien.Immeuble;
            cLot lien = new cLot(copro.Lots) { bolIsLink = true, strNumLot = "8" };
            lien.strNumFiche = "20";
            lien.Immeuble = cImmeubleProvider.Create("20", lien, eNatureImmeuble.ProprieteBatie);
            copro.Lots.Add(lien);

            Assert.Equal(eNatureImmeuble.ProprieteBatie, cBOFolderImmeubleProvider.Load("20", null, _Acte).Nature);
        }

        [Fact]
        public void BienProvider_FindsTheLinkedVolumesOfAVolumeSet()
        {
            cBien bien = new cBien();
            // NUMERO is set to 30, matching the volume set's id, and the set gets one linked
            // volume with fiche number 31.
            bien.AddCommonVar("NUMERO", "NUMERO", "30");
            cImmeubleComplexe ensemble = (cImmeubleComplexe)cImmeubleProvider.Create("30", null, eNatureImmeuble.EnsembleVolumetrique);
            cLot volume = new cLot(ensemble.Lots) { bolIsLink = true, strNumLot = "1" };
            volume.strNumFiche = "31";
            volume.Immeuble = cImmeubleProvider.Create("31", volume, eNatureImmeuble.VolumeSeul);
            ensemble.Lots.Add(volume);
            bien.Immeuble = ensemble;
            cBienImmeubleProvider provider = new cBienImmeubleProvider(bien);

            Assert.Equal(eTypeFiche.ENSEMBLE_VOLUMETRIQUE, ensemble.TypeFiche);
            Assert.True(provider.Exists("31"));
            Assert.Equal(eNatureImmeuble.VolumeSeul, provider.Load("31", null).Nature);
        }

        [Fact]
        public void BienAndFileProvider_PrefersTheBienAndFallsBackOnTheFile()
        {
            // Saving copies the co-ownership into the folder file; renaming the bien's copy shows
            // Load reads the bien first, removing it brings back the file's name, and Remove on
            // the combined provider clears both stores.
            cBienAndFileImmeubleProvider provider = new cBienAndFileImmeubleProvider(_Bien, _strDossier);
            cImmeubleComplexe copro = (cImmeubleComplexe)_Bien.Immeuble;
            provider.Save(copro);
            Assert.True(cFileImmeubleProvider.Exists("12", _strDossier));

            copro.strNom = "Les Tilleuls";
            Assert.Equal("Les Tilleuls", provider.Load("12", null).strNom);
            cBienImmeubleProvider.Remove("12", _Bien);
            Assert.Equal("Résidence des Tilleuls", provider.Load("12", null).strNom);
            provider.Remove("12");
            Assert.False(provider.Exists("12"));
        }

        [Fact]
        public void BOFolderAndFileProvider_WritesBothStoresAndReadsTheDeedFirst()
        {
            // Saving the apartment lot writes it into the file store as well; after it is removed
            // from the deed the provider still finds it through the file, and Remove then clears
            // it everywhere.
            cBOFolderAndFileImmeubleProvider provider = new cBOFolderAndFileImmeubleProvider(_Acte, _strDossier);
            cImmeuble appartement = ((cImmeubleComplexe)_Bien.Immeuble).Lots[0].Immeuble;
            provider.Save(appartement);
            Assert.True(cFileImmeubleProvider.Exists("12.3", _strDossier));

            cBOFolderImmeubleProvider.Remove("12.3", _Acte);
            Assert.True(provider.Exists("12.3"));
            Assert.Equal(eTypeFiche.APPARTEMENT, provider.Load("12.3", null).TypeFiche);
            provider.Remove("12.3");
            Assert.False(provider.Exists("12.3"));
        }
    }
}
