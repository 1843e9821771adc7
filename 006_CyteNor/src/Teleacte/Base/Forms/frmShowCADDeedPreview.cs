/*
 * Shows a deed's sections in a tabbed preview window. The caller fills LstSectionData; when the
 * form loads, DisplayAll stacks one DSSection control per first-part section in an auto-scrolling
 * tab and renders each second-part section into its own tab through XSLT in a web browser. Label,
 * arrow and line events from the sections flow into OnClickLabel, OnClickArrow and OnLineSelected.
 * Together they track one active field and one current section, and copy text selected in a
 * section's page into a field, which sets IsModified. Printing serializes the whole section list
 * to XML and transforms it in a separate browser. _formState moves from LOADING to LOADED once the
 * sections are built, and FreeRessources closes the streams and browsers when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;

using CyteNor.Common;
using CyteNor.Common.Core;
using CyteNor.Common.Windows.Controls;
using CyteNor.Common.Windows.Forms;
using CyteNor.Common.Xml;

using CyteNor.Teleacte.Base.BAL;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques.XSL;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.BAL.DSClasses.ComposantsGeneriques;

using CyteNor.Teleacte.Base.Forms;
using CyteNor.Teleacte.Base.Controls;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;

using CyteNor.Teleacte.Base.Manager;
using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Diagnostics;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Common.Windows;

namespace CyteNor.Teleacte.Base.Forms
{
    public partial class frmShowCADDeedPreview : Form, ICADFormCommand
    {

        #region Variables

        /// <summary>
        /// Starts as true but is always overwritten by the constructor; while true, clicks on
        /// labels change nothing.
        /// </summary>
        bool _isReadOnly = true;

        private Timer _tmInit;
        /// <summary>
        /// The fade tick handlers stop and dispose this timer once opacity reaches its end value.
        /// </summary>
        private Timer _tmDisplay;

        private Telerik.WinControls.UI.RadDropDownMenu radMenu1;
        private Telerik.WinControls.UI.RadMenuItem menuPrint;
        private Telerik.WinControls.UI.RadMenuItem menuOpenWidth;
        private Telerik.WinControls.UI.RadMenuItem menuBurn;
        private System.Windows.Forms.Panel pnlMenu;
        private Telerik.WinControls.UI.RadButton btnQuit;
        private Telerik.WinControls.UI.RadPageView PageView;
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components = null;

        private const string _TitrePremierePartie = "Partie normalisée";
        private const string _TitreDeuxiemePartie = "Partie développée";
        /// <summary>
        /// Appended to the existing window title in read-only mode, so it begins with a space and a
        /// dash.
        /// </summary>
        private const string _TitreLectureSeule = " - Document en lecture seule";

        private IDataProvider _dataProvider = null;
        /// <summary>
        /// Supplied by the caller through LstSectionData before the form loads; DisplayAll and
        /// UpdateSectionsText walk it in order.
        /// </summary>
        private List<cSectionData> _lstSectionData = null;
        /// <summary>
        /// Holds one control per first-part section, in display order; RelocateAllSections stacks
        /// them in this order.
        /// </summary>
        private List<DSSection> _lstSectionControls           = null;
        /// <summary>
        /// The section whose selection is active. OnLineSelected clears the old section's selection
        /// before it replaces this one.
        /// </summary>
        private DSSection       _currentSection               = null;

        /// <summary>
        /// At most one label has its line activated at a time; OnClickLabel deactivates the old one
        /// before it activates another.
        /// </summary>
        private ucPrintableLabel _CurrentField = null;

        private Color _clickedLabelBackColor = Color.Transparent;
        
        /// <summary>
        /// Built in the constructor and never replaced, so it can be used from the first event on.
        /// </summary>
        private AutoScrollRadPageViewPage _tabPremierePartie = null;
        /// <summary>
        /// Replaced on each CreateDeuxiemePartie call, so it always refers to the most recently
        /// built second-part page.
        /// </summary>
        private RadPageViewPage           _pageTexteLiteral       = null;
        
        /// <summary>
        /// Can be preset through the five-argument constructor, and is set to true once an arrow
        /// click copies a non-empty selection.
        /// </summary>
        private bool _bolIsModified  = false;
        /// <summary>
        /// Set only by the section mapper button, which closes the form with DialogResult.Cancel;
        /// the caller can read it through NeedToBeReload.
        /// </summary>
        private bool _needToBeReload = false;

        EnumCADFormState _formState = EnumCADFormState.LOADING;

        /// <summary>
        /// Running top edge for the next section: it starts at 20, and each section advances it by
        /// its height plus a 15-pixel gap.
        /// </summary>
        private int _iLocY = 20;

        /// <summary>
        /// When non-empty, this path and the signature path are passed to the XSLT as the
        /// sceauImage and signatureImage parameters, both for the second-part view and for
        /// printing.
        /// </summary>
        private string _strTempStampPictureFilePath = null;
        private string _strTempStampPictureSignatureFilePath = null;

        private cGenericWebBrowser _webBrowserPrint                   = null;
        private cGenericWebBrowser _webBrowserPartieDeveloppee        = null;

        /// <summary>
        /// The stream fields hold the most recently opened XSLT streams; FreeRessources closes
        /// whichever are non-null.
        /// </summary>
        private Stream _xsltStreamRemoveNS = null;
        private Stream _xsltStream         = null;

        private Stream _xsltStreamRemoveNSPrint = null;
        private Stream _xsltStreamPrint         = null;

        #endregion Variables

        #region Loadings

        public frmShowCADDeedPreview(IDataProvider pDataProvider, Boolean pBolIsReadonly)
        {
            // InitializeComponent must run first, because PageView, which is used below, is
            // created by it.
            InitializeComponent();

            _isReadOnly = pBolIsReadonly;

            _dataProvider = pDataProvider;
            _lstSectionData = new List<cSectionData>();
            _lstSectionControls = new List<DSSection>();

            if (_isReadOnly)
                this.Text += _TitreLectureSeule;

            // AutoScroll lets the stacked sections scroll once they outgrow the tab, and AutoSize
            // false keeps the tab at the page size instead of letting it grow with its content.
            _tabPremierePartie = new AutoScrollRadPageViewPage();
            _tabPremierePartie.Text = _TitrePremierePartie;
            _tabPremierePartie.AutoScroll = true;
            _tabPremierePartie.BackColor = Color.White;
            _tabPremierePartie.AutoSize = false;

            PageView.Pages.Add(_tabPremierePartie);
        }

        /// <summary>
        /// The stamp paths are set after the chained constructor, so they are already in place when
        /// the form loads and the XSLT parameters are built.
        /// </summary>
        public frmShowCADDeedPreview(IDataProvider pDataProvider, bool pBolIsReadonly, string pStrTempStampPictureFilePath, string pStrTempStampPictureSignatureFilePath)
            : this(pDataProvider, pBolIsReadonly)
        {
            _strTempStampPictureFilePath = pStrTempStampPictureFilePath;
            _strTempStampPictureSignatureFilePath = pStrTempStampPictureSignatureFilePath;
        }

        /// <summary>
        /// Lets the caller carry over an earlier modified state, so IsModified can be true even
        /// when nothing is edited in this window.
        /// </summary>
        public frmShowCADDeedPreview(IDataProvider pDataProvider, bool pBolIsReadonly, string pStrTempStampPictureFilePath, string pStrTempStampPictureSignatureFilePath, bool pIsModified) : this(pDataProvider, pBolIsReadonly, pStrTempStampPictureFilePath, pStrTempStampPictureSignatureFilePath)
        {
            _bolIsModified = pIsModified;
        }


        #endregion Loading

        #region Choses a Activer lors de la deuxieme generation

        //deuxieme generation
        #region Properties

        

        public List<cSectionData> LstSectionData
        {
            get { return _lstSectionData; }
            set { _lstSectionData = value;}
        }

        public bool IsModified
        {
            get { return _bolIsModified; }
            set { _bolIsModified = value; }
        }

        public bool NeedToBeReload
        {
            get { return _needToBeReload; }
            set { _needToBeReload = value; }
        }

        public EnumCADFormState FormState
        {
            get { return _formState; }
        }

        #endregion Properties

        #region Metodes

        #region Free Ressources

        /// <summary>
        /// Called from FormClosing. It closes the four XSLT streams, disposes both browsers and
        /// sets them to null, then asks each section control to free its own resources.
        /// </summary>
        private void FreeRessources()
        {
            if (_xsltStreamRemoveNS != null)
            {
                _xsltStreamRemoveNS.Close();
            }

            if (_xsltStream != null)
            {
                _xsltStream.Close();
            }

            if (_webBrowserPartieDeveloppee != null)
            {
                _webBrowserPartieDeveloppee.Dispose();
                _webBrowserPartieDeveloppee = null;
            }

            if (_xsltStreamRemoveNSPrint != null)
            {
                _xsltStreamRemoveNSPrint.Close();
            }

            if (_xsltStreamPrint != null)
            {
                _xsltStreamPrint.Close();
            }

            if (_webBrowserPrint != null)
            {
                _webBrowserPrint.Dispose();
                _webBrowserPrint = null;
            }

            foreach (DSSection dsection in _lstSectionControls)
            {
                dsection.FreeRessources();
            }

        }

        #endregion Free Ressources

        #region Update a section manager

        /// <summary>
        /// Pairs the data and the control that share an index. A first-part entry gets its data
        /// pushed into the existing control, which then refreshes its text. A second-part entry
        /// gets its page removed and rebuilt.
        /// </summary>
        private void UpdateSectionsText()
        {
            if (_lstSectionData != null)
            {
                for (var index = 0; index < _lstSectionData.Count; index++)
                {

                    if (_lstSectionData[index].TypePartie == TypePartie.PremierePartie)
                    {
                        _lstSectionControls[index].SectionData = _lstSectionData[index];
                        _lstSectionControls[index].UpdateLiteralText();
                    }
                    else
                    {

                        // The old page is removed before the new one is built, so repeated updates
                        // keep a single second-part tab instead of adding another one each time.
                        this.PageView.Controls.Remove(_pageTexteLiteral);

                        this.CreateDeuxiemePartie(_lstSectionData[index]);
                    }
                }
            }
        }

        #endregion Update a section manager

        #region Evenements

        #region Display events

        /// <summary>
        /// DoEvents lets pending layout and paint messages run first, then the form is shown at
        /// full opacity at once, with no gradual fade.
        /// </summary>
        private void TheFadeInEffect()
        {
            Application.DoEvents();

            this.Opacity = 1;
        }

        /// <summary>
        /// Closes at once, with no gradual fade, so the FormClosing handler and FreeRessources run
        /// straight away.
        /// </summary>
        private void TheFadeOutEffect()
        {
            this.Close();
       }

        #endregion Display events

        #region Others Events

        /// <summary>
        /// Does nothing, and leaves the state at LOADING, when the list is null. Otherwise it
        /// builds each first-part control and each second-part tab in list order, lets repeater
        /// sections expand their first page, restacks everything because expanding changes heights,
        /// and only then marks the form LOADED.
        /// </summary>
        public void DisplayAll()
        {
            if (_lstSectionData != null)
            {
                foreach (cSectionData sectionData in _lstSectionData)
                {
                    if (sectionData.TypePartie == TypePartie.PremierePartie)
                    {
                        DSSection sectionControl = new DSSection(sectionData, _isReadOnly, this);
                        sectionControl.onClickLabel += OnClickLabel;
                        sectionControl.onClickArrow += OnClickArrow;
                        sectionControl.onLineSelected += OnLineSelected;

                        Application.DoEvents();
                        // The width leaves room for the 20-pixel left offset and a margin on the
                        // right. For example, a tab 800 pixels wide gives a section 745 pixels
                        // wide, and the height grows by 10 over the control's own.
                        sectionControl.Size = new Size(_tabPremierePartie.Size.Width - 55, sectionControl.Size.Height + 10);
                        sectionControl.Location = new Point(20, _iLocY);
                        // Worked example: the first section sits at y = 20; if it is 100 pixels
                        // high, the next one starts at 20 + 100 + 15 = 135.
                        _iLocY = _iLocY + sectionControl.Height + 15;
                        // The right anchor makes the section widen and narrow with the tab when
                        // the window is resized.
                        sectionControl.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
                        this._tabPremierePartie.Controls.Add(sectionControl);
                        // Called after the control is added, so its browser is sized inside a
                        // parented, laid-out control.
                        sectionControl.ResizeWebBrowser();

                        _lstSectionControls.Add(sectionControl);
                    }
                    else if (sectionData.TypePartie == TypePartie.DeuxiemePartie)
                    {
                        // A failure in one second-part section is logged and skipped, so the
                        // remaining sections and the first part still appear.
                        try
                        {
                            this.CreateDeuxiemePartie(sectionData);
                        }
                        catch (Exception ex)
                        {
                            cAppCatchLogFile.Current.Trace(ex);
                        }
                    }
                }

                Application.DoEvents();

                foreach (DSSection sectionControl in _lstSectionControls)
                {
                    sectionControl.ExpandFirstPageIfRepeater();
                }

                // Needed because ExpandFirstPageIfRepeater can change section heights after the
                // positions above were set.
                RelocateAllSections();

                _formState = EnumCADFormState.LOADED;
            }
        }

        /// <summary>
        /// Builds the XSLT arguments, creates a browser that applies a namespace-removal transform
        /// followed by the deed transform to the section's literal text, and places that browser in
        /// a new tab. Each call replaces the browser, stream and page fields, which then refer to
        /// the newest second-part tab.
        /// </summary>
        private void CreateDeuxiemePartie(cSectionData sectionData)
        {
            XsltArgumentList argsPrint1 = new XsltArgumentList();

            if (!string.IsNullOrEmpty(_strTempStampPictureFilePath))
            {
                // XsltArgumentList.AddParam throws if the same name and namespace are already
                // present, so RemoveParam runs first; on this newly created list it finds nothing
                // to remove.
                argsPrint1.RemoveParam("sceauImage", string.Empty);
                argsPrint1.AddParam("sceauImage", string.Empty, _strTempStampPictureFilePath);
            }

            if (!string.IsNullOrEmpty(_strTempStampPictureSignatureFilePath))
            {
                argsPrint1.RemoveParam("signatureImage", string.Empty);
                argsPrint1.AddParam("signatureImage", string.Empty, _strTempStampPictureSignatureFilePath);
            }  
            
            _webBrowserPartieDeveloppee = new cGenericWebBrowser();
            
            // Two transforms are supplied here, one to strip namespaces and one for the deed data;
            // the print path below supplies only the second.
            _xsltStreamRemoveNS = XSLManager.GetXslStream(XslFile.COMMON_RemoveNameSpace);
            _xsltStream         = XSLManager.GetXslStream(XslFileCAD.CADData);
            
            _webBrowserPartieDeveloppee.XsltStreamRemoveNameSpace = _xsltStreamRemoveNS;
            _webBrowserPartieDeveloppee.XsltStreamDocument = _xsltStream;
            _webBrowserPartieDeveloppee.Arguments          = argsPrint1;
            _webBrowserPartieDeveloppee.DocumentText       = sectionData.StrLiteralText;
            _webBrowserPartieDeveloppee.Dock               = DockStyle.Fill;

            // Lets the browser process pending messages before its page is built and shown.
            Application.DoEvents();

            _pageTexteLiteral                      = new Telerik.WinControls.UI.RadPageViewPage();
            _pageTexteLiteral.Font                 = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _pageTexteLiteral.Text                 = _TitreDeuxiemePartie;
            _pageTexteLiteral.Controls.Add(_webBrowserPartieDeveloppee);
            
            // Added through PageView.Controls, the same collection UpdateSectionsText removes it
            // from.
            this.PageView.Controls.Add(_pageTexteLiteral);
        }


        /// <summary>
        /// Shows a wait message while the sections are built and makes the first section current.
        /// Errors are logged with their message only. The finally block always hides the wait
        /// message and shows the form, even after an error, so the window never stays invisible.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            frmProcessingDisplayer.StartWait();
            frmProcessingDisplayer.SetNewMessage("Visualisation en cours de préparation ...");

            try
            {
                if (_lstSectionData != null)
                {
                    this.DisplayAll();
                }

                // Guarded because an empty or null list leaves no section controls, in which case
                // _currentSection stays null.
                if (_lstSectionControls != null && _lstSectionControls.Count > 0)
                    _currentSection = _lstSectionControls[0];

                _tabPremierePartie.Focus();
            }
            catch (Exception ex)
            {
                cLogFile.Current.Trace(string.Format("Une erreur est survenue durant la préparation des données structurées: {0}", ex.Message));
            }
            finally
            {
                frmProcessingDisplayer.StopWait();
                this.TheFadeInEffect();
            }

            Application.DoEvents();
            Cursor = Cursors.Default;

            // Resets the first-part tab to the top, because focusing and adding controls may have
            // scrolled it.
            _tabPremierePartie.AutoScrollPosition = new Point(0, 0);
        }
        #region redimention sur length

        private void frmShowCADDeedPreview_Resize(object sender, EventArgs e)
        {
            // Refreshes only after loading has finished and a second-part browser exists; before
            // that there is nothing to redraw.
            if (this.FormState == EnumCADFormState.LOADED && _webBrowserPartieDeveloppee != null)
            {
                Refresh();
            }
        }

        #endregion redimaton sur length

        private void frmShowCADDeedPreview_FormClosing(Object sender, FormClosingEventArgs e)
        {
            FreeRessources();
        }

        /// <summary>
        /// Read-only mode ignores every click. A label tagged with its section makes that section
        /// current first. Then the active-field toggle runs: with no active field, the label
        /// becomes active; a click on the active label turns it off if its arrow is showing, and
        /// otherwise turns it on again; a click on a different label turns the old one off and the
        /// new one on.
        /// </summary>
        private void OnClickLabel(Object sender, EventArgs e)
        {
            if (!_isReadOnly)
            {
                ucPrintableLabel label = sender as ucPrintableLabel;

                if (label != null)
                {
                    if (label.Tag != null && label.Tag is DSSection)
                    {
                        // The Tag, not the label, is passed as the sender, because OnLineSelected
                        // acts only on a DSSection sender.
                        OnLineSelected(label.Tag, null);
                    }

                    if (!label.BolIsReadOnly)
                    {
                        if (_CurrentField == null)
                        {
                            _CurrentField = label;
                            _CurrentField.ActivateLine(true);
                        }
                        else
                        {
                            if (_CurrentField == label)
                            {
                                // A visible arrow marks a line that is already active, so this
                                // second click turns it off and leaves no active field.
                                if (_CurrentField.Arrow.Visible)
                                {
                                    _CurrentField.ActivateLine(false);
                                    _CurrentField = null;
                                }
                                else
                                {
                                    _CurrentField.ActivateLine(true);
                                    _CurrentField = label;
                                }
                            }
                            else
                            {
                                _CurrentField.ActivateLine(false);
                                _CurrentField = label;
                                _CurrentField.ActivateLine(true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The arrow copies the text selected in the section's rendered page into the field. The
        /// page must define a getSelText script. An empty or whitespace-only selection, or a page
        /// not loaded yet, changes nothing and leaves the deed unmodified.
        /// </summary>
        private void OnClickArrow(Object sender, EventArgs e)
        {
            ucPrintableLabel label = sender as ucPrintableLabel;

            if (label != null)
            {
                if (label.Tag != null)
                {
                    DSSection currentSection = label.Tag as DSSection;

                    Object objSelText = currentSection.WebBrowserSection.Document != null ? currentSection.WebBrowserSection.Document.InvokeScript("getSelText") : null;
                    string strSelText = null;

                    if (objSelText != null)
                        strSelText = Convert.ToString(objSelText).Trim();

                    if (!string.IsNullOrEmpty(strSelText))
                    {
                        // The field is updated only when the text differs, but the deed is still
                        // marked as modified below for any non-empty selection.
                        if (label.LabelValue.Text != strSelText)
                        {
                            label.SetEvent(strSelText);
                        }

                        // Turns off the active field's line, not necessarily the clicked label's,
                        // after the copy.
                        _CurrentField.ActivateLine(false, true);

                        // Clearing the page selection means a second arrow click does not copy the
                        // same text again.
                        currentSection.WebBrowserSection.Document.ExecCommand("Unselect", false, null);

                        if (!_bolIsModified)
                            _bolIsModified = true;
                    }
                }
            }
            else
            {
                cLogFile.Current.Trace(string.Format("_ERR: Impossible de récuperer le sender de l'évènement de mise à jour du champ"));
            }

        }

        /// <summary>
        /// A sender that is not a DSSection is ignored. The first section seen simply becomes
        /// current. When another section is chosen, the old one loses its selection: the field and
        /// the page if a field was active, otherwise only the page.
        /// </summary>
        private void OnLineSelected(Object sender, EventArgs e)
        {
            DSSection section = sender as DSSection;

            if (section != null)
            {
                if (_currentSection == null)
                {
                    _currentSection = sender as DSSection;
                }
                else
                {

                    if (section != _currentSection)
                    {
                        if (_currentSection.CurrentField != null)
                        {
                            _currentSection.UnselectAll();
                        }
                        else
                        {
                            _currentSection.UnselectWebBrowser();
                        }

                        _currentSection = section;
                    }
                }
            }
        }





        #region Menu Events

        private void rbtnClose_Click(object sender, EventArgs e)
        {
            // QUITTING is set before the close, so handlers that check for LOADED stop acting
            // during shutdown.
            _formState = EnumCADFormState.QUITTING;
            this.TheFadeOutEffect();
            
        }

        /// <summary>
        /// Serializes the whole section list, first and second part alike, to UTF-8 XML in memory,
        /// reloads it as an XmlDocument, and hands it with the stamp parameters to a new print
        /// browser. The print dialog opens from CompletePrinting once the document has loaded. Any
        /// failure is logged, and the writer and memory stream are always closed in the finally
        /// block.
        /// </summary>
        private void rbtnPrint_Click(object sender, EventArgs e)
        {
            XmlSerializer xmlSerial       = new XmlSerializer(typeof(List<cSectionData>));
            MemoryStream  memoryStream    = new MemoryStream();
            // new UTF8Encoding() writes no byte-order mark, so the decoded string below does not
            // start with one and LoadXml accepts it.
            XmlTextWriter xmlTextWriter   = new XmlTextWriter(memoryStream, new System.Text.UTF8Encoding());
            XsltArgumentList argsPrint1   = new XsltArgumentList();
            XmlDocument    docLobListPrint;
            string         strXmlPrint    = String.Empty;

            try
            {
                xmlSerial.Serialize(xmlTextWriter, _lstSectionData);
                docLobListPrint = new XmlDocument();
                strXmlPrint = System.Text.Encoding.UTF8.GetString(memoryStream.ToArray());
                docLobListPrint.LoadXml(strXmlPrint);

                if (!string.IsNullOrEmpty(_strTempStampPictureFilePath))
                {
                    argsPrint1.RemoveParam("sceauImage", string.Empty);
                    argsPrint1.AddParam("sceauImage", string.Empty, _strTempStampPictureFilePath);
                }

                if (!string.IsNullOrEmpty(_strTempStampPictureSignatureFilePath))
                {
                    argsPrint1.RemoveParam("signatureImage", string.Empty);
                    argsPrint1.AddParam("signatureImage", string.Empty, _strTempStampPictureSignatureFilePath);
                }             
                
                // Each print click replaces the print browser and stream fields with new ones.
                _webBrowserPrint = new cGenericWebBrowser();

                _xsltStreamPrint = XSLManager.GetXslStream(XslFileCAD.CADData);

                _webBrowserPrint.XsltStreamDocument = _xsltStreamPrint;
                _webBrowserPrint.Arguments = argsPrint1;
                _webBrowserPrint.XmlDoc = docLobListPrint;
                // Printing waits for DocumentCompleted, because a print dialog opened before the
                // transformed page has loaded would print an incomplete page.
                _webBrowserPrint.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(CompletePrinting);
                _webBrowserPrint.Dock = DockStyle.Fill;
                _webBrowserPrint.Visible = true;
                _webBrowserPrint.BringToFront();
            }
            catch (Exception ex)
            {
                cAppCatchLogFile.Current.Trace(ex);
            }
            finally
            {
                xmlTextWriter.Close();
                memoryStream.Close();
                memoryStream.Dispose();
            }
        }

        /// <summary>
        /// Runs on every DocumentCompleted of the print browser, so each completed load opens the
        /// print dialog again.
        /// </summary>
        private void CompletePrinting(Object Sender, EventArgs e)
        {
            Application.DoEvents();
            _webBrowserPrint.ShowPrintDialog();
        }

        private void rbtnSectionMapper_Click(object sender, EventArgs e)
        {
            // Cancel together with NeedToBeReload set to true lets the caller tell a request to
            // remap sections apart from a plain close.
            _needToBeReload = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion Menu Events


        #region tick

        private void tmFadeIn_Tick(object sender, EventArgs e)
        {

            // Steps of 0.1 take the form from fully transparent to opaque in ten ticks.
            Opacity += .1;
            if (Opacity >= 1)
            {
                 _tmDisplay.Stop();
                 _tmDisplay.Dispose();
            }
        }

        private void tmFadeOut_Tick(object sender, EventArgs e)
        {
            try
            {
                Opacity -= .1;
                // Form.Opacity clamps values below 0 to 0, so the inexact 0.1 steps still end at
                // exactly 0 and this equality test is met.
                if (Opacity == 0)
                {
                    _tmDisplay.Stop();
                    _tmDisplay.Dispose();
                    Close();
                }
            }
            catch 
            {
                Close();
            }
        }



        #endregion tick

        #region View Action events

        private void PageView_SelectedPageChanged(object sender, EventArgs e)
        {
            if (_formState == EnumCADFormState.LOADED)
            {
                // After loading, switching to the second-part tab moves focus into its rendered
                // document so it can be scrolled from the keyboard.
                if (PageView.SelectedPage == _pageTexteLiteral && _webBrowserPartieDeveloppee.Document != null)
                {
                    _webBrowserPartieDeveloppee.Document.Focus();
                }
            }
        }

        #endregion View Action events

        #endregion

        #endregion Evenements

        #region

        /// <summary>
        /// Lays the browser over the form body below a 20-pixel band, 15 pixels narrower and 40
        /// pixels shorter than the form. It is anchored on all sides so it tracks later resizes,
        /// and form auto-scroll is turned off so that the browser, rather than the form, does the
        /// scrolling.
        /// </summary>
        public void AddWebBrowser(cGenericWebBrowser webBrowser)
        {
            webBrowser.Dock = DockStyle.None;
            webBrowser.Size = new Size(this.Width - 15, this.Height - 40);
            webBrowser.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            webBrowser.Location = new Point(0, 20);

            webBrowser.BringToFront();
            webBrowser.Visible = true;
            this.AutoScroll = false;
            this.Controls.Add(webBrowser);
        }

        /// <summary>
        /// Restacks every section from y = 20 in list order with 15-pixel gaps, then scrolls the
        /// current section into view. IsDesactivated is set only for the duration of the moves.
        /// </summary>
        public void RelocateAllSections()
        { 
            _iLocY = 20;
            _tabPremierePartie.IsDesactivated = true;     
            
            // Child locations in a scrolled container are relative to the visible area, so the tab
            // is scrolled to the top first; that way Location (20, y) means y pixels from the top
            // of the content.
            _tabPremierePartie.VerticalScroll.Value = 0;

            foreach (DSSection sectionControl in _lstSectionControls)
            {
                sectionControl.Location = new Point(20, _iLocY);
                _iLocY = _iLocY + sectionControl.Height + 15;
            }

            _tabPremierePartie.ScrollControlIntoView(_currentSection);
            _tabPremierePartie.IsDesactivated = false;
        }

        public DSSection CurrentSection
        {
            get
            {
                return _currentSection;
            }
            set
            {
                _currentSection = value;
            }
        }

        public void SetFocus()
        {
            if (_formState == EnumCADFormState.LOADED)
            {
                _tabPremierePartie.Focus();
            }
        }

        /// <summary>
        /// For a scrollable control, DisplayRectangle covers the whole scrollable content, so this
        /// height can exceed the visible height of the tab.
        /// </summary>
        public int GetFormHeight()
        {
            return _tabPremierePartie.DisplayRectangle.Height;
        }

        /// <summary>
        /// Disposes the designer components, then the quit button, menu and page view if they are
        /// still alive; errors raised while disposing them are swallowed so that base.Dispose
        /// always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            try
            {
                if (!btnQuit.IsDisposed)
                    btnQuit.Dispose();

                if (!radMenu1.IsDisposed)
                    radMenu1.Dispose();

                if (!PageView.IsDisposed)
                    PageView.Dispose();
            }
            catch
            {
            }

            base.Dispose(disposing);
        }

        #endregion
        #endregion
        #endregion
    }
}
