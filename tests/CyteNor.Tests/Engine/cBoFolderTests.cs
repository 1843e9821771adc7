/*
 * Loads the deed data file and tests the folder engine on it. The tests cover a read/write round
 * trip into the temp folder given by the base class, deep cloning, queries and edits on parties,
 * biens and variables, restoring or resetting old values, and renumbering through
 * cApplicationBoFolderManager. Every test reads its own fresh copy of FICHIER, because several
 * tests change the loaded folder in memory.
 */
using System;
using System.IO;
using CyteNor.Common.Xml;
using CyteNor.DataManager.Engine;
using CyteNor.DataManager.Engine.BAL;
using CyteNor.DataManager.Engine.DAL;
using CyteNor.Immeuble.DAL;
using CyteNor.Knowledge.DataManager;
using Xunit;

namespace CyteNor.Tests.Engine
{
    /// <summary>
    /// The deed data file (acte_data.xml): a succession with the deceased, the spouse, two heirs
    /// (the second one added since the last save), a flat in a co-ownership and the deed itself.
    /// </summary>
    public class cBoFolderTests : cTempFolderTest
    {
        /// <summary>
        /// Resolved from the test run's base directory, so the data file must be copied to the
        /// output folder.
        /// </summary>
        public static readonly string FICHIER = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Engine", "acte_data.xml");

        /// <summary>
        /// Looks up a common variable of the customer folder by key.
        /// </summary>
        private static IVar _Commune(IBoFolderInova pBoFolder, string pStrCle)
        {
            return pBoFolder.iNot.Customer.Folder.CustomerFolderCommon.Vars.GetVarByKey(pStrCle);
        }

        [Fact]
        public void ReadWriteAndClone_KeepTheWholeDeedData()
        {
            cBoFolderInova acte = cBOFolderManager.Read(FICHIER);
            string strCopie = Path.Combine(_strDossier, cBOFolderManager.strBuildBoFolderDataFileName("acte"));
            // Written to the temp folder so the source file stays unchanged.
            Assert.True(cBOFolderManager.Write(acte, strCopie));
            IBoFolderInova relu = cBOFolderManager.Read(strCopie);

            IFolder dossier = relu.iNot.Customer.Folder;
            Assert.Equal("3", relu.strVersion);
            Assert.Equal(4, dossier.Persons.Count);
            // The fourth party keeps its Added state through the save and reload, so data states
            // are written along with the values.
            Assert.Equal(cDataState.Added, dossier.Persons[3].DataState);
            Assert.Equal("Acte de notoriété", dossier.CustomerFolderDocuments.GetDocByName("acte2008").strLabel);
            IVar prix = _Commune(relu, "PRIX");
            Assert.Equal(cDataState.Updated, ((ISerializeBase)prix).DataState);
            Assert.Equal(VAR_UPDATE_MODE.Prompt, prix.UpdateMode);
            Assert.True(prix.BolPromptForUpdate);
            // The value before the change is kept as the old value.
            Assert.Equal("180000", prix.strOldValue);
            cImmeubleComplexe copro = (cImmeubleComplexe)dossier.Biens[0].Immeuble;
            Assert.Equal("Résidence des Tilleuls", copro.strNom);
            Assert.NotNull(copro.Lots[0].Immeuble);
            // The second lot has no building of its own.
            Assert.Null(copro.Lots[1].Immeuble);
            Assert.True(dossier.Biens[0].hasSelectedLots("2008"));

            // The clone is deep: changing #NUMDO on it leaves the original at D12.
            IBoFolderInova clone = cBOFolderManager.GetClone(acte);
            _Commune(clone, "#NUMDO").strValue = "D99";
            Assert.Equal("D12", _Commune(acte, "#NUMDO").strValue);
            Assert.Equal(4, clone.iNot.Customer.Folder.Persons.Count);
        }

        [Fact]
        public void ReadAndWrite_ReportAMissingOrBrokenFile()
        {
            string strCasse = Path.Combine(_strDossier, "casse.xml");
            File.WriteAllText(strCasse, "<iNova><iNot>");
            // A truncated file gives null, and so does a missing one.
            Assert.Null(cBOFolderManager.Read(strCasse));
            Assert.Null(cBOFolderManager.Read(Path.Combine(_strDossier, "absent.xml")));
            // Writing into a folder that does not exist returns false, while a null folder throws.
            Assert.False(cBOFolderManager.Write(new cBoFolderInova(), Path.Combine(_strDossier, "absent", "acte.xml")));
            Assert.Throws<ArgumentNullException>(() => cBOFolderManager.Write(null, strCasse));
        }

        [Fact]
        public void QueryAndEdit_FindPartiesBiensAndValues()
        {
            IFolder dossier = cBOFolderManager.Read(FICHIER).iNot.Customer.Folder;

            // Lookups ignore case: "her1" and "p4" find HER1 and P4.
            Assert.Equal("P3", dossier.GetPerson("her1", "").strId);
            Assert.Equal("HER1", dossier.GetPerson("p4").Vars.GetVarByKey("CONTEXT").strValue);
            Assert.Equal(2, dossier.GetPersonsByContext("HER1").Count);
            // Empty ids fall back to the first bien.
            Assert.Same(dossier.Biens[0], dossier.GetBien("", ""));
            Assert.Same(dossier.Biens[0], dossier.GetBien("12"));
            Assert.Equal("12", dossier.getCommonValue("numero_bien", "1"));

            // SetValue returns true and keeps the previous value, D12, as the old value.
            Assert.True(dossier.SetValue("#NUMDO", "", "", "", "D13", "A"));
            Assert.Equal("D12", dossier.GetVariable("#NUMDO", "", "", "").strOldValue);
            Assert.True(dossier.SetValue("SURFACE", "2", "", "", "55", "A"));
            Assert.Equal("55", dossier.getCommonValue("SURFACE", "2"));
            Assert.True(dossier.SetValue("PROFESSION", "", "HER1", "2", "notaire", "A"));
            Assert.Equal("notaire", dossier.GetPersonValue("PROFESSION", "HER1", "2"));
            // HER1 has no ninth occurrence, so the change is refused.
            Assert.False(dossier.SetValue("PROFESSION", "", "HER1", "9", "notaire", "A"));
        }

        [Fact]
        public void RestoreOldValues_DropsAddedPartiesAndRollsBackChangedValues()
        {
            cBoFolderInova acte = cBOFolderManager.Read(FICHIER);
            // Drops the party added since the last save (4 to 3) and puts changed values back,
            // here NOM from DURAND to MARTIN, clearing their old values.
            acte.RestoreOldValues();

            IFolder dossier = acte.iNot.Customer.Folder;
            Assert.Equal(3, dossier.Persons.Count);
            Assert.Equal("MARTIN", dossier.GetPersonValue("NOM", "CJS1", "1"));
            Assert.Null(dossier.GetVariable("NOM", "", "CJS1", "1").strOldValue);
        }

        [Fact]
        public void ResetOldValues_KeepsTheCurrentValuesAsTheNewReference()
        {
            cBoFolderInova acte = cBOFolderManager.Read(FICHIER);
            // Makes the current values the reference, so the Restore that follows has nothing to
            // undo: four parties stay and DURAND remains.
            acte.ResetOldValuesVarsDatas();
            acte.RestoreOldValues();

            Assert.Equal(4, acte.iNot.Customer.Folder.Persons.Count);
            Assert.Equal("DURAND", acte.iNot.Customer.Folder.GetPersonValue("NOM", "CJS1", "1"));
            Assert.Null(_Commune(acte, "PRIX").strOldValue);
            Assert.Equal(VAR_UPDATE_MODE.No, acte.iNot.Customer.Folder.Persons[0].Vars[0].UpdateMode);
        }

        [Fact]
        public void RenumberDeedFile_RewritesTheIdsOfBiensPartiesAndDocuments()
        {
            cBoFolderInova acte = cBOFolderManager.Read(FICHIER);
            IFolder dossier = acte.iNot.Customer.Folder;
            cApplicationBoFolderManager manager = new cApplicationBoFolderManager(null);

            // Changing the bien id also rewrites NUMERO_BIEN, the building id, and each lot id
            // prefix, for example 12.3 to 15.3.
            Assert.True(manager.ChangeBienIdIntoBOFolder("12", "15", acte));
            Assert.Equal("15", dossier.getCommonValue("NUMERO_BIEN", "1"));
            Assert.Equal("15", dossier.Biens[0].Immeuble.strID);
            Assert.Equal("15.3", ((cImmeubleComplexe)dossier.Biens[0].Immeuble).Lots[0].Immeuble.strID);
            Assert.True(manager.ChangePersonIdIntoBOFolder("P1", "P9", acte));
            // References to the party in other parties' variables, such as the spouse link CONJ,
            // follow the new id.
            Assert.Equal("P9", dossier.GetPerson("CJS1", "1").Vars.GetVarByKey("CONJ").strValue);
            // The new deed number goes into #NUMACT, and #NUMACTORIGIN keeps the previous 2008.
            Assert.True(manager.ChangeDeedNumberIntoBoFolder("2010", acte));
            Assert.Equal("2010", _Commune(acte, "#NUMACT").strValue);
            Assert.Equal("2008", _Commune(acte, "#NUMACTORIGIN").strValue);
            Assert.True(manager.ChangeFolderNumberIntoBOFolder("D13", acte));
            Assert.True(manager.ChangeFolderLabelIntoBOFolder("Succession Durand", acte));
            Assert.Equal("Succession Durand", _Commune(acte, "#REFDO").strValue);
            Assert.True(manager.UpdateDocumentIntoBOFolder("acte2008", "acte2010", "M1", "OBJ2", acte));
            Assert.Equal("OBJ2", dossier.CustomerFolderDocuments.GetDocByName("acte2010").strSystemObjectId);
            Assert.True(manager.RemoveDocumentFromBOFolder("acte2010", acte));
            Assert.Equal(0, dossier.CustomerFolderDocuments.Count);

            // An empty old id or a null folder makes these calls return false.
            Assert.False(manager.ChangeBienIdIntoBOFolder("", "16", acte));
            Assert.False(manager.ChangePersonIdIntoBOFolder("P9", "P10", null));
        }
    }
}
