/*
 * Checks cFileImmeubleProvider, which writes property records as files in a folder and reads them
 * back. _Copropriete builds a co-ownership with two described lots and marks one as selected for a
 * deed; the tests save it, reload it whole or with only the selected lots, and remove it. Further
 * tests read legacy sample data, round-trip every record type and check that an invalid id is
 * ignored.
 */
using System;
using System.IO;
using System.Xml;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.BAL.Providers;
using CyteNor.Immeuble.DAL;
using Xunit;

namespace CyteNor.Tests.Immeuble
{
    public class cFileImmeubleProviderTests : cTempFolderTest
    {
        private static cImmeubleComplexe _Copropriete(string pStrId)
        {
            // Each lot's apartment is created with the lot's own fiche number, so it can be saved
            // and found as a record of its own.
            cImmeubleComplexe copro = (cImmeubleComplexe)cImmeubleProvider.Create(pStrId, null, eNatureImmeuble.Copropriete);
            copro.strNom = "Résidence des Tilleuls";
            foreach (string strNumLot in new[] { "3", "4" })
            {
                cLot lot = new cLot(copro.Lots);
                lot.strNumLot = strNumLot;
                cImmeuble appartement = cImmeubleProvider.Create(lot.strNumFiche, lot, eNatureImmeuble.Lot);
                appartement.Description = cImmeubleDescription.Create(appartement, eTypeFiche.APPARTEMENT);
                lot.Immeuble = appartement;
                copro.Lots.Add(lot);
            }
            // The tests expect this selection to give lot 3, the first lot added, under the deed
            // key passed here.
            copro.Lots.SelectLotByIndex("2008", 1);
            return copro;
        }

        [Fact]
        public void SaveLoadExistsRemove_RoundTripsTheRecordAndItsLots()
        {
            cFileImmeubleProvider provider = new cFileImmeubleProvider(_strDossier);
            cImmeubleComplexe copro = _Copropriete("12");
            copro.rtfOrigine.strRTF = @"{\rtf1\ansi Acquisition de 1990}";
            provider.Save(copro);

            // Saving the building also saves its lots, which exist as records of their own.
            Assert.True(provider.Exists("12"));
            Assert.True(provider.Exists("12.3"));
            cImmeubleComplexe relu = (cImmeubleComplexe)provider.Load("12", null);
            Assert.Equal("Résidence des Tilleuls", relu.strNom);
            Assert.Equal(2, relu.Lots.Count);
            Assert.Equal("3", Assert.Single(relu.Lots.LotsSelectionnesParActe["2008"]).strNumLot);
            // The origin of title keeps its own tag, apart from the Pacific free text.
            Assert.Contains("1990", relu.rtfOrigine.strRTF);
            Assert.DoesNotContain("1990", relu.rtfTexteLibrePacifique.strRTF ?? "");

            // Removing the building removes its lots' records too.
            provider.Remove("12");
            Assert.False(provider.Exists("12"));
            Assert.False(provider.Exists("12.3"));
            Assert.Null(provider.Load("12", null));
        }

        [Fact]
        public void LoadMainBuildingAndSelectedLots_LoadsOnlyTheLotsOfTheDeed()
        {
            cFileImmeubleProvider.Save(_Copropriete("12"), _strDossier);

            // Only the lot selected for the deed key is loaded with its record; the other lot is
            // present with a null Immeuble.
            cImmeubleComplexe copro = (cImmeubleComplexe)cFileImmeubleProvider.LoadMainBuildingAndSelectedLots("12", "2008", _strDossier);

            Assert.Equal(eTypeFiche.APPARTEMENT, copro.Lots[copro.Lots.FindIndexLot("3")].Immeuble.TypeFiche);
            Assert.Null(copro.Lots[copro.Lots.FindIndexLot("4")].Immeuble);
        }

        [Fact]
        public void Load_CopiesLegacyVolumeLotsOntoVolumeParcels()
        {
            // Reads record 20 from sample data copied beside the test assembly; its legacy volume
            // lots are expected as the first parcel's volume list joined with ", ", while the
            // second parcel gets none.
            cImmeuble immeuble = cFileImmeubleProvider.Load("20", null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Immeuble") + "\\");

            cCadastreCollection cadastres = immeuble.Adresses[0].Cadastres;
            Assert.Equal("A1, B2", cadastres.Items[0].strVolumes);
            Assert.Equal("", cadastres.Items[1].strVolumes);
        }

        [Theory]
        [InlineData(eTypeFiche.ANNEXE_CAVE)]
        [InlineData(eTypeFiche.APPARTEMENT)]
        [InlineData(eTypeFiche.AUTRE_CAS)]
        [InlineData(eTypeFiche.GARAGE)]
        [InlineData(eTypeFiche.IMMEUBLE_ENTIER)]
        [InlineData(eTypeFiche.LOCAL)]
        [InlineData(eTypeFiche.LOT_VOLUME)]
        [InlineData(eTypeFiche.MAISON)]
        [InlineData(eTypeFiche.TEMPORAIRE)]
        [InlineData(eTypeFiche.TERRAIN)]
        [InlineData(eTypeFiche.TERRAIN_AGRICOLE)]
        [InlineData(eTypeFiche.TERRAIN_VITICOLE)]
        [InlineData(eTypeFiche.VOLUME_SEUL)]
        public void SaveAndLoad_KeepEveryRecordTypeUnchanged(eTypeFiche pTypeFiche)
        {
            // A built property with each description type must come back with the same type and no
            // differences reported by GetModifications.
            cImmeuble immeuble = cImmeubleProvider.Create("7", null, eNatureImmeuble.ProprieteBatie);
            immeuble.Description = cImmeubleDescription.Create(immeuble, pTypeFiche);
            cFileImmeubleProvider.Save(immeuble, _strDossier);

            cImmeuble relu = cFileImmeubleProvider.Load("7", null, _strDossier);

            Assert.Equal(pTypeFiche, relu.TypeFiche);
            Assert.Empty(relu.GetModifications(immeuble, null));
        }

        [Fact]
        public void SaveAndLoad_IgnoreAnInvalidId()
        {
            // The id is changed after construction to a non-numeric value; nothing may be written
            // to the folder, and Exists and Load treat it as absent instead of failing.
            cImmeuble immeuble = new cImmeuble("12", null);
            immeuble.strID = "douze";
            cFileImmeubleProvider.Save(immeuble, _strDossier);

            Assert.Empty(Directory.GetFiles(_strDossier));
            Assert.False(cFileImmeubleProvider.Exists("douze", _strDossier));
            Assert.Null(cFileImmeubleProvider.Load("douze", null, _strDossier));
        }
    }
}
