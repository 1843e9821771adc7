/*
 * Turns a structured sale deed and its XML text into the editable sections of a preview form, then
 * checks and resets the field values that the form edits. The constructor loads the deed XML,
 * BuildCommonClasses converts the structured data into field objects grouped per section, and
 * BuildSectionDatas pairs each section with an XML fragment cut out by GetConcernedNodes and an
 * XSL stylesheet read from the startup folder. The form gets this instance as its data provider
 * and calls back into the AnalyzeData overloads and ResetData, which write display text, Tag
 * values or exceptions into those field objects. BuildAll and its Build* helpers go the other way,
 * rebuilding a formalité from the same field objects. The field lists are shared by both
 * directions, so BuildCommonClasses must have run before any Build* method reads them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteNor.Teleacte.Base.Forms;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte2008.Xml.ActeVente;
using CyteNor.Common.Exceptions;
using CyteNor.Common.Xml;
using CyteNor.Common.ComposantGenerique;
using System.Xml.XPath;
using System.Xml;
using CyteNor.Common.Core;
using System.IO;
using CyteNor.DataManager.Engine.DAL;
using CyteNor.Knowledge.DataManager;
using CyteNor.Immeuble.DAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL;
using CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL;
using CyteNor.Teleacte2008.Managers;
using CyteNor.Teleacte2008.ActeVente.DAL;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Immeuble.BAL;
using System.Globalization;
using System.Text;
using CyteNor.Teleacte.Base.BAL.DSClasses;
using CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques.Exceptions;

namespace CyteNor.Teleacte2008.ActeVente.BAL
{
    /// <summary>
    /// Acts as the IDataProvider for the preview form, so the form and every field object built
    /// here receive this instance and call back into it for validation and reset. One instance
    /// serves one deed file; the constructor does all the loading and building, and
    /// ShowDeedDataPreview can display the result once.
    /// </summary>
    public class cActeVenteCADManager : IDataProvider
    {
        #region Structs
        /// <summary>
        /// XPath expressions that select each part of the deed text. They use the TELEACTE prefix,
        /// which only resolves through the namespace manager built in GetConcernedNodes; the
        /// leading // searches the whole document, so the first matching element is taken wherever
        /// it sits.
        /// </summary>
        struct EnumXPathTextes
        {
            public const string REDACTEUR = "//TELEACTE:partie-normalisee/TELEACTE:date-redacteur";
            public const string QUALIFICATION_JURIDIQUE = "//TELEACTE:partie-normalisee/TELEACTE:qualification-juridique";
            public const string ETAT_CIVIL_PARTIES = "//TELEACTE:partie-normalisee/TELEACTE:etat-civil-parties";
            public const string DESIGNATION_IMMEUBLE = "//TELEACTE:partie-normalisee/TELEACTE:designation-immeuble";
            public const string EFFET_RELATIF = "//TELEACTE:partie-normalisee/TELEACTE:effet-relatif";
            public const string AUTRES_OPERATIONS_A_PUBLIER = "//TELEACTE:partie-normalisee/TELEACTE:autres-operations-a-publier";
            public const string CHARGES_CONDITIONS = "//TELEACTE:partie-normalisee/TELEACTE:charges-conditions";
            public const string PROPRIETE_ENTREE_JOUISSANCE = "//TELEACTE:partie-normalisee/TELEACTE:propriete-entree-jouissance";
            public const string PRIX_MODALITE_PAIEMENT = "//TELEACTE:partie-normalisee/TELEACTE:prix-modalites-paiement";
            public const string DECLARATION_FISCALE = "//TELEACTE:partie-normalisee/TELEACTE:decl-fiscale";
            public const string PROJET_LIQ_DROITS = "//TELEACTE:partie-normalisee/TELEACTE:projet-liq-droits";
            public const string MENTION_CLOTURE = "//TELEACTE:partie-normalisee/TELEACTE:mention-cloture";

            public const string DEUXIEME_PARTIE = "//TELEACTE:deuxieme-partie";
            public const string RENVOIS_IN_FINE = "//TELEACTE:texte-acte/TELEACTE:renvois-in-fine";
            public const string CERTIFICAT_CONFORMITE = "//TELEACTE:certificat-conformite";
        }

        /// <summary>
        /// Section and repeater titles shown in the preview form. They are passed as display text
        /// only; no lookup in this class depends on their exact spelling.
        /// </summary>
        struct Titres
        {
            public const string REDACTEUR = "Rédacteur";
            public const string QUALIFICATION_JURIDIQUE = "Qualification juridique";
            public const string ETAT_CIVIL_PARTIES = "Etat civil des parties";
            public const string DESIGNATION_IMMEUBLE = "Désignations des immeubles";
            public const string EFFET_RELATIF = "Effets relatifs";
            public const string AUTRES_OPERATIONS_A_PUBLIER = "Autres opérations à publier";
            public const string CHARGES_CONDITIONS = "Charges - Conditions";
            public const string PROPRIETE_ENTREE_JOUISSANCE = "Propriété - Entrée - Jouissance";
            public const string PRIX_MODALITE_PAIEMENT = "Prix - Modalités - Paiement";
            public const string DECLARATION_FISCALE = "Déclaration Fiscale";
            public const string PROJET_LIQ_DROITS = "Projet - Liq - Droits";
            public const string MENTION_CLOTURE = "Mention Clotûre";
            public const string DEUXIEME_PARTIE = "Deuxième Partie";
            public const string RENVOIS_IN_FINE = "Renvoi in fine";
            public const string CERTIFICAT_CONFORMITE = "Certificat de Conformité";
            public const string PERSONNEPHYSIQUE = "Personnes physiques";
            public const string PERSONNEMORALE = "Personnes morales";
            public const string IMMEUBLES = "Immeubles";
            public const string DROITS = "Droits";
        }
        #endregion
        #region Constants
        /// <summary>
        /// Prefix of the per-immeuble titles: an immeuble with identifier 3 is shown as "Immeuble
        /// n° 3" in the Immeubles, Effets relatifs and Déclaration fiscale sections.
        /// </summary>
        private const string _strLabelTitreImmeuble = "Immeuble n° ";
        /// <summary>
        /// Display value put back by ResetData when the country field is cleared, since that field
        /// is not left empty.
        /// </summary>
        private const string _strFrance = "France";
        #endregion Constants
        #region Attributes
        /// <summary>
        /// Sections handed to the form, one per cCADSectionInfo, in the order the infos were added;
        /// FreeResources disposes them after the form closes.
        /// </summary>
        private List<cSectionData> _lstSectionData = null;
        private frmShowCADDeedPreview frmShowDeed = null;
        private cActeVenteStructuredData _acteVenteStructuredData = null;
        private cActeVenteStructuredData _acteVente = null;
        private string _strDeedFilePath = null;
        private string _strNumActe = string.Empty;
        private string _strTempStampPictureFilePath = null;
        private string _strTempStampPictureSignatureFilePath = null;
        private cCommonRedacteur _commonRedacteur = null;
        private cCommonProprietesEntreeJouissance _commonProprieteEntreeJouissance = null;
        private cCommonPrixModalitePaiement _commonPrixModalitePaiement = null;
        private List<cCommonEffetRelatif> _listCommonEffetRelatif = null;
        private List<cCommonDesclarationFiscale> _lstCommonDeclarationFiscale = null;
        private List<cCommonPersonnePhysique> _lstCommonPersonnePhysique = null;
        private List<cCommonPersonneMorale> _lstCommonPersonneMorale = null;
        /// <summary>
        /// Field objects for each non-null immeuble, in source order; BuildImmeubles reverses this
        /// list in place before rebuilding the formalité.
        /// </summary>
        private List<cCommonImmeubleActe> _lstCommonImmeubles = null;
        /// <summary>
        /// Intermediate description of each section (title, XPaths, field objects, section type)
        /// from which BuildSectionDatas creates the cSectionData items.
        /// </summary>
        private List<cCADSectionInfo> _lstSectionsInfos = null;
        /// <summary>
        /// Effet-relatif entries keyed by immeuble identifier, so BuildImmeubles can find the
        /// entries of an immeuble from its number field.
        /// </summary>
        private Dictionary<string, List<cCommonAutreFormalitePubliee>> _dicoCommonEffetRelatif = null;
        /// <summary>
        /// Droits in source order; each one's DroitID Tag holds its index in this list, which the
        /// cDroitsXmlItem overload of AnalyzeData uses to find it again.
        /// </summary>
        private List<cCommonDroits> _lstCommonDroits = null;
        private cExceptionBase _exception = null;
        private bool _bolIsReadonly = false;
        /// <summary>
        /// Validation rule chosen by the IComplexData overload of AnalyzeData and read by Analyze
        /// straight after; it is replaced on each call and reset to null for unhandled field types.
        /// </summary>
        private cDataToAnalyze _dataToAnalyze = null;
        /// <summary>
        /// The deed XML loaded from the file path; GetConcernedNodes copies fragments out of it and
        /// never modifies it.
        /// </summary>
        private XmlDocument _xmlDoc = null;
        /// <summary>
        /// Exposed through DicoModified; it is created at the end of the constructor, so it is
        /// still null while the sections are being built.
        /// </summary>
        private Dictionary<string, string> _dicoModified = null;
        #endregion Attributes
        #region Constructors
        /// <summary>
        /// Loads the deed, builds all sections and creates the preview form; readonly mode is
        /// passed on to the form and to every field object built afterwards.
        /// </summary>
        public cActeVenteCADManager(cActeVenteStructuredData pActeVenteStructuredData, string pStrFilePath, bool pBolIsReadonly, string pStrNumActe, string pStrTempStampPictureFilePath, string pStrTempStampPictureSignatureFilePath)
        {
            _strDeedFilePath = pStrFilePath;
            _xmlDoc = new XmlDocument();
            // With XmlResolver set to null the document does not fetch external resources such as
            // DTDs or external entities while the deed file is loaded.
            _xmlDoc.XmlResolver = null;
            // A missing or malformed file throws here, before any section is built. Loading must
            // come before BuildCommonClasses, because GetConcernedNodes reads _xmlDoc to cut out
            // each section's text.
            _xmlDoc.Load(_strDeedFilePath);
            _strNumActe = pStrNumActe;
            _lstSectionData = new List<cSectionData>();
            _acteVenteStructuredData = pActeVenteStructuredData;
            _bolIsReadonly = pBolIsReadonly;
            _strTempStampPictureFilePath = pStrTempStampPictureFilePath;
            _strTempStampPictureSignatureFilePath = pStrTempStampPictureSignatureFilePath;

            // The form is created before the sections exist and only receives them below, once
            // building has produced at least one section.
            frmShowDeed = new frmShowCADDeedPreview(this, _bolIsReadonly, _strTempStampPictureFilePath, _strTempStampPictureSignatureFilePath);
            
            // BuildCommonClasses returns the result of BuildSectionDatas, which is true when one
            // or more sections were created; on false the form keeps no section list.
            if (BuildCommonClasses())
            {
                frmShowDeed.LstSectionData = _lstSectionData;
            }
            _dicoModified = new Dictionary<string, string>();
        }
        #endregion Constructors

        #region Properties
        public cExceptionBase Exception
        {
            get { return _exception; }
            set { _exception = value; }
        }

        /// <summary>
        /// Dictionary of modified values, exposed read-write; the getter returns the instance
        /// itself, so callers that add entries change the one held here.
        /// </summary>
        public Dictionary<string, string> DicoModified
        {
            get { return _dicoModified; }
            set { _dicoModified = value; }
        }
        #endregion
        #region Methods Public
        /// <summary>
        /// Shows the preview modally. Form and section resources are released once the form is
        /// closed, whatever the dialog result.
        /// </summary>
        public void ShowDeedDataPreview()
        {
            // The form is set to null after the first display, so a second call finds nothing to
            // show and returns without effect.
            if (frmShowDeed != null)
            {
                // ShowDialog blocks until the user closes the form; disposal and resource release
                // only start after that.
                frmShowDeed.ShowDialog();
                frmShowDeed.Dispose();
                frmShowDeed = null;
                FreeResources();
            }
        }
        #endregion Methods Public
        #region Methods Private
        /// <summary>
        /// Disposes every section created by BuildSectionDatas. The list still holds the disposed
        /// objects afterwards, so they must not be shown again.
        /// </summary>
        private void FreeResources()
        {
            foreach (cSectionData currentData in _lstSectionData)
            {
                currentData.Dispose();
            }
        }

        /// <summary>
        /// Turns each cCADSectionInfo into a cSectionData: the XML fragment for its XPaths, its
        /// field objects, its part and section types, and an opened stylesheet stream. The list is
        /// rebuilt from scratch on each call.
        /// </summary>
        private bool BuildSectionDatas()
        {
            _lstSectionData = new List<cSectionData>();
            foreach (cCADSectionInfo sectionInfo in _lstSectionsInfos)
            {

                // One document per section, with a root element holding a copy of the first node
                // matched by each XPath in the section's list.
                XmlDocument sectionDoc = GetConcernedNodes(sectionInfo.LstTextXPath);
                Stream XslTransformation = null;

                // The second part of the deed is rendered with its own stylesheet; every other
                // section, including those with no field objects, uses the stylesheet for the
                // normalised part.
                if (sectionInfo.TypePartie == TypePartie.DeuxiemePartie)
                {
                    // The stylesheet path is the application's startup folder plus the file name;
                    // File.OpenRead throws if the file is absent, which stops the build and the
                    // constructor.
                    XslTransformation = File.OpenRead(Application.StartupPath + "\\cytenor_2008_DeuxiemePartie.xsl");
                }
                else
                {
                    XslTransformation = File.OpenRead(Application.StartupPath + "\\cytenor_2008_partie_normalisee.xsl");
                }

                // The opened stream goes to the section data and is not closed in this method;
                // FreeResources disposes the section data once the form has closed.
                cSectionData sectionData = new cSectionData(sectionInfo.StrTitle, sectionDoc, sectionInfo.LstICommonClass, sectionInfo.TypePartie, XslTransformation, sectionInfo.TypeSection);
                _lstSectionData.Add(sectionData);
            }
            // True when at least one section was created; the constructor uses this to decide
            // whether to give the sections to the form.
            return (_lstSectionData.Count > 0);
        }

        /// <summary>
        /// Reads the structured deed once and builds the field objects for each section in display
        /// order: rédacteur, qualification, parties, immeubles, effets relatifs, autres opérations,
        /// charges, propriété, prix, déclaration fiscale, droits, clôture and second part. The
        /// lists it fills are kept in fields so the Build* methods can later rebuild a formalité
        /// from the edited values.
        /// </summary>
        private bool BuildCommonClasses()
        {
            _lstSectionsInfos = new List<cCADSectionInfo>();
            List<ICommonClass> lstICommonClass = null;
            // Choice lists built once and shared by every field of their kind, for example the
            // same boolean list for the property transfer and for every partial-price flag.
            List<CadComboItem> lstCadComboTypeVoie = cCADGenericsManager.BuildListTypeVoie();
            List<CadComboItem> lstCadComboModalitePaiement = cCADGenericsManager.BuildListModalitePaiement();
            List<CadComboItem> lstCadComboTypeDroits = cCADGenericsManager.BuildListDroit();
            List<CadComboItem> lstCadComboBoolValues = cCADGenericsManager.BuildListBoolValues();

            #region Redacteur
            lstICommonClass = new List<ICommonClass>();
            _commonRedacteur = new cCommonRedacteur(this, _bolIsReadonly);

            // The rédacteur builder fills _commonRedacteur through the ref argument, combining the
            // formalité's rédacteur with the signatory name, DN and signature date carried by the
            // structured data.
            cRedacteur_Type_Manager.BuildredacteurForGeneric(_acteVenteStructuredData.ActeVente.Formalite.Redacteur, _acteVenteStructuredData.strNameSignatory, _acteVenteStructuredData.strDnSignatory, _acteVenteStructuredData.strDateSign, ref _commonRedacteur);

            lstICommonClass.Add(_commonRedacteur);

            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.REDACTEUR, new List<string>() { EnumXPathTextes.REDACTEUR }, lstICommonClass, TypeSectionEnum.REDACTEUR));
            // A section given a null field list is shown as deed text only, with no editable
            // fields.
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.QUALIFICATION_JURIDIQUE, new List<string>() { EnumXPathTextes.QUALIFICATION_JURIDIQUE }, null, TypeSectionEnum.QUALIFICATION_JURIDIQUE));
            #endregion Redacteur
            #region Parties
            lstICommonClass = new List<ICommonClass>();

            _lstCommonPersonnePhysique = new List<cCommonPersonnePhysique>();
            _lstCommonPersonneMorale = new List<cCommonPersonneMorale>();

            // Passed by ref to both person builders and shared across the loop; it is later reused
            // as the choice list of the acquirer nomination field of every droit acquéreur.
            List<string> lstIdentifiant = new List<string>();

            foreach (CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartiesActe VPersonnes in _acteVenteStructuredData.ActeVente.Formalite.LstParties)
            {
                CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartiesActe pPersonnes = VPersonnes;

                // Only the first person of a partie is taken. A partie with no person or a null
                // first person is skipped, and a first person that is neither physical nor moral
                // adds nothing.
                if (pPersonnes.LstPersonneTypeBase.Count > 0)
                    if (pPersonnes.LstPersonneTypeBase[0] != null)
                    {
                        if (pPersonnes.LstPersonneTypeBase[0] is cPersonne_Physique_Type)
                        {
                            cPersonne_Physique_Type personnePhysique = pPersonnes.LstPersonneTypeBase[0] as cPersonne_Physique_Type;
                            cCommonPersonnePhysique commonPersonnePhysique = new cCommonPersonnePhysique(this, _bolIsReadonly);
                            cPersonne_Physique_Type_Manager.BuildPersonForGeneric(personnePhysique, pPersonnes.strIdentifiant, pPersonnes.Qualite, ref commonPersonnePhysique, ref lstIdentifiant);

                            _lstCommonPersonnePhysique.Add(commonPersonnePhysique);
                        }
                        else if (pPersonnes.LstPersonneTypeBase[0] is cPersonne_Morale_Type)
                        {
                            cPersonne_Morale_Type personneMorale = pPersonnes.LstPersonneTypeBase[0] as cPersonne_Morale_Type;
                            cCommonPersonneMorale commonPersonneMorale = new cCommonPersonneMorale(this, _bolIsReadonly);

                            cPersonne_Morale_Type_Manager.BuildPersonForGeneric(personneMorale, pPersonnes.strIdentifiant, pPersonnes.Qualite, ref commonPersonneMorale, ref lstIdentifiant);

                            _lstCommonPersonneMorale.Add(commonPersonneMorale);
                        }
                    }
            }

            // A repeater is only added when its list has entries; with no parties at all the
            // section is still added, with an empty field list.
            if (_lstCommonPersonnePhysique.Count > 0)
            {
                cCommonRepeater<cCommonPersonnePhysique> commonRepeaterPersonnePhysique = new cCommonRepeater<cCommonPersonnePhysique>(this, _lstCommonPersonnePhysique, _bolIsReadonly);

                commonRepeaterPersonnePhysique.StrTitle = Titres.PERSONNEPHYSIQUE;

                lstICommonClass.Add(commonRepeaterPersonnePhysique);
            }
            if (_lstCommonPersonneMorale.Count > 0)
            {
                cCommonRepeater<cCommonPersonneMorale> commonRepeaterPersonneMoral = new cCommonRepeater<cCommonPersonneMorale>(this, _lstCommonPersonneMorale, _bolIsReadonly);

                commonRepeaterPersonneMoral.StrTitle = Titres.PERSONNEMORALE;

                lstICommonClass.Add(commonRepeaterPersonneMoral);
            }
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.ETAT_CIVIL_PARTIES, new List<string>() { EnumXPathTextes.ETAT_CIVIL_PARTIES }, lstICommonClass, TypeSectionEnum.PARTIES));
            #endregion Parties
            #region Immeubles
            lstICommonClass = new List<ICommonClass>();

            _listCommonEffetRelatif = new List<cCommonEffetRelatif>();
            _lstCommonDeclarationFiscale = new List<cCommonDesclarationFiscale>();
            _lstCommonImmeubles = new List<cCommonImmeubleActe>();
            _dicoCommonEffetRelatif = new Dictionary<string, List<cCommonAutreFormalitePubliee>>();

            // Collects one cBien per immeuble; the same list is later given to every droit as
            // LstBiens.
            List<IBien> lstIBien = new List<IBien>();
            foreach (CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cImmeubleActe immeubleActe in _acteVenteStructuredData.ActeVente.Formalite.LstImmeubleActe)
            {

                // Null immeubles are skipped, so they appear in none of the immeuble,
                // effet-relatif or déclaration-fiscale lists.
                if (immeubleActe != null)
                {

                    cCommonImmeubleActe commonImmeubleActe = new cCommonImmeubleActe(this, _bolIsReadonly);
                    // The title and the number field both come from the immeuble identifier;
                    // BuildImmeubles later reads the number field's Tag to find this immeuble's
                    // other data.
                    commonImmeubleActe.StrTitle = _strLabelTitreImmeuble + immeubleActe.Immeuble.strIdentifiant;
                    commonImmeubleActe.complexData_Numero = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_NUMERO, immeubleActe.Immeuble.strIdentifiant, immeubleActe.Immeuble.strIdentifiant);

                    // The nature is shown through GetNatureImmeuble and kept as the enum value,
                    // with the list of all natures as choices.
                    commonImmeubleActe.complexData_Nature = new cCommonComplexListData(ComplexDataTypeID.IMMEUBLE_NATURE, cImmeubleTeleActe_Manager.GetNatureImmeuble(immeubleActe.Immeuble.NatureImmeubleTeleacte), immeubleActe.Immeuble.NatureImmeubleTeleacte, cCADGenericsManager.BuildListNatureImmeuble());

                    cCommonAddress commonAdresse = new cCommonAddress();
                    cAdresse_Type_Manager.BuildAddressForGeneric(immeubleActe.Immeuble.Adresse, ref commonAdresse, lstCadComboTypeVoie);
                    commonImmeubleActe.Adresse = commonAdresse;

                    // Builds a cBien that mirrors the immeuble address: one cAdresse with street
                    // number, street type, postal code and locality, attached to a new cImmeuble
                    // with an empty identifier.
                    cBien bien = new cBien();
                    bien.Immeuble = new cImmeuble(string.Empty, null);
                    bien.Immeuble.Adresses = new cAdresseCollection(bien.Immeuble);
                    cAdresse adresse = new cAdresse(bien.Immeuble.Adresses);
                    adresse.strNumVoie = immeubleActe.Immeuble.Adresse.strVoieNumero;
                    adresse.TypeVoie = immeubleActe.Immeuble.Adresse.VoieType;
                    adresse.strCodePostal = immeubleActe.Immeuble.Adresse.strCodePostal;
                    adresse.strLocalite = immeubleActe.Immeuble.Adresse.strLocalite;
                    bien.Immeuble.Adresses.Add(adresse);

                    // The same address values are also stored as named common variables under
                    // CODEPOSTAL, VILLE, ADRESSE1 and ADRESSE2, each with an empty second
                    // argument.
                    bien.AddCommonVar("CODEPOSTAL", string.Empty, immeubleActe.Immeuble.Adresse.strCodePostal);
                    bien.AddCommonVar("VILLE", string.Empty, immeubleActe.Immeuble.Adresse.strLocalite);
                    bien.AddCommonVar("ADRESSE1", string.Empty, immeubleActe.Immeuble.Adresse.strVoie);
                    bien.AddCommonVar("ADRESSE2", string.Empty, immeubleActe.Immeuble.Adresse.strLigne2);

                    lstIBien.Add(bien);

                    commonImmeubleActe.complexData_Description = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_DESCRIPTION, immeubleActe.Immeuble.strDescription, immeubleActe.Immeuble.strDescription);
                    #region lot
                    List<cCommonLot> lstCommonLots = new List<cCommonLot>();
                    // One lot entry per copropriété lot, each holding its number and surface as
                    // they come from the source.
                    foreach (cLot_Copropriete_Type lot in immeubleActe.Immeuble.LstLotsCoproprietes)
                    {
                        cCommonLot commonLot = new cCommonLot();
                        commonLot.complexData_Numero = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_LOT_NUMERO, lot.strNumero, lot.strNumero);
                        commonLot.complexData_Surface = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_LOT_SURFACE, lot.strSurface, lot.strSurface);
                        lstCommonLots.Add(commonLot);
                    }
                    commonImmeubleActe.LstLots = lstCommonLots;
                    #endregion lots
                    #region Cadastre
                    List<cCommonCadastre> lstCommonCadastres = new List<cCommonCadastre>();
                    // Cadastre entries are flattened across volumes into one list; a volume with a
                    // number is preceded by a header entry, while a volume without a number
                    // contributes only its parcels.
                    foreach (cVolume_Teleactes_Type volumeType in immeubleActe.Immeuble.LstVolumes)
                    {
                        if (!string.IsNullOrEmpty(volumeType.strNumero))
                        {
                            // Header entry for the volume: the display text is "Volume " followed
                            // by the number and the second value is "TITLE", and it is built with
                            // the extra true argument, unlike the parcel entries.
                            cCommonCadastre commonCadTitle = new cCommonCadastre(this, true);
                            commonCadTitle.complexData_Cadastre = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE, "Volume " + volumeType.strNumero, "TITLE");
                            lstCommonCadastres.Add(commonCadTitle);
                        }
                        foreach (cReference_Cadastrale_Teleactes_Type cadastre in volumeType.LstCadastres)
                        {
                            cCommonCadastre commonCadastre = new cCommonCadastre();
                            // Each parcel keeps its volume number, so parcels stay tied to their
                            // volume even though the list is flat.
                            commonCadastre.complexData_NumeroVolume = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_NUMEROVOLUME, volumeType.strNumero, volumeType.strNumero);
                            commonCadastre.complexData_Numero = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_NUMERO, cadastre.strNumero, cadastre.strNumero);
                            commonCadastre.complexData_Section = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_SECTION, cadastre.strSection, cadastre.strSection);
                            commonCadastre.complexData_Prefixe = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_PREFIXE, cadastre.strPrefixe, cadastre.strPrefixe);
                            commonCadastre.complexData_CommuneTopad = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_COMMUNETOPAD, cadastre.strCommuneTopad, cadastre.strCommuneTopad);
                            commonCadastre.complexData_LibelleCommuneTopad = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_LIBELLECOMMUNEINSEEE, cadastre.StrLibelleCommuneINSEE, cadastre.StrLibelleCommuneINSEE);
                            commonCadastre.complexData_CodeCommuneTopad = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_CODECOMMUNETOPAD, cadastre.strCodeCommuneTopad, cadastre.strCodeCommuneTopad);
                            commonCadastre.complexData_CodeDepartement = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_CODEDEPARTEMENT, cadastre.strCodeDepartement, cadastre.strCodeDepartement);
                            commonCadastre.complexData_CodePostal = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_CODEPOSTAL, cadastre.strCodePostal, cadastre.strCodePostal);
                            commonCadastre.complexData_ContenanceAres = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCEARES, cadastre.strContenanceAres, cadastre.strContenanceAres);
                            commonCadastre.complexData_ContenanceCa = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCECA, cadastre.strContenanceCa, cadastre.strContenanceCa);
                            commonCadastre.complexData_ContenanceHa = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCEHA, cadastre.strContenanceHa, cadastre.strContenanceHa);
                            commonCadastre.complexData_CodeBureauHypotheque = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_CODEBUREAUHYPOTHEQUE, cadastre.strCodeBureauHypotheque, cadastre.strCodeBureauHypotheque);
                            commonCadastre.complexData_NomBureauHypotheque = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE_NOMBUREAUHYPOTHEQUE, cadastre.strNomBureauHypotheque, cadastre.strNomBureauHypotheque);

                            // One-line summary of the parcel. With commune label X, prefix 000,
                            // section AB, number 12 and contenance 1 ha, 5 a, 30 ca it reads "X
                            // 000 AB 12 01 ha 05 a 30 ca".
                            StringBuilder sbCompleteCad = new StringBuilder();
                            sbCompleteCad.Append(cadastre.StrLibelleCommuneINSEE + " ");
                            sbCompleteCad.Append(cadastre.strPrefixe + " ");
                            sbCompleteCad.Append(cadastre.strSection + " ");
                            sbCompleteCad.Append(cadastre.strNumero + " ");
                            // PadLeft(2, '0') only pads to two characters, so "1" becomes "01"
                            // while "123" stays as it is; the three contenance strings must not be
                            // null here.
                            sbCompleteCad.Append(cadastre.strContenanceHa.PadLeft(2, '0') + " ha ");
                            sbCompleteCad.Append(cadastre.strContenanceAres.PadLeft(2, '0') + " a ");
                            sbCompleteCad.Append(cadastre.strContenanceCa.PadLeft(2, '0') + " ca");

                            commonCadastre.complexData_Cadastre = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_CADASTRE, sbCompleteCad.ToString(), sbCompleteCad.ToString());
                            lstCommonCadastres.Add(commonCadastre);
                        }
                    }
                    commonImmeubleActe.LstCadastres = lstCommonCadastres;
                    #endregion cadastre
                    #region DroitAcquereur
                    List<cCommonDroitAcquereur> lstCommonDroitAcquereur = new List<cCommonDroitAcquereur>();
                    // Acquirer rights are numbered from 1 within each immeuble, since the counter
                    // is increased before the first use.
                    int incDroitAcquereurId = 0;
                    foreach (CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cDroit_Acquereur_Type droitAcquereur in immeubleActe.LstDroitAcquereur)
                    {
                        incDroitAcquereurId++;
                        cCommonDroitAcquereur commonDroitAcquereur = new cCommonDroitAcquereur(incDroitAcquereurId, _bolIsReadonly);
                        // Find returns the first partie whose identifier equals the acquirer's
                        // identifier, or null when none matches.
                        CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartiesActe currentPartie = _acteVenteStructuredData.ActeVente.Formalite.LstParties.Find(delegate(CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartiesActe currentPartie1) { return currentPartie1.strIdentifiant == droitAcquereur.strIdentifiant; });
                        // The partie ID field is set only when the partie exists and has at least
                        // one person; otherwise only an empty nomination is built and the ID field
                        // is left unset.
                        if (currentPartie != null && currentPartie.LstPersonneTypeBase != null && currentPartie.LstPersonneTypeBase.Count > 0)
                        {
                            commonDroitAcquereur.complexData_PartieID = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_PARTIEID, droitAcquereur.strIdentifiant, droitAcquereur.strIdentifiant);
                            if (currentPartie.LstPersonneTypeBase[0] is CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cPersonne_Physique_Type)
                            {
                                // A physical person is named as civilité plus surname, for example
                                // the civilité text for the person's title followed by a space and
                                // the name; a moral person is named by its raison sociale.
                                string strDnSignataire = GetCivilite(((CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cPersonne_Physique_Type)currentPartie.LstPersonneTypeBase[0]).EtatCivil.Civilite) + " " + ((CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cPersonne_Physique_Type)currentPartie.LstPersonneTypeBase[0]).EtatCivil.strNom;

                                commonDroitAcquereur.complexData_Nomination = new cCommonComplexListData(ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_NOMINATION, strDnSignataire, string.Empty, lstIdentifiant);
                            }
                            else if (currentPartie.LstPersonneTypeBase[0] is CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cPersonne_Morale_Type)
                            {
                                string strDnSignataire = ((CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL.cPersonne_Morale_Type)currentPartie.LstPersonneTypeBase[0]).strRaisonSociale;
                                commonDroitAcquereur.complexData_Nomination = new cCommonComplexListData(ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_NOMINATION, strDnSignataire, string.Empty, lstIdentifiant);
                            }
                        }
                        else
                        {
                            commonDroitAcquereur.complexData_Nomination = new cCommonComplexListData(ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_NOMINATION, string.Empty, string.Empty, lstIdentifiant);
                        }
                        
                        // The type of right is shown by indexing strTypeDroit with the enum's
                        // integer value and kept as the enum value itself.
                        commonDroitAcquereur.complexData_TypeDroit = new cCommonComplexListData(ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_TYPEDDROIT, cComposantsGeneriquesEnum.strTypeDroit[(int)droitAcquereur.TypeDroit], droitAcquereur.TypeDroit, lstCadComboTypeDroits);

                        lstCommonDroitAcquereur.Add(commonDroitAcquereur);
                    }
                    commonImmeubleActe.LstDroitsAcquereurs = lstCommonDroitAcquereur;
                    #endregion DroitAcquereur
                    #region AutreFormalitePubliee
                    // The other published formalities of the immeuble are built by the
                    // effet-relatif manager from the immeuble and the field object being filled.
                    commonImmeubleActe.LstAutresFormalitesPubliees = cEffet_Relatif_Type_Manager.BuildListAutresFormalitesForGeneric(immeubleActe.Immeuble, commonImmeubleActe);
                    #endregion AutreFormalitePubliee
                    #region EffetRelatif
                    cCommonEffetRelatif commonEffetRelatif = new cCommonEffetRelatif(this, _bolIsReadonly);
                    commonEffetRelatif.StrTitle = _strLabelTitreImmeuble + immeubleActe.Immeuble.strIdentifiant;
                    commonEffetRelatif.complexData_NumeroImmeuble = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_NUMERO, immeubleActe.Immeuble.strIdentifiant, immeubleActe.Immeuble.strIdentifiant);
                    List<cCommonAutreFormalitePubliee> lstAFPEffetRelatif = new List<cCommonAutreFormalitePubliee>();
                    // Each effet relatif becomes one entry whose three data fields depend on the
                    // shape of its reference: REF1, REF2 or REF3.
                    foreach (cEffet_Relatif_Type effetRelatif in immeubleActe.Immeuble.LstEffetsRelatifs)
                    {
                        cCommonAutreFormalitePubliee commonAutreFP = null;
                        // REF1 keeps year, liasse letter and liasse number as Donnee1 to Donnee3;
                        // the year is stored as a string, which is what makes AnalyzeData validate
                        // Donnee1 as text later.
                        if (effetRelatif.Reference.ReferenceFormaliteTypeBase is cRef_Type1_Type)
                        {
                            commonAutreFP = new cCommonAutreFormalitePubliee(this, TypeRef.REF1, _bolIsReadonly);

                            cRef_Type1_Type refType1 = (cRef_Type1_Type)effetRelatif.Reference.ReferenceFormaliteTypeBase;

                            commonAutreFP.complexData_Donnee1 = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE1, refType1.strAnnee, refType1.strAnnee);
                            // The letter is shown through ToString but kept as its own value.
                            commonAutreFP.complexData_Donnee2 = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE2, refType1.LettreEnliassement.ToString(), refType1.LettreEnliassement);
                            commonAutreFP.complexData_Donnee3 = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE3, refType1.strNumeroEnliassement, refType1.strNumeroEnliassement);
                        }
                        else if (effetRelatif.Reference.ReferenceFormaliteTypeBase is cRef_Type2_Type)
                        {
                            commonAutreFP = new cCommonAutreFormalitePubliee(this, TypeRef.REF2, _bolIsReadonly);

                            cRef_Type2_Type refType2 = (cRef_Type2_Type)effetRelatif.Reference.ReferenceFormaliteTypeBase;

                            // REF2 keeps the date in Donnee1 as the DateTime itself, so
                            // AnalyzeData later treats Donnee1 as a date; the display comes from
                            // the date written as yyyy-MM-dd and reformatted by cDateSection.
                            cDateSection dsEFType2 = new cDateSection(refType2.Date.ToString("yyyy-MM-dd"), "NumericDate");

                            commonAutreFP.complexData_Donnee1 = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE1, dsEFType2.FormatedDate, refType2.Date);
                            commonAutreFP.complexData_Donnee2 = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE2, refType2.strVolume, refType2.strVolume);
                            commonAutreFP.complexData_Donnee3 = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE3, refType2.strNumero, refType2.strNumero);
                        }
                        else
                        {
                            // Any other reference becomes REF3. Donnee1 is filled from the
                            // reference cast to string; when that cast throws, the exception is
                            // swallowed and Donnee1 is left unset.
                            commonAutreFP = new cCommonAutreFormalitePubliee(this, TypeRef.REF3, _bolIsReadonly);
                            commonAutreFP.RefType = TypeRef.REF3;
                            try
                            {
                                commonAutreFP.complexData_Donnee1 = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE1, (string)effetRelatif.Reference.ReferenceFormaliteTypeBase, effetRelatif.Reference.ReferenceFormaliteTypeBase);
                            }
                            catch
                            {
                            }
                        }

                        // The deposit code is copied onto every entry, whatever its reference
                        // shape.
                        commonAutreFP.StrCodeCH = effetRelatif.strCodechdepot;

                        lstAFPEffetRelatif.Add(commonAutreFP);
                    }

                    commonEffetRelatif.LstEffetRelatif = lstAFPEffetRelatif;

                    _listCommonEffetRelatif.Add(commonEffetRelatif);

                    // The same list object goes to the effet-relatif field and to the dictionary
                    // keyed by immeuble identifier. Dictionary.Add throws ArgumentException when
                    // two immeubles share an identifier, which stops the build.
                    _dicoCommonEffetRelatif.Add(immeubleActe.Immeuble.strIdentifiant, lstAFPEffetRelatif);
                    #endregion EffetRelatif
                    #region declFiscale
                    // One déclaration-fiscale group per immeuble, titled and numbered like the
                    // immeuble, holding one entry per declaration of that immeuble.
                    cCommonDesclarationFiscale commonDeclFiscale = new cCommonDesclarationFiscale(this, _bolIsReadonly);
                    commonDeclFiscale.StrTitle = _strLabelTitreImmeuble + immeubleActe.Immeuble.strIdentifiant;
                    commonDeclFiscale.complexData_NumeroImmeuble = new cCommonComplexData(ComplexDataTypeID.IMMEUBLE_NUMERO, immeubleActe.Immeuble.strIdentifiant, immeubleActe.Immeuble.strIdentifiant);

                    List<cCommonImmeubleDesclarationFiscale> lstImmeubleDeclarationFiscale = new List<cCommonImmeubleDesclarationFiscale>();
                    foreach (CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cDeclaration_Fiscale_Type declarationFiscale in immeubleActe.LstDeclarationFiscale)
                    {
                        cCommonImmeubleDesclarationFiscale commonImmeubleDeclFiscale = new cCommonImmeubleDesclarationFiscale(this, _bolIsReadonly);
                        // The acquisition price is formatted through cSommeSection for display
                        // while the decimal value is kept with it.
                        cSommeSection sdsPrixAcuisition = new cSommeSection(declarationFiscale.PrixAcquisition, true);
                        commonImmeubleDeclFiscale.complexData_Prix = new cCommonComplexData(ComplexDataTypeID.DECLARATIONFISCALE_PRIX, sdsPrixAcuisition.FormatedAmount, declarationFiscale.dPrixAcquisition.dValue);
                        // The publication date is first written with the current culture's short
                        // date pattern and then parsed by cDateSection with '/' as separator.
                        cDateSection dsPublicationFormatedDate = new cDateSection(declarationFiscale.DatePublication.ToShortDateString(), "NumericDate", '/');
                        string strDevise = string.Empty;
                        // Only EUR is shown as the euro sign; any other currency value is shown as
                        // "Fr".
                        if (declarationFiscale.Devise == Code_Devise_FRFEUR.EUR)
                        {
                            strDevise = "€";
                        }
                        else
                        {
                            strDevise = "Fr";
                        }
                        commonImmeubleDeclFiscale.complexData_Devise = new cCommonComplexData(ComplexDataTypeID.DECLARATIONFISCALE_DEVISE, strDevise, declarationFiscale.Devise);
                        commonImmeubleDeclFiscale.complexData_DatePublication = new cCommonComplexData(ComplexDataTypeID.DECLARATIONFISCALE_DATEPUBLICATION, dsPublicationFormatedDate.FormatedDate, declarationFiscale.DatePublication);
                        // The partial-price flag is shown as "oui" or "non" and kept as the bool,
                        // with the shared boolean list as choices.
                        commonImmeubleDeclFiscale.complexData_PrixPartiel = new cCommonComplexListData(ComplexDataTypeID.DECLARATIONFISCALE_PRIXPARTIEL, (declarationFiscale.bolPrixPartiel) ? "oui" : "non", (declarationFiscale.bolPrixPartiel), lstCadComboBoolValues);

                        lstImmeubleDeclarationFiscale.Add(commonImmeubleDeclFiscale);
                    }
                    commonDeclFiscale.LstImmeubleDeclarationFiscale = lstImmeubleDeclarationFiscale;
                    _lstCommonDeclarationFiscale.Add(commonDeclFiscale);
                    #endregion declFiscale
                    #region Vendeur
                    // Sellers are copied into a new list only when the source array exists;
                    // otherwise LstVendeurs is left as the object has it.
                    if (immeubleActe.VendeurForXML != null)
                        commonImmeubleActe.LstVendeurs = new List<string>(immeubleActe.VendeurForXML);
                    #endregion
                    _lstCommonImmeubles.Add(commonImmeubleActe);
                }
            }

            // As for parties, the repeater is only added when at least one immeuble was built; the
            // section is added either way.
            if (_lstCommonImmeubles.Count > 0)
            {
                cCommonRepeater<cCommonImmeubleActe> commonImmeubleActeRepeater = new cCommonRepeater<cCommonImmeubleActe>(this, _lstCommonImmeubles, _bolIsReadonly);
                commonImmeubleActeRepeater.StrTitle = Titres.IMMEUBLES;

                lstICommonClass.Add(commonImmeubleActeRepeater);
            }

            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.DESIGNATION_IMMEUBLE, new List<string>() { EnumXPathTextes.DESIGNATION_IMMEUBLE }, lstICommonClass, TypeSectionEnum.IMMEUBLES));
            #endregion Immeubles
            #region Effet Relatif
            lstICommonClass = new List<ICommonClass>();
            // No effet-relatif repeater is created when no immeuble was built.
            if (_listCommonEffetRelatif.Count > 0)
            {
                cCommonRepeater<cCommonEffetRelatif> commonEffetRelatifRepeater = new cCommonRepeater<cCommonEffetRelatif>(this, _listCommonEffetRelatif, _bolIsReadonly);

                commonEffetRelatifRepeater.StrTitle = Titres.EFFET_RELATIF;

                lstICommonClass.Add(commonEffetRelatifRepeater);
            }
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.EFFET_RELATIF, new List<string>() { EnumXPathTextes.EFFET_RELATIF }, lstICommonClass, TypeSectionEnum.EFFET_RELATIF));
            #endregion EffetRelatif
            #region Autres opérations à publier
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.AUTRES_OPERATIONS_A_PUBLIER, new List<string>() { EnumXPathTextes.AUTRES_OPERATIONS_A_PUBLIER }, null, TypeSectionEnum.AUTRES_OPERATIONS_A_PUBLIER));
            #endregion // Autres opérations à publier
            #region Charges-Conditions
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.CHARGES_CONDITIONS, new List<string>() { EnumXPathTextes.CHARGES_CONDITIONS }, null, TypeSectionEnum.CHARGES_CONDITIONS));
            #endregion Charges-Conditions
            #region Propriétés - Entrée - Jouissance
            lstICommonClass = new List<ICommonClass>();
            _commonProprieteEntreeJouissance = new cCommonProprietesEntreeJouissance(this, _bolIsReadonly);

			// The transfer of property is shown as sBoolValues[0] when true and sBoolValues[1]
			// when false, and kept as the bool; GetTransfertPropriete reads that bool back.
			_commonProprieteEntreeJouissance.complexData_TransfertPropriete = new cCommonComplexListData(ComplexDataTypeID.PROPRIETE_TRANSFERTPROPRIETE, _acteVenteStructuredData.ActeVente.Formalite.PrixVente.bolTransfertPropriete ? cComposantsGeneriquesEnum.sBoolValues[0] : cComposantsGeneriquesEnum.sBoolValues[1], _acteVenteStructuredData.ActeVente.Formalite.PrixVente.bolTransfertPropriete, lstCadComboBoolValues);

            lstICommonClass.Add(_commonProprieteEntreeJouissance);

            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.PROPRIETE_ENTREE_JOUISSANCE, new List<string>() { EnumXPathTextes.PROPRIETE_ENTREE_JOUISSANCE }, lstICommonClass, TypeSectionEnum.CHARGES_CONDITIONS));
            #endregion Propriétés - Entrée - Jouissance
            #region Prix-Modalités-Paiement
            lstICommonClass = new List<ICommonClass>();
            _commonPrixModalitePaiement = new cCommonPrixModalitePaiement(this, _bolIsReadonly);

            // Price and additional charges are each shown through cSommeSection and kept as
            // decimals; BuildPrixVente casts those Tags back to decimal.
            cSommeSection ssPrix = new cSommeSection(_acteVenteStructuredData.ActeVente.Formalite.PrixVente.strPrixTransaction, true);
            _commonPrixModalitePaiement.complexData_Prix = new cCommonComplexData(ComplexDataTypeID.PRIXMODALITEPAIEMENT_PRIX, ssPrix.FormatedAmount, _acteVenteStructuredData.ActeVente.Formalite.PrixVente.dPrixTransaction.dValue);

            ssPrix = new cSommeSection(_acteVenteStructuredData.ActeVente.Formalite.PrixVente.strChargeAugmentative, true);
            _commonPrixModalitePaiement.complexData_ChargesAugmentatives = new cCommonComplexData(ComplexDataTypeID.PRIXMODALITEPAIEMENT_CHARGES, ssPrix.FormatedAmount, _acteVenteStructuredData.ActeVente.Formalite.PrixVente.dChargeAugmentative.dValue);

            List<cCommonModalitePaiement> lstCommonModalitePaiement = new List<cCommonModalitePaiement>();

            // Each payment method is shown by indexing strModalitePaiement with the enum's integer
            // value and kept as the enum value.
            foreach (Enum_Modalites_Paiement currentModalitePaiement in _acteVenteStructuredData.ActeVente.Formalite.PrixVente.LstModalitePaiement)
            {
                cCommonModalitePaiement commonModalitePaiement = new cCommonModalitePaiement(this, _bolIsReadonly);
                commonModalitePaiement.complexData_ModalitePaiement = new cCommonComplexListData(ComplexDataTypeID.PRIXMODALITEPAIEMENT_MODALITE, cComposantsGeneriquesEnum.strModalitePaiement[(int)currentModalitePaiement], currentModalitePaiement, lstCadComboModalitePaiement);

                lstCommonModalitePaiement.Add(commonModalitePaiement);
            }
            _commonPrixModalitePaiement.LstModalitesPaiement = lstCommonModalitePaiement;

            lstICommonClass.Add(_commonPrixModalitePaiement);

            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.PRIX_MODALITE_PAIEMENT, new List<string>() { EnumXPathTextes.PRIX_MODALITE_PAIEMENT }, lstICommonClass, TypeSectionEnum.PRIX_MODALITES_PAIEMENT));
            #endregion Prix-Modalités-Paiement
            #region DeclarationFiscale
            lstICommonClass = new List<ICommonClass>();
            // Unlike the parties and immeubles repeaters, this one is added even when no immeuble
            // produced a declaration group.
            cCommonRepeater<cCommonDesclarationFiscale> commonRepeaterDeclFiscale = new cCommonRepeater<cCommonDesclarationFiscale>(this, _lstCommonDeclarationFiscale, _bolIsReadonly);
            commonRepeaterDeclFiscale.StrTitle = Titres.DECLARATION_FISCALE;

            lstICommonClass.Add(commonRepeaterDeclFiscale);

            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.DECLARATION_FISCALE, new List<string>() { EnumXPathTextes.DECLARATION_FISCALE }, lstICommonClass, TypeSectionEnum.DECLARATION_FISCALE));
            #endregion DeclarationFiscale
            #region Projet-Liq-Droits
            lstICommonClass = new List<ICommonClass>();

            _lstCommonDroits = new List<cCommonDroits>();

            int incDroits = 0;
            // A null list of droits leaves _lstCommonDroits empty, and the droits section then has
            // no fields.
            if (_acteVenteStructuredData.ActeVente.Formalite.LstDroits != null)
            {
                foreach (cDroits_Type item in _acteVenteStructuredData.ActeVente.Formalite.LstDroits)
                {
                    cCommonDroits commonDroit = new cCommonDroits(this, _bolIsReadonly);

                    commonDroit.NatureDepot = eNatureDepot.VENT;
                    // Every droit gets the same list of biens built in the immeubles loop, not a
                    // copy per droit.
                    commonDroit.LstBiens = lstIBien;

                    // The CGI article is flattened into one string with "|" between the number and
                    // each non-empty level: number 683 with level 1 "I" and level 2 "2" gives
                    // "683|I|2". The droits overload of AnalyzeData splits on the same separator.
                    StringBuilder sbNumArtCgi = new StringBuilder();
                    sbNumArtCgi.Append(item.Articlecgi.strNumero);
                    if (!string.IsNullOrEmpty(item.Articlecgi.strNiveau1)) sbNumArtCgi.Append("|" + item.Articlecgi.strNiveau1);
                    if (!string.IsNullOrEmpty(item.Articlecgi.strNiveau2)) sbNumArtCgi.Append("|" + item.Articlecgi.strNiveau2);
                    if (!string.IsNullOrEmpty(item.Articlecgi.strNiveau3)) sbNumArtCgi.Append("|" + item.Articlecgi.strNiveau3);
                    if (!string.IsNullOrEmpty(item.Articlecgi.strNiveau4)) sbNumArtCgi.Append("|" + item.Articlecgi.strNiveau4);
                    if (!string.IsNullOrEmpty(item.Articlecgi.strNiveau5)) sbNumArtCgi.Append("|" + item.Articlecgi.strNiveau5);
                    if (!string.IsNullOrEmpty(item.Articlecgi.strNiveau6)) sbNumArtCgi.Append("|" + item.Articlecgi.strNiveau6);

                    commonDroit.complexData_Numero = new cCommonComplexData(ComplexDataTypeID.PROJETLIQDROITS_NUMARTCGI, sbNumArtCgi.ToString(), item.Articlecgi);

                    cSommeSection ssBaseTaxable = new cSommeSection(item.strBaseTaxable, true);
                    commonDroit.complexData_BaseTaxable = new cCommonComplexData(ComplexDataTypeID.PROJETLIQDROITS_BASETAXABLE, ssBaseTaxable.FormatedAmount, item.dBaseTaxable.dValue);
                    commonDroit.complexData_CodeCommune = new cCommonComplexData(ComplexDataTypeID.PROJETLIQDROITS_CODECOMMUNE, item.strCodecommune, item.strCodecommune);
                    commonDroit.complexData_CodeDepartement = new cCommonComplexData(ComplexDataTypeID.PROJETLIQDROITS_CODEDEPARTEMENT, item.strCodedepartement, item.strCodedepartement);
                    // The droit's ID field has no display text and holds its position in
                    // _lstCommonDroits, which the droits overload of AnalyzeData uses as an index.
                    commonDroit.complexData_DroitID = new cCommonComplexData(ComplexDataTypeID.NULL, null, incDroits);
                    _lstCommonDroits.Add(commonDroit);
                    // The counter only grows when a droit is added, so the stored IDs run 0, 1, 2
                    // and match list positions.
                    incDroits++;

                }
            }
            if (_lstCommonDroits.Count > 0)
            {
                cCommonSubRepeater<cCommonDroits> cSubRepeaterDroit = new cCommonSubRepeater<cCommonDroits>(this, _lstCommonDroits, _bolIsReadonly);
                cSubRepeaterDroit.StrTitle = Titres.DROITS;

                lstICommonClass.Add(cSubRepeaterDroit);
            }
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.PROJET_LIQ_DROITS, new List<string>() { EnumXPathTextes.PROJET_LIQ_DROITS }, lstICommonClass, TypeSectionEnum.PROJET_LIQ_DROITS));
            #endregion Projet-Liq-Droits
            #region Mention Clotûre
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.MENTION_CLOTURE, new List<string>() { EnumXPathTextes.MENTION_CLOTURE }, null, TypeSectionEnum.MENTION_CLOTURE));
            #endregion Mention Clotûre

            // The second part combines three XPaths into one fragment and is flagged as
            // DeuxiemePartie, which makes BuildSectionDatas render it with the second-part
            // stylesheet.
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.DEUXIEME_PARTIE, new List<string>() { EnumXPathTextes.DEUXIEME_PARTIE, EnumXPathTextes.RENVOIS_IN_FINE, EnumXPathTextes.CERTIFICAT_CONFORMITE }, null, TypeSectionEnum.DEUXIEME_PARTIE1, TypePartie.DeuxiemePartie));

            // Every region above adds at least one section info, so BuildSectionDatas runs and its
            // result becomes the return value.
            if (_lstSectionsInfos.Count > 0)
            {
                return BuildSectionDatas();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the section list from the field objects already held in fields, without reading
        /// the structured deed again. It depends on BuildCommonClasses having filled those fields,
        /// and it replaces _lstSectionData through BuildSectionDatas.
        /// </summary>
        private bool BuildSectionDatasFromCommon()
        {
            _lstSectionsInfos = new List<cCADSectionInfo>();
            List<ICommonClass> lstICommonClass = null;
            #region Redacteur
            lstICommonClass = new List<ICommonClass>();
            lstICommonClass.Add(_commonRedacteur);
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.REDACTEUR, new List<string>() { EnumXPathTextes.REDACTEUR }, lstICommonClass, TypeSectionEnum.REDACTEUR));
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.QUALIFICATION_JURIDIQUE, new List<string>() { EnumXPathTextes.QUALIFICATION_JURIDIQUE }, null, TypeSectionEnum.QUALIFICATION_JURIDIQUE));
            #endregion Redacteur
            #region Parties
            lstICommonClass = new List<ICommonClass>();

            if (_lstCommonPersonnePhysique.Count > 0)
            {
                cCommonRepeater<cCommonPersonnePhysique> commonRepeaterPersonnePhysique = new cCommonRepeater<cCommonPersonnePhysique>(this, _lstCommonPersonnePhysique, _bolIsReadonly);
                commonRepeaterPersonnePhysique.StrTitle = Titres.PERSONNEPHYSIQUE;

                lstICommonClass.Add(commonRepeaterPersonnePhysique);
            }
            if (_lstCommonPersonneMorale.Count > 0)
            {
                cCommonRepeater<cCommonPersonneMorale> commonRepeaterPersonneMoral = new cCommonRepeater<cCommonPersonneMorale>(this, _lstCommonPersonneMorale, _bolIsReadonly);
                commonRepeaterPersonneMoral.StrTitle = Titres.PERSONNEMORALE;

                lstICommonClass.Add(commonRepeaterPersonneMoral);
            }

            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.ETAT_CIVIL_PARTIES, new List<string>() { EnumXPathTextes.ETAT_CIVIL_PARTIES }, lstICommonClass, TypeSectionEnum.PARTIES));
            #endregion Parties
            #region Immeubles
            lstICommonClass = new List<ICommonClass>();

            if (_lstCommonImmeubles.Count > 0)
            {
                cCommonRepeater<cCommonImmeubleActe> commonImmeubleActeRepeater = new cCommonRepeater<cCommonImmeubleActe>(this, _lstCommonImmeubles, _bolIsReadonly);
                commonImmeubleActeRepeater.StrTitle = Titres.IMMEUBLES;

                lstICommonClass.Add(commonImmeubleActeRepeater);
            }

            // This variant titles the immeubles section with the Immeubles title while still
            // selecting the designation text.
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.IMMEUBLES, new List<string>() { EnumXPathTextes.DESIGNATION_IMMEUBLE }, lstICommonClass, TypeSectionEnum.IMMEUBLES));
            #endregion Immeubles
            #region Effet Relatif
            lstICommonClass = new List<ICommonClass>();
            // The effet-relatif and droits repeaters are created here even when their lists are
            // empty.
            cCommonRepeater<cCommonEffetRelatif> commonEffetRelatifRepeater = new cCommonRepeater<cCommonEffetRelatif>(this, _listCommonEffetRelatif, _bolIsReadonly);
            commonEffetRelatifRepeater.StrTitle = Titres.EFFET_RELATIF;

            lstICommonClass.Add(commonEffetRelatifRepeater);
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.EFFET_RELATIF, new List<string>() { EnumXPathTextes.EFFET_RELATIF }, lstICommonClass, TypeSectionEnum.EFFET_RELATIF));
            #endregion EffetRelatif
            #region Autres opérations à publier
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.AUTRES_OPERATIONS_A_PUBLIER, new List<string>() { EnumXPathTextes.AUTRES_OPERATIONS_A_PUBLIER }, null, TypeSectionEnum.AUTRES_OPERATIONS_A_PUBLIER));
            #endregion // Autres opérations à publier
            #region Charges-Conditions
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.CHARGES_CONDITIONS, new List<string>() { EnumXPathTextes.CHARGES_CONDITIONS }, null, TypeSectionEnum.CHARGES_CONDITIONS));
            #endregion Charges-Conditions
            #region Propriétés - Entrée - Jouissance
            lstICommonClass = new List<ICommonClass>();
            lstICommonClass.Add(_commonProprieteEntreeJouissance);

            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.PROPRIETE_ENTREE_JOUISSANCE, new List<string>() { EnumXPathTextes.CHARGES_CONDITIONS }, lstICommonClass, TypeSectionEnum.CHARGES_CONDITIONS));
            #endregion Propriétés - Entrée - Jouissance
            #region Prix-Modalités-Paiement
            lstICommonClass = new List<ICommonClass>();
            lstICommonClass.Add(_commonPrixModalitePaiement);

            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.PRIX_MODALITE_PAIEMENT, new List<string>() { EnumXPathTextes.PRIX_MODALITE_PAIEMENT }, lstICommonClass, TypeSectionEnum.PRIX_MODALITES_PAIEMENT));
            #endregion Prix-Modalités-Paiement
            #region DeclarationFiscale
            lstICommonClass = new List<ICommonClass>();
            cCommonRepeater<cCommonDesclarationFiscale> commonRepeaterDeclFiscale = new cCommonRepeater<cCommonDesclarationFiscale>(this, _lstCommonDeclarationFiscale, _bolIsReadonly);
            commonRepeaterDeclFiscale.StrTitle = Titres.DECLARATION_FISCALE;

            lstICommonClass.Add(commonRepeaterDeclFiscale);

            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.DECLARATION_FISCALE, new List<string>() { EnumXPathTextes.DECLARATION_FISCALE }, lstICommonClass, TypeSectionEnum.DECLARATION_FISCALE));
            #endregion DeclarationFiscale
            #region Projet-Liq-Droits
            lstICommonClass = new List<ICommonClass>();
            cCommonSubRepeater<cCommonDroits> cSubRepeaterDroit = new cCommonSubRepeater<cCommonDroits>(this, _lstCommonDroits, _bolIsReadonly);
            cSubRepeaterDroit.StrTitle = Titres.DROITS;

            lstICommonClass.Add(cSubRepeaterDroit);
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.PROJET_LIQ_DROITS, new List<string>() { EnumXPathTextes.PROJET_LIQ_DROITS }, lstICommonClass, TypeSectionEnum.PROJET_LIQ_DROITS));
            #endregion Projet-Liq-Droits
            #region Mention Clotûre
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.MENTION_CLOTURE, new List<string>() { EnumXPathTextes.MENTION_CLOTURE }, null, TypeSectionEnum.MENTION_CLOTURE));
            #endregion Mention Clotûre
            #region Renvois In Fine
            // Renvois in fine get their own section here, and the second part below is built from
            // its single XPath.
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.RENVOIS_IN_FINE, new List<string>() { EnumXPathTextes.RENVOIS_IN_FINE }, null, TypeSectionEnum.RENVOIS_IN_FINE));
            #endregion Renvois In Fine
            #region DeuxièmePartie
            _lstSectionsInfos.Add(new cCADSectionInfo(Titres.DEUXIEME_PARTIE, new List<string>() { EnumXPathTextes.DEUXIEME_PARTIE }, null, TypeSectionEnum.DEUXIEME_PARTIE1, TypePartie.DeuxiemePartie));
            #endregion DeuxièmePartie

            if (_lstSectionsInfos.Count > 0)
            {
                return BuildSectionDatas();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a new document whose root element holds a deep copy of the first node matched by
        /// each XPath in the list, in list order. XPaths matching nothing add nothing, so a section
        /// can get an empty root.
        /// </summary>
        private XmlDocument GetConcernedNodes(List<string> pLstConcernedTextPath)
        {
            XmlDocument newDoc = null;
            XmlNode rootNode = null;

            if (_xmlDoc != null)
            {
                newDoc = new XmlDocument();
                // The element is created in the new document but only attached at the end, after
                // every XPath has been tried.
                rootNode = newDoc.CreateNode(XmlNodeType.Element, "root", null);
                XPathNavigator xpathNavigator = newDoc.CreateNavigator();
                System.Xml.XmlNamespaceManager nsmgr = new XmlNamespaceManager(xpathNavigator.NameTable);
                // The prefix registered here must match the TELEACTE prefix used in
                // EnumXPathTextes, otherwise every XPath fails to resolve.
                nsmgr.AddNamespace("TELEACTE", "http://teleactes.real.not/v2008l");

                // The try wraps the whole loop, so an error on one XPath is logged and the
                // remaining XPaths of the list are skipped.
                try
                {
                    XPathExpression xpath;
                    foreach (string StrXpath in pLstConcernedTextPath)
                    {
                        xpath = xpathNavigator.Compile(StrXpath);
                        // SelectNodes only tells whether anything matches; the node copied below
                        // is the first match alone, so later matches of the same XPath are
                        // dropped.
                        XmlNodeList lstXmlNode = _xmlDoc.SelectNodes(xpath.Expression, nsmgr);
                        if (lstXmlNode.Count > 0)
                        {
                            // ImportNode with true copies the node and all its descendants into
                            // the new document, which is needed because a node owned by _xmlDoc
                            // cannot be appended to another document.
                            rootNode.AppendChild(newDoc.ImportNode(_xmlDoc.SelectSingleNode(StrXpath, nsmgr), true));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is only traced to the log file; the caller still receives a
                    // document with whatever fragments were copied before the failure.
                    cAppCatchLogFile.Current.Trace(ex);
                }
            }
            else
            {
                cApplicationBoFolderBase.Current.MessageManager.PromptMessageToUser("Impossible de sélectionner le texte de la partie: le document xml est null", "Document XML null", MessageUserActions.OK, MessageUserImageType.Error);
            }

            // The root is attached last, so the returned document contains the root element even
            // when no XPath matched.
            newDoc.AppendChild(rootNode);
            return newDoc;
        }

        /// <summary>
        /// Applies the rule prepared by the IComplexData overload of AnalyzeData. A value that
        /// passes writes display text and Tag; a value that fails only sets Exception and leaves
        /// display and Tag as they were. Returns false only when the rule's TypeData is not
        /// handled.
        /// </summary>
        private bool Analyze(string pStrValueToAnalyze, ref IComplexData pCommonComplexData)
        {
            // A new exception object is created on each call and passed by ref, so the validator
            // can fill it with the failure for this field.
            cExceptionBase exception = new cStructuredDeed_Exception();

            switch (_dataToAnalyze.TypeData)
            {
                case TypeData.STRING:
                    if (_dataToAnalyze.StrToAnalyze.IsValid(ref exception, _dataToAnalyze.StrFieldTitle))
                    {
                        pCommonComplexData.StrValueToDisplay = pStrValueToAnalyze;
                        // Text fields show the entered value but keep strXmlValue from the rule as
                        // Tag.
                        pCommonComplexData.Tag = _dataToAnalyze.StrToAnalyze.strXmlValue;
                    }
                    else
                    {
                        pCommonComplexData.Exception = exception;
                    }
                    break;
                case TypeData.NUMERIQUE:
                    if (_dataToAnalyze.NumToAnalyze.IsValid(ref exception, _dataToAnalyze.StrFieldTitle))
                    {
                        pCommonComplexData.StrValueToDisplay = _dataToAnalyze.NumToAnalyze.strValue;
                        // Numeric fields take both the display and the XML value from the rule,
                        // not from the raw input.
                        pCommonComplexData.Tag = _dataToAnalyze.NumToAnalyze.strValueForXml;
                    }
                    else
                    {
                        pCommonComplexData.Exception = exception;
                    }
                    break;
                case TypeData.MONEY:
                    if (_dataToAnalyze.MoneyToAnalyze.IsValid(ref exception, _dataToAnalyze.StrFieldTitle))
                    {
                        // Money fields show the rule's formatted amount, and the Tag is that same
                        // text parsed back with currency style in the current culture.
                        pCommonComplexData.StrValueToDisplay = _dataToAnalyze.MoneyToAnalyze.FormatedAmount;
                        decimal dMoney;
                        // When the formatted amount does not parse as a decimal, the display is
                        // updated but the Tag keeps its previous value.
                        if (decimal.TryParse(_dataToAnalyze.MoneyToAnalyze.FormatedAmount, NumberStyles.Currency, CultureInfo.CurrentCulture, out dMoney))
                        {
                            pCommonComplexData.Tag = dMoney;
                        }
                    }
                    else
                    {
                        pCommonComplexData.Exception = exception;
                    }
                    break;
                case TypeData.DATE:
                    if (_dataToAnalyze.DateToAnalyze.IsValid(ref exception, _dataToAnalyze.StrFieldTitle))
                    {
                        // Date fields show the rule's formatted date; the Tag is only replaced
                        // when the rule's Date text parses with the exact pattern yyyy-MM-dd.
                        pCommonComplexData.StrValueToDisplay = _dataToAnalyze.DateToAnalyze.FormatedDate;
                        DateTime dtValue = DateTime.MinValue;
                        if (DateTime.TryParseExact(_dataToAnalyze.DateToAnalyze.Date, "yyyy-MM-dd", null, DateTimeStyles.None, out dtValue))
                        {
                            // The new Tag keeps the kind of object the field already held: a
                            // cDateNaissance, a cDateTimeFormat or a plain DateTime. A Tag of any
                            // other kind is left unchanged even though the display was updated.
                            if (pCommonComplexData.Tag is cDateNaissance)
                            {
                                cDateNaissance dtnValue = new cDateNaissance(0);
                                dtnValue.DateValue = dtValue;
                                pCommonComplexData.Tag = dtnValue;
                            }
                            else if (pCommonComplexData.Tag is cDateTimeFormat)
                            {
                                pCommonComplexData.Tag = new cDateTimeFormat(dtValue, 0);
                            }
                            else if (pCommonComplexData.Tag is DateTime)
                            {
                                pCommonComplexData.Tag = dtValue;
                            }

                        }
                    }
                    else
                    {
                        pCommonComplexData.Exception = exception;
                    }
                    break;
                default:
                    // An unhandled data type returns false without touching the field.
                    return false;
            }
            return true;
        }

        string GetTypeDroit(Enum_Regime_Matrimonial pTypeDroit)
        {
            return cComposantsGeneriquesEnum.strTypeDroit[(int)pTypeDroit];
        }

        /// <summary>
        /// Looks up the civilité label by the enum's integer value; a value outside the array's
        /// range throws IndexOutOfRangeException.
        /// </summary>
        string GetCivilite(Enum_Civilite pCivilite)
        {
            return cComposantsGeneriquesEnum.strCivilite[(int)pCivilite];
        }

        /// <summary>
        /// Rebuilds a formalité from the edited field objects in the order rédacteur, parties,
        /// immeubles, price, droits. The deed text and signed text are not editable here and are
        /// taken unchanged from the loaded structured data.
        /// </summary>
        private CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cFormalite_Acte_Vente_Type BuildAll()
        {

            CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cFormalite_Acte_Vente_Type formalite = new CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cFormalite_Acte_Vente_Type();

            BuildRedacteur(ref formalite);
            BuildParties(ref formalite);
            BuildImmeubles(ref formalite);
            BuildPrixVente(ref formalite);
            BuildDroits(ref formalite);

            formalite.TexteActe = _acteVenteStructuredData.ActeVente.Formalite.TexteActe;
            formalite.SignedTexteActe = _acteVenteStructuredData.ActeVente.Formalite.SignedTexteActe;

            return formalite;
        }

        private void BuildRedacteur(ref CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cFormalite_Acte_Vente_Type pFormalite)
        {
            // The rédacteur manager converts the edited rédacteur fields back into the XML type.
            pFormalite.Redacteur = cRedacteur_Type_Manager.BuildRedacteurFromGeneric(_commonRedacteur);
        }

        /// <summary>
        /// Turns each physical then each moral person field object into a partie holding one
        /// person, the reverse of the first-person-only reading done when building.
        /// </summary>
        private void BuildParties(ref CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cFormalite_Acte_Vente_Type pFormalite)
        {
            List<CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartiesActe> lstCommonPersonne = new List<CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartiesActe>();

            // List.Reverse works in place on the field list, so each call flips the stored order;
            // calling this twice restores the original order.
            _lstCommonPersonnePhysique.Reverse();

            foreach (cCommonPersonnePhysique currentCommonPersonnePhysique in _lstCommonPersonnePhysique)
            {
                CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartiesActe partie = new CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartiesActe();
                // The identifier Tag must not be null here, while moral persons below fall back to
                // an empty identifier when their Tag is null.
                partie.strIdentifiant = currentCommonPersonnePhysique.complexData_ID.Tag.ToString();
                // The qualité Tag is unboxed to Enum_QualiteIntervention; a Tag of another type
                // throws InvalidCastException.
                partie.Qualite = (Enum_QualiteIntervention)currentCommonPersonnePhysique.complexData_Qualite.Tag;
                cPersonne_Physique_Type personnePhysique = cPersonne_Physique_Type_Manager.BuildPartiePhysiqueFromGeneric(currentCommonPersonnePhysique);
                partie.LstPersonneTypeBase.Add(personnePhysique);

                lstCommonPersonne.Add(partie);
            }

            _lstCommonPersonneMorale.Reverse();

            foreach (cCommonPersonneMorale currentCommonPersonneMorale in _lstCommonPersonneMorale)
            {
                CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartiesActe partie = new CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPartiesActe();
                partie.strIdentifiant = (currentCommonPersonneMorale.complexData_ID.Tag != null) ? currentCommonPersonneMorale.complexData_ID.Tag.ToString() : string.Empty;
                partie.Qualite = (Enum_QualiteIntervention)currentCommonPersonneMorale.complexData_Qualite.Tag;
                cPersonne_Morale_Type personneMorale = cPersonne_Morale_Type_Manager.BuildPartieFromGeneric(currentCommonPersonneMorale);
                partie.LstPersonneTypeBase.Add(personneMorale);
                lstCommonPersonne.Add(partie);
            }

            // Physical persons are written first, then moral persons, whatever their order in the
            // source deed.
            pFormalite.PartiesForXML = lstCommonPersonne.ToArray();
        }

        /// <summary>
        /// Converts each immeuble field object into an immeuble acte, together with its
        /// déclaration-fiscale group and its effet-relatif entries, both found through the immeuble
        /// number.
        /// </summary>
        private void BuildImmeubles(ref CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cFormalite_Acte_Vente_Type pFormalite)
        {
            List<CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cImmeubleActe> lstCommonImmeubleActe = new List<CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cImmeubleActe>();
            // Like the parties, the field list is reversed in place, so its order flips on every
            // call.
            _lstCommonImmeubles.Reverse();
            foreach (cCommonImmeubleActe currentCommonImmeubleActe in _lstCommonImmeubles)
            {
                string strNumImm = null;
                if (currentCommonImmeubleActe.complexData_Numero != null && currentCommonImmeubleActe.complexData_Numero.Tag != null)
                {
                    strNumImm = currentCommonImmeubleActe.complexData_Numero.Tag.ToString();
                }
                // An immeuble whose number field is missing, has a null Tag or an empty number is
                // left out of the result.
                if (!string.IsNullOrEmpty(strNumImm))
                {
                    // The first declaration group whose immeuble number equals this number is
                    // used; when none matches, null is passed to the builder.
                    cCommonDesclarationFiscale currentDeclFiscale = _lstCommonDeclarationFiscale.Find(delegate(cCommonDesclarationFiscale currentDecl) { return (currentDecl.strNumeroImmeuble == strNumImm); });

                    // The dictionary indexer throws KeyNotFoundException when the number is not
                    // one of the identifiers stored while building, for example after the number
                    // field was edited to a new value.
                    CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cImmeubleActe tmpCommonImmeubleActe = cImmeubleTeleActe_Manager.BuildImmeubleActeFromGeneric(currentCommonImmeubleActe, currentDeclFiscale, _dicoCommonEffetRelatif[strNumImm]);

                    // Immeubles for which the builder returns null are dropped from the result.
                    if (tmpCommonImmeubleActe != null)
                    {
                        lstCommonImmeubleActe.Add(tmpCommonImmeubleActe);
                    }
                }
            }

            pFormalite.ImmeubleActeForXML = lstCommonImmeubleActe.ToArray();
        }

        /// <summary>
        /// Writes a new price object from the price fields. Price and charges are only set when
        /// their Tag is present and non-empty, and the Tag must then be a boxed decimal.
        /// </summary>
        private void BuildPrixVente(ref CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cFormalite_Acte_Vente_Type pFormalite)
        {
            pFormalite.PrixVente = new CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cPrixVente();
            if (_commonPrixModalitePaiement.complexData_Prix.Tag != null && !string.IsNullOrEmpty(_commonPrixModalitePaiement.complexData_Prix.Tag.ToString()))
            {
                // After ResetData the Tag of a price field is decimal -1, so a cleared price is
                // written here as -1.
                pFormalite.PrixVente.dPrixTransaction.dValue = (decimal)_commonPrixModalitePaiement.complexData_Prix.Tag;
            }
            if (_commonPrixModalitePaiement.complexData_ChargesAugmentatives.Tag != null && !string.IsNullOrEmpty(_commonPrixModalitePaiement.complexData_ChargesAugmentatives.Tag.ToString()))
            {
                pFormalite.PrixVente.dChargeAugmentative.dValue = (decimal)_commonPrixModalitePaiement.complexData_ChargesAugmentatives.Tag;
            }
            pFormalite.PrixVente.bolTransfertPropriete = GetTransfertPropriete();
            // Payment methods are converted by the price manager from the edited list and stored
            // as an array.
            pFormalite.PrixVente.ModalitePaiement = cPrixVente_Manager.BuildModalitePaiementFromGeneric(_commonPrixModalitePaiement.LstModalitesPaiement).ToArray();
        }

        private void BuildDroits(ref CyteNor.Teleacte2008.Xml.Flux.ActeVente.DAL.cFormalite_Acte_Vente_Type pFormalite)
        {
            // The droits manager converts the whole droits list, in list order.
            pFormalite.DroitsForXML = cDroits_Manager.BuildDroitFromGeneric(_lstCommonDroits);
        }

        private bool GetTransfertPropriete()
        {
            bool bTransfert = false;
            // The transfer Tag is unboxed as bool; a null Tag throws NullReferenceException and a
            // Tag of another type throws InvalidCastException.
            if ((bool)_commonProprieteEntreeJouissance.complexData_TransfertPropriete.Tag)
            {
                bTransfert = true;
            }
            return bTransfert;
        }

        private Enum_Civilite GetCiviliteFromString(string pStrToAnalyze, ref cCommonComplexListData pCommonComplexData)
        {
            return Enum_Civilite.monsieur;
        }

        private NatureImmeubleTeleacteEnum GetNatureImmeubleFromString(string pStrToAnalyze, ref cCommonComplexListData pCommonComplexData)
        {
            return NatureImmeubleTeleacteEnum.nonbati;
        }

        private eTypeVoie GetTypeVoieFromString(string pStrToAnalyze, ref cCommonComplexListData pCommonComplexData)
        {
            return eTypeVoie.NON_DEFINI;
        }

        private Enum_Regime_Matrimonial GetRegimeMatrimonialFromString(string pStrToAnalyze, ref cCommonComplexListData pCommonComplexData)
        {
            return Enum_Regime_Matrimonial.Autre;
        }

        #endregion Methods Private

        #region IDataProvider Membres
        /// <summary>
        /// Receives list-field values from the form and dispatches on the field's type id; type ids
        /// not listed fall through and leave the field unchanged.
        /// </summary>
        public  void AnalyzeData(string pStrToAnalyze, ref cCommonComplexListData pCommonComplexData)
        {
            switch (pCommonComplexData.ComplexDataType)
            {
                case ComplexDataTypeID.TYPEVOIE:
                    GetTypeVoieFromString(pStrToAnalyze, ref pCommonComplexData);
                    break;
                case ComplexDataTypeID.PARTIE_CIVILITE:
                    GetCiviliteFromString(pStrToAnalyze, ref pCommonComplexData);
                    break;
                case ComplexDataTypeID.PARTIE_REGIMEMATRIMONIAL:
                    GetRegimeMatrimonialFromString(pStrToAnalyze, ref pCommonComplexData);
                    break;
                case ComplexDataTypeID.PARTIE_SITUATIONRCS:
                    GetCiviliteFromString(pStrToAnalyze, ref pCommonComplexData);
                    break;
                case ComplexDataTypeID.PARTIE_IMMATRICULATION:
                    break;
                case ComplexDataTypeID.PARTIE_CATEGORYJURIDIQUE:
                    GetCiviliteFromString(pStrToAnalyze, ref pCommonComplexData);
                    break;
                case ComplexDataTypeID.IMMEUBLE_NATURE:
                    GetNatureImmeubleFromString(pStrToAnalyze, ref pCommonComplexData);
                    break;
                case ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_TYPEDDROIT:
                    GetCiviliteFromString(pStrToAnalyze, ref pCommonComplexData);
                    break;
                case ComplexDataTypeID.PROPRIETE_TRANSFERTPROPRIETE:
                    GetCiviliteFromString(pStrToAnalyze, ref pCommonComplexData);
                    break;
                case ComplexDataTypeID.PRIXMODALITEPAIEMENT_MODALITE:
                    GetCiviliteFromString(pStrToAnalyze, ref pCommonComplexData);
                    break;
                case ComplexDataTypeID.DECLARATIONFISCALE_PRIXPARTIEL:
                    GetCiviliteFromString(pStrToAnalyze, ref pCommonComplexData);
                    break;
            }
        }

        /// <summary>
        /// Applies an article chosen for a droit: the droit is found by the index stored in its ID
        /// field, its number field shows the "|" form of the article, and its Tag becomes a new
        /// article object. Returns false only when no droits list exists.
        /// </summary>
        public bool AnalyzeData(cDroitsXmlItem pDroitItem, cCommonComplexData pCommonDroitID, string pStrCodeCommune, string pStrCodeDepartement)
        {
            if (_lstCommonDroits != null)
            {
                // The ID Tag is the list position stored while building, so index 0 is the first
                // droit; a Tag beyond the list's last position makes the indexer throw.
                int intCurDroit = Convert.ToInt32(pCommonDroitID.Tag);
                _lstCommonDroits[intCurDroit].complexData_Numero.StrValueToDisplay = pDroitItem.artcgi;

                cArticle_CGI_Type xmlArticle = new cArticle_CGI_Type();
                xmlArticle.strLibelle = pDroitItem.libelle;
                string[] lstArtCgiParts = pDroitItem.artcgi.Split('|');
                for (int incArtCgi = 0; incArtCgi < lstArtCgiParts.Length; incArtCgi++)
                {
                    if (incArtCgi == 0) xmlArticle.strNumero = lstArtCgiParts[incArtCgi];
                    else if (incArtCgi == 1) xmlArticle.strNiveau1 = lstArtCgiParts[incArtCgi];
                    else if (incArtCgi == 2) xmlArticle.strNiveau2 = lstArtCgiParts[incArtCgi];
                    else if (incArtCgi == 3) xmlArticle.strNiveau3 = lstArtCgiParts[incArtCgi];
                    else if (incArtCgi == 4) xmlArticle.strNiveau4 = lstArtCgiParts[incArtCgi];
                    else if (incArtCgi == 5) xmlArticle.strNiveau5 = lstArtCgiParts[incArtCgi];
                    else if (incArtCgi == 6) xmlArticle.strNiveau6 = lstArtCgiParts[incArtCgi];
                }

                _lstCommonDroits[intCurDroit].complexData_Numero.Tag = xmlArticle;

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Validates a free-text, numeric, money or date value typed in the form. The switch picks
        /// a rule and a field title from the field's type id, then Analyze applies it and writes
        /// either the display text and Tag or an exception into the field.
        /// </summary>
        public bool AnalyzeData(string pStrValueToAnalyze, ref IComplexData pCommonComplexData)
        {
            // Clearing the previous exception first means a value that now passes no longer
            // carries an old error.
            pCommonComplexData.Exception = null;
            // The value is trimmed and each & is doubled before validation, so "A&B" is checked
            // and, for text fields, displayed as "A&&B".
            pStrValueToAnalyze = pStrValueToAnalyze.Trim().Replace("&", "&&");
            switch (pCommonComplexData.ComplexDataType)
            {
                case ComplexDataTypeID.EXTVOIE:
                    // Each text rule is a cStringBase given its numbers for this field, and the
                    // input is set on it afterwards; the title string is what Analyze passes to
                    // IsValid for messages.
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 1, 0, true, string.Empty), "Extension de voie");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.VOIE:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 60, 0, true, string.Empty), "Voie");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.LIGNE2:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 32, 0, true, string.Empty), "Ligne 2");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.LIGNE3:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 32, 0, true, string.Empty), "Ligne 3");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.LIEUDIT:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 32, 0, true, string.Empty), "Lieu-dit");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.CODEPOSTAL:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 5, 0, true, string.Empty), "Code postal");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.LOCALITE:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 26, 0, true, string.Empty), "Localité");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PAYS:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Pays");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.REDACTEUR_NOM:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Nom rédacteur");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.REDACTEUR_LOCALITE:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 32, 0, true, string.Empty), "Localité rédacteur");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.REDACTEUR_DNSIGNATAIRE:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "DNSignataire");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.REDACTEUR_SIGNATAIRE:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Signataire");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_NOM:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 60, 0, true, string.Empty), "Nom");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_PRENOM1:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Prénom 1");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_PRENOM2:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Prénom 2");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_PRENOM3:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Prénom 3");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_COMMUNENAISSANCE:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 32, 0, true, string.Empty), "Commune de naissance");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_DEPARTEMENTNAISSANCE:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Département de naissance");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_PAYSNAISSANCE:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Pays de naissance");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_NOMCONJOINT:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 60, 0, true, string.Empty), "Nom du conjoint");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_RAISONSOCIALE:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 250, 0, true, string.Empty), "Raison sociale");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_IMMATRICULATION:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 9, 0, true, string.Empty), "Immatriculation");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_LIEUDEPOTSTATUS:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 32, 0, true, string.Empty), "Lieu de dépôt aux status");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_DESCRIPTION:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Description immeuble");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_LOTS:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Lots");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_LOT_NUMERO:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Lot");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_LOT_SURFACE:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Lot");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_TOPAD:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Code commune cadastre");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_PREFIXE:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 3, 0, true, string.Empty), "Préfixe cadastre");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_SECTION:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 2, 0, true, string.Empty), "Section cadastre");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_NOMINATION:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Nom droit acquereur");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1:
                    // The Tag set while building decides the rule: a string Tag (REF1 year) gets a
                    // text rule, any other Tag (REF2 date) gets a date rule read from the input
                    // with the StringDate format.
                    if (pCommonComplexData.Tag is string)
                    {
                        _dataToAnalyze = new cDataToAnalyze(new cStringBase(4, 4, 0, true, string.Empty), "Autre formalité publiée");
                        _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    }
                    else
                    {
                        _dataToAnalyze = new cDataToAnalyze(new cDateSection(pStrValueToAnalyze, "StringDate"), "Autre formalité publiée");
                    }
                    break;
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE2:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 5, 0, true, string.Empty), "Autre formalité publiée");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE1:
                    if (pCommonComplexData.Tag is string)
                    {
                        _dataToAnalyze = new cDataToAnalyze(new cStringBase(4, 4, 0, true, string.Empty), "Effet relatif");
                        _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    }
                    else
                    {
                        _dataToAnalyze = new cDataToAnalyze(new cDateSection(pStrValueToAnalyze, "StringDate"), "Effet relatif");
                    }
                    break;
                case ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE2:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 5, 0, true, string.Empty), "Effet relatif");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PROJETLIQDROITS_NUMARTCGI:
                    _dataToAnalyze = new cDataToAnalyze(new cStringBase(1, 30, 0, true, string.Empty), "Numéro Article CGI");
                    _dataToAnalyze.StrToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PRIXMODALITEPAIEMENT_CHARGES:
                    // Money rules take the input through the cSommeSection constructor, so no
                    // strValue is set afterwards as it is for text and numeric rules.
                    _dataToAnalyze = new cDataToAnalyze(new cSommeSection(pStrValueToAnalyze, false), "Charges augmentatives");
                    break;
                case ComplexDataTypeID.PRIXMODALITEPAIEMENT_PRIX:
                    _dataToAnalyze = new cDataToAnalyze(new cSommeSection(pStrValueToAnalyze, false), "Prix modalité paiement");
                    break;
                case ComplexDataTypeID.DECLARATIONFISCALE_PRIX:
                    _dataToAnalyze = new cDataToAnalyze(new cSommeSection(pStrValueToAnalyze, false), "Prix déclaration fiscale");
                    break;
                case ComplexDataTypeID.PROJETLIQDROITS_BASETAXABLE:
                    _dataToAnalyze = new cDataToAnalyze(new cSommeSection(pStrValueToAnalyze, false), "Base taxable");
                    break;
                case ComplexDataTypeID.REDACTEUR_DATESIGNATURE:
                    // Date rules also take the input through the constructor, with the StringDate
                    // format.
                    _dataToAnalyze = new cDataToAnalyze(new cDateSection(pStrValueToAnalyze, "StringDate"), "Date signature");
                    break;
                case ComplexDataTypeID.PARTIE_DATENAISSANCE:
                    _dataToAnalyze = new cDataToAnalyze(new cDateSection(pStrValueToAnalyze, "StringDate"), "Date naissance");
                    break;
                case ComplexDataTypeID.PARTIE_DATEDEPOTSTATUS:
                    _dataToAnalyze = new cDataToAnalyze(new cDateSection(pStrValueToAnalyze, "StringDate"), "Date de dépôt aux status");
                    break;
                case ComplexDataTypeID.PARTIE_DATEDISSOLUTION:
                    _dataToAnalyze = new cDataToAnalyze(new cDateSection(pStrValueToAnalyze, "StringDate"), "Date dissolution");
                    break;
                case ComplexDataTypeID.DECLARATIONFISCALE_DATEPUBLICATION:
                    _dataToAnalyze = new cDataToAnalyze(new cDateSection(pStrValueToAnalyze, "StringDate"), "Date de publication déclaration fiscale");
                    break;
                case ComplexDataTypeID.NUMVOIE:
                    // Numeric rules use cNumerique and receive the input through strValue, and
                    // Analyze then takes both display and XML value from the rule.
                    _dataToAnalyze = new cDataToAnalyze(new cNumerique(1, 4, 0, true), "Numéro de voie");
                    _dataToAnalyze.NumToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.PARTIE_NUMCLIENT:
                    _dataToAnalyze = new cDataToAnalyze(new cNumerique(1, 10, 0, true), "Numéro client");
                    _dataToAnalyze.NumToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_NUMERO:
                    _dataToAnalyze = new cDataToAnalyze(new cNumerique(1, 10, 0, true), "Identifiant immeuble");
                    _dataToAnalyze.NumToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_NUMEROVOLUME:
                    _dataToAnalyze = new cDataToAnalyze(new cNumerique(1, 10, 0, true), "Numéro de volume cadastre");
                    _dataToAnalyze.NumToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_NUMERO:
                    _dataToAnalyze = new cDataToAnalyze(new cNumerique(1, 4, 0, true), "Numero de cadastre");
                    _dataToAnalyze.NumToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCEHA:
                    _dataToAnalyze = new cDataToAnalyze(new cNumerique(1, 7, 0, true), "Contenance Ha");
                    _dataToAnalyze.NumToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCEARES:
                    _dataToAnalyze = new cDataToAnalyze(new cNumerique(1, 2, 0, true), "Contenance Ares");
                    _dataToAnalyze.NumToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCECA:
                    _dataToAnalyze = new cDataToAnalyze(new cNumerique(1, 2, 0, true), "Contenance Ca");
                    _dataToAnalyze.NumToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE3:
                    _dataToAnalyze = new cDataToAnalyze(new cNumerique(1, 5, 0, true), "Autre formalité publiée");
                    _dataToAnalyze.NumToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                case ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE3:
                    _dataToAnalyze = new cDataToAnalyze(new cNumerique(1, 5, 0, true), "Effet relatif");
                    _dataToAnalyze.NumToAnalyze.strValue = pStrValueToAnalyze;
                    break;
                default:
                    // An unlisted field type triggers a message box and clears the rule, so no
                    // validation is applied to it.
                    System.Windows.Forms.MessageBox.Show("Type non géré: " + pCommonComplexData.ComplexDataType.ToString());
                    _dataToAnalyze = null;
                    break;
            }

            // _dataToAnalyze is a field. When the switch falls to default, it is set to null, so
            // no rule from a previous call is applied here.
            if (_dataToAnalyze != null)
            {
                // Once a rule exists the call returns true, whether the value passed or failed; a
                // failure is only visible through the field's Exception.
                Analyze(pStrValueToAnalyze, ref pCommonComplexData);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool CheckAllData()
        {
            return true;
        }

        public List<string> GetdisplayableValues()
        {
            return new List<string>();
        }

        /// <summary>
        /// Clears a field to its empty state in a form that matches the Tag kind expected
        /// elsewhere: text fields get empty strings, dates a default DateTime, money -1 with "0"
        /// shown. Returns false and shows a message for type ids not listed.
        /// </summary>
        public bool ResetData(ref IComplexData pCommonComplexData)
        {
            bool bRetVal = true;

            switch (pCommonComplexData.ComplexDataType)
            {
                case ComplexDataTypeID.NUMVOIE:
                case ComplexDataTypeID.EXTVOIE:
                case ComplexDataTypeID.VOIE:
                case ComplexDataTypeID.LIGNE2:
                case ComplexDataTypeID.LIGNE3:
                case ComplexDataTypeID.LIEUDIT:
                case ComplexDataTypeID.CODEPOSTAL:
                case ComplexDataTypeID.LOCALITE:
                case ComplexDataTypeID.REDACTEUR_NOM:
                case ComplexDataTypeID.REDACTEUR_LOCALITE:
                case ComplexDataTypeID.REDACTEUR_DNSIGNATAIRE:
                case ComplexDataTypeID.REDACTEUR_SIGNATAIRE:
                case ComplexDataTypeID.PARTIE_NOM:
                case ComplexDataTypeID.PARTIE_PRENOM1:
                case ComplexDataTypeID.PARTIE_PRENOM2:
                case ComplexDataTypeID.PARTIE_PRENOM3:
                case ComplexDataTypeID.PARTIE_NUMCLIENT:
                case ComplexDataTypeID.PARTIE_COMMUNENAISSANCE:
                case ComplexDataTypeID.PARTIE_DEPARTEMENTNAISSANCE:
                case ComplexDataTypeID.PARTIE_PAYSNAISSANCE:
                case ComplexDataTypeID.PARTIE_NOMCONJOINT:
                case ComplexDataTypeID.PARTIE_RAISONSOCIALE:
                case ComplexDataTypeID.PARTIE_IMMATRICULATION:
                case ComplexDataTypeID.PARTIE_LIEUDEPOTSTATUS:
                case ComplexDataTypeID.IMMEUBLE_NUMERO:
                case ComplexDataTypeID.IMMEUBLE_DESCRIPTION:
                case ComplexDataTypeID.IMMEUBLE_LOTS:
                case ComplexDataTypeID.IMMEUBLE_LOT_NUMERO:
                case ComplexDataTypeID.IMMEUBLE_LOT_SURFACE:
                case ComplexDataTypeID.IMMEUBLE_CADASTRE:
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_NUMEROVOLUME:
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_TOPAD:
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_PREFIXE:
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_SECTION:
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_NUMERO:
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCEHA:
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCEARES:
                case ComplexDataTypeID.IMMEUBLE_CADASTRE_CONTENANCECA:
                case ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_NOMINATION:
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE2:
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE3:
                case ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE2:
                case ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE3:
                case ComplexDataTypeID.PROJETLIQDROITS_NUMARTCGI:
                    // Text and numeric fields are emptied in both display and Tag, so a later
                    // Build* method reads an empty string from them.
                    pCommonComplexData.StrValueToDisplay = string.Empty;
                    pCommonComplexData.Tag = string.Empty;
                    break;
                // The country is not left empty: its Tag is emptied but the display is set to
                // France, and the user is told with an information message.
                case ComplexDataTypeID.PAYS:
                    pCommonComplexData.Tag = string.Empty;
                    pCommonComplexData.StrValueToDisplay = _strFrance;
                    cApplicationBoFolderBase.Current.MessageManager.PromptMessageToUser("La valeur du Pays ne pouvant être nulle, la France lui est assignée par défaut.", "Automatisme Télé@ctes", MessageUserActions.OK, MessageUserImageType.Information);
                    break;
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1:
                case ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE1:
                    pCommonComplexData.StrValueToDisplay = string.Empty;
                    // Donnee1 keeps the kind of its Tag so AnalyzeData still picks the same rule
                    // afterwards: a string stays a string, anything else becomes a default
                    // DateTime.
                    if (pCommonComplexData.Tag is string)
                    {
                        pCommonComplexData.Tag = string.Empty;
                    }
                    else
                        pCommonComplexData.Tag = new DateTime();
                    break;
                case ComplexDataTypeID.PRIXMODALITEPAIEMENT_PRIX:
                case ComplexDataTypeID.PRIXMODALITEPAIEMENT_CHARGES:
                case ComplexDataTypeID.PROJETLIQDROITS_BASETAXABLE:
                case ComplexDataTypeID.DECLARATIONFISCALE_PRIX:
                    // Money fields show "0" but hold -1 as their decimal Tag, and BuildPrixVente
                    // writes that -1 into the rebuilt price.
                    pCommonComplexData.Tag = new decimal(-1);
                    pCommonComplexData.StrValueToDisplay = "0";
                    break;
                case ComplexDataTypeID.PARTIE_DATENAISSANCE:
                    pCommonComplexData.StrValueToDisplay = string.Empty;
                    // A birth date keeps a cDateNaissance Tag, so Analyze later builds a new
                    // cDateNaissance when a date is entered again.
                    pCommonComplexData.Tag = new cDateNaissance(0);
                    break;
                case ComplexDataTypeID.REDACTEUR_DATESIGNATURE:
                case ComplexDataTypeID.PARTIE_DATEDEPOTSTATUS:
                case ComplexDataTypeID.PARTIE_DATEDISSOLUTION:
                case ComplexDataTypeID.DECLARATIONFISCALE_DATEPUBLICATION:
                    pCommonComplexData.StrValueToDisplay = string.Empty;
                    // Other dates get a default DateTime, whose value is DateTime.MinValue, so
                    // Analyze keeps storing a plain DateTime when a date is entered again.
                    pCommonComplexData.Tag = new DateTime();
                    break;
                default:
                    // Unlisted type ids leave the field untouched, return false and show the type
                    // id in a message box.
                    bRetVal = false;
                    System.Windows.Forms.MessageBox.Show("Type non géré: " + pCommonComplexData.ComplexDataType.ToString());
                    break;
            }
            return bRetVal;
        }
        #endregion
    }
}
