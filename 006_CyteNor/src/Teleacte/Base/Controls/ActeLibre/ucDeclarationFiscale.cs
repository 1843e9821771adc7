/*
 * Shows one ucPrintableLabel and, below it, a ucPrintableSubRepeater titled from
 * DETAILSDESDECLARATIONS, and writes both into the XML node on serialization. The Boolean
 * constructor gives the label its data type and title and, in read-only mode, locks both children.
 * Unlike ucCreanceGarantie, it forwards the repeater's text-enter, label-click and arrow-click
 * events in both modes, through private handlers that re-raise them as this control's own events.
 * The label itself is never subscribed, so only repeater events reach subscribers.
 */
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using System;
using System.Windows.Forms;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    public class ucDeclarationFiscale : cSerializableControl
    {
        /// <summary>
        /// Builds only the designer layout; data type, titles and mode are set by the Boolean
        /// overload.
        /// </summary>
        public ucDeclarationFiscale()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Chains to the parameterless constructor so both children exist, then sets the data type
        /// and titles before applying the mode.
        /// </summary>
        public ucDeclarationFiscale(Boolean pBolIsReadonly)
            : this()
        {
            
            _bolIsReadOnly = pBolIsReadonly;

            lblNumeroImmeuble.ComplexDataType = ComplexDataTypeID.DECLARATIONFISCALE_PRIX;
            lblNumeroImmeuble.LabelTitre.Text = FIELDTITLES.PRIX;

            if (_bolIsReadOnly)
            {
                // Drops any text-enter handler attached so far; composantTextEnter checks for
                // null, so forwarding stays silent rather than throwing.
                this.OnDeclarationFiscaleEnter = null;

                this.lblNumeroImmeuble.BolIsReadOnly = _bolIsReadOnly;

                this.repeaterImmeubleDeclarationFiscale.BolIsReadOnly = _bolIsReadOnly;
            }

            // Replaces the "Type" title set in InitializeComponent, in both modes.
            this.repeaterImmeubleDeclarationFiscale.Title = FIELDTITLES.DETAILSDESDECLARATIONS;

            // Subscribed in both modes. Read-only mode does not remove these hooks; it only
            // cleared subscribers of OnDeclarationFiscaleEnter above.
            this.repeaterImmeubleDeclarationFiscale.OnFieldEnter += new ucPrintableSubRepeater.TextEnterHandler(this.composantTextEnter);
            this.repeaterImmeubleDeclarationFiscale.OnClickLabel += new ucPrintableSubRepeater.ClickLabelHandler(OnClickLabel);
            this.repeaterImmeubleDeclarationFiscale.OnClickArrow += new ucPrintableSubRepeater.ClickArrowHandler(OnClickArrow);
        }

        private struct FIELDTITLES
        {
            public const string PRIX = "Immeuble n° ";
            public const string DETAILSDESDECLARATIONS = "Détails des déclarations";
        }

        #region Attributs
        #region Attributs publics

        #region Events

        public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, string text);
        public event TextEnterHandler OnDeclarationFiscaleEnter;

        public delegate void ClickLabelHandler(object sender, EventArgs e);
        public event ClickLabelHandler OnDeclarationLabelClick;

        public delegate void ClickArrowHandler(object sender, EventArgs e);
        public event ClickArrowHandler OnDeclarationArrowClick;

        #endregion

        #region Properties
        private Boolean _bolIsReadOnly = false;

        private String _strNumeroImmeuble = null;
        public String StrNumeroImmeuble
        {
            get
            {
                return _strNumeroImmeuble;
            }
            set
            {
                _strNumeroImmeuble = value;
                this.lblNumeroImmeuble.LabelValueText = _strNumeroImmeuble;
                this.toolTip1.SetToolTip(this.lblNumeroImmeuble.LabelValue, _strNumeroImmeuble);
            }
        }

        /// <summary>
        /// Returns the repeater instance itself, not a copy, so callers act directly on the child
        /// control.
        /// </summary>
        public ucPrintableSubRepeater RepeaterImmeubleDeclarationFiscale
        {
            get
            {
                return repeaterImmeubleDeclarationFiscale;
            }
        }
        #endregion
        #endregion

        #region Attributs privés
        private System.ComponentModel.IContainer components = null;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblNumeroImmeuble;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater repeaterImmeubleDeclarationFiscale;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion

        #region Méthodes
        #region Méthodes privées

        #region Events handler
        /// <summary>
        /// Re-raises the repeater's text entry with its sender, data type and text unchanged;
        /// skipped when nothing is subscribed.
        /// </summary>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, String text)
        {
            if (OnDeclarationFiscaleEnter != null)
            {
                this.OnDeclarationFiscaleEnter(sender, fieldType, text);
            }
        }

        private void OnClickLabel(object sender, EventArgs e)
        {
            if (this.OnDeclarationLabelClick != null)
            {
                this.OnDeclarationLabelClick(sender, e);
            }
        }

        private void OnClickArrow(object sender, EventArgs e)
        {
            if (this.OnDeclarationArrowClick != null)
            {
                this.OnDeclarationArrowClick(sender, e);
            }
        }
        #endregion

        #endregion

        #region Méthodes protected
        /// <summary>
        /// Writes the label first, then the repeater, into the same node.
        /// </summary>
        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {
            this.lblNumeroImmeuble.Serialize(pSerialisedNode);
            this.repeaterImmeubleDeclarationFiscale.Serialize(pSerialisedNode);
        }
        #endregion
        #endregion

        #region Overrides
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the label sits at the top and the repeater at y=23 below it. Both are
        /// anchored left and right so they stretch with the control, which grows and shrinks to fit
        /// its content.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNumeroImmeuble = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.repeaterImmeubleDeclarationFiscale = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblNumeroImmeuble
            // 
            this.lblNumeroImmeuble.AllowDrop = true;
            this.lblNumeroImmeuble.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumeroImmeuble.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroImmeuble.BolIsReadOnly = false;
            this.lblNumeroImmeuble.bolIsRequired = true;
            this.lblNumeroImmeuble.BolReadOnly = false;
            this.lblNumeroImmeuble.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblNumeroImmeuble.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblNumeroImmeuble.Location = new System.Drawing.Point(0, 0);
            this.lblNumeroImmeuble.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumeroImmeuble.Name = "lblNumeroImmeuble";
            this.lblNumeroImmeuble.Size = new System.Drawing.Size(305, 19);
            this.lblNumeroImmeuble.TabIndex = 8;
            // 
            // repeaterImmeubleDeclarationFiscale
            // 
            this.repeaterImmeubleDeclarationFiscale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.repeaterImmeubleDeclarationFiscale.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterImmeubleDeclarationFiscale.BackColor = System.Drawing.Color.Transparent;
            this.repeaterImmeubleDeclarationFiscale.BolIsReadOnly = false;
            this.repeaterImmeubleDeclarationFiscale.bolIsRequired = true;
            this.repeaterImmeubleDeclarationFiscale.BolReadOnly = false;
            this.repeaterImmeubleDeclarationFiscale.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.repeaterImmeubleDeclarationFiscale.Location = new System.Drawing.Point(1, 23);
            this.repeaterImmeubleDeclarationFiscale.Name = "repeaterImmeubleDeclarationFiscale";
            this.repeaterImmeubleDeclarationFiscale.ObjectType = null;
            this.repeaterImmeubleDeclarationFiscale.Size = new System.Drawing.Size(306, 65);
            this.repeaterImmeubleDeclarationFiscale.TabIndex = 9;
            this.repeaterImmeubleDeclarationFiscale.Title = "Type";
            // 
            // ucDeclarationFiscale
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblNumeroImmeuble);
            this.Controls.Add(this.repeaterImmeubleDeclarationFiscale);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucDeclarationFiscale";
            this.Size = new System.Drawing.Size(308, 91);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
