/*
 * Starts the program on a sample sale deed and drives its preview window the way a user would.
 * Open runs Program.Open on a background thread and polls Application.OpenForms until a loaded
 * preview appears. It then runs the test body on the form's own thread through Invoke, clicks Quit
 * and waits for the thread to end. The helpers use the base class's Get and Call to reach private
 * members, so they can click lines, drop text and print. The constructor copies the stylesheets
 * beside the runner, and Dispose deletes them before the base restores the factory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using CyteNor.Common.Windows.Controls;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Forms;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using Xunit;

namespace CyteNor.Tests.Start
{
    /// <summary>
    /// The program's start: CyteNor.exe opens a structured sale deed in the preview window.
    /// </summary>
    public class cStartTests : cStartTest
    {
        /// <summary>
        /// The sample deed is expected in a samples folder of the test output.
        /// </summary>
        private static readonly string SAMPLE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples", "acte_vente.xml");
        private readonly List<string> _lstStylesheets = new List<string>();

        /// <summary>
        /// The preview reads its stylesheets beside the program (Application.StartupPath): under
        /// the test runner, that is the runner's folder, where they are put for the test.
        /// </summary>
        public cStartTests()
        {
            foreach (string strXsl in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.xsl"))
            {
                string strTarget = Path.Combine(Application.StartupPath, Path.GetFileName(strXsl));
                // Any file of the same name is overwritten; only the copies recorded in the list
                // are deleted afterwards.
                File.Copy(strXsl, strTarget, true);
                _lstStylesheets.Add(strTarget);
            }
        }

        public override void Dispose()
        {
            _lstStylesheets.ForEach(File.Delete);
            base.Dispose();
        }

        /// <summary>
        /// Starts the program on pArgs as Main does (on its own thread, since the preview is modal),
        /// runs pAction on the preview's thread once it is loaded, then closes it with Fermer.
        /// </summary>
        private static void Open(string[] pArgs, Action<frmShowCADDeedPreview> pAction)
        {
            bool bolOpened = false;
            // The thread's result is stored in bolOpened and only checked after Join. Marking the
            // thread as background stops a preview that never closes from keeping the test process
            // alive.
            Thread thread = new Thread(() => bolOpened = Program.Open(pArgs)) { IsBackground = true };
            thread.Start();
            frmShowCADDeedPreview frm = null;
            // Polls every 100 ms for at most 600 turns, about one minute. It stops early once the
            // thread has ended, which happens when the program returns without showing a preview.
            for (int i = 0; i < 600 && frm == null && thread.IsAlive; i++)
            {
                Thread.Sleep(100);
                // OpenForms is copied first. If the collection changes during the copy, the
                // InvalidOperationException is swallowed and the next turn tries again. A form
                // only counts once its state is LOADED, so the body never sees a half-built
                // preview.
                try { frm = new ArrayList(Application.OpenForms).OfType<frmShowCADDeedPreview>().FirstOrDefault(f => f.FormState == EnumCADFormState.LOADED); }
                catch (InvalidOperationException) { }
            }
            Assert.True(frm != null, "L'aperçu ne s'est pas chargé.");
            Exception error = null;
            // Controls may only be touched from the thread that created them, hence Invoke. An
            // exception from the body is stored so that Quit is still clicked; otherwise the modal
            // preview would stay open and the program thread would never end.
            frm.Invoke((MethodInvoker)delegate
            {
                try { pAction(frm); }
                catch (Exception e) { error = e; }
                Call(Get<Button>(frm, "btnQuit"), "OnClick", EventArgs.Empty);
            });
            // Join waits up to 60 s for the program to return. The stored error is then rethrown
            // with its original stack trace, and only after that is the program's result checked.
            Assert.True(thread.Join(60000));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            Assert.True(bolOpened);
        }

        private static cCommonRedacteur Redacteur(frmShowCADDeedPreview pFrm)
        {
            // The writer's data is the first common class of the first section, so this cast
            // depends on the sample's section order.
            return (cCommonRedacteur)pFrm.LstSectionData[0].LstCommonClass[0];
        }

        private static ucPrintableLabel Line(cCommonRedacteur pRedacteur, string pStrName)
        {
            return Get<ucPrintableLabel>(pRedacteur.GetControl(), pStrName);
        }

        /// <summary>
        /// A click on the line, then text dropped on it.
        /// </summary>
        private static void Drop(ucPrintableLabel pLine, string pStrText)
        {
            // The click selects the line first; the drop then delivers the text as plain text with
            // the Copy effect.
            Call(pLine.LabelValue, "OnClick", EventArgs.Empty);
            Call(pLine.LabelValue, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.Text, pStrText), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        private static string Printed(frmShowCADDeedPreview pFrm)
        {
            // Printing writes the page to a temporary file whose path the print browser keeps in a
            // private field, and that file is read back.
            Call(pFrm, "rbtnPrint_Click", null, EventArgs.Empty);
            return File.ReadAllText(Get<string>(Get<cGenericWebBrowser>(pFrm, "_webBrowserPrint"), "_strUrlTempFilePath"));
        }

        [Fact]
        public void Open_SampleDeed_BuildsEverySectionInOrderFromTheFile()
        {
            Open(new[] { SAMPLE }, frm =>
            {
                List<cSectionData> lstSections = frm.LstSectionData;
                // The titles are compared in order. The indexes used below follow this list: 2 is
                // the parties, 3 the buildings, 4 the relative effects, 8 the price, 10 the duties
                // and 12 the second part.
                Assert.Equal(new[] { "Rédacteur", "Qualification juridique", "Etat civil des parties", "Désignations des immeubles", "Effets relatifs",
                    "Autres opérations à publier", "Charges - Conditions", "Propriété - Entrée - Jouissance", "Prix - Modalités - Paiement",
                    "Déclaration Fiscale", "Projet - Liq - Droits", "Mention Clotûre", "Deuxième Partie" }, lstSections.Select(s => s.StrTitle));

                // Each section's lines carry the values of the file...
                Assert.Equal("Maître Jean NOTAIRE", Redacteur(frm).ComplexData_Name.StrValueToDisplay);
                string strParties = lstSections[2].Controls.OuterXml;
                Assert.Contains("value=\"DURAND\"", strParties);
                Assert.Contains("value=\"SCI LES TILLEULS\"", strParties);
                Assert.Contains("value=\"LYON  AB 0012 00 ha 05 a 30 ca\"", lstSections[3].Controls.OuterXml);
                Assert.Contains("value=\"Toute propriété\"", lstSections[3].Controls.OuterXml);
                Assert.Contains("value=\"4521\"", lstSections[4].Controls.OuterXml);
                Assert.Contains("value=\"Par prêt\"", lstSections[8].Controls.OuterXml);
                Assert.Contains("value=\"1594|D\"", lstSections[10].Controls.OuterXml);

                // ... and its text, turned into HTML by its stylesheet.
                Assert.Contains("L'AN DEUX MILLE VINGT-QUATRE", lstSections[0].StrLiteralText);
                Assert.Contains("text-align:center;font-weight:bold;\">VENTE</div>", lstSections[1].StrLiteralText);
                Assert.Equal(TypePartie.DeuxiemePartie, lstSections[12].TypePartie);
                Assert.Contains("<h3>Certificat de conformité</h3>", lstSections[12].StrLiteralText);
            });
        }

        [Fact]
        public void EditField_GoesThroughTheDeedRulesAndMarksTheDeedModified()
        {
            Open(new[] { SAMPLE }, frm =>
            {
                cCommonRedacteur redacteur = Redacteur(frm);
                ucPrintableLabel lblNom = Line(redacteur, "lblNom");
                // The drop goes through the deed's rules, so both the shown text and the Tag of
                // the complex data change, and the form becomes modified.
                Drop(lblNom, "Maître Paul MARTIN");
                Assert.Equal("Maître Paul MARTIN", lblNom.LabelValueText);
                Assert.Equal("Maître Paul MARTIN", redacteur.ComplexData_Name.Tag);
                Assert.True(frm.IsModified);

                // A value its rule refuses is not taken, and the rule says why.
                IDataProvider deed = Get<IDataProvider>(frm, "_dataProvider");
                IComplexData prix = ((cCommonPrixModalitePaiement)frm.LstSectionData[8].LstCommonClass[0]).complexData_Prix;
                string strPrix = prix.StrValueToDisplay;
                // AnalyzeData takes the complex data by ref. A refused value leaves the displayed
                // value as it was and puts the reason among the children of its Exception.
                // "31/02/2024" is refused because February has no 31st day.
                deed.AnalyzeData("douze mille", ref prix);
                Assert.Equal(strPrix, prix.StrValueToDisplay);
                Assert.Equal("La chaine de caractère sélectionnée n'est pas au bon format.", prix.Exception.LstChildrenException[0].strDescription);
                IComplexData date = redacteur.ComplexData_DateSignature;
                deed.AnalyzeData("31/02/2024", ref date);
                Assert.Equal("La chaine de caractère sélectionnée n'est pas au bon format.", date.Exception.LstChildrenException[0].strDescription);

                // Deleting the value resets it.
                Call(Get<Label>(lblNom, "lblDelete"), "OnClick", EventArgs.Empty);
                // Clicking the delete label clears both the shown text and the Tag.
                Assert.Equal(string.Empty, lblNom.LabelValueText);
                Assert.Equal(string.Empty, redacteur.ComplexData_Name.Tag);
            });
        }

        [Fact]
        public void ReadOnlySwitch_OpensTheDeedWithoutTakingEdits()
        {
            // The read-only switch follows the file path. The title gets its suffix, the dropped
            // text is ignored and the deed stays unmodified.
            Open(new[] { SAMPLE, Program.SWITCH_READONLY }, frm =>
            {
                Assert.EndsWith(" - Document en lecture seule", frm.Text);
                ucPrintableLabel lblNom = Line(Redacteur(frm), "lblNom");
                Drop(lblNom, "Maître Paul MARTIN");
                Assert.Equal("Maître Jean NOTAIRE", lblNom.LabelValueText);
                Assert.False(frm.IsModified);
            });
        }

        [Fact]
        public void Print_PutsEverySectionOnOnePageWithTheSealAndSignature()
        {
            Open(new[] { SAMPLE }, frm =>
            {
                // Without seal or signature files the printed page contains no img tag at all.
                string strPage = Printed(frm);
                Assert.Contains("<h2>Prix - Modalités - Paiement</h2>", strPage);
                Assert.Contains("<span class=\"nom\">Raison sociale : </span> SCI LES TILLEULS", strPage);
                Assert.Contains("<div style=\"text-align:center;font-weight:bold;\">VENTE</div>", strPage);
                Assert.DoesNotContain("<img", strPage);

                // A second preview is built on the same data provider with seal and signature file
                // names and given the first preview's sections. It prints the seal and then the
                // signature as images.
                frmShowCADDeedPreview frmSigne = new frmShowCADDeedPreview(Get<IDataProvider>(frm, "_dataProvider"), false, "sceau.png", "signature.png");
                frmSigne.LstSectionData = frm.LstSectionData;
                Assert.Contains("<img src=\"sceau.png\" alt=\"Sceau\"><img src=\"signature.png\" alt=\"Signature\">", Printed(frmSigne));
            });
        }

        [Fact]
        public void Fermer_ReleasesThePreviewSoNoFinalizerIsLeftToFail()
        {
            frmShowCADDeedPreview frmFerme = null;
            // The body only keeps the form, and Open's click on Quit must leave it disposed.
            // Forcing a collection and waiting for finalizers makes any finalizer of the closed
            // preview run inside this test instead of failing later in another one.
            Open(new[] { SAMPLE }, frm => frmFerme = frm);

            Assert.True(frmFerme.IsDisposed);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void Open_WithoutAReadableDeed_SaysSoAndShowsNothing()
        {
            string strAbsent = Path.Combine(Path.GetTempPath(), "absent.xml");
            string strNotADeed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CyteNor.exe.config");

            // Program.Open returns false without showing a form in three cases: a missing file, a
            // file that is not a deed, and no argument. Each case leaves exactly one message, in
            // call order: the file message formatted with the path, then the usage text.
            Assert.False(Program.Open(new[] { strAbsent }));
            Assert.False(Program.Open(new[] { strNotADeed }));
            Assert.False(Program.Open(new string[0]));
            Assert.Equal(new[] { string.Format(Program.MSG_FILE_NOT_READ, strAbsent), string.Format(Program.MSG_FILE_NOT_READ, strNotADeed), Program.MSG_USAGE }, _application.LstMessages);
        }
    }
}
