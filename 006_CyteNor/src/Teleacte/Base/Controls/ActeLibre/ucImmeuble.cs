/*
 * Shows and edits one property record: a number, a nature, a postal address, three sub-repeaters
 * (cadastral volumes, lots, other published formalities) and a free-text description, all laid out
 * top-down in a flow panel. The bool constructor gives each child a field type and title, then
 * either makes every child read-only or subscribes to the children's events. Those child events
 * are re-raised through this control's own events, and the original child is passed as the sender.
 * The Str* setters keep a private copy of each value and push it into the matching child and its
 * tooltip. OnSerializing writes the children into the serialized node in a fixed order.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using CyteNor.Common.Xml;
using CyteNor.Immeuble;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL;
using CyteNor.Teleacte.Base.BAL.Enums;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    public partial class ucImmeuble : cSerializableControl 
    {
        /// <summary>
        /// Title texts put into each child's LabelTitre by the bool constructor; each one ends with
        /// its own separator, such as " : ".
        /// </summary>
        private struct FIELDTITLES
        {
            public const string NUMERO = "Numéro : ";
            public const string NATURE = "Nature : ";
            public const string NUMCLIENT = "N° Client : ";
            public const string NUMVOIE = "N° de voie : ";
            public const string EXTVOIE = "Ext. de voie : ";
            public const string TYPEVOIE = "Type de voie : ";
            public const string VOIE = "Voie : ";
            public const string LIGNE2 = "Ligne 2 : ";
            public const string LIGNE3 = "Ligne 3 : ";
            public const string LIEUDIT = "Lieu-dit : ";
            public const string CODEPOSTAL = "Code postal : ";
            public const string LOCALITE = "Localité : ";
            public const string PAYS = "Pays : ";
            public const string LOTS = "Lot";
            public const string DESCRIPTION = "Description :";
        }

        #region Delegate and Events

        /// <summary>
        /// Raised when text is entered in a child; it carries the child's field type so one handler
        /// can tell the fields apart.
        /// </summary>
        public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, string text);
        /// <summary>
        /// Holds the subscribers of OnImmeubleEnter; the explicit add/remove accessors below let
        /// the forwarding methods test it for null and invoke it directly.
        /// </summary>
        private TextEnterHandler _onImmeubleEnter;

        public event TextEnterHandler OnImmeubleEnter
        {
            add { this._onImmeubleEnter += value; }
            remove { this._onImmeubleEnter -= value; }
        }

        /// <summary>
        /// Re-raises a click on the title label of a child in editable mode, with the child as
        /// sender.
        /// </summary>
        public delegate void ClickLabelHandler(object sender, System.EventArgs e);
        private ClickLabelHandler _onImmeubleLabelClick;

        public event ClickLabelHandler OnImmeubleLabelClick
        {
            add { this._onImmeubleLabelClick += value; }
            remove { this._onImmeubleLabelClick -= value; }
        }

        /// <summary>
        /// Re-raises a click on the arrow of a child in editable mode, with the child as sender.
        /// </summary>
        public delegate void ClickArrowHandler(object sender, System.EventArgs e);
        private ClickArrowHandler _onImmeubleArrowClick;

        public event ClickArrowHandler OnImmeubleArrowClick
        {
            add { this._onImmeubleArrowClick += value; }
            remove { this._onImmeubleArrowClick -= value; }
        }

        /// <summary>
        /// Re-raises a value deletion on one of the address labels, passing that label and its
        /// field type.
        /// </summary>
        public delegate void DeleteValueHandler(ucPrintableLabel sender, ComplexDataTypeID pTypeField);
        private DeleteValueHandler _onDeleteValueLine;

        public event DeleteValueHandler OnDeleteValueLine
        {
            add { this._onDeleteValueLine += value; }
            remove { this._onDeleteValueLine -= value; }
        }

        #endregion

        #region Attributes
        
        /// <summary>
        /// Last values given through the Str* setters; the getters return these copies rather than
        /// reading the child controls back.
        /// </summary>
        private string _strNumero;
        private string _strNature;
        private string _strNumVoie;
        private string _strExtVoie;
        private string _strTypeVoie;
        private string _strVoie;
        private string _strLigne2;
        private string _strLigne3;
        private string _strLieuDit;
        private string _strCodePostal;
        private string _strLocalite;
        private string _strPays;
        private string _strDescription;
        #endregion

        #region Constructor
        
        /// <summary>
        /// Chosen once in the bool constructor and reused by GetControl so that a new instance gets
        /// the same mode.
        /// </summary>
        bool _bolIsReadonly = false;
        
        /// <summary>
        /// Builds only the designer layout: no field types, titles, read-only flags or event links
        /// are set, so the bool constructor is the one that gives a working control.
        /// </summary>
        public ucImmeuble()
        {
            InitializeComponent();
        }        

        /// <summary>
        /// The chained this() call runs InitializeComponent first, so every child exists before the
        /// constructor sets its properties below.
        /// </summary>
        public ucImmeuble(bool pBolIsReadonly)
            : this()
        {
            _bolIsReadonly = pBolIsReadonly;            

            // Each child's ComplexDataType is the field type later passed back through
            // OnImmeubleEnter and OnDeleteValueLine, so it must match the field the child shows.
            lblNumero.ComplexDataType = ComplexDataTypeID.IMMEUBLE_NUMERO;
            lblNumero.LabelTitre.Text = FIELDTITLES.NUMERO;

            cbxNature.ComplexDataType = ComplexDataTypeID.IMMEUBLE_NATURE;
            cbxNature.LabelTitre.Text = FIELDTITLES.NATURE;

            lblNumVoie.ComplexDataType = ComplexDataTypeID.NUMVOIE;
            lblNumVoie.LabelTitre.Text = FIELDTITLES.NUMVOIE;

            lblExtVoie.ComplexDataType = ComplexDataTypeID.EXTVOIE;
            lblExtVoie.LabelTitre.Text = FIELDTITLES.EXTVOIE;

            cbxTypeVoie.ComplexDataType = ComplexDataTypeID.TYPEVOIE;
            cbxTypeVoie.LabelTitre.Text = FIELDTITLES.TYPEVOIE;

            lblVoie.ComplexDataType = ComplexDataTypeID.VOIE;
            lblVoie.LabelTitre.Text = FIELDTITLES.VOIE;

            lblLigne2.ComplexDataType = ComplexDataTypeID.LIGNE2;
            lblLigne2.LabelTitre.Text = FIELDTITLES.LIGNE2;
            
            lblLigne3.ComplexDataType = ComplexDataTypeID.LIGNE3;
            lblLigne3.LabelTitre.Text = FIELDTITLES.LIGNE3;

            lblLieuDit.ComplexDataType = ComplexDataTypeID.LIEUDIT;
            lblLieuDit.LabelTitre.Text = FIELDTITLES.LIEUDIT;

            lblCodePostal.ComplexDataType = ComplexDataTypeID.CODEPOSTAL;
            lblCodePostal.LabelTitre.Text = FIELDTITLES.CODEPOSTAL;

            lblLocalite.ComplexDataType = ComplexDataTypeID.LOCALITE;
            lblLocalite.LabelTitre.Text = FIELDTITLES.LOCALITE;

            lblPays.ComplexDataType = ComplexDataTypeID.PAYS;
            lblPays.LabelTitre.Text = FIELDTITLES.PAYS;            

            taDescription.LabelTitre.Text = FIELDTITLES.DESCRIPTION;
            taDescription.ComplexDataType = ComplexDataTypeID.IMMEUBLE_DESCRIPTION;

            // In read-only mode every child, repeaters included, is locked and no child event is
            // linked, so none of this control's events is raised.
            if (_bolIsReadonly)
            {
                _onImmeubleEnter = null;                
                lblNumero.BolIsReadOnly = _bolIsReadonly;
                cbxNature.BolIsReadOnly = _bolIsReadonly;
                lblNumVoie.BolIsReadOnly = _bolIsReadonly;
                lblExtVoie.BolIsReadOnly = _bolIsReadonly;
                cbxTypeVoie.BolIsReadOnly = _bolIsReadonly;
                lblVoie.BolIsReadOnly = _bolIsReadonly;
                lblLigne2.BolIsReadOnly = _bolIsReadonly;
                lblLigne3.BolIsReadOnly = _bolIsReadonly;
                lblLieuDit.BolIsReadOnly = _bolIsReadonly;
                lblCodePostal.BolIsReadOnly = _bolIsReadonly;
                lblLocalite.BolIsReadOnly = _bolIsReadonly;
                lblPays.BolIsReadOnly = _bolIsReadonly;
                taDescription.BolIsReadOnly = _bolIsReadonly;
                repeaterLots.BolIsReadOnly = _bolIsReadonly;
                repeaterVolumeCadastre.BolIsReadOnly = _bolIsReadonly;
                repeaterAutresFormalitesPubliees.BolIsReadOnly = _bolIsReadonly;
            }
            else
            {
                // In editable mode the ten-label address block forwards text entry, label clicks,
                // arrow clicks and (except for the number) value deletion, while the combos, the
                // description and the last two labels get fewer links as shown below.
                lblNumero.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblNumero.OnSerializableControlLabelClick += new LabelClick(this.OnClickLabel);
                lblNumero.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);

                // The nature combo stays read-only even in editable mode and has no event linked,
                // so its value only comes through StrNature.
                cbxNature.BolIsReadOnly = true;

                lblNumVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblNumVoie.OnSerializableControlLabelClick += new LabelClick(this.OnClickLabel);
                lblNumVoie.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                lblNumVoie.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);


                lblExtVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblExtVoie.OnSerializableControlLabelClick += new LabelClick(this.OnClickLabel);
                lblExtVoie.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                lblExtVoie.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                // The street-type combo forwards only text entry: no label-click, arrow or delete
                // link is made for it.
                cbxTypeVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);

                lblVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblVoie.OnSerializableControlLabelClick += new LabelClick(this.OnClickLabel);
                lblVoie.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                lblVoie.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                lblLigne2.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblLigne2.OnSerializableControlLabelClick += new LabelClick(this.OnClickLabel);
                lblLigne2.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                lblLigne2.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                lblLigne3.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblLigne3.OnSerializableControlLabelClick += new LabelClick(this.OnClickLabel);
                lblLigne3.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                lblLigne3.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                lblLieuDit.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblLieuDit.OnSerializableControlLabelClick += new LabelClick(this.OnClickLabel);
                lblLieuDit.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                lblLieuDit.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                lblCodePostal.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblCodePostal.OnSerializableControlLabelClick += new LabelClick(this.OnClickLabel);
                lblCodePostal.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                lblCodePostal.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                // Locality and country get the editable flag (false here) but no event link, so
                // changes in them are never forwarded.
                lblLocalite.BolIsReadOnly = _bolIsReadonly;
                lblPays.BolIsReadOnly = _bolIsReadonly;

                // The description forwards only text entry; the repeaters get no link at all in
                // this constructor.
                taDescription.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);

            }
        }

        #endregion

        #region Methods

        #region Handler Methods

        /// <summary>
        /// Passes the child's own sender, field type and text through unchanged; without a
        /// subscriber the event is silently dropped.
        /// </summary>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            if (_onImmeubleEnter != null)
                _onImmeubleEnter(sender, fieldType, text);
        }

        private void OnClickLabel(object sender, EventArgs e)
        {
            if (_onImmeubleLabelClick != null)
                _onImmeubleLabelClick(sender, e);
        }

        private void OnClickArrow(object sender, EventArgs e)
        {
            if (_onImmeubleArrowClick != null)
                _onImmeubleArrowClick(sender, e);
        }

        /// <summary>
        /// Only labels that subscribed to OnDeleteValue in the constructor reach this method, so
        /// the number, locality and country never raise OnDeleteValueLine.
        /// </summary>
        private void OnDeleteValue(ucPrintableLabel sender, ComplexDataTypeID pDataType)
        {
            if (_onDeleteValueLine != null)
                _onDeleteValueLine(sender, pDataType);
        }

        #endregion

        #region Getters Setters

        /// <summary>
        /// Each plain setter updates three things at once: the private copy, the visible value of
        /// the label and its tooltip, so the tooltip always shows the full text even when the label
        /// cuts it off.
        /// </summary>
        public string StrNumero 
        {
            get { return _strNumero; }
            set
            {
                _strNumero = value;
                lblNumero.LabelValueText = _strNumero;
                toolTip1.SetToolTip(lblNumero.LabelValue, _strNumero);
            }
        }

        /// <summary>
        /// The value is always stored, but the combo is set only for a non-null value, so assigning
        /// null leaves the previous selection on screen while the getter returns null.
        /// </summary>
        public string StrNature
        {
            get { return _strNature; }
            set
            {
                _strNature = value;
                if (value != null)
                    cbxNature.SetItemFromString(value);
                
            }
        }

        public string StrNumVoie
        {
            get { return _strNumVoie; }
            set
            {
                _strNumVoie = value;
                lblNumVoie.LabelValueText = _strNumVoie;
                toolTip1.SetToolTip(lblNumVoie.LabelValue, _strNumVoie);
            }
        }

        public string StrExtVoie
        {
            get { return _strExtVoie; }
            set
            {
                _strExtVoie = value;
                lblExtVoie.LabelValueText = _strExtVoie;
                toolTip1.SetToolTip(lblExtVoie.LabelValue, _strExtVoie);
            }
        }        
        
        /// <summary>
        /// Unlike the other setters, an unknown value is ignored completely: both the stored string
        /// and the combo keep their previous state.
        /// </summary>
        public string StrTypeVoie
        {
            get { return _strTypeVoie; }
            set
            {
                // Example: a value found in TypeVoie.Labels is stored and selected; a misspelt
                // value fails this test and the getter keeps returning the old one.
                if (CyteNor.Immeuble.BAL.cLibellesEnums.TypeVoie.Labels.Contains(value))
                {
                    _strTypeVoie = value;
                    if (value != null)
                        cbxTypeVoie.SetItemFromString(value);
                }
            }
        }

        public string StrVoie
        {
            get { return _strVoie; }
            set
            {
                _strVoie = value;
                lblVoie.LabelValueText = _strVoie;
                toolTip1.SetToolTip(lblVoie.LabelValue, _strVoie);
            }
        }

        public string StrLigne2
        {
            get { return _strLigne2; }
            set
            {
                _strLigne2 = value;
                lblLigne2.LabelValueText = _strLigne2;
                toolTip1.SetToolTip(lblLigne2.LabelValue , _strLigne2);
            }
        }

        public string StrLigne3
        {
            get { return _strLigne3; }
            set
            {
                _strLigne3 = value;
                lblLigne3.LabelValueText = _strLigne3;
                toolTip1.SetToolTip(lblLigne3.LabelValue, _strLigne3);
            }
        }

        public string StrLieuDit
        {
            get { return _strLieuDit; }
            set
            {
                _strLieuDit = value;
                lblLieuDit.LabelValueText = _strLieuDit;
                toolTip1.SetToolTip(lblLieuDit.LabelValue,_strLieuDit);
            }
        }

        public string StrCodePostal
        {
            get { return _strCodePostal; }
            set
            {
                _strCodePostal = value;
                lblCodePostal.LabelValueText = _strCodePostal;
                toolTip1.SetToolTip(lblCodePostal.LabelValue, _strCodePostal);
            }
        }

        public string StrLocalite
        {
            get { return _strLocalite; }
            set
            {
                _strLocalite = value;
                lblLocalite.LabelValueText = _strLocalite;
                toolTip1.SetToolTip(lblLocalite.LabelValue, _strLocalite);
            }
        }

        public string StrPays
        {
            get { return _strPays; }
            set
            {
                _strPays = value;
                lblPays.LabelValueText = _strPays;
                toolTip1.SetToolTip(lblPays.LabelValue, _strPays);
            }
        }

        /// <summary>
        /// Writes to LabelValue.Text directly rather than LabelValueText as the labels do, since
        /// the description lives in a text area.
        /// </summary>
        public string StrDescription
        {
            get { return _strDescription; }
            set
            {
                _strDescription = value;
                taDescription.LabelValue.Text = _strDescription;
                toolTip1.SetToolTip(taDescription.LabelValue,_strDescription);
            }
        }

        /// <summary>
        /// Gives callers access to the nature combo, for example to fill its items, which StrNature
        /// can then select from.
        /// </summary>
        public ucPrintableCombobox ComboNature
        {
            get { return cbxNature; }
            set { cbxNature = value; }
        }

        public ucPrintableCombobox ComboTypeVoie
        {
            get { return cbxTypeVoie;}
            set { cbxTypeVoie = value; }
        }

        /// <summary>
        /// Exposes the lots repeater so callers can add rows; this control neither fills it nor
        /// links its events.
        /// </summary>
        public ucPrintableSubRepeater LotRepeater 
        {
            get { return repeaterLots; }
        }

        public ucPrintableSubRepeater VolumeCadastreRepeater
        {
            get { return repeaterVolumeCadastre; }
        }

        public ucPrintableSubRepeater AutresFormalitesPublieesRepeater
        {
            get { return repeaterAutresFormalitesPubliees; }
        }

        public FlowLayoutPanel PanelContainer { get { return flpContainer; } }

        #endregion

        /// <summary>
        /// Returns a fresh empty instance in the same read-only mode; no field value or Tag is
        /// copied.
        /// </summary>
        public cSerializableControl GetControl()
        {
            return new ucImmeuble(_bolIsReadonly);
        }
        
        /// <summary>
        /// Keeps the control's height tied to the flow panel, which grows and shrinks with the
        /// repeaters and the description.
        /// </summary>
        private void flpContainer_SizeChanged(object sender, EventArgs e)
        {
            // Width is kept and 20 pixels are added below the panel; for example the designer
            // panel height of 512 gives a control height of 532.
            this.Size = new Size(this.Size.Width, flpContainer.Size.Height + 20);
        }

        /// <summary>
        /// Stores the parent section in the Tag of the ten address labels only; the combos, the
        /// description and the repeaters get no Tag here.
        /// </summary>
        public void SetLabelSectionParent(DSSection pSectionParent)
        {
            lblNumero.Tag = pSectionParent;
            lblNumVoie.Tag = pSectionParent;
            lblExtVoie.Tag = pSectionParent;
            lblVoie.Tag = pSectionParent;
            lblLigne2.Tag = pSectionParent;
            lblLigne3.Tag = pSectionParent;
            lblLieuDit.Tag = pSectionParent;
            lblCodePostal.Tag = pSectionParent;
            lblLocalite.Tag = pSectionParent;
            lblPays.Tag = pSectionParent;
        }

        /// <summary>
        /// Fixed tag name returned for this control, shared by all instances whatever their
        /// content.
        /// </summary>
        public override string TagName
        {            
            get { return "blocWithBorder"; }
        }

        /// <summary>
        /// Children are written in the same top-down order as the layout, skipping the plain
        /// "Adresse :" heading; changing these calls changes the order of the serialized children.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {            
            lblNumero.Serialize(pSerialisedNode);
            cbxNature.Serialize(pSerialisedNode);
            lblNumVoie.Serialize(pSerialisedNode);
            lblExtVoie.Serialize(pSerialisedNode);
            cbxTypeVoie.Serialize(pSerialisedNode);
            lblVoie.Serialize(pSerialisedNode);
            lblLigne2.Serialize(pSerialisedNode);
            lblLigne3.Serialize(pSerialisedNode);
            lblLieuDit.Serialize(pSerialisedNode);
            lblCodePostal.Serialize(pSerialisedNode);
            lblLocalite.Serialize(pSerialisedNode);
            lblPays.Serialize(pSerialisedNode);
            repeaterVolumeCadastre.Serialize(pSerialisedNode);
            repeaterLots.Serialize(pSerialisedNode);
            taDescription.Serialize(pSerialisedNode);
            repeaterAutresFormalitesPubliees.Serialize(pSerialisedNode);
        }

        #endregion                               
    }
}
