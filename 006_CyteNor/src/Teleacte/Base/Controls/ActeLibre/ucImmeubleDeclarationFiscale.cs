/*
 * Shows and serialises a property's fiscal-declaration data: an acquisition price, a publication
 * date and a partial-price choice. The constructor gives each child field its data type and title,
 * then either makes the children read-only or subscribes to the two labels' events. Those events
 * are passed on, unchanged, through this control's own events to whoever hosts it. Property
 * setters copy values into the children and tooltips. Serialising writes the three children into
 * one node in a fixed order.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Windows.Forms;

using CyteNor.Common;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    //----------------------------------------------------------------------------------------------------
    #region Delegates Classes

    public class ucImmeubleDeclarationFiscale : cSerializableControl
    {
        #region Evénements

        /// <summary>
        /// Fixed titles for the three fields. The price title keeps its trailing colon because
        /// StrDevise inserts the currency in front of it.
        /// </summary>
        private struct FIELDTITLES
        {
            public const String PRIX = "Prix d'acquisition :";
            public const String DATEPUBLICATION = "Date de publication :";
            public const String PRIXPARTIEL = "Prix partiel :";
        }

        /// <summary>
        /// Each public event re-raises the matching event of a child label with the same arguments,
        /// so a host can react without reaching the private children.
        /// </summary>
        public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, String text);
        public event TextEnterHandler OnImmeubleDeclarationFiscaleEnter;

        public delegate void ClickLabelHandler(object sender, EventArgs e);
        public event ClickLabelHandler OnImmeubleDeclarationFiscaleLabelClick;

        public delegate void ClickArrowHandler(object sender, EventArgs e);
        public event ClickArrowHandler OnImmeubleDeclarationFiscaleArrowClick;

        public delegate void DeleteValueHandler(ucPrintableLabel sender, ComplexDataTypeID pTypeField);
        public event DeleteValueHandler OnDeleteValueLine;

        #endregion
        #region Variables

        /// <summary>
        /// Stays false unless the read-only constructor is used; only that constructor sets the
        /// children's types and titles.
        /// </summary>
        private Boolean _bolIsReadOnly = false;
        private String _strPrix = null;
        private String _strDatePublication = null;
        private String _strPrixPartiel = null;

        #endregion
        #region Constructeurs

        public ucImmeubleDeclarationFiscale() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so InitializeComponent has created the
		/// children before they are set up here.
		/// </summary>
		public ucImmeubleDeclarationFiscale(Boolean pBolIsReadonly) : this()
		{
			_bolIsReadOnly = pBolIsReadonly;

            //----------------------------------------------------------------------------------------------------
            lblPrix.ComplexDataType = ComplexDataTypeID.DECLARATIONFISCALE_PRIX;
            lblPrix.LabelTitre.Text = FIELDTITLES.PRIX;          

            lblDatePublication.ComplexDataType = ComplexDataTypeID.DECLARATIONFISCALE_DATEPUBLICATION;
            lblDatePublication.LabelTitre.Text = FIELDTITLES.DATEPUBLICATION;            

            cbxPrixPartiel.ComplexDataType = ComplexDataTypeID.DECLARATIONFISCALE_PRIXPARTIEL;
            cbxPrixPartiel.LabelTitre.Text = FIELDTITLES.PRIXPARTIEL;
            
            // In read-only mode no child handlers are attached, so none of this control's events
            // are raised from the children.
            if (_bolIsReadOnly)
            {
                this.OnImmeubleDeclarationFiscaleEnter = null;
                lblPrix.BolIsReadOnly = _bolIsReadOnly;                
                lblDatePublication.BolIsReadOnly = _bolIsReadOnly;
                cbxPrixPartiel.BolIsReadOnly = _bolIsReadOnly;
            }
            else
            {
                // Only the price and date labels are wired here; the partial-price combo forwards
                // no events through this control.
                lblPrix.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                lblPrix.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                lblPrix.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                lblPrix.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);                

                lblDatePublication.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                lblDatePublication.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                lblDatePublication.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                lblDatePublication.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);
            }
            
        }   

        #endregion
        #region Accesseurs



        /// <summary>
        /// Keeps the value, shows it in the price label and repeats it as that label's tooltip, so
        /// long values can still be read.
        /// </summary>
        public String StrPrix
        {
            get { return _strPrix; }
            set
            {
                _strPrix = value;
                lblPrix.LabelValueText = _strPrix;
                this.toolTip1.SetToolTip(lblPrix.LabelValue, _strPrix);                
            }
        }

        /// <summary>
        /// Write-only: it changes only the price title and leaves the stored price as it is.
        /// </summary>
        public String StrDevise
        {
            set
            {
                // Each colon in the current title is replaced, so "Prix d'acquisition :" with
                // "EUR" becomes "Prix d'acquisition (EUR) :".
                lblPrix.LabelTitre.Text = lblPrix.LabelTitre.Text.Replace(":", String.Format("({0}) :",value));
                this.toolTip1.SetToolTip(lblPrix.LabelValue, _strPrix);
            }
        }

        public String StrDatePublication
        {
            get { return _strDatePublication; }
            set
            {
                _strDatePublication = value;
                lblDatePublication.LabelValueText = _strDatePublication;
                this.toolTip1.SetToolTip(lblDatePublication.LabelValue, _strDatePublication);                
            }
        }

        /// <summary>
        /// A null value is ignored, so the previous selection and stored text stay. Otherwise the
        /// combo picks its item from the string.
        /// </summary>
        public String StrPrixPartiel
        {
            get { return _strPrixPartiel; }
            set 
            { 
                if(value != null)
                {
                    _strPrixPartiel = value;
                    this.cbxPrixPartiel.SetItemFromString(value);
                }
            }
        }
        /// <summary>
        /// Exposes the combo so a host can work with it directly; the setter replaces only the
        /// field and does not add the new combo to Controls.
        /// </summary>
        public CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox ComboPrixPartiel
        {
            get { return this.cbxPrixPartiel; }
            set { this.cbxPrixPartiel = value; }
        }

        #endregion
		#region Méthodes Evenementielles
		/// <summary>
		/// Forwards a child's text entry with the child as sender, so a handler can tell which
		/// field raised it.
		/// </summary>
		private void composantTextEnter(object sender, ComplexDataTypeID fieldType, String text)
		{
			if(OnImmeubleDeclarationFiscaleEnter != null)
            {
                OnImmeubleDeclarationFiscaleEnter(sender, fieldType, text);
            }
		}

		private void OnClickLabel(object sender, EventArgs e)
		{
			if(OnImmeubleDeclarationFiscaleLabelClick != null)
			{
                OnImmeubleDeclarationFiscaleLabelClick(sender, e);
			}
		}

        private void OnClickArrow(object sender, EventArgs e)
        {
            if (OnImmeubleDeclarationFiscaleArrowClick != null)
            {
                OnImmeubleDeclarationFiscaleArrowClick(sender, e);
            }
        }

        private void OnDeleteValue(CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel sender, ComplexDataTypeID pDataType)
        {
            if (OnDeleteValueLine != null)
            {
                OnDeleteValueLine(sender, pDataType);
            }
        }
        #endregion
		#region Implementation de XmlSerializable

		/// <summary>
		/// Element name used for this block when it is serialised.
		/// </summary>
		public override String TagName
		{
			get { return "blocWithoutBorder"; }
		} 
 
		/// <summary>
		/// Writes the price, then the date, then the partial price into the same node; this order
		/// sets the order of the child elements.
		/// </summary>
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{

            lblPrix.Serialize(pSerialisedNode);
            lblDatePublication.Serialize(pSerialisedNode);
            cbxPrixPartiel.Serialize(pSerialisedNode);
		}

        /// <summary>
        /// Stores the parent section in the Tag of the two labels, where code reading the sender of
        /// a forwarded event can find it. The combo's Tag is not set.
        /// </summary>
        public void SetLabelSectionParent(DSSection pSectionParent)
        {
            lblPrix.Tag = pSectionParent;
            lblDatePublication.Tag = pSectionParent;
        }

		#endregion
        #region  Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container, which owns the tooltip.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbxPrixPartiel = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox();
            this.lblDatePublication = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.lblPrix = new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // cbxPrixPartiel
            // 
            this.cbxPrixPartiel.AllowDrop = true;
            this.cbxPrixPartiel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPrixPartiel.BackColor = System.Drawing.Color.Transparent;
            this.cbxPrixPartiel.BolIsReadOnly = false;
            this.cbxPrixPartiel.bolIsRequired = true;
            this.cbxPrixPartiel.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.cbxPrixPartiel.DataState = ((CyteNor.Common.Xml.cDataState)(0));
            this.cbxPrixPartiel.Location = new System.Drawing.Point(3, 47);
            this.cbxPrixPartiel.Name = "cbxPrixPartiel";
            this.cbxPrixPartiel.Size = new System.Drawing.Size(228, 20);
            this.cbxPrixPartiel.TabIndex = 8;
            // 
            // lblDatePublication
            // 
            this.lblDatePublication.AllowDrop = true;
            this.lblDatePublication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDatePublication.BackColor = System.Drawing.Color.Transparent;
            this.lblDatePublication.BolIsReadOnly = false;
            this.lblDatePublication.bolIsRequired = true;
            this.lblDatePublication.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblDatePublication.DataState = ((CyteNor.Common.Xml.cDataState)(0));
            this.lblDatePublication.Location = new System.Drawing.Point(3, 26);
            this.lblDatePublication.Margin = new System.Windows.Forms.Padding(0);
            this.lblDatePublication.Name = "lblDatePublication";
            this.lblDatePublication.Size = new System.Drawing.Size(228, 18);
            this.lblDatePublication.TabIndex = 7;
            // 
            // lblPrix
            // 
            this.lblPrix.AllowDrop = true;
            this.lblPrix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrix.BackColor = System.Drawing.Color.Transparent;
            this.lblPrix.BolIsReadOnly = false;
            this.lblPrix.bolIsRequired = true;
            this.lblPrix.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblPrix.DataState = ((CyteNor.Common.Xml.cDataState)(0));
            this.lblPrix.Location = new System.Drawing.Point(3, 4);
            this.lblPrix.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrix.Name = "lblPrix";
            this.lblPrix.Size = new System.Drawing.Size(228, 18);
            this.lblPrix.TabIndex = 6;
            // 
            // ucImmeubleDeclarationFiscale
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cbxPrixPartiel);
            this.Controls.Add(this.lblDatePublication);
            this.Controls.Add(this.lblPrix);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucImmeubleDeclarationFiscale";
            this.Size = new System.Drawing.Size(235, 70);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Child controls created in InitializeComponent and set up by the read-only constructor.
        /// </summary>
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox cbxPrixPartiel;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblDatePublication;
        private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblPrix;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion
        #endregion
        
    }
    #endregion
}
