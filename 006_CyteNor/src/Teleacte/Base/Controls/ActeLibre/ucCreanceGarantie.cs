/*
 * Shows seven labelled fields, each in a ucPrintableLabel bound to its own CREANCEGARANTIE
 * ComplexDataTypeID and titled from FIELDTITLES. The Boolean constructor picks the mode once.
 * Read-only locks every label and hooks no events. Editable locks only lblSurete and routes the
 * text-enter, label-click, arrow-click and delete-value events of the other six through private
 * handlers, which re-raise them as this control's own events. Each Str property keeps its own copy
 * of the value and pushes it to the label text and its tooltip, and OnSerializing writes all seven
 * labels into the XML node being built.
 */
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using System;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    public partial class ucCreanceGarantie : cSerializableControl
    {
        /// <summary>
        /// Builds only the designer layout and leaves the label data types, titles and event hooks
        /// unset; those are set by the Boolean overload, which chains here first.
        /// </summary>
        public ucCreanceGarantie()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Calls the parameterless constructor first so the labels exist before they are
        /// configured, then sets data types and titles, and only afterwards applies the read-only
        /// or editable mode to those labels.
        /// </summary>
        public ucCreanceGarantie(Boolean pBolIsReadonly)
            : this()
        {
            
            _bolIsReadOnly = pBolIsReadonly;

            // Data type and title are set for all seven labels in both modes, so the read-only
            // display shows the same titles as the editable one.
            lblSurete.ComplexDataType = ComplexDataTypeID.CREANCEGARANTIE_SURETE;
            lblSurete.LabelTitre.Text = FIELDTITLES.SURETE;

            lblMontantPret.ComplexDataType = ComplexDataTypeID.CREANCEGARANTIE_MONTANTPRET;
            lblMontantPret.LabelTitre.Text = FIELDTITLES.MONTANTPRET;

            lblDateExigibilite.ComplexDataType = ComplexDataTypeID.CREANCEGARANTIE_DATEEXIGIBILITE;
            lblDateExigibilite.LabelTitre.Text = FIELDTITLES.DATEEXIGIBILITE;

            lblTauxInteret.ComplexDataType = ComplexDataTypeID.CREANCEGARANTIE_TAUXINTERET;
            lblTauxInteret.LabelTitre.Text = FIELDTITLES.TAUXINTERET;

            lblMontantAccessoires.ComplexDataType = ComplexDataTypeID.CREANCEGARANTIE_MONTANTACCESSOIRES;
            lblMontantAccessoires.LabelTitre.Text = FIELDTITLES.MONTANTACCESSOIRES;

            lblSommeRechargeable.ComplexDataType = ComplexDataTypeID.CREANCEGARANTIE_SOMMERECHARGEABLE;
            lblSommeRechargeable.LabelTitre.Text = FIELDTITLES.SOMMERECHARGEABLE;

            lblDateFinEffet.ComplexDataType = ComplexDataTypeID.CREANCEGARANTIE_DATEFINEFFET;
            lblDateFinEffet.LabelTitre.Text = FIELDTITLES.DATEFINEFFET;

            // Read-only mode locks every label, lblSurete included, and subscribes to no label
            // event, so none of the four public events can be raised from a child label.
            if (_bolIsReadOnly)
            {
                // Drops any handler attached to the text-enter event so far; composantTextEnter
                // checks for null, so nothing is forwarded and nothing throws.
                this.OnCreanceGarantieEnter = null;

                this.lblSurete.BolIsReadOnly = _bolIsReadOnly;

                this.lblMontantPret.BolIsReadOnly = _bolIsReadOnly;

                this.lblDateExigibilite.BolIsReadOnly = _bolIsReadOnly;

                this.lblTauxInteret.BolIsReadOnly = _bolIsReadOnly;

                this.lblMontantAccessoires.BolIsReadOnly = _bolIsReadOnly;

                this.lblSommeRechargeable.BolIsReadOnly = _bolIsReadOnly;

                this.lblDateFinEffet.BolIsReadOnly = _bolIsReadOnly;
                
            }
            else
            {
                // Even in editable mode lblSurete is forced read-only and gets no event hooks, so
                // only the other six labels forward events.
                this.lblSurete.BolIsReadOnly = true;

                // Each of the six editable labels gets the same four subscriptions. The handlers
                // pass sender through unchanged, so subscribers receive the child label as sender,
                // not this control.
                this.lblMontantPret.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblMontantPret.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblMontantPret.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblMontantPret.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblDateExigibilite.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblDateExigibilite.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblDateExigibilite.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblDateExigibilite.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblTauxInteret.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblTauxInteret.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblTauxInteret.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblTauxInteret.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblMontantAccessoires.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblMontantAccessoires.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblMontantAccessoires.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblMontantAccessoires.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblSommeRechargeable.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblSommeRechargeable.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblSommeRechargeable.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblSommeRechargeable.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblDateFinEffet.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblDateFinEffet.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblDateFinEffet.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblDateFinEffet.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);
            }
        }

        /// <summary>
        /// Display titles for the seven labels, assigned in the Boolean constructor.
        /// </summary>
        private struct FIELDTITLES
        {
            public const string SURETE = "Sûreté :";
            public const string MONTANTPRET = "Montant prêt :";
            public const string DATEEXIGIBILITE = "Date exigibilité :";
            public const string TAUXINTERET = "Taux intérêt :";
            public const string MONTANTACCESSOIRES = "Montant accessoires :";
            public const string SOMMERECHARGEABLE = "Somme rechargeable :";
            public const string DATEFINEFFET = "Date fin d'effet :";
        }

        #region Attributs
        #region Attributs publics

        #region Events

        /// <summary>
        /// Raised with the originating label as sender, its data type and the entered text; it can
        /// only be reached from the six editable labels.
        /// </summary>
        public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, string text);
        public event TextEnterHandler OnCreanceGarantieEnter;

        public delegate void ClickLabelHandler(object sender, EventArgs e);
        public event ClickLabelHandler OnCreanceGarantieLabelClick;

        public delegate void ClickArrowHandler(object sender, EventArgs e);
        public event ClickArrowHandler OnCreanceGarantieArrowClick;

        /// <summary>
        /// Forwarded from a label's own DeleteValue event, keeping that label and its data type.
        /// </summary>
        public delegate void DeleteValueHandler(ucPrintableLabel sender, ComplexDataTypeID pTypeField);
        public event DeleteValueHandler OnDeleteValueLine;

        #endregion

        #region Properties
        /// <summary>
        /// Mode fixed by the Boolean constructor; nothing else in this class changes it.
        /// </summary>
        private Boolean _bolIsReadOnly = false;

        private String _strSurete = null;
        /// <summary>
        /// The setter stores the value, shows it in lblSurete and sets the same text as the tooltip
        /// of the label's value part. The getter returns the stored copy, which only this setter
        /// writes, so text typed into the label does not show up here.
        /// </summary>
        public String StrSurete
        {
            get
            {
                return _strSurete;
            }
            set
            {
                _strSurete = value;
                this.lblSurete.LabelValueText = _strSurete;
                this.toolTip1.SetToolTip(this.lblSurete.LabelValue, _strSurete);
            }
        }

        private String _strMontantPret = null;
        /// <summary>
        /// Same store, display and tooltip pattern as StrSurete, for lblMontantPret; the five
        /// properties below follow it too.
        /// </summary>
        public String StrMontantPret
        {
            get
            {
                return _strMontantPret;
            }
            set
            {
                _strMontantPret = value;
                this.lblMontantPret.LabelValueText = _strMontantPret;
                this.toolTip1.SetToolTip(this.lblMontantPret.LabelValue, _strMontantPret);
            }
        }

        private String _strDateExigibilite = null;
        public String StrDateExigibilite
        {
            get
            {
                return _strDateExigibilite;
            }
            set
            {
                _strDateExigibilite = value;
                this.lblDateExigibilite.LabelValueText = _strDateExigibilite;
                this.toolTip1.SetToolTip(this.lblDateExigibilite.LabelValue, _strDateExigibilite);
            }
        }

        private String _strTauxInteret = null;
        public String StrTauxInteret
        {
            get
            {
                return _strTauxInteret;
            }
            set
            {
                _strTauxInteret = value;
                this.lblTauxInteret.LabelValueText = _strTauxInteret;
                this.toolTip1.SetToolTip(this.lblTauxInteret.LabelValue, _strTauxInteret);
            }
        }

        private String _strMontantAccessoires = null;
        public String StrMontantAccessoires
        {
            get
            {
                return _strMontantAccessoires;
            }
            set
            {
                _strMontantAccessoires = value;
                this.lblMontantAccessoires.LabelValueText = _strMontantAccessoires;
                this.toolTip1.SetToolTip(this.lblMontantAccessoires.LabelValue, _strMontantAccessoires);
            }
        }

        private String _strSommeRechargeable = null;
        public String StrSommeRechargeable
        {
            get
            {
                return _strSommeRechargeable;
            }
            set
            {
                _strSommeRechargeable = value;
                this.lblSommeRechargeable.LabelValueText = _strSommeRechargeable;
                this.toolTip1.SetToolTip(this.lblSommeRechargeable.LabelValue, _strSommeRechargeable);
            }
        }

        private String _strDateFinEffet = null;
        public String StrDateFinEffet
        {
            get
            {
                return _strDateFinEffet;
            }
            set
            {
                _strDateFinEffet = value;
                this.lblDateFinEffet.LabelValueText = _strDateFinEffet;
                this.toolTip1.SetToolTip(this.lblDateFinEffet.LabelValue, _strDateFinEffet);
            }
        }

        #endregion
        #endregion

        #region Attributs privés
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// One tooltip instance shared by all seven Str setters.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblSurete;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblDateFinEffet;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblSommeRechargeable;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblMontantAccessoires;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblTauxInteret;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblDateExigibilite;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblMontantPret;
        private Telerik.WinControls.RoundRectShape roundRectShape1;
        #endregion
        #endregion

        #region Méthodes
        #region Méthodes privées

        #region Events handler
        /// <summary>
        /// Re-raises a child label's text entry with its sender, data type and text unchanged; with
        /// no subscriber the call is skipped.
        /// </summary>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, String text)
        {
            if (OnCreanceGarantieEnter != null)
            {
                this.OnCreanceGarantieEnter(sender, fieldType, text);
            }
        }

        /// <summary>
        /// Forwards a label click with the clicked label as sender.
        /// </summary>
        private void OnClickLabel(object sender, EventArgs e)
        {
            if (this.OnCreanceGarantieLabelClick != null)
            {
                this.OnCreanceGarantieLabelClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards an arrow click with the label that raised it as sender.
        /// </summary>
        private void OnClickArrow(object sender, EventArgs e)
        {
            if (this.OnCreanceGarantieArrowClick != null)
            {
                this.OnCreanceGarantieArrowClick(sender, e);
            }
        }

        /// <summary>
        /// Maps a label's delete-value notification onto OnDeleteValueLine, keeping the label and
        /// its data type.
        /// </summary>
        private void OnDeleteValue(ucPrintableLabel sender, ComplexDataTypeID pDataType)
        {
            if (this.OnDeleteValueLine != null)
            {
                this.OnDeleteValueLine(sender, pDataType);
            }
        }
        #endregion

        #endregion

        #region Méthodes protected
        /// <summary>
        /// Writes the seven labels into the same XML node, in the order they are set up in the
        /// constructor. lblSurete is included even though it is never editable.
        /// </summary>
        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {
            this.lblSurete.Serialize(pSerialisedNode);
            this.lblMontantPret.Serialize(pSerialisedNode);
            this.lblDateExigibilite.Serialize(pSerialisedNode);
            this.lblTauxInteret.Serialize(pSerialisedNode);
            this.lblMontantAccessoires.Serialize(pSerialisedNode);
            this.lblSommeRechargeable.Serialize(pSerialisedNode);
            this.lblDateFinEffet.Serialize(pSerialisedNode);
        }
        #endregion

        #region Méthodes publiques
        /// <summary>
        /// Stores one DSSection in the Tag of every label. Because the forwarded events use the
        /// label as sender, a subscriber can read the section back from the sender's Tag.
        /// </summary>
        public void SetLabelSectionParent(DSSection pSectionParent)
        {
            this.lblSurete.Tag = pSectionParent;
            this.lblMontantPret.Tag = pSectionParent;
            this.lblDateExigibilite.Tag = pSectionParent;
            this.lblTauxInteret.Tag = pSectionParent;
            this.lblMontantAccessoires.Tag = pSectionParent;
            this.lblSommeRechargeable.Tag = pSectionParent;
            this.lblDateFinEffet.Tag = pSectionParent;
        }
        #endregion
        #endregion

        #region Overrides
        /// <summary>
        /// Returns the same fixed name as ucDeclarationFiscale.
        /// </summary>
        public override string TagName
        {
            get { return "blocWithBorder"; }
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, when disposing is
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            this.radPanel1.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
