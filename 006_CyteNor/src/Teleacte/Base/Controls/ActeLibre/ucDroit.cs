/*
 * Shows one rights-liquidation entry as two stacked labels, a CGI article number above a taxable
 * base, and serializes them in that order. The constructor's read-only flag settles the wiring
 * once. Editable instances pass the taxable-base label's text, label-click, arrow-click and delete
 * events on through this control's own events. They also give the number label a context menu
 * whose single item raises OnTableauDroitUpdate. Read-only instances wire none of this, so none of
 * the five events is raised, and values are set through StrNumero and StrBaseTaxable.
 */
namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    using CyteNor.Teleacte.Base.BAL;
    using CyteNor.Teleacte.Base.BAL.Enums;
    using CyteNor.Teleacte.Base.Controls.ActeLibre;
    using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;


    public partial class ucDroit : cSerializableControl
    {
        #region Delegates

        public delegate void ClickArrowHandler(object sender, EventArgs e);
        public delegate void ClickLabelHandler(object sender, EventArgs e);

        public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, string text);
        public delegate void DeleteValueHandler(ucPrintableLabel sender, ComplexDataTypeID pTypeField);

        public delegate void UpdateTableauDroitsHandler();

        #endregion

        #region Events

        public event TextEnterHandler OnDroitEnter;
        public event ClickLabelHandler OnDroitLabelClick;
        public event ClickArrowHandler OnDroitArrowClick;
        public event UpdateTableauDroitsHandler OnTableauDroitUpdate;

        public event DeleteValueHandler OnDeleteValueLine;

        #endregion

        //Attributs
        private bool    _bolIsReadonly  = false;

        private string     _strNumero          = null;
        private string     _strBaseTaxable     = null;

        //Liste
        private RadContextMenu      _ContextMenu        = null;
        private eNatureDepot        _natureDepot        = eNatureDepot.Unknown;
        /// <summary>
        /// Title prefixes for the two labels; each ends with a space so the value reads right after
        /// it.
        /// </summary>
        private struct FIELDTITLES
        {
            public const string NUMARTCGI = "N° art.CGI : ";
            public const string BASETAXABLE = "Base taxable : ";
        }

        public ucDroit(bool pBolIsreadonly)
        {
            InitializeComponent();

            // Fixed for the object's life: the branch below runs only here, so the event wiring it
            // chooses cannot change later.
            _bolIsReadonly = pBolIsreadonly;

            this.lblNumero.ComplexDataType       = ComplexDataTypeID.PROJETLIQDROITS_NUMARTCGI;
            this.lblNumero.LabelTitre.Text       = FIELDTITLES.NUMARTCGI;
            this.lblBaseTaxable.ComplexDataType  = ComplexDataTypeID.PROJETLIQDROITS_BASETAXABLE;
            this.lblBaseTaxable.LabelTitre.Text  = FIELDTITLES.BASETAXABLE;

            // The number label follows the flag in both modes, while the taxable-base label is
            // switched only in the read-only branch and otherwise keeps the designer's false.
            this.lblNumero.BolIsReadOnly = _bolIsReadonly;
            this.lblNumero.DragEnter -= new DragEventHandler(OnDragEnter);

            if (_bolIsReadonly)
            {
                this.OnDroitEnter = null;
                this.lblBaseTaxable.BolIsReadOnly = _bolIsReadonly;
            }
            else
            {
                // Only the taxable-base label forwards events outward; a click on either the title
                // or the value part of the number label opens the context menu instead.
                this.lblBaseTaxable.OnSerializableControlTextEnter += composantTextEnter;
                this.lblBaseTaxable.OnSerializableControlLabelClick += OnClickLabel;
                this.lblBaseTaxable.OnSerializableControlArrowClick += OnClickArrow;
                this.lblBaseTaxable.OnDeleteValue += OnDeleteValue;

                lblNumero.LabelTitre.MouseClick += new MouseEventHandler(lblNumero_MouseClick);
                lblNumero.LabelValue.MouseClick += new MouseEventHandler(lblNumero_MouseClick);

                // Built only in editable mode, so _ContextMenu stays null when read-only and
                // lblNumero_MouseClick does nothing.
                BuildDynamicContextMenu();
            }
        }

        /// <summary>
        /// Raises OnDeleteValueLine with the label and data type received; with no subscriber the
        /// notice is dropped.
        /// </summary>
        private void OnDeleteValue(ucPrintableLabel sender, ComplexDataTypeID pDataType)
        {
            if (OnDeleteValueLine != null)
            {
                OnDeleteValueLine(sender, pDataType);
            }
        }

        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            if (this.OnDroitEnter != null)
            {
                this.OnDroitEnter(sender, fieldType, text);
            }
        }

        private void OnClickLabel(object sender, EventArgs e)
        {
            if (this.OnDroitLabelClick != null)
            {
                this.OnDroitLabelClick(sender, e);
            }
        }

        private void OnClickArrow(object sender, EventArgs e)
        {
            if (this.OnDroitArrowClick != null)
            {
                this.OnDroitArrowClick(sender, e);
            }
        }

        /// <summary>
        /// Maps the click coordinates through this control's PointToScreen and opens the menu
        /// there; these handlers are attached only in editable mode.
        /// </summary>
        private void lblNumero_MouseClick(object sender, MouseEventArgs e)
        {
            if (_ContextMenu != null)
            {
                Point point = new Point(e.X, e.Y);
                _ContextMenu.Show(this.PointToScreen(point));
            }
        }
        private void evtOuvrirTableauDesDroits(object sender, EventArgs e)
        {
            if (this.OnTableauDroitUpdate != null)
            {
                this.OnTableauDroitUpdate();
            }
        }

        /// <summary>
        /// Setting updates the stored value, the label's shown text and its tooltip together; the
        /// getter returns the last assigned value, not text read back from the label.
        /// </summary>
        public string StrNumero
        {
            get
            {
                return _strNumero;
            }
            set
            {
                _strNumero = value;
                lblNumero.LabelValueText = _strNumero;

                toolTip1.SetToolTip(lblNumero.LabelValue, _strNumero);
            }
        }

        public string StrBaseTaxable
        {
            get
            {
                return _strBaseTaxable;
            }

            set
            {
                _strBaseTaxable = value;
                lblBaseTaxable.LabelValueText = _strBaseTaxable;

                toolTip1.SetToolTip(lblBaseTaxable.LabelValue, _strBaseTaxable);
            }
        }

        public eNatureDepot NatureDepot
        {
            get { return _natureDepot; }
            set { _natureDepot = value; }
        }

        public override string TagName
        {
            get { return "blocWiThBorder"; }
        }

        /// <summary>
        /// Appends the two labels to the node number first, matching their top-to-bottom layout.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            lblNumero.Serialize(pSerialisedNode);
            lblBaseTaxable.Serialize(pSerialisedNode);
        }

        /// <summary>
        /// Both labels carry the same section reference in Tag; a later call replaces it on both.
        /// </summary>
        public void SetLabelSectionParent(DSSection pSectionParent)
        {
            lblNumero.Tag = pSectionParent;            
            lblBaseTaxable.Tag = pSectionParent;
        }

        /// <summary>
        /// Creates a new menu with one item whose Click raises OnTableauDroitUpdate through
        /// evtOuvrirTableauDesDroits; the wait cursor shows only while it is built.
        /// </summary>
        private void BuildDynamicContextMenu()
        {
            this.Cursor = Cursors.WaitCursor;

            _ContextMenu = new RadContextMenu();

            List<RadMenuItem> items = new List<RadMenuItem>();

            Font font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            RadMenuItem item = new RadMenuItem(" Ouvrir le tableau des droits");
            item.Font = font;
            item.Click += new EventHandler(evtOuvrirTableauDesDroits);
            _ContextMenu.Items.Add(item);

            this.Cursor = Cursors.Default;
        }
    }
}
