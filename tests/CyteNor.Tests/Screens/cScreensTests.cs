/*
 * Drives the deed preview's WinForms controls without a user, through the cWinTest helpers. Host
 * wraps each control before use, Get reads a member by its name, and Call invokes a method by its
 * name, so clicks and drops are simulated. The section classes build their controls from
 * cCommonComplexData values and report to a cProvider. The provider records each analyzed text and
 * resets values to a fixed word. Serialize writes each line as an XML item. The last test loads a
 * whole preview form, edits a value, prints it and reads back the printed text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CyteNor.Common.Windows.Controls;
using CyteNor.Common.Windows.Forms;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Forms;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte2008.Managers;
using CyteNor.Tests.Windows;
using Telerik.WinControls.UI;
using Xunit;

namespace CyteNor.Tests.Screens
{
    /// <summary>
    /// The deed preview and its section controls: lines that take a value by drop or by the
    /// arrow, choice lists, the blocks built by the section classes, and the preview form.
    /// </summary>
    public class cScreensTests : cWinTest
    {
        /// <summary>
        /// Stand-in for the deed manager the program hands to the sections: a typed value is
        /// accepted as it is, unless it is empty; a reset gives back "origine".
        /// </summary>
        private class cProvider : IDataProvider
        {
            /// <summary>
            /// Holds every text passed to the first AnalyzeData, in call order. A test checks it
            /// stays empty when a read-only section refuses a drop.
            /// </summary>
            public List<string> LstAnalyzed = new List<string>();

            /// <summary>
            /// Copies the text into the value shown and accepts it only when it is non-empty.
            /// </summary>
            public bool AnalyzeData(string pStrValue, ref IComplexData pData)
            {
                LstAnalyzed.Add(pStrValue);
                pData.StrValueToDisplay = pStrValue;
                return pStrValue.Length > 0;
            }

            /// <summary>
            /// The overload that takes a rights item always refuses.
            /// </summary>
            public bool AnalyzeData(CyteNor.Common.Xml.cDroitsXmlItem pItem, cCommonComplexData pData, string pStrCommune, string pStrDepartement) { return false; }

            /// <summary>
            /// Resets every value to the same text, so a test can see that a delete went through
            /// the provider.
            /// </summary>
            public bool ResetData(ref IComplexData pData)
            {
                pData.StrValueToDisplay = "origine";
                return true;
            }

            public bool CheckAllData() { return true; }

            public List<string> GetdisplayableValues() { return new List<string>(); }

            public CyteNor.Common.Exceptions.cExceptionBase Exception { get; set; }
        }

        /// <summary>
        /// Simulates a text drag-and-drop by calling the control's protected OnDragDrop with a Copy
        /// effect at position 0,0.
        /// </summary>
        private static void Drop(Control pTarget, string pStrText)
        {
            Call(pTarget, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.Text, pStrText), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// Serializes the control under a fresh root and returns the first element it wrote, so
        /// each test sees only that control's node.
        /// </summary>
        private static XmlElement Serialize(cSerializableControl pControl)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("root"));
            pControl.Serialize(doc.DocumentElement);
            return (XmlElement)doc.DocumentElement.FirstChild;
        }

        /// <summary>
        /// A single printable line: activation, the arrow, delete, drop, the read-only flag and XML
        /// output.
        /// </summary>
        [Fact]
        public void PrintableLabel_ActivatesTakesDropsRelaysClicksAndSerializes()
        {
            ucPrintableLabel lbl = Host(new ucPrintableLabel());
            lbl.ComplexDataType = ComplexDataTypeID.REDACTEUR_NOM;
            lbl.LabelTitre.Text = "Auteur : ";
            lbl.LabelValueText = "Me Dupont";
            List<string> lstEvents = new List<string>();
            lbl.OnSerializableControlLabelClick += (s, e) => lstEvents.Add("label");
            lbl.OnSerializableControlArrowClick += (s, e) => lstEvents.Add("arrow");
            lbl.OnSerializableControlTextEnter += (s, t, txt) => lstEvents.Add(t + "=" + txt);
            lbl.OnDeleteValue += (s, t) => lstEvents.Add("delete " + t);

            // The recorded order follows the calls: label click, arrow click, delete with the data
            // type, then the dropped text with its type.
            Call(lbl.LabelValue, "OnClick", EventArgs.Empty);
            lbl.ActivateLine(true);
            Assert.True(lbl.IsActivated && lbl.Arrow.Visible);
            Call(lbl.Arrow, "OnClick", EventArgs.Empty);
            // lblDelete is a private member, so it is fetched by name.
            Call(Get<Label>(lbl, "lblDelete"), "OnClick", EventArgs.Empty);
            Drop(lbl.LabelValue, "Me Martin");
            Assert.Equal(new[] { "label", "arrow", "delete REDACTEUR_NOM", "REDACTEUR_NOM=Me Martin" }, lstEvents);

            lbl.ActivateLine(false, true);
            Assert.False(lbl.IsActivated || lbl.Arrow.Visible);
            Assert.True(lbl.LabelValue.Font.Bold);

            // A read-only line takes no more drops.
            lbl.BolIsReadOnly = true;
            // The event count stays at 4, because a read-only line raises no text-enter event for
            // a drop.
            Drop(lbl.LabelValue, "Me Durand");
            Assert.Equal(4, lstEvents.Count);

            // The value written is the one set in code, not the earlier drop, because the dropped
            // text only went out through the event.
            XmlElement node = Serialize(lbl);
            Assert.Equal("item", node.Name);
            Assert.Equal("Auteur : ", node.GetAttribute("name"));
            Assert.Equal("Me Dupont", node.GetAttribute("value"));
        }

        /// <summary>
        /// A combo line whose handler can cancel a change before OnSelectedChanged reports it.
        /// </summary>
        [Fact]
        public void PrintableCombobox_UserChoiceCanBeRefusedBeforeItIsKept()
        {
            ucPrintableCombobox cbx = Host(new ucPrintableCombobox());
            cbx.LabelTitre.Text = "Type : ";
            foreach (string str in new[] { "Vente", "Donation", "Echange" })
                cbx.AddComboValue(new RadListDataItem(str));
            List<int> lstChanged = new List<int>();
            // The change to position 2 is cancelled before it takes effect. The combo box falls
            // back to 1, and OnSelectedChanged never reports 2.
            cbx.OnSelectedChanging += (s, e) => e.Cancel = e.Position == 2;
            cbx.OnSelectedChanged += (s, e) => lstChanged.Add(e.Position);
            ComboBox combo = Get<ComboBox>(cbx, "cbxValues");

            combo.SelectedIndex = 1;
            combo.SelectedIndex = 2;
            Assert.Equal(1, combo.SelectedIndex);
            Assert.Equal("Donation", cbx.GetSelectedItem().Text);

            // SetItemFromString matches the text whatever its case and raises OnSelectedChanged
            // for position 0.
            cbx.SetItemFromString("vente");
            Assert.Equal(new[] { 1, 0 }, lstChanged);
            // An index of -1 gives null instead of throwing.
            Assert.Null(cbx.GetItemFromIndex(-1));
            Assert.Equal("Vente", Serialize(cbx).GetAttribute("value"));

            // A text that matches no item clears the selection.
            cbx.SetItemFromString("Bail");
            Assert.Null(cbx.GetSelectedItem());
        }

        /// <summary>
        /// A company section: its lines, the legal-category list with its separators, and the
        /// read-only mode.
        /// </summary>
        [Fact]
        public void PersonneMorale_ShowsTheCompanyAndKeepsSeparatorsOutOfTheLegalCategory()
        {
            cProvider provider = new cProvider();
            // false as the second argument builds an editable section. The copy built below with
            // true refuses drops.
            cCommonPersonneMorale personne = new cCommonPersonneMorale(provider, false);
            personne.complexData_RaisonSociale = new cCommonComplexData(ComplexDataTypeID.PARTIE_RAISONSOCIALE, "SCI Les Tilleuls", null);
            personne.complexData_CategorieJuridique = new cCommonComplexListData(ComplexDataTypeID.PARTIE_CATEGORYJURIDIQUE, null, null, cCADGenericsManager.BuildListCategorieJuridique());
            ucPersonneMorale control = Host((ucPersonneMorale)personne.GetControl());
            ucPrintableLabel lblRaison = Get<ucPrintableLabel>(control, "lblRaisonSociale");
            Assert.Equal("SCI Les Tilleuls", lblRaison.LabelValueText);
            Assert.Equal("Raison sociale : ", lblRaison.LabelTitre.Text);

            // cbxValues is the private combo box inside the category control.
            ComboBox combo = Get<ComboBox>(control.ComboCatJur, "cbxValues");
            combo.SelectedIndex = 2;
            // The section's category text follows the combo box selection.
            string strCategorie = personne.strCategorieJuridique;
            Assert.Equal(combo.Items[2].ToString(), strCategorie);
            // Index 3 is a "--------" separator: the choice goes back to the last category.
            combo.SelectedIndex = 3;
            Assert.Equal(2, combo.SelectedIndex);
            // LastValideCatJurIndex keeps the last real category, so choosing a separator can be
            // undone.
            Assert.Equal(2, control.LastValideCatJurIndex);
            Assert.Equal(strCategorie, personne.strCategorieJuridique);

            // The line's delete resets the value through the data provider.
            Call(Get<Label>(lblRaison, "lblDelete"), "OnClick", EventArgs.Empty);
            Assert.Equal("origine", lblRaison.LabelValueText);
            object objClicked = null;
            // The section control relays a line's label click, with the line itself as sender.
            control.OnPersonneMoraleLabelClick += (s, e) => objClicked = s;
            Call(lblRaison.LabelTitre, "OnClick", EventArgs.Empty);
            Assert.Same(lblRaison, objClicked);

            // Built read-only, the section ignores the drop: the provider analyzes nothing and the
            // company name keeps its set value.
            cCommonPersonneMorale lecture = new cCommonPersonneMorale(provider, true);
            lecture.complexData_RaisonSociale = new cCommonComplexData(ComplexDataTypeID.PARTIE_RAISONSOCIALE, "SA Durand", null);
            Drop(Get<ucPrintableLabel>(lecture.GetControl(), "lblRaisonSociale").LabelValue, "SA Dupont");
            Assert.Empty(provider.LstAnalyzed);
            Assert.Equal("SA Durand", lecture.strRaisonSociale);
        }

        /// <summary>
        /// A volume section that lists one child control per parcel and writes them in order.
        /// </summary>
        [Fact]
        public void VolumeCadastre_ListsItsParcelsAndWritesThem()
        {
            cProvider provider = new cProvider();
            // Each parcel is its own section holding one cadastre value. The volume section groups
            // them.
            List<cCommonCadastre> lstCadastres = new List<cCommonCadastre>();
            foreach (string str in new[] { "AB 12", "AB 13" })
            {
                cCommonCadastre cadastre = new cCommonCadastre(provider, true);
                cadastre.complexData_Cadastre = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE, str, null);
                lstCadastres.Add(cadastre);
            }
            cCommonVolumeCadastre volume = new cCommonVolumeCadastre(provider, true);
            volume.LstCadastres = lstCadastres;
            volume.SectionParent = null;
            ucVolumeCadastre control = Host((ucVolumeCadastre)volume.GetControl());

            // The repeater places one child control per parcel in its private Container panel.
            Assert.Equal(2, Get<FlowLayoutPanel>(control.CadastreRepeater, "Container").Controls.Count);
            XmlElement node = Serialize(control);
            // The parcels are written under a sublist titled Cadastre, one item per parcel, in
            // list order.
            Assert.Equal("Cadastre", ((XmlElement)node.SelectSingleNode("sublist")).GetAttribute("title"));
            XmlNodeList lstValues = node.SelectNodes("sublist/*/item/@value");
            Assert.Equal(2, lstValues.Count);
            Assert.Equal("AB 13", lstValues[1].Value);
        }

        /// <summary>
        /// A click on the section body with no handler attached.
        /// </summary>
        [Fact]
        public void Section_AClickOnItsTextWithNoListenerDoesNothing()
        {
            using (DSSection section = new DSSection())
            {
                // The test passes as long as this call does not throw.
                Call(section, "Body_Click", section, null);
            }
        }

        [Fact]
        public void AutreFormalitePubliee_WritesItsFieldsWhileOffScreen()
        {
            // The control sits on a form that is never shown, and serialization still writes all
            // three values.
            using (Form frm = new Form())
            {
                ucAutreFormalitePubliee control = new ucAutreFormalitePubliee(TypeRef.REF1, true);
                control.StrDonnee1 = "1990"; control.StrDonnee2 = "P"; control.StrDonnee3 = "1234";
                frm.Controls.Add(control);
                Assert.Equal(3, Serialize(control).SelectNodes("item").Count);
            }
        }

        /// <summary>
        /// The full preview form, from loading to the quit button.
        /// </summary>
        [Fact]
        public void DeedPreview_ShowsSectionsTakesADroppedValueAndPrintsIt()
        {
            cProvider provider = new cProvider();
            cCommonRedacteur redacteur = new cCommonRedacteur(provider, false);
            redacteur.ComplexData_Name = new cCommonComplexData(ComplexDataTypeID.REDACTEUR_NOM, "Me Dupont", null);
            redacteur.ComplexData_Localite = new cCommonComplexData(ComplexDataTypeID.REDACTEUR_LOCALITE, "Rouen", null);
            List<cCommonPersonneMorale> lstPersonnes = new List<cCommonPersonneMorale>();
            foreach (string str in new[] { "SCI A", "SCI B" })
            {
                cCommonPersonneMorale personne = new cCommonPersonneMorale(provider, false);
                personne.complexData_RaisonSociale = new cCommonComplexData(ComplexDataTypeID.PARTIE_RAISONSOCIALE, str, null);
                personne.StrTitle = str;
                lstPersonnes.Add(personne);
            }
            // The two companies go into one repeater section, which shows each company as a page.
            cCommonRepeater<cCommonPersonneMorale> repeater = new cCommonRepeater<cCommonPersonneMorale>(provider, lstPersonnes, false);
            repeater.StrTitle = "Personnes morales";
            List<cSectionData> lstSections = new List<cSectionData>();
            // Each title uses the count taken before the section is added, which gives Section 0
            // and Section 1 in the first part. A third section with no classes makes up the second
            // part.
            foreach (ICommonClass common in new ICommonClass[] { redacteur, repeater })
                lstSections.Add(new cSectionData { StrTitle = "Section " + lstSections.Count, StrLiteralText = "<p>texte</p>", TypePartie = TypePartie.PremierePartie, LstCommonClass = new List<ICommonClass> { common } });
            lstSections.Add(new cSectionData { StrTitle = "Deuxième partie", StrLiteralText = "<p>suite</p>", TypePartie = TypePartie.DeuxiemePartie });

            frmShowCADDeedPreview frm = new frmShowCADDeedPreview(provider, false);
            frm.LstSectionData = lstSections;
            try
            {
                // The form is shown, and pending messages are processed so that loading finishes
                // before the state is read.
                frm.Show();
                Application.DoEvents();
                Assert.Equal(EnumCADFormState.LOADED, frm.FormState);
                RadPageView pageView = Get<RadPageView>(frm, "PageView");
                // The two parts become the two pages of the page view.
                Assert.Equal(new[] { "Partie normalisée", "Partie développée" }, new[] { pageView.Pages[0].Text, pageView.Pages[1].Text });
                List<DSSection> lstControls = Get<List<DSSection>>(frm, "_lstSectionControls");
                Assert.Equal("Section 1", lstControls[1].Title);
                // Section controls are stacked vertically in list order.
                Assert.True(lstControls[1].Top > lstControls[0].Bottom);

                // The repeater opens its last page, and the section grows to show it.
                RadPageView container = Get<RadPageView>(((ICommonClass)repeater).GetControl(), "container");
                Assert.True(container.Pages[1].IsContentVisible && !container.Pages[0].IsContentVisible);
                Assert.True(lstControls[1].Height > container.Pages[1].Height);

                // A click activates the line; a dropped value goes through the provider, shows in
                // bold and marks the deed modified.
                ucPrintableLabel lblNom = Get<ucPrintableLabel>(redacteur.GetControl(), "lblNom");
                Call(lblNom.LabelValue, "OnClick", EventArgs.Empty);
                Assert.True(lblNom.IsActivated);
                // Clicking a line makes its section the form's current section.
                Assert.Same(lstControls[0], frm.CurrentSection);
                Drop(lblNom.LabelValue, "Me Martin");
                Assert.Equal("Me Martin", lblNom.LabelValueText);
                Assert.True(lblNom.LabelValue.Font.Bold && !lblNom.IsActivated && frm.IsModified);

                // With no page loaded in the browser (no engine here) the arrow has no selection
                // to copy, and the full-text tab opens without one.
                Call(lblNom.Arrow, "OnClick", EventArgs.Empty);
                Assert.Equal("Me Martin", lblNom.LabelValueText);
                pageView.SelectedPage = pageView.Pages[1];

                // Printing renders every section with the values as edited.
                Call(frm, "rbtnPrint_Click", null, EventArgs.Empty);
                // The printed text is read back from the temporary file path held by the private
                // print browser.
                cGenericWebBrowser browser = Get<cGenericWebBrowser>(frm, "_webBrowserPrint");
                string strPrinted = File.ReadAllText(Get<string>(browser, "_strUrlTempFilePath"));
                Assert.Contains("Me Martin", strPrinted);
                Assert.Contains("SCI B", strPrinted);

                // Quit moves the form to QUITTING. The finally block disposes the form even when
                // an assertion fails.
                Get<RadButton>(frm, "btnQuit").PerformClick();
                Assert.Equal(EnumCADFormState.QUITTING, frm.FormState);
            }
            finally
            {
                frm.Dispose();
            }
        }
    }
}
