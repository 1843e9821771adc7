/*
 * Shows a block holding a CH field and up to three values for an initial registration reference,
 * and writes it to XML. The constructor that takes a reference type sets the data types, chooses
 * the titles and decides whether values 2 and 3 are shown and serialised. It then either makes
 * every label read-only or forwards child label events through this control's own events. Setters
 * copy each value into its label and tooltip. The serialiser writes only the labels the chosen
 * type keeps.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using CyteNor.Common;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;



namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
	//----------------------------------------------------------------------------------------------------
	#region Delegates Classes

    public partial class ucInscriptionInitiale : cSerializableControl
    {
		#region Evénements
		/// <summary>
		/// Titles per reference type: REF1 uses year, letter and number; REF2 uses date, volume and
		/// number; REF3 uses an empty title for value 1.
		/// </summary>
		private struct FIELDTITLES
		{
			public const String CH = "CH : ";
			public const String ANNEE = "Année : ";
			public const String LETTRE = "Lettre d'enliassement : ";
			public const String NUMERO = "Numéro : ";
			public const String DATE = "Date : ";
			public const String VOLUME = "Volume : ";
			public const String STRING = "";
		}

		/// <summary>
		/// These events pass on the child labels' events with the same sender and arguments, so a
		/// host can handle them without the private labels.
		/// </summary>
		public delegate void TextEnterHandler(object sender,ComplexDataTypeID fieldType,String text);
		public event TextEnterHandler OnInscriptionInitialeEnter;

		public delegate void ClickLabelHandler(object sender, EventArgs e);
		public event ClickLabelHandler OnInscriptionInitialeLabelClick;

		public delegate void ClickArrowHandler(object sender, EventArgs e);
		public event ClickArrowHandler OnInscriptionInitialeArrowClick;

		public delegate void DeleteValueHandler(ucPrintableLabel sender, ComplexDataTypeID pTypeField);
		public event DeleteValueHandler OnDeleteValueLine;
		#endregion

		#region Variables

		/// <summary>
		/// Set only by the chained constructors; also passed on by GetControl.
		/// </summary>
		private Boolean _bolIsReadonly = false;
		/// <summary>
		/// Stays true unless the type is REF3; OnSerializing reads it to decide whether values 2
		/// and 3 are written.
		/// </summary>
		private Boolean _bolDonnee2Et3Shown = true;


		#endregion

		#region Constructeurs

		public ucInscriptionInitiale() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores only the flag; types, titles and event wiring are applied by the constructor that
		/// takes a TypeRef.
		/// </summary>
		public ucInscriptionInitiale(Boolean pBolIsReadonly) : this()
		{
			_bolIsReadonly = pBolIsReadonly;
		}

		/// <summary>
		/// Chains through the read-only constructor to the parameterless one, so the labels already
		/// exist when set here.
		/// </summary>
		public ucInscriptionInitiale(TypeRef pType,Boolean pBolIsReadonly) : this(pBolIsReadonly)
		{
            lblCH.ComplexDataType = ComplexDataTypeID.INSCRIPTIONINITIALE_CH;
            lblCH.LabelTitre.Text = FIELDTITLES.CH;

            lblDonnee1.ComplexDataType = ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1;
            lblDonnee2.ComplexDataType = ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE2;
            lblDonnee3.ComplexDataType = ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE3;
            
			// For any type other than the three handled, the labels keep their designer titles and
			// all three stay visible and serialised.
			if (pType == TypeRef.REF1)
			{
				lblDonnee1.LabelTitre.Text = FIELDTITLES.ANNEE;
				lblDonnee2.LabelTitre.Text = FIELDTITLES.LETTRE;
				lblDonnee3.LabelTitre.Text = FIELDTITLES.NUMERO;
			}
			else if (pType == TypeRef.REF2)
			{
				lblDonnee1.LabelTitre.Text = FIELDTITLES.DATE;
				lblDonnee2.LabelTitre.Text = FIELDTITLES.VOLUME;
				lblDonnee3.LabelTitre.Text = FIELDTITLES.NUMERO;
			}
			else if(pType == TypeRef.REF3)
			{
				// REF3 hides values 2 and 3, and OnSerializing skips them, so only CH and value 1
				// are written.
				lblDonnee1.LabelTitre.Text = FIELDTITLES.STRING;
				lblDonnee2.Visible = false;
				lblDonnee3.Visible = false;
				_bolDonnee2Et3Shown = false;
			}
			
            // In read-only mode every label, CH included, is made read-only and no child events
            // are forwarded.
            if (_bolIsReadonly)
            {
                this.OnInscriptionInitialeEnter = null;

                lblCH.BolIsReadOnly = _bolIsReadonly;
                lblDonnee1.BolIsReadOnly = _bolIsReadonly;
                lblDonnee2.BolIsReadOnly = _bolIsReadonly;
                lblDonnee3.BolIsReadOnly = _bolIsReadonly;
            }
            else
            {
                // CH stays read-only even in editable mode and has no handlers, so its value only
                // comes from StrCH.
                lblCH.BolIsReadOnly = true;

                lblDonnee1.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                lblDonnee1.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                lblDonnee1.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                lblDonnee1.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                // Value 2 forwards events only for REF2; under REF1 it is shown but forwards
                // nothing, and under REF3 it is hidden.
                if (pType == TypeRef.REF2)
                {
                    lblDonnee2.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                    lblDonnee2.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                    lblDonnee2.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                    lblDonnee2.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);
                }
                // Value 3 is wired for every type, including REF3 where it is hidden.
                lblDonnee3.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                lblDonnee3.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                lblDonnee3.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                lblDonnee3.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);
            }
            
		}
		#endregion


		#region Methodes evenementielles
		/// <summary>
		/// The null check keeps a text entry from throwing when no host has subscribed.
		/// </summary>
		private void composantTextEnter(object sender, ComplexDataTypeID fieldType, String text)
		{
			if(OnInscriptionInitialeEnter != null)
				OnInscriptionInitialeEnter(sender,fieldType,text);
		}

		private void OnClickLabel(object sender, EventArgs e)
		{
			if(OnInscriptionInitialeLabelClick != null)
				OnInscriptionInitialeLabelClick(sender,e);
		}

		private void OnClickArrow(object sender, EventArgs e)
		{
			if(OnInscriptionInitialeArrowClick != null)
				OnInscriptionInitialeArrowClick(sender,e);
		}

		private void OnDeleteValue(ucPrintableLabel sender, ComplexDataTypeID pDataType)
		{
			if(OnDeleteValueLine != null)
				OnDeleteValueLine(sender,pDataType);
		}
		#endregion

		#region Accesseurs

		/// <summary>
		/// Each setter stores the value, puts it in its label and repeats it as the tooltip so a
		/// truncated value can still be read in full.
		/// </summary>
		private String _strCH = null;
		public String StrCH
		{
			get { return _strCH; }
			set 
			{
				_strCH = value;
                lblCH.LabelValueText = _strCH;
                this.toolTip1.SetToolTip(lblCH.LabelValue, _strCH);
			}
		}

		private String _strDonnee1 = null;
		public String StrDonnee1
		{
			get { return _strDonnee1; }
			set 
			{
				_strDonnee1 = value;
                lblDonnee1.LabelValueText = _strDonnee1;
                this.toolTip1.SetToolTip(lblDonnee1.LabelValue, _strDonnee1);
			}
		}

		private String _strDonnee2 = null;
		public String StrDonnee2
		{
			get { return _strDonnee2; }
			set 
			{
				_strDonnee2 = value;	
                lblDonnee2.LabelValueText = _strDonnee2;
                this.toolTip1.SetToolTip(lblDonnee2.LabelValue, _strDonnee2);
			}
		}

		private String _strDonnee3 = null;
		public String StrDonnee3
		{
			get { return _strDonnee3; }
			set 
			{
				_strDonnee3 = value;
                lblDonnee3.LabelValueText = _strDonnee3;
                this.toolTip1.SetToolTip(lblDonnee3.LabelValue, _strDonnee3);
			}
		}

		#endregion

		#region Methodes Publiques

		/// <summary>
		/// Builds a fresh control of another type, passing on only this instance's read-only flag;
		/// no values or reference type are copied.
		/// </summary>
		public cSerializableControl GetControl()
		{
			return new ucAutreFormalitePubliee (_bolIsReadonly);
		}
		

        /// <summary>
        /// Puts the parent section in the Tag of all four labels, where code reading the sender of
        /// a forwarded event can find it.
        /// </summary>
        public void SetLabelSectionParent(DSSection pSectionParent)
        {
            lblCH.Tag = pSectionParent;
            lblDonnee1.Tag = pSectionParent;
            lblDonnee2.Tag = pSectionParent;
            lblDonnee3.Tag = pSectionParent;
        }

        public void SetTitleVisible(bool pBolVisible)
        {
        }

		#endregion

		#region Implementation de XmlSerializable

		/// <summary>
		/// Element name used for this block when serialised; it differs from the borderless block
		/// used for other sections.
		/// </summary>
		public override String TagName
		{
			get { return "blocWithBorder"; }
		} 
 
		/// <summary>
		/// Only the value labels that the type shows are written, whether or not the block is on
		/// screen. CH is always written. The order is CH, then values 1 to 3.
		/// </summary>
		protected override void OnSerializing(XmlNode pSerialisedNode)
		{
            lblCH.Serialize(pSerialisedNode);
            lblDonnee1.Serialize(pSerialisedNode);
            if (_bolDonnee2Et3Shown) lblDonnee2.Serialize(pSerialisedNode);
            if (_bolDonnee2Et3Shown) lblDonnee3.Serialize(pSerialisedNode);
        }

		#endregion

		#region  Component Designer generated code

		//Required by the Designer
		private IContainer components = null;

		/// <summary>
		/// The container is released only on a managed dispose; radPanel1 is disposed on every call
		/// before the base class runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			radPanel1.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer fields used by the constructors, setters and serialiser; the labels must exist
		/// before the TypeRef constructor sets them.
		/// </summary>
		private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableSubRepeater ucPrintableRepeater1;
		private System.Windows.Forms.ToolTip toolTip1;
		private Telerik.WinControls.UI.RadPanel radPanel1;
		private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblCH;
		private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblDonnee3;
		private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblDonnee2;
		private CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel lblDonnee1;
		private Telerik.WinControls.RoundRectShape roundRectShape1;
		#endregion
        
    }
    #endregion
}
