/*
 * Displays one section: a title bar, a top-down flow panel holding the controls that each
 * ICommonClass of the section data produces, and a WebBrowser to the right that renders the
 * section's literal HTML. The data constructor creates the browser, fills everything through
 * buildData, and only then listens for SizeChanged. When the HTML finishes loading, the browser is
 * stretched to its content height and the section grows with it. _bolUserResize marks resizes this
 * code makes itself, so SizeChanged skips the next one. Mouse-downs in the HTML become
 * onLineSelected, and resizes are passed on to the owning form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Forms;
using CyteNor.Teleacte.Base.Manager;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.Controls
{
    [Serializable]
    public class DSSection : UserControl
    {
        private struct TemplatesNames
        {
            public const string StructAndText = "default";
            public const string TextOnly = "deed";
            public const string StructOnly = "struct";
        }
        private const string _TitleSpace = "       ";
        private const string _labelSpace = " :";

        public delegate void ArrowClickHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised by OnArrowClick with the caller's sender and arguments, and only when it has
        /// subscribers.
        /// </summary>
        public event ArrowClickHandler onClickArrow;

        public delegate void LabelClickHandler(object sender, EventArgs e);
        public event LabelClickHandler onClickLabel;

        public delegate void LineSelectedHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised on a mouse-down anywhere in the HTML body, with this section as sender and null
        /// arguments.
        /// </summary>
        public event LineSelectedHandler onLineSelected;

        private bool _bolIsReadOnly = true;
        /// <summary>
        /// Set true when a document completes and never set back to false here, even when
        /// UpdateLiteralText loads new text.
        /// </summary>
        private bool _bolIsDocumentCompleted = false;
        /// <summary>
        /// True right after this code has resized the browser or the section, so that the
        /// SizeChanged that follows does not measure again. The handler clears it every time.
        /// </summary>
        private bool _bolUserResize = false;
        private ICADFormCommand _formFrom = null;

        private ucPrintableLabel _currentField = null;

        private WebBrowser _webBrowser = null;

        /// <summary>
        /// Required by the data constructor, because buildData reads its title, literal text and
        /// component list without a null check.
        /// </summary>
        private cSectionData _sectionData = null;

        int _iContainerStartY = 0;

        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel container;
        private DSCADSectionTitle pnlTitle;

        public DSSection()
        {
            InitializeComponent();
            _iContainerStartY = container.Top;
        }

        public DSSection(cSectionData pSectionData,
            bool pBolIsreadOnly,
            ICADFormCommand pFormFrom)
            : this()
        {
            _sectionData = pSectionData;
            _bolIsReadOnly = pBolIsreadOnly;
            _formFrom = pFormFrom;

            // The browser has to exist before buildData, which loads HTML only into a non-null
            // browser. SizeChanged is hooked afterwards, so size changes made while building never
            // reach DSSection_SizeChanged.
            CreateWebBrowser();

            buildData();

            this.SizeChanged += new EventHandler(DSSection_SizeChanged);
        }
        public cSectionData SectionData
        {
            get
            {
                return _sectionData;
            }
            set
            {
                _sectionData = value;
            }
        }

        /// <summary>
        /// Passes straight through to the title panel, and buildData overwrites it with the section
        /// data's title.
        /// </summary>
        public string Title
        {
            get
            {
                return pnlTitle.StrTitle;
            }
            set
            {
                pnlTitle.StrTitle = value;
            }
        }

        public bool DocumentCompleted
        {
            get
            {
                return _bolIsDocumentCompleted;
            }
        }

        public ucPrintableLabel CurrentField
        {
            get
            {
                return _currentField;
            }
            set
            {
                _currentField = value;
            }
        }

        public WebBrowser WebBrowserSection
        {
            get
            {
                return _webBrowser;
            }
            set
            {
                _webBrowser = value;
            }
        }

        public ICADFormCommand FormFrom
        {
            get
            {
                return _formFrom;
            }
        }


        /// <summary>
        /// Declenche l'évènement onLabelClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnLabelClick(object sender, EventArgs e)
        {
            if (onClickLabel != null)
            {
                onClickLabel(sender, e);
            }
        }

        /// <summary>
        /// Declenche l'évènement onArrowClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnArrowClick(object sender, EventArgs e)
        {
            if (onClickArrow != null)
            {
                onClickArrow(sender, e);
            }
        }

        private void Body_Click(object sender, HtmlElementEventArgs e)
        {
            if (onLineSelected != null)
            {
                onLineSelected(this, null);
            }
        }

        private void _webBrowser_GotFocus(object sender, EventArgs e)
        {

        }

        private void _webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Measuring happens here because Document.Body only exists once loading has finished.
            // The flag is cleared afterwards, so the next size change of the section is handled
            // normally.
            ResizeWebBrowser();
            _bolUserResize = false;
            _bolIsDocumentCompleted = true;
            // Hooked on the body of each completed document, including the documents of browsers
            // recreated by UpdateLiteralText.
            _webBrowser.Document.Body.MouseDown += Body_Click;
        }

        private void DSSection_SizeChanged(object sender, System.EventArgs e)
        {
            // Re-measures only for size changes that this code did not cause, and only once the
            // owning form is LOADED.
            if (!_bolUserResize && 
                _formFrom.FormState == EnumCADFormState.LOADED)
            {
                // Si on a pas redimensionné suite a ouverture de la fenêtre
                ResizeWebBrowser();
            }
            // Cleared in every case, so one self-made resize suppresses just one SizeChanged.
            _bolUserResize = false;
        }

        private void DSSection_Resize(object sender, EventArgs e)
        {
            // Lets the form reposition every section after this one has changed size, but only
            // once the form has finished loading.
            if (_formFrom.FormState == EnumCADFormState.LOADED)
            {
                _formFrom.RelocateAllSections();
            }
        }

        // ===============================
        #region "Creation du web browser"
        private void CreateWebBrowser()
        {
            _webBrowser = new WebBrowser();
            _webBrowser.Location = new Point(351, 41);
            // The width runs from x 351 to 20 pixels short of the section's right edge: at the
            // designer width this gives 1048 - 351 - 20 = 677. The height of 10 holds until
            // ResizeWebBrowser measures the content, and the right anchor keeps the gap as the
            // section widens.
            _webBrowser.Size = new Size(this.Width - _webBrowser.Location.X - 20, 10);
            _webBrowser.ScrollBarsEnabled = false;
            _webBrowser.AllowNavigation = false;
            _webBrowser.AllowWebBrowserDrop = false;
            _webBrowser.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            _webBrowser.IsWebBrowserContextMenuEnabled = false;
            _webBrowser.WebBrowserShortcutsEnabled = false;
            this.Controls.Add(_webBrowser);
        }

        #endregion

        private void buildData()
        {
            pnlTitle.StrTitle = _sectionData.StrTitle;
            if (_webBrowser != null)
            {
                _webBrowser.DocumentText = _sectionData.StrLiteralText;
                _webBrowser.DocumentCompleted += _webBrowser_DocumentCompleted;
                _webBrowser.GotFocus += _webBrowser_GotFocus;
            }
            if (_sectionData.LstCommonClass != null)
            {
                foreach (ICommonClass lItemCommon in _sectionData.LstCommonClass)
                {
                    lItemCommon.SectionParent = this;
                    // Each item is given its parent section before it builds its control, and
                    // items that return no control add nothing.
                    cSerializableControl lCtrl = lItemCommon.GetControl();
                    if (lCtrl != null)
                    {
                                                AddCommonComponent(lCtrl);
                    }
                }
            }
            // Processes pending window messages before the constructor returns.
            System.Windows.Forms.Application.DoEvents();
        }

        private void ChangeBorderColor(Control ctrl, Color color)
        {
            // Draws a one-pixel outline inset by one pixel, so the right and bottom lines fall
            // inside the control. It is drawn outside the paint cycle, so the next repaint of the
            // control covers it.
            Pen pn = new Pen(color, 1F);
            Rectangle rect = new Rectangle(0, 0, ctrl.Size.Width - 1, ctrl.Size.Height - 1);
            Graphics gr = ctrl.CreateGraphics();

            gr.DrawRectangle(pn, rect);
            gr.Dispose();
        }

        /// <summary>
        /// Permet de modifier la zone de texte afin d'agrandir si besoin l'HTML
        /// qui est représenté
        /// </summary>
        public void ResizeWebBrowser()
        {
            // Document and Body are null until the document has loaded. In that case the size is
            // left unchanged.
            if (_webBrowser != null && _webBrowser.Document != null && _webBrowser.Document.Body != null)
            {
                _bolUserResize = true;
                // ScrollRectangle.Height is the full height of the rendered body, and scroll bars
                // are off, so the browser shows all of the content.
                _webBrowser.Size = new Size(_webBrowser.Size.Width, _webBrowser.Document.Body.ScrollRectangle.Height);

                // For example, with content 500 tall and a container 300 tall, the section becomes
                // 41 + 500 = 541 tall. If the container is the taller one, the section size is not
                // touched here.
                if (_webBrowser.Size.Height > container.Size.Height)
                {
                    this.Size = new System.Drawing.Size(Size.Width, _webBrowser.Location.Y + _webBrowser.Size.Height);
                }
            }
        }

        public void ResizeSection(Int32 pContainerHeight)
        {
            if (_webBrowser != null)
            {
                _bolUserResize = true;

                // Uses whichever is taller, the container or the browser, plus a 25-pixel bottom
                // margin. A container of 400 against a browser of 300 gives 41 + 400 + 25 = 466.
                // The flag set just before keeps the resulting SizeChanged from measuring the
                // browser again.
                if (pContainerHeight > _webBrowser.Size.Height)
                    this.Size = new System.Drawing.Size(Size.Width, container.Location.Y + pContainerHeight + 25);
                else
                    this.Size = new System.Drawing.Size(Size.Width, _webBrowser.Location.Y + _webBrowser.Size.Height + 25);
            }

            // Focus is handed back to the owning form whether or not a browser exists.
            _formFrom.SetFocus();
        }

        public void UnselectAll()
        {
            UnselectWebBrowser();
        }

        public void UnselectWebBrowser()
        {
            if (_webBrowser.Document != null)
            {
                // Clears any text selection inside the rendered HTML, and does nothing while no
                // document is loaded.
                _webBrowser.Document.ExecCommand("Unselect", false, null);
            }
        }

        public void AddCommonComponent(cSerializableControl pControl)
        {
            container.Controls.Add(pControl);
        }

        /// <summary>
        /// Raffraichi le texte litteral s'il est set
        /// </summary>
        public void UpdateLiteralText()
        {
            // The browser is replaced rather than given new text. The new one starts at height 10,
            // and it is measured and gets its body mouse-down handler when its document completes.
            this.Controls.Remove(_webBrowser);
            CreateWebBrowser();
            _webBrowser.DocumentText = _sectionData.StrLiteralText;
            _webBrowser.DocumentCompleted += _webBrowser_DocumentCompleted;
        }

        public void FreeRessources()
        {
            if (_webBrowser != null)
            {
                // After this, ResizeWebBrowser and ResizeSection skip their browser work because
                // of their null checks.
                _webBrowser.Dispose();
                _webBrowser = null;
            }
        }

        public void ExpandFirstPageIfRepeater()
        {
            if (container != null)
            {
                // Only direct children of the container are checked, so deeper repeaters are not
                // expanded.
                foreach (Control lItem in container.Controls)
                {
                    if (lItem is ucPrintableRepeater)
                    {
                        ((ucPrintableRepeater)lItem).ExpandTheFirstPage();
                    }
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTitle = new DSCADSectionTitle();
            this.SuspendLayout();
            // 
            // container
            // 
            this.container.AllowDrop = true;
            this.container.AutoSize = true;
            this.container.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.container.Location = new System.Drawing.Point(22, 41);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(303, 3);
            this.container.TabIndex = 13;
            this.container.WrapContents = false;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle.Location = new System.Drawing.Point(2, 3);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1037, 30);
            this.pnlTitle.StrTitle = null;
            this.pnlTitle.TabIndex = 16;
            // 
            // DSSection
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.container);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "DSSection";
            this.Size = new System.Drawing.Size(1048, 200);
            this.Resize += new System.EventHandler(this.DSSection_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
