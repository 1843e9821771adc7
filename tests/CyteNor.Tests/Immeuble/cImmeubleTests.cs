/*
 * Tests the building records. cImmeubleProvider builds a record from an id and a nature, and
 * splits ids of the form building.lot. cImmeuble compares two versions into cComparedValue entries
 * grouped by label. cImmeubleDescription.Create picks a description class from an eTypeFiche
 * value, and that class gives a designation text and a list of cValidationError. The copy
 * constructor builds the second version for the comparison, and the ownership test checks that a
 * copy keeps its own addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyteNor.Common.Compare;
using CyteNor.Immeuble.BAL;
using CyteNor.Immeuble.BAL.Providers;
using CyteNor.Immeuble.DAL;
using Xunit;

namespace CyteNor.Tests.Immeuble
{
    public class cImmeubleTests
    {
        #region Création et identifiants

        [Fact]
        public void Create_BuildsTheRecordForItsNatureAndId()
        {
            // An id without a dot names a whole building, and for Copropriete it yields
            // cImmeubleComplexe. An id with a dot becomes a Lot even though Copropriete was asked
            // for.
            Assert.IsType<cImmeubleComplexe>(cImmeubleProvider.Create("12", null, eNatureImmeuble.Copropriete));
            cImmeuble lot = cImmeubleProvider.Create("12.3", null, eNatureImmeuble.Copropriete);
            Assert.Equal(eNatureImmeuble.Lot, lot.Nature);
            Assert.Equal("12.3", lot.strID);
            // Ids made by CreateVirtualBuilding are recognised by IsVirtualBuildingId. A check
            // further down shows that a plain numeric id is not.
            Assert.True(cImmeubleProvider.IsVirtualBuildingId(cImmeubleProvider.CreateVirtualBuilding(null).strID));
        }

        [Fact]
        public void Create_RejectsABadIdOrANatureThatNoLotCanHave()
        {
            // A non-numeric building id throws ArgumentException, and so does a lot id under
            // TerrainNu.
            Assert.Throws<ArgumentException>(() => cImmeubleProvider.Create("douze", null, eNatureImmeuble.ProprieteBatie));
            Assert.Throws<ArgumentException>(() => cImmeubleProvider.Create("12.3", null, eNatureImmeuble.TerrainNu));
        }

        [Fact]
        public void Ids_AreCheckedAndSplitIntoBuildingAndLot()
        {
            int? i32Immeuble;
            string strLot;
            // The part before the dot becomes the building number, and everything after it,
            // letters included, becomes the lot.
            cImmeubleProvider.SplitImmeubleId("12.3B", out i32Immeuble, out strLot);
            Assert.Equal(12, i32Immeuble);
            Assert.Equal("3B", strLot);
            // Building number 0 comes back as null.
            cImmeubleProvider.SplitImmeubleId("0.3", out i32Immeuble, out strLot);
            Assert.Null(i32Immeuble);

            Assert.True(cImmeubleProvider.IsImmeubleId("12"));
            Assert.False(cImmeubleProvider.IsImmeubleId("12.3"));
            // A lot part is required after the dot unless the second argument is true, which
            // accepts an empty lot.
            Assert.True(cImmeubleProvider.IsImmeubleIdLot("12.3", false));
            Assert.False(cImmeubleProvider.IsImmeubleIdLot("12.", false));
            Assert.True(cImmeubleProvider.IsImmeubleIdLot("12.", true));
            Assert.False(cImmeubleProvider.IsVirtualBuildingId("999250000"));
        }

        #endregion

        #region Comparaison

        [Fact]
        public void GetModifications_ListsTheChangedFieldsByLabel()
        {
            cImmeuble ancien = cImmeubleProvider.Create("7", null, eNatureImmeuble.ProprieteBatie);
            ancien.Description = cImmeubleDescription.Create(ancien, eTypeFiche.APPARTEMENT);
            // The copy starts equal to the original, so only the fields changed below differ.
            cImmeuble nouveau = new cImmeuble(ancien, null);
            nouveau.strNom = "Les Tilleuls";
            nouveau.Adresses[0].strVoie = "Foch";
            ((cFicheAppartement)nouveau.Description).i32NbPieces = 3;

            List<cComparedValue> modifications = nouveau.GetModifications(ancien, "2008");

            // There is one entry per group, not per field: the street change and the room count
            // each appear only under their group's label.
            Assert.Equal(new[] { "Adresses", "Description", "Nom" }, modifications.Select(m => m.strLabel));
            // The name was not set on the original, so setting it is an Added entry.
            Assert.Equal(eValueState.Added, modifications[2].state);
            // With no older version there is nothing to compare, and the result is an empty list,
            // not null.
            Assert.Empty(nouveau.GetModifications(null, "2008"));
        }

        [Fact]
        public void Copy_OwnsItsCopiedAddresses()
        {
            cImmeuble source = new cImmeuble("7", null);
            // The copy constructor gives the copy its own address objects. The flag set on the
            // copy reaches the copy's addresses but not the source's.
            cImmeuble copie = new cImmeuble(source, null);

            copie.bolImmeubleBelgique = true;

            Assert.True(copie.Adresses[0].bolImmeubleBelgique);
            Assert.False(source.Adresses[0].bolImmeubleBelgique);
        }

        #endregion

        #region Désignation et validation

        /// <summary>
        /// These record types give an empty designation, except the two with fixed texts. Each
        /// type, freshly created, passes validation without any error.
        /// </summary>
        [Theory]
        [InlineData(eTypeFiche.COPROPRIETE, "")]
        [InlineData(eTypeFiche.ENSEMBLE_VOLUMETRIQUE, "")]
        [InlineData(eTypeFiche.FICHE_VOLUMETRIQUE, "")]
        [InlineData(eTypeFiche.LOTISSEMENT, "")]
        [InlineData(eTypeFiche.LOT_VOLUME, "")]
        [InlineData(eTypeFiche.AUTRE_CAS, "")]
        [InlineData(eTypeFiche.ANNEXE_GRENIER, "Un grenier situé au rez-de-chaussée.")]
        [InlineData(eTypeFiche.TERRAIN_VITICOLE, "Un terrain viticole.")]
        public void strGetDesignation_DescribesEachRecordType(eTypeFiche pTypeFiche, string pStrDesignation)
        {
            cImmeuble immeuble = new cImmeuble("7", null);
            cImmeubleDescription description = cImmeubleDescription.Create(immeuble, pTypeFiche);

            Assert.Equal(pStrDesignation, description.strGetDesignation());
            Assert.Empty(description.IsValid());
        }

        [Fact]
        public void Apartment_DesignationAndValidationFollowItsFields()
        {
            cImmeuble immeuble = new cImmeuble("7", null);
            cFicheAppartement appartement = (cFicheAppartement)cImmeubleDescription.Create(immeuble, eTypeFiche.APPARTEMENT);
            // A freshly created apartment already reports the missing parking count as an error.
            Assert.Contains(appartement.IsValid(), e => e.DataName == eValidatedDataName.APPARTEMENT_NB_PARKINGS && e.Severity == eValidationSeverity.ERROR);

            appartement.Type = eTypeAppartement.STUDIO;
            appartement.decEtage = 2;
            appartement.i32NbPieces = 1;
            appartement.i32NbWC = 2;
            // Zero parkings is an accepted value and clears that error.
            appartement.i32NbParkings = 0;

            // The designation starts with the apartment type and the floor, written as an ordinal.
            Assert.StartsWith("Un studio, situé au 2ème étage", appartement.strGetDesignation());
            List<cValidationError> erreurs = appartement.IsValid();
            Assert.DoesNotContain(erreurs, e => e.DataName == eValidatedDataName.APPARTEMENT_NB_PARKINGS || e.DataName == eValidatedDataName.APPARTEMENT_NB_PIECES);
            // The WC count still gives a warning, while the room and parking counts give nothing.
            Assert.Contains(erreurs, e => e.DataName == eValidatedDataName.APPARTEMENT_NB_WC && e.Severity == eValidationSeverity.WARNING);
        }

        [Fact]
        public void Fees_AreLockedButKeptOutsideFutureCompletion()
        {
            cFicheAppartement appartement = (cFicheAppartement)cImmeubleDescription.Create(new cImmeuble("7", null), eTypeFiche.APPARTEMENT);
            // The fee keeps its assigned value, but IsDataModifiable reports it as not modifiable.
            appartement.ndecFraisCopropriete = 500;
            Assert.False(appartement.IsDataModifiable(eValidatedDataName.APPARTEMENT_FRAIS_COPROPRIETE));
            Assert.Equal(500, appartement.ndecFraisCopropriete);

            cFicheMaison maison = (cFicheMaison)cImmeubleDescription.Create(new cImmeuble("8", null), eTypeFiche.MAISON);
#pragma warning disable 618
            maison.decFraisCopropriete = 500;
            Assert.False(maison.IsDataModifiable(eValidatedDataName.MAISON_FRAIS_COPROPRIETE));
            Assert.Equal(500, maison.decFraisCopropriete);
#pragma warning restore 618
        }

        [Fact]
        public void Annex_WithoutTypeIsAnError()
        {
            cFicheAnnexe annexe = (cFicheAnnexe)cImmeubleDescription.Create(new cImmeuble("7", null), eTypeFiche.ANNEXE);

            // An annex without a type gives exactly one error, on the type field.
            Assert.Equal(eValidatedDataName.ANNEXE_TYPE, Assert.Single(annexe.IsValid()).DataName);
        }

        #endregion
    }
}
