/*
 * Checks that cQuotiteManager stores the shares chosen for a succession as variables of the deed
 * folder and reads them back. The deceased, spouse and heir are found by the qualities named in
 * the params file, their attributions are grouped per bien and per deceased, and SetAttributions
 * writes them. GetCodeQuotite and ParseOccurence then read back what it wrote, and a second call
 * with no attributions clears it.
 */
using System;
using System.IO;
using System.Linq;
using CyteNor.DataManager.Engine.BAL;
using CyteNor.Knowledge.DataManager;
using Xunit;

namespace CyteNor.Tests.Engine
{
    /// <summary>
    /// The shares of a succession, read from the ParagrapheProportionsParams.xml that ships with
    /// the engine. cQuotiteManager.GetAttributions finds that file through the application class,
    /// so the tests hand the params folder in themselves.
    /// </summary>
    public class cQuotiteManagerTests
    {
        /// <summary>
        /// Resolved against the test run's base directory, so the params folder must be copied
        /// beside the test assembly.
        /// </summary>
        private static readonly string PARAMS = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bible", "i-not", "params");

        [Fact]
        public void SetAttributions_StoresEachShareUnderItsPartiesAndFrame()
        {
            cParagrapheProportionsParams parametres = new cParagrapheProportionsParams(PARAMS);
            IBoFolderInova acte = cBOFolderManager.Read(cBoFolderTests.FICHIER);
            IFolder dossier = acte.iNot.Customer.Folder;
            IPerson defunt = dossier.GetPerson(parametres.premierdefunt.Qualite, "1");
            IPerson conjoint = dossier.GetPerson(parametres.premierdefunt.QualiteConjoint, "1");
            IPerson heritier = dossier.GetPerson(parametres.premierdefunt.QualiteHeritiers, "1");
            IBien bien = dossier.Biens[0];

            cAttributionImmeuble attributions = new cAttributionImmeuble() { Bien = bien };
            // The codes "us" and "NP" come from the params file; the second heir gets no share, so
            // its code must come back empty.
            attributions.AttributionConjoint = new cAttribution() { Defunt = defunt, Immeuble = bien, AyantDroit = conjoint, Quotite = parametres.GetQuotiteByCode("us") };
            attributions.AttributionsHeritiers.Add(new cAttribution() { Defunt = defunt, Immeuble = bien, AyantDroit = heritier, Quotite = parametres.GetQuotiteByCode("NP") });
            attributions.AttributionsHeritiers.Add(new cAttribution() { Defunt = defunt, Immeuble = bien, AyantDroit = dossier.GetPerson("HER1", "2") });
            cAttributions toutes = new cAttributions();
            toutes.Attribs.Add(new cAttributionDefunt() { Defunt = defunt });
            toutes.Attribs[0].Attribs.Add(attributions);
            // DefinedAttributions lists only attributions with a share, heirs before the spouse,
            // so the share-less heir is left out.
            Assert.Equal(new[] { heritier, conjoint }, attributions.DefinedAttributions.Select(a => a.AyantDroit));

            cQuotiteManager.SetAttributions(acte, parametres, toutes);

            Assert.Equal("NP", cQuotiteManager.GetCodeQuotite(acte, defunt, bien, heritier));
            Assert.Equal("", cQuotiteManager.GetCodeQuotite(acte, defunt, bien, dossier.GetPerson("HER1", "2")));
            // The label is stored under QUOTITE with an occurrence joining deceased, bien and
            // beneficiary by "|", and tied to the NOTORIETE frame.
            IVar libelle = dossier.CustomerFolderCommon.Vars.Find(v => v.strKey == "QUOTITE" && v.strOccurence == "DEF1.1|01.1|CJS1.1");
            Assert.Equal("la totalité en usufruit", libelle.strValue);
            Assert.Equal("NOTORIETE", libelle.strFrameHandle);

            IPerson defuntLu = null, ayantDroitLu = null;
            IBien bienLu = null;
            cQuotiteManager.ParseOccurence(libelle.strOccurence, acte, ref defuntLu, ref bienLu, ref ayantDroitLu);
            Assert.Same(defunt, defuntLu);
            Assert.Same(bien, bienLu);
            Assert.Same(conjoint, ayantDroitLu);

            // Writing an empty set removes the shares written before.
            cQuotiteManager.SetAttributions(acte, parametres, new cAttributions());
            Assert.Equal("", cQuotiteManager.GetCodeQuotite(acte, defunt, bien, heritier));
        }

        [Fact]
        public void ProportionsParams_NeedTheirFile()
        {
            Assert.Equal("PROPQUOTITE", new cParagrapheProportionsParams(PARAMS).bookmarks.Quotite);
            // An unknown code gives null, while a folder without the params file makes the
            // constructor throw.
            Assert.Null(new cParagrapheProportionsParams(PARAMS).GetQuotiteByCode("XX"));
            Assert.ThrowsAny<Exception>(() => new cParagrapheProportionsParams(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))));
        }
    }
}
