/*
 * Displays a bordered block with a price label, an additional-charges label and a repeater of
 * payment modalities, and writes them into XML. The constructor gives each label its
 * ComplexDataTypeID and title. It then either locks all three children or subscribes to the
 * labels' text-entry, label-click, arrow-click and delete events. Those events are passed on
 * unchanged through this control's own events, so a parent subscribes once per block instead of
 * once per label. Values come in through StrPrix and StrChargesAugmentatives, which also refresh
 * each label's text and tooltip, and OnSerializing writes the children into the node in a fixed
 * order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Xml;

using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

using CyteNor.Common;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    public partial class ucPrixModalitePaiement : cSerializableControl
    {
        #region Private Members

        /// <summary>
        /// Set once from the constructor argument; it decides whether child events are wired or the
        /// children are locked.
        /// </summary>
        private bool _bolIsReadonly = false;

        /// <summary>
        /// Designer container, released in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Visual Elements

        private Telerik.WinControls.UI.RadPanel Container;
        private Telerik.WinControls.RoundRectShape roundRectShape1;
        private ucPrintableLabel lblPrix;
        private ucPrintableLabel lblChargesAugmentatives;
        private ucPrintableSubRepeater repeaterModalitePaiement;
        /// <summary>
        /// Tooltip that shows the current price and charges values over each label's value area.
        /// </summary>
        private ToolTip toolTip1;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// There is no setter for the read-only flag, so a block built read-only stays read-only
        /// for its whole lifetime.
        /// </summary>
        public ucPrixModalitePaiement(bool pBolIsreadonly)
        {
            // Must run first, because it creates the labels and the repeater that every following
            // line dereferences.
            InitializeComponent();

            _bolIsReadonly = pBolIsreadonly;

            #region Edition du prix

            // Both labels share the same handlers, so the ComplexDataTypeID is what lets
            // subscribers tell which field raised a relayed event.
            this.lblPrix.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.PRIXMODALITEPAIEMENT_PRIX;
            this.lblPrix.LabelTitre.Text = FIELDTITLES.PRIX;

            this.lblChargesAugmentatives.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.PRIXMODALITEPAIEMENT_CHARGES;
            this.lblChargesAugmentatives.LabelTitre.Text = FIELDTITLES.CHARGES;

            // In read-only mode the children are locked and no handler is attached, so the labels
            // can raise none of the four public events.
            if (this._bolIsReadonly)
            {
                // Leaves the text-entry event without subscribers.
                this.OnPrixModalitePaiementEnter = null;
                this.lblPrix.BolIsReadOnly = this._bolIsReadonly;
                this.lblChargesAugmentatives.BolIsReadOnly = this._bolIsReadonly;
                // The repeater is only changed in read-only mode; in edit mode its events are left
                // to whoever gets it through ModalitePaiementRepeater.
                this.repeaterModalitePaiement.BolIsReadOnly = this._bolIsReadonly;
            }
            else
            {
                // Each private handler passes the original sender on, so subscribers receive the
                // label that fired rather than this block.
                this.lblPrix.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                this.lblPrix.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                this.lblPrix.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                this.lblPrix.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblChargesAugmentatives.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                this.lblChargesAugmentatives.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                this.lblChargesAugmentatives.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                this.lblChargesAugmentatives.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);
            }

            #endregion

            #region Edition de la modalité de paiement

            // Runs in both modes, after the read-only branch.
            this.repeaterModalitePaiement.Title = FIELDTITLES.MODALITE;
            #endregion
        }

        #endregion

        #region Events

        #region Delegates

        public delegate void TextEnterHandler(object sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID fieldType, string text);
        public event TextEnterHandler OnPrixModalitePaiementEnter;

        public delegate void ClickLabelHandler(object sender, EventArgs e);
        public event ClickLabelHandler OnPrixModalitePaiementLabelClick;

        public delegate void ClickArrowHandler(object sender, EventArgs e);
        public event ClickArrowHandler OnPrixModalitePaiementArrowClick;

        #endregion

        /// <summary>
        /// Gérer la delegue de la suppression des valeurs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="pTypeField"></param>
        public delegate void DeleteValueHandler(CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel sender, ComplexDataTypeID pTypeField);
        /// <summary>
        /// Raised with the label whose value was deleted and its field type, relayed from
        /// ucPrintableLabel.OnDeleteValue.
        /// </summary>
        public event DeleteValueHandler OnDeleteValueLine;

        #endregion

        #region Accessors

        #region Structures

        /// <summary>
        /// Title texts shown before each value, including the trailing colon and space.
        /// </summary>
        private struct FIELDTITLES
        {
            public const string PRIX = "Prix(base taxable) : ";
            public const string CHARGES = "Charges augmentatives : ";
            public const string MODALITE = "Modalité paiement : ";
        }
        #endregion

        #region Field Members

        private string _strPrix = null;
        /// <summary>
        /// The setter stores the string, writes it to the label and uses the same text as the
        /// tooltip; null is passed on to both unchanged.
        /// </summary>
        public string StrPrix
        {
            get { return _strPrix; }
            set
            {
                _strPrix = value;
                lblPrix.LabelValueText = _strPrix;
                toolTip1.SetToolTip(lblPrix.LabelValue, _strPrix);
            }
        }
        private string _strChargesAugmentatives = null;
        public string StrChargesAugmentatives
        {
            get { return _strChargesAugmentatives; }
            set
            {
                _strChargesAugmentatives = value;
                lblChargesAugmentatives.LabelValueText = _strChargesAugmentatives;
                toolTip1.SetToolTip(lblChargesAugmentatives.LabelValue, _strChargesAugmentatives);
            }
        }

        #endregion

        /// <summary>
        /// Exposes the repeater without allowing the reference to be replaced.
        /// </summary>
        public ucPrintableSubRepeater ModalitePaiementRepeater
        {
            get { return this.repeaterModalitePaiement; }
        }

        #endregion

        /// <summary>
        /// Only the two labels get the section in their Tag; the repeater's Tag is left as it is.
        /// </summary>
        public void SetLabelSectionParent(DSSection pSectionParent)
        {
            this.lblPrix.Tag = pSectionParent;
            this.lblChargesAugmentatives.Tag = pSectionParent;
        }

        #region XML Part

        /// <summary>
        /// Same element name that the other bloc controls in this folder return.
        /// </summary>
        public override string TagName
        {
            get { return "blocWithBorder"; }
        }

        /// <summary>
        /// Writes price, then charges, then payment modalities; reordering these calls reorders the
        /// children in the XML node.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            lblPrix.Serialize(pSerialisedNode);
            lblChargesAugmentatives.Serialize(pSerialisedNode);

            this.repeaterModalitePaiement.Serialize(pSerialisedNode);
        }

        #endregion

        #region Events Handlers

        /// <summary>
        /// The null check skips the raise when nobody subscribed; sender, field type and text are
        /// passed on unchanged.
        /// </summary>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            if (this.OnPrixModalitePaiementEnter != null)
                this.OnPrixModalitePaiementEnter(sender, fieldType, text);
        }

        private void OnClickLabel(object sender, EventArgs e)
        {
            if (this.OnPrixModalitePaiementLabelClick != null)
                this.OnPrixModalitePaiementLabelClick(sender, e);
        }

        private void OnClickArrow(object sender, EventArgs e)
        {
            if (this.OnPrixModalitePaiementArrowClick != null)
                this.OnPrixModalitePaiementArrowClick(sender, e);
        }

        /// <summary>
        /// Relays the deleted label and its field type so a subscriber knows which value to clear.
        /// </summary>
        private void OnDeleteValue(ucPrintableLabel sender, ComplexDataTypeID pDataType)
        {
            if (this.OnDeleteValueLine != null)
                this.OnDeleteValueLine(sender, pDataType);
        }

        #endregion

        /// <summary>
        /// Releases the designer container only on an explicit Dispose, then lets the base class
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
