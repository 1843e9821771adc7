/*
 * Shows and edits one person's record as a fixed column of printable labels and combo boxes, and
 * writes it to XML. The record covers civility, surname, up to three first names, client number,
 * postal address, birth details and matrimonial data. The boolean constructor gives each child its
 * data type and French title. It then either locks every child or hooks the child events to
 * private relays, which re-raise them as this control's public events. String properties store a
 * value and push it into the matching child, and OnSerializing asks each child to write itself
 * into one node.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using CyteNor.Common.Xml;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    /// <summary>
    /// Each child control both displays one value and serializes itself; this class places them,
    /// sets their type and title, forwards their events and fixes the order in which they write.
    /// </summary>
    public class ucPersonnePhysique : cSerializableControl
    {
        #region ATTRIBUTES
        #region private Fields
        /// <summary>
        /// Backing fields hold the last strings given to the matching properties; the getters
        /// return these and never read the child controls back.
        /// </summary>
        private string _strCivilite;
        private string _strNom;
        private string _strPrenom1;
        private string _strPrenom2;
        private string _strPrenom3;
        private string _strNumClient;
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
        private string _strDateNaissance;
        private string _strCommuneNaissance;
        private string _strDepartementNaissance;
        private string _strPaysNaissance;
        private string _strRegimeMatrimonial;
        private string _strNomConjoint;
        /// <summary>
        /// Chosen once by the boolean constructor and read there before any child is set up;
        /// GetControl passes it on so a new copy opens in the same mode.
        /// </summary>
        private bool _bolIsReadOnly = false;
        private ucPrintableSubRepeater ucPrintableRepeater1;
        private ucPrintableLabel lblLigne3;
        private ucPrintableLabel lblLigne2;
        private ucPrintableLabel lblPrenom3;
        private ucPrintableLabel lblPrenom2;
        private ucPrintableLabel lblPrenom1;
        private ucPrintableCombobox cbxCivilite;
        private ucPrintableCombobox cbxRegimeMatrimonial;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private ucPrintableLabel lblNomConjoint;
        private ucPrintableLabel lblVoie;
        private ucPrintableLabel lblNumVoie;
        private ucPrintableLabel lblDateNaissance;
        private ucPrintableLabel lblDepartementNaissance;
        private ucPrintableLabel lblNom;
        private ucPrintableLabel lblCodePostal;
        private ucPrintableLabel lblExtVoie;
        private ucPrintableLabel lblPays;
        private ucPrintableCombobox cbxTypeVoie;
        private ucPrintableLabel lblPaysNaissance;
        private ucPrintableLabel lblNumClient;
        private ucPrintableLabel lblLocalite;
        private ucPrintableLabel lblCommuneNaissance;
        private ToolTip toolTip1;
        private ucPrintableLabel lblLieuDit;
        private RadLabel lblAdresse;
        /// <summary>
        /// Designer container; toolTip1 is created inside it, so Dispose releases the tooltip
        /// through it.
        /// </summary>
        private IContainer components = null;
        #endregion
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Builds the layout only: children keep the designer's ComplexDataTypeID.NULL, no titles
        /// and no event handlers, so a working instance needs the boolean overload, which
        /// GetControl uses.
        /// </summary>
        public ucPersonnePhysique()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the layout constructor first, because every line below writes to child
        /// controls that only exist once InitializeComponent has run.
        /// </summary>
        public ucPersonnePhysique(bool pBolIsReadonly)
            : this()
        {
            // Stored before the branch below, which reads it to choose between locking the
            // children and wiring their events.
            this._bolIsReadOnly = pBolIsReadonly;

            // Each child is given the data type it stands for and the title drawn before its
            // value; a child skipped here would keep ComplexDataTypeID.NULL and an empty title.
            this.cbxCivilite.ComplexDataType = ComplexDataTypeID.PARTIE_CIVILITE;
            this.cbxCivilite.LabelTitre.Text = FIELDTITLES.CIVILITE;

            this.lblNom.ComplexDataType = ComplexDataTypeID.PARTIE_NOM;
            this.lblNom.LabelTitre.Text = FIELDTITLES.NOM;

            this.lblPrenom1.ComplexDataType = ComplexDataTypeID.PARTIE_PRENOM1;
            this.lblPrenom1.LabelTitre.Text = FIELDTITLES.PRENOM1;

            this.lblPrenom2.ComplexDataType = ComplexDataTypeID.PARTIE_PRENOM2;
            this.lblPrenom2.LabelTitre.Text = FIELDTITLES.PRENOM2;

            this.lblPrenom3.ComplexDataType = ComplexDataTypeID.PARTIE_PRENOM3;
            this.lblPrenom3.LabelTitre.Text = FIELDTITLES.PRENOM3;

            this.lblNumClient.ComplexDataType = ComplexDataTypeID.PARTIE_NUMCLIENT;
            this.lblNumClient.LabelTitre.Text = FIELDTITLES.NUMCLIENT;

            this.lblNumVoie.ComplexDataType = ComplexDataTypeID.NUMVOIE;
            this.lblNumVoie.LabelTitre.Text = FIELDTITLES.NUMVOIE;

            this.lblExtVoie.ComplexDataType = ComplexDataTypeID.EXTVOIE;
            this.lblExtVoie.LabelTitre.Text = FIELDTITLES.EXTVOIE;

            this.cbxTypeVoie.ComplexDataType = ComplexDataTypeID.TYPEVOIE;
            this.cbxTypeVoie.LabelTitre.Text = FIELDTITLES.TYPEVOIE;

            this.lblVoie.ComplexDataType = ComplexDataTypeID.VOIE;
            this.lblVoie.LabelTitre.Text = FIELDTITLES.VOIE;

            this.lblLigne2.ComplexDataType = ComplexDataTypeID.LIGNE2;
            this.lblLigne2.LabelTitre.Text = FIELDTITLES.LIGNE2;

            this.lblLigne3.ComplexDataType = ComplexDataTypeID.LIGNE3;
            this.lblLigne3.LabelTitre.Text = FIELDTITLES.LIGNE3;

            this.lblLieuDit.ComplexDataType = ComplexDataTypeID.LIEUDIT;
            this.lblLieuDit.LabelTitre.Text = FIELDTITLES.LIEUDIT;

            this.lblCodePostal.ComplexDataType = ComplexDataTypeID.CODEPOSTAL;
            this.lblCodePostal.LabelTitre.Text = FIELDTITLES.CODEPOSTAL;

            this.lblLocalite.ComplexDataType = ComplexDataTypeID.LOCALITE;
            this.lblLocalite.LabelTitre.Text = FIELDTITLES.LOCALITE;

            this.lblPays.ComplexDataType = ComplexDataTypeID.PAYS;
            this.lblPays.LabelTitre.Text = FIELDTITLES.PAYS;

            this.lblDateNaissance.ComplexDataType = ComplexDataTypeID.PARTIE_DATENAISSANCE;
            this.lblDateNaissance.LabelTitre.Text = FIELDTITLES.DATENAISSANCE;

            // The commune's title and data type are set apart from each other, but both are
            // independent property writes, so their order has no effect.
            this.lblCommuneNaissance.LabelTitre.Text = FIELDTITLES.COMMUNENAISSANCE;

            this.lblDepartementNaissance.ComplexDataType = ComplexDataTypeID.PARTIE_DEPARTEMENTNAISSANCE;
            this.lblCommuneNaissance.ComplexDataType = ComplexDataTypeID.PARTIE_COMMUNENAISSANCE;

            this.lblDepartementNaissance.LabelTitre.Text = FIELDTITLES.DEPARTEMENTNAISSANCE;

            this.lblPaysNaissance.ComplexDataType = ComplexDataTypeID.PARTIE_PAYSNAISSANCE;
            this.lblPaysNaissance.LabelTitre.Text = FIELDTITLES.PAYSNAISSANCE;

            this.cbxRegimeMatrimonial.ComplexDataType = ComplexDataTypeID.PARTIE_REGIMEMATRIMONIAL;
            this.cbxRegimeMatrimonial.LabelTitre.Text = FIELDTITLES.REGIMEMATRIMONIAL;

            this.lblNomConjoint.ComplexDataType = ComplexDataTypeID.PARTIE_NOMCONJOINT;
            this.lblNomConjoint.LabelTitre.Text = FIELDTITLES.NOMCONJOINT;

            // Read-only: every child is locked and no child event is subscribed, so none of the
            // four public events is ever raised from a child of this instance.
            if (this._bolIsReadOnly)
            {
                // Clears any handler on the text-enter event; during construction no outside code
                // can have subscribed yet, so the event starts empty either way.
                this.OnPersonnePhysiqueEnter = null;

                this.cbxCivilite.BolIsReadOnly = this._bolIsReadOnly;
                this.lblNom.BolIsReadOnly = this._bolIsReadOnly;
                this.lblPrenom1.BolIsReadOnly = this._bolIsReadOnly;
                this.lblPrenom2.BolIsReadOnly = this._bolIsReadOnly;
                this.lblPrenom3.BolIsReadOnly = this._bolIsReadOnly;
                this.lblNumClient.BolIsReadOnly = this._bolIsReadOnly;
                this.lblNumVoie.BolIsReadOnly = this._bolIsReadOnly;
                this.lblExtVoie.BolIsReadOnly = this._bolIsReadOnly;
                this.cbxTypeVoie.BolIsReadOnly = this._bolIsReadOnly;
                this.lblVoie.BolIsReadOnly = this._bolIsReadOnly;
                this.lblLigne2.BolIsReadOnly = this._bolIsReadOnly;
                this.lblLigne3.BolIsReadOnly = this._bolIsReadOnly;
                this.lblLieuDit.BolIsReadOnly = this._bolIsReadOnly;
                this.lblCodePostal.BolIsReadOnly = this._bolIsReadOnly;
                this.lblLocalite.BolIsReadOnly = this._bolIsReadOnly;
                this.lblPays.BolIsReadOnly = this._bolIsReadOnly;
                this.lblDateNaissance.BolIsReadOnly = this._bolIsReadOnly;
                this.lblCommuneNaissance.BolIsReadOnly = this._bolIsReadOnly;
                this.lblDepartementNaissance.BolIsReadOnly = this._bolIsReadOnly;
                this.lblPaysNaissance.BolIsReadOnly = this._bolIsReadOnly;
                this.cbxRegimeMatrimonial.BolIsReadOnly = this._bolIsReadOnly;
                this.lblNomConjoint.BolIsReadOnly = this._bolIsReadOnly;
            }
            else
            {
                // Editable: every child's text-enter goes to composantTextEnter. The three combo
                // boxes forward only text-enter, while the labels also forward label click and
                // arrow click, and all of them but lblNumClient forward value deletion.
                this.cbxCivilite.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);

                this.lblNom.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblNom.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblNom.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblNom.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblPrenom1.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblPrenom1.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblPrenom1.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblPrenom1.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblPrenom2.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblPrenom2.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblPrenom2.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblPrenom2.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblPrenom3.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblPrenom3.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblPrenom3.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblPrenom3.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblNumClient.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblNumClient.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblNumClient.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);

                this.lblNumVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblNumVoie.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblNumVoie.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblNumVoie.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblExtVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblExtVoie.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblExtVoie.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblExtVoie.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.cbxTypeVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);

                this.lblVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblVoie.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblVoie.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblVoie.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblLigne2.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblLigne2.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblLigne2.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblLigne2.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblLigne3.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblLigne3.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblLigne3.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblLigne3.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblLieuDit.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblLieuDit.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblLieuDit.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblLieuDit.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblCodePostal.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblCodePostal.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblCodePostal.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblCodePostal.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblLocalite.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblLocalite.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblLocalite.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblLocalite.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblPays.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblPays.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblPays.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblPays.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblDateNaissance.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblDateNaissance.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblDateNaissance.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblDateNaissance.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblCommuneNaissance.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblCommuneNaissance.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblCommuneNaissance.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblCommuneNaissance.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblDepartementNaissance.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblDepartementNaissance.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblDepartementNaissance.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblDepartementNaissance.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblPaysNaissance.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblPaysNaissance.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblPaysNaissance.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblPaysNaissance.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.cbxRegimeMatrimonial.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);

                this.lblNomConjoint.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblNomConjoint.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblNomConjoint.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblNomConjoint.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);
            }
        }
        #endregion

        #region METHODS
        #region OnSerializableControl     
        /// <summary>
        /// Public events re-raised from the children; each relay below passes the child's own
        /// sender and arguments through unchanged, so a subscriber sees which field fired, not this
        /// control.
        /// </summary>
        public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, string text);
        public event TextEnterHandler OnPersonnePhysiqueEnter;
        /// <summary>
        /// Forwards the field type and text from the child; with no subscriber the notification is
        /// dropped and nothing else happens.
        /// </summary>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            if (this.OnPersonnePhysiqueEnter != null)
                this.OnPersonnePhysiqueEnter(sender, fieldType, text);
        }
        
        public delegate void ClickLabelHandler(object sender, EventArgs e);
        public event ClickLabelHandler OnPersonnePhysiqueLabelClick;
        /// <summary>
        /// Same pass-through for a click on a label's title part; only the label children are wired
        /// to it.
        /// </summary>
        private void OnClickLabel(object sender, EventArgs e)
        {
            if (this.OnPersonnePhysiqueLabelClick != null)
                this.OnPersonnePhysiqueLabelClick(sender, e);
        }

        public delegate void ClickArrowHandler(object sender, EventArgs e);
        public event ClickArrowHandler OnPersonnePhysiqueArrowClick;
        /// <summary>
        /// Same pass-through for a label's arrow click; combos never reach it.
        /// </summary>
        private void OnClickArrow(object sender, EventArgs e)
        {
            if (this.OnPersonnePhysiqueArrowClick != null)
                this.OnPersonnePhysiqueArrowClick(sender, e);
        }

        public delegate void DeleteValueHandler(ucPrintableLabel sender, ComplexDataTypeID pTypeField);
        public event DeleteValueHandler OnDeleteValueLine;
        /// <summary>
        /// Forwards which label asked to delete its value and that label's data type; no backing
        /// field is cleared here, so the stored string stays until a subscriber sets the property.
        /// </summary>
        private void OnDeleteValue(ucPrintableLabel sender, ComplexDataTypeID pDataType)
        {
            if (this.OnDeleteValueLine != null)
                this.OnDeleteValueLine(sender, pDataType);
        }

        #endregion
        #region getters and setters
        /// <summary>
        /// A null value is stored in the field but never sent to the combo, so the combo keeps its
        /// previous selection and may then differ from the getter.
        /// </summary>
        public string StrCivilite
        {
            get { return _strCivilite; }
            set
            {
                _strCivilite = value;
                if(value!=null)
                this.cbxCivilite.SetItemFromString(value);
            }
        }

        /// <summary>
        /// Pushes the value into the label's text and also sets it as the hover tooltip on the
        /// label's value part; every label-backed property below follows this same pattern.
        /// </summary>
        public string StrNom
        {
            get { return _strNom; }
            set
            {
                _strNom = value;
                this.lblNom.LabelValueText = _strNom;
               this.toolTip1.SetToolTip(this.lblNom.LabelValue, _strNom);
            }
        }

        public string StrPrenom1
        {
            get { return _strPrenom1; }
            set
            {
                _strPrenom1 = value;
                this.lblPrenom1.LabelValueText = _strPrenom1;
                this.toolTip1.SetToolTip(this.lblPrenom1.LabelValue, _strPrenom1);
            }
        }

        public string StrPrenom2
        {
            get { return _strPrenom2; }
            set
            {
                _strPrenom2 = value;
                this.lblPrenom2.LabelValueText = _strPrenom2;
                this.toolTip1.SetToolTip(this.lblPrenom2.LabelValue, _strPrenom2);
            }
        }

        public string StrPrenom3
        {
            get { return _strPrenom3; }
            set
            {
                _strPrenom3 = value;
                this.lblPrenom3.LabelValueText = _strPrenom3;
                this.toolTip1.SetToolTip(this.lblPrenom3.LabelValue, _strPrenom3);
            }
        }
        
        public string StrNumClient
        {
            get { return _strNumClient; }
            set
            {
                _strNumClient = value;
                this.lblNumClient.LabelValueText = _strNumClient;
                this.toolTip1.SetToolTip(this.lblNumClient.LabelValue, _strNumClient);
            }
        }
        
        public string StrNumVoie
        {
            get { return _strNumVoie; }
            set
            {
                _strNumVoie = value;
                this.lblNumVoie.LabelValueText = _strNumVoie;
                this.toolTip1.SetToolTip(this.lblNumVoie.LabelValue, _strNumVoie);
            }
        }

        public string StrExtVoie
        {
            get { return _strExtVoie; }
            set
            {
                _strExtVoie = value;
                this.lblExtVoie.LabelValueText = _strExtVoie;
                this.toolTip1.SetToolTip(this.lblExtVoie.LabelValue, _strExtVoie);
            }
        }

        /// <summary>
        /// Same null rule as StrCivilite: null is stored but the combo's selection is left as it
        /// was.
        /// </summary>
        public string StrTypeVoie
        {
            get { return _strTypeVoie; }
            set
            {
                _strTypeVoie = value;
                if (value != null)
                    this.cbxTypeVoie.SetItemFromString(value);
            }
        }

        public string StrVoie
        {
            get { return _strVoie; }
            set
            {
                _strVoie = value;
                this.lblVoie.LabelValueText = _strVoie;
                this.toolTip1.SetToolTip(this.lblVoie.LabelValue, _strVoie);
            }
        }

        public string StrLigne2
        {
            get { return _strLigne2; }
            set
            {
                _strLigne2 = value;
                this.lblLigne2.LabelValueText = _strLigne2;
                this.toolTip1.SetToolTip(this.lblLigne2.LabelValue, _strLigne2);
            }
        }

        public string StrLigne3
        {
            get { return _strLigne3; }
            set
            {
                _strLigne3 = value;
                this.lblLigne3.LabelValueText = _strLigne3;
                this.toolTip1.SetToolTip(this.lblLigne3.LabelValue, _strLigne3);
            }
        }

        public string StrLieuDit
        {
            get { return _strLieuDit; }
            set
            {
                _strLieuDit = value;
                this.lblLieuDit.LabelValueText = _strLieuDit;
                this.toolTip1.SetToolTip(this.lblLieuDit.LabelValue, _strLieuDit);
            }
        }
        public string StrCodePostal
        {
            get { return _strCodePostal; }
            set
            {
                _strCodePostal = value;
                this.lblCodePostal.LabelValueText = _strCodePostal;
                this.toolTip1.SetToolTip(this.lblCodePostal.LabelValue, _strCodePostal);
            }
        }
        
        public string StrLocalite
        {
            get { return _strLocalite; }
            set
            {
                _strLocalite = value;
                this.lblLocalite.LabelValueText = _strLocalite;
                this.toolTip1.SetToolTip(this.lblLocalite.LabelValue, _strLocalite);
            }
        }

        public string StrPays
        {
            get { return _strPays; }
            set
            {
                _strPays = value;
                this.lblPays.LabelValueText = _strPays;
                this.toolTip1.SetToolTip(this.lblPays.LabelValue, _strPays);
            }
        }

        public string StrDateNaissance
        {
            get { return _strDateNaissance; }
            set
            {
                _strDateNaissance = value;
                this.lblDateNaissance.LabelValueText = _strDateNaissance;
                this.toolTip1.SetToolTip(this.lblDateNaissance.LabelValue, _strDateNaissance);
            }
        }
        public string StrCommuneNaissance
        {
            get { return _strCommuneNaissance; }
            set
            {
                _strCommuneNaissance = value;
                this.lblCommuneNaissance.LabelValueText = _strCommuneNaissance;
                this.toolTip1.SetToolTip(this.lblCommuneNaissance.LabelValue, _strCommuneNaissance);
            }
        }
        public string StrDepartementNaissance
        {
            get { return _strDepartementNaissance; }
            set
            {
                _strDepartementNaissance = value;
                this.lblDepartementNaissance.LabelValueText = _strDepartementNaissance;
                this.toolTip1.SetToolTip(this.lblDepartementNaissance.LabelValue, _strDepartementNaissance);
            }
        }

        public string StrPaysNaissance
        {
            get { return _strPaysNaissance; }
            set
            {
                _strPaysNaissance = value;
                this.lblPaysNaissance.LabelValueText = _strPaysNaissance;
                this.toolTip1.SetToolTip(this.lblPaysNaissance.LabelValue, _strPaysNaissance);
            }
        }

        /// <summary>
        /// The field keeps the raw value while the combo falls back to "Sans" when it is null or
        /// empty. For example, setting "" makes the getter return "" while the combo selects the
        /// item matched from "Sans".
        /// </summary>
        public string StrRegimeMatrimonial
        {
            get { return _strRegimeMatrimonial; }
            set 
            {
                _strRegimeMatrimonial = value;
                // Only the local copy of value is replaced; the field above already holds what the
                // caller passed, so null still reaches SetItemFromString as "Sans", unlike the
                // other two combos.
                if (string.IsNullOrEmpty(value)) value = "Sans";
                this.cbxRegimeMatrimonial.SetItemFromString(value); 
            }
        }

        public string StrNomConjoint
        {
            get { return _strNomConjoint; }
            set
            {
                _strNomConjoint = value;
                this.lblNomConjoint.LabelValueText = _strNomConjoint;
                this.toolTip1.SetToolTip(this.lblNomConjoint.LabelValue, _strNomConjoint);
            }
        }

        /// <summary>
        /// Exposes the combo so callers can work with it directly. Assigning replaces the field
        /// only: the new combo is not added to Controls and receives none of the handlers, data
        /// type or title set in the constructor, and later setters and OnSerializing use it
        /// instead.
        /// </summary>
        public ucPrintableCombobox ComboTypeVoie
        {
            get { return cbxTypeVoie; }
            set { cbxTypeVoie = value; }
        }
        public ucPrintableCombobox ComboRegimeMatrimonial
        {
            get { return cbxRegimeMatrimonial; }
            set { cbxRegimeMatrimonial = value; }
        }

        public ucPrintableCombobox ComboCivilite
        {
            get { return cbxCivilite; }
            set { cbxCivilite = value; }
        }

        /// <summary>
        /// Getter only, so callers can reach the surname label but not swap it.
        /// </summary>
        public ucPrintableLabel LabelNom
        {
            get { return lblNom; }
        }

        /// <summary>
        /// Returns a new instance in the same read-only mode, built through the boolean constructor
        /// so its children are typed and titled; no field values, section parent or event
        /// subscribers are copied.
        /// </summary>
        public cSerializableControl GetControl()
        {
            return new ucPersonnePhysique(_bolIsReadOnly);
        }

        /// <summary>
        /// Stores the section in the Tag of each label-based child, nineteen in all; the three
        /// combo boxes get no Tag from this method.
        /// </summary>
        public void SetLabelSectionParent(DSSection pSectionParent)
        {
            lblNom.Tag = pSectionParent;
            lblPrenom1.Tag = pSectionParent;
            lblPrenom2.Tag = pSectionParent;
            lblPrenom3.Tag = pSectionParent;
            lblNumClient.Tag = pSectionParent;
            lblNumVoie.Tag = pSectionParent;
            lblExtVoie.Tag = pSectionParent;
            lblVoie.Tag = pSectionParent;
            lblLigne2.Tag = pSectionParent;
            lblLigne3.Tag = pSectionParent;
            lblLieuDit.Tag = pSectionParent;
            lblCodePostal.Tag = pSectionParent;
            lblLocalite.Tag = pSectionParent;
            lblPays.Tag = pSectionParent;
            lblDateNaissance.Tag = pSectionParent;
            lblCommuneNaissance.Tag = pSectionParent;
            lblDepartementNaissance.Tag = pSectionParent;
            lblPaysNaissance.Tag = pSectionParent;
            lblNomConjoint.Tag = pSectionParent;
        }
        #endregion

        #region Node Serializing
        /// <summary>
        /// Titles drawn before each value. Address country and birth country share the text "Pays :
        /// ", and the birth date is only "Date : ", so the section headers placed above the fields
        /// are what tell them apart on screen.
        /// </summary>
        private struct FIELDTITLES
        {
            public const string CIVILITE = "Civilité : ";
            public const string NOM = "Nom : ";
            public const string PRENOM1 = "Prénom 1 : ";
            public const string PRENOM2 = "Prénom 2 : ";
            public const string PRENOM3 = "Prénom 3 : ";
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
            public const string DATENAISSANCE = "Date : ";
            public const string COMMUNENAISSANCE = "Commune : ";
            public const string DEPARTEMENTNAISSANCE = "Département : ";
            public const string PAYSNAISSANCE = "Pays : ";
            public const string REGIMEMATRIMONIAL = "Regime matrimonial : ";
            public const string NOMCONJOINT = "Nom conjoint : ";
            public const string PRENOMCONJOINT = "Prénom conjoint : ";


        }
        #endregion

        /// <summary>
        /// Fixed name reported to the base class for this control, whatever its mode or content.
        /// </summary>
        public override string TagName
        {
            get { return "blocWithBorder"; }
        }

        /// <summary>
        /// Each child writes itself into the same node, in the order the children stand on screen
        /// from top (y 0) to bottom (y 602), with the three combos in their places. Adding a child
        /// needs a matching call here or its value is not written.
        /// </summary>
        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {
            this.cbxCivilite.Serialize(pSerialisedNode);

            this.lblNom.Serialize(pSerialisedNode);

            this.lblPrenom1.Serialize(pSerialisedNode);

            this.lblPrenom2.Serialize(pSerialisedNode);

            this.lblPrenom3.Serialize(pSerialisedNode);

            this.lblNumClient.Serialize(pSerialisedNode);

            this.lblNumVoie.Serialize(pSerialisedNode);

            this.lblExtVoie.Serialize(pSerialisedNode);

            this.cbxTypeVoie.Serialize(pSerialisedNode);

            this.lblVoie.Serialize(pSerialisedNode);

            this.lblLigne2.Serialize(pSerialisedNode);

            this.lblLigne3.Serialize(pSerialisedNode);

            this.lblLieuDit.Serialize(pSerialisedNode);

            this.lblCodePostal.Serialize(pSerialisedNode);

            this.lblLocalite.Serialize(pSerialisedNode);

            this.lblPays.Serialize(pSerialisedNode);

            this.lblDateNaissance.Serialize(pSerialisedNode);

            this.lblCommuneNaissance.Serialize(pSerialisedNode);

            this.lblDepartementNaissance.Serialize(pSerialisedNode);

            this.lblPaysNaissance.Serialize(pSerialisedNode);

            this.cbxRegimeMatrimonial.Serialize(pSerialisedNode);

            this.lblNomConjoint.Serialize(pSerialisedNode);
        }
        #endregion

        /// <summary>
        /// Only the tooltip lives in components; the child controls sit in Controls, and the base
        /// Control.Dispose called last disposes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: a single 308-pixel column with labels 19 pixels high spaced every 24
        /// (Nom 26, Prénom 1 50, Prénom 2 74, Prénom 3 98) and combos 22 high. Underlined headers
        /// sit above the address (y 159), birth (y 431) and matrimonial (y 557) groups. Every child
        /// starts editable with data type NULL until the boolean constructor overrides both.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucPrintableRepeater1 = new ucPrintableSubRepeater();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblLigne3 = new ucPrintableLabel();
            this.lblLigne2 = new ucPrintableLabel();
            this.lblPrenom3 = new ucPrintableLabel();
            this.lblPrenom2 = new ucPrintableLabel();
            this.lblPrenom1 = new ucPrintableLabel();
            this.cbxCivilite = new ucPrintableCombobox();
            this.cbxRegimeMatrimonial = new ucPrintableCombobox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.lblNomConjoint = new ucPrintableLabel();
            this.lblVoie = new ucPrintableLabel();
            this.lblNumVoie = new ucPrintableLabel();
            this.lblDateNaissance = new ucPrintableLabel();
            this.lblDepartementNaissance = new ucPrintableLabel();
            this.lblNom = new ucPrintableLabel();
            this.lblCodePostal = new ucPrintableLabel();
            this.lblExtVoie = new ucPrintableLabel();
            this.lblPays = new ucPrintableLabel();
            this.cbxTypeVoie = new ucPrintableCombobox();
            this.lblPaysNaissance = new ucPrintableLabel();
            this.lblNumClient = new ucPrintableLabel();
            this.lblLocalite = new ucPrintableLabel();
            this.lblCommuneNaissance = new ucPrintableLabel();
            this.lblLieuDit = new ucPrintableLabel();
            this.lblAdresse = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAdresse)).BeginInit();
            this.SuspendLayout();
            // 
            // ucPrintableRepeater1
            // 
            this.ucPrintableRepeater1.AutoSize = true;
            this.ucPrintableRepeater1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPrintableRepeater1.BackColor = System.Drawing.Color.Transparent;
            this.ucPrintableRepeater1.BolIsReadOnly = false;
            this.ucPrintableRepeater1.bolIsRequired = true;
            this.ucPrintableRepeater1.BolReadOnly = false;
            this.ucPrintableRepeater1.DataState = default(cDataState);
            this.ucPrintableRepeater1.Location = new System.Drawing.Point(0, 30);
            this.ucPrintableRepeater1.Name = "ucPrintableRepeater1";
            this.ucPrintableRepeater1.ObjectType = null;
            this.ucPrintableRepeater1.Size = new System.Drawing.Size(252, 58);
            this.ucPrintableRepeater1.TabIndex = 19;
            this.ucPrintableRepeater1.Title = "Type";
            // 
            // lblLigne3
            // 
            this.lblLigne3.AllowDrop = true;
            this.lblLigne3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLigne3.BackColor = System.Drawing.Color.Transparent;
            this.lblLigne3.BolIsReadOnly = false;
            this.lblLigne3.bolIsRequired = true;
            this.lblLigne3.BolReadOnly = false;
            this.lblLigne3.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblLigne3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLigne3.DataState = default(cDataState);
            this.lblLigne3.IsActivated = false;
            this.lblLigne3.Location = new System.Drawing.Point(0, 302);
            this.lblLigne3.Margin = new System.Windows.Forms.Padding(0);
            this.lblLigne3.Name = "lblLigne3";
            this.lblLigne3.Size = new System.Drawing.Size(308, 19);
            this.lblLigne3.TabIndex = 54;
            // 
            // lblLigne2
            // 
            this.lblLigne2.AllowDrop = true;
            this.lblLigne2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLigne2.BackColor = System.Drawing.Color.Transparent;
            this.lblLigne2.BolIsReadOnly = false;
            this.lblLigne2.bolIsRequired = true;
            this.lblLigne2.BolReadOnly = false;
            this.lblLigne2.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblLigne2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLigne2.DataState = default(cDataState);
            this.lblLigne2.IsActivated = false;
            this.lblLigne2.Location = new System.Drawing.Point(0, 278);
            this.lblLigne2.Margin = new System.Windows.Forms.Padding(0);
            this.lblLigne2.Name = "lblLigne2";
            this.lblLigne2.Size = new System.Drawing.Size(308, 19);
            this.lblLigne2.TabIndex = 53;
            // 
            // lblPrenom3
            // 
            this.lblPrenom3.AllowDrop = true;
            this.lblPrenom3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrenom3.BackColor = System.Drawing.Color.Transparent;
            this.lblPrenom3.BolIsReadOnly = false;
            this.lblPrenom3.bolIsRequired = true;
            this.lblPrenom3.BolReadOnly = false;
            this.lblPrenom3.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblPrenom3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPrenom3.DataState = default(cDataState);
            this.lblPrenom3.IsActivated = false;
            this.lblPrenom3.Location = new System.Drawing.Point(0, 98);
            this.lblPrenom3.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrenom3.Name = "lblPrenom3";
            this.lblPrenom3.Size = new System.Drawing.Size(308, 19);
            this.lblPrenom3.TabIndex = 52;
            // 
            // lblPrenom2
            // 
            this.lblPrenom2.AllowDrop = true;
            this.lblPrenom2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrenom2.BackColor = System.Drawing.Color.Transparent;
            this.lblPrenom2.BolIsReadOnly = false;
            this.lblPrenom2.bolIsRequired = true;
            this.lblPrenom2.BolReadOnly = false;
            this.lblPrenom2.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblPrenom2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPrenom2.DataState = default(cDataState);
            this.lblPrenom2.IsActivated = false;
            this.lblPrenom2.Location = new System.Drawing.Point(0, 74);
            this.lblPrenom2.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrenom2.Name = "lblPrenom2";
            this.lblPrenom2.Size = new System.Drawing.Size(308, 19);
            this.lblPrenom2.TabIndex = 51;
            // 
            // lblPrenom1
            // 
            this.lblPrenom1.AllowDrop = true;
            this.lblPrenom1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrenom1.BackColor = System.Drawing.Color.Transparent;
            this.lblPrenom1.BolIsReadOnly = false;
            this.lblPrenom1.bolIsRequired = true;
            this.lblPrenom1.BolReadOnly = false;
            this.lblPrenom1.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblPrenom1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPrenom1.DataState = default(cDataState);
            this.lblPrenom1.IsActivated = false;
            this.lblPrenom1.Location = new System.Drawing.Point(0, 50);
            this.lblPrenom1.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrenom1.Name = "lblPrenom1";
            this.lblPrenom1.Size = new System.Drawing.Size(308, 19);
            this.lblPrenom1.TabIndex = 50;
            // 
            // cbxCivilite
            // 
            this.cbxCivilite.AllowDrop = true;
            this.cbxCivilite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCivilite.BackColor = System.Drawing.Color.Transparent;
            this.cbxCivilite.BolIsReadOnly = false;
            this.cbxCivilite.bolIsRequired = true;
            this.cbxCivilite.BolReadOnly = false;
            this.cbxCivilite.ComplexDataType = ComplexDataTypeID.NULL;
            this.cbxCivilite.DataState = default(cDataState);
            this.cbxCivilite.Location = new System.Drawing.Point(0, 0);
            this.cbxCivilite.Name = "cbxCivilite";
            this.cbxCivilite.Size = new System.Drawing.Size(308, 22);
            this.cbxCivilite.TabIndex = 49;
            // 
            // cbxRegimeMatrimonial
            // 
            this.cbxRegimeMatrimonial.AllowDrop = true;
            this.cbxRegimeMatrimonial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxRegimeMatrimonial.BackColor = System.Drawing.Color.Transparent;
            this.cbxRegimeMatrimonial.BolIsReadOnly = false;
            this.cbxRegimeMatrimonial.bolIsRequired = true;
            this.cbxRegimeMatrimonial.BolReadOnly = false;
            this.cbxRegimeMatrimonial.ComplexDataType = ComplexDataTypeID.NULL;
            this.cbxRegimeMatrimonial.DataState = default(cDataState);
            this.cbxRegimeMatrimonial.Location = new System.Drawing.Point(0, 576);
            this.cbxRegimeMatrimonial.Name = "cbxRegimeMatrimonial";
            this.cbxRegimeMatrimonial.Size = new System.Drawing.Size(308, 22);
            this.cbxRegimeMatrimonial.TabIndex = 48;
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel2.Location = new System.Drawing.Point(5, 557);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(144, 18);
            this.radLabel2.TabIndex = 47;
            this.radLabel2.Text = "Informations matrimoniales";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new System.Drawing.Point(5, 431);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(139, 18);
            this.radLabel1.TabIndex = 46;
            this.radLabel1.Text = "Informations sur naissance";
            // 
            // lblNomConjoint
            // 
            this.lblNomConjoint.AllowDrop = true;
            this.lblNomConjoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNomConjoint.BackColor = System.Drawing.Color.Transparent;
            this.lblNomConjoint.BolIsReadOnly = false;
            this.lblNomConjoint.bolIsRequired = true;
            this.lblNomConjoint.BolReadOnly = false;
            this.lblNomConjoint.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblNomConjoint.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNomConjoint.DataState = default(cDataState);
            this.lblNomConjoint.IsActivated = false;
            this.lblNomConjoint.Location = new System.Drawing.Point(0, 602);
            this.lblNomConjoint.Margin = new System.Windows.Forms.Padding(0);
            this.lblNomConjoint.Name = "lblNomConjoint";
            this.lblNomConjoint.Size = new System.Drawing.Size(308, 19);
            this.lblNomConjoint.TabIndex = 45;
            // 
            // lblVoie
            // 
            this.lblVoie.AllowDrop = true;
            this.lblVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblVoie.BolIsReadOnly = false;
            this.lblVoie.bolIsRequired = true;
            this.lblVoie.BolReadOnly = false;
            this.lblVoie.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblVoie.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVoie.DataState = default(cDataState);
            this.lblVoie.IsActivated = false;
            this.lblVoie.Location = new System.Drawing.Point(0, 254);
            this.lblVoie.Margin = new System.Windows.Forms.Padding(0);
            this.lblVoie.Name = "lblVoie";
            this.lblVoie.Size = new System.Drawing.Size(308, 19);
            this.lblVoie.TabIndex = 35;
            // 
            // lblNumVoie
            // 
            this.lblNumVoie.AllowDrop = true;
            this.lblNumVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblNumVoie.BolIsReadOnly = false;
            this.lblNumVoie.bolIsRequired = true;
            this.lblNumVoie.BolReadOnly = false;
            this.lblNumVoie.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblNumVoie.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumVoie.DataState = default(cDataState);
            this.lblNumVoie.IsActivated = false;
            this.lblNumVoie.Location = new System.Drawing.Point(0, 180);
            this.lblNumVoie.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumVoie.Name = "lblNumVoie";
            this.lblNumVoie.Size = new System.Drawing.Size(308, 19);
            this.lblNumVoie.TabIndex = 33;
            // 
            // lblDateNaissance
            // 
            this.lblDateNaissance.AllowDrop = true;
            this.lblDateNaissance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateNaissance.BackColor = System.Drawing.Color.Transparent;
            this.lblDateNaissance.BolIsReadOnly = false;
            this.lblDateNaissance.bolIsRequired = true;
            this.lblDateNaissance.BolReadOnly = false;
            this.lblDateNaissance.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblDateNaissance.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDateNaissance.DataState = default(cDataState);
            this.lblDateNaissance.IsActivated = false;
            this.lblDateNaissance.Location = new System.Drawing.Point(0, 453);
            this.lblDateNaissance.Margin = new System.Windows.Forms.Padding(0);
            this.lblDateNaissance.Name = "lblDateNaissance";
            this.lblDateNaissance.Size = new System.Drawing.Size(308, 19);
            this.lblDateNaissance.TabIndex = 40;
            // 
            // lblDepartementNaissance
            // 
            this.lblDepartementNaissance.AllowDrop = true;
            this.lblDepartementNaissance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDepartementNaissance.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartementNaissance.BolIsReadOnly = false;
            this.lblDepartementNaissance.bolIsRequired = true;
            this.lblDepartementNaissance.BolReadOnly = false;
            this.lblDepartementNaissance.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblDepartementNaissance.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDepartementNaissance.DataState = default(cDataState);
            this.lblDepartementNaissance.IsActivated = false;
            this.lblDepartementNaissance.Location = new System.Drawing.Point(0, 501);
            this.lblDepartementNaissance.Margin = new System.Windows.Forms.Padding(0);
            this.lblDepartementNaissance.Name = "lblDepartementNaissance";
            this.lblDepartementNaissance.Size = new System.Drawing.Size(308, 19);
            this.lblDepartementNaissance.TabIndex = 43;
            // 
            // lblNom
            // 
            this.lblNom.AllowDrop = true;
            this.lblNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNom.BackColor = System.Drawing.Color.Transparent;
            this.lblNom.BolIsReadOnly = false;
            this.lblNom.bolIsRequired = true;
            this.lblNom.BolReadOnly = false;
            this.lblNom.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblNom.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNom.DataState = default(cDataState);
            this.lblNom.IsActivated = false;
            this.lblNom.Location = new System.Drawing.Point(0, 26);
            this.lblNom.Margin = new System.Windows.Forms.Padding(0);
            this.lblNom.Name = "lblNom";
            this.lblNom.Size = new System.Drawing.Size(308, 19);
            this.lblNom.TabIndex = 31;
            // 
            // lblCodePostal
            // 
            this.lblCodePostal.AllowDrop = true;
            this.lblCodePostal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCodePostal.BackColor = System.Drawing.Color.Transparent;
            this.lblCodePostal.BolIsReadOnly = false;
            this.lblCodePostal.bolIsRequired = true;
            this.lblCodePostal.BolReadOnly = false;
            this.lblCodePostal.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblCodePostal.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodePostal.DataState = default(cDataState);
            this.lblCodePostal.IsActivated = false;
            this.lblCodePostal.Location = new System.Drawing.Point(0, 350);
            this.lblCodePostal.Margin = new System.Windows.Forms.Padding(0);
            this.lblCodePostal.Name = "lblCodePostal";
            this.lblCodePostal.Size = new System.Drawing.Size(308, 19);
            this.lblCodePostal.TabIndex = 37;
            // 
            // lblExtVoie
            // 
            this.lblExtVoie.AllowDrop = true;
            this.lblExtVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExtVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblExtVoie.BolIsReadOnly = false;
            this.lblExtVoie.bolIsRequired = true;
            this.lblExtVoie.BolReadOnly = false;
            this.lblExtVoie.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblExtVoie.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExtVoie.DataState = default(cDataState);
            this.lblExtVoie.IsActivated = false;
            this.lblExtVoie.Location = new System.Drawing.Point(0, 204);
            this.lblExtVoie.Margin = new System.Windows.Forms.Padding(0);
            this.lblExtVoie.Name = "lblExtVoie";
            this.lblExtVoie.Size = new System.Drawing.Size(308, 19);
            this.lblExtVoie.TabIndex = 32;
            // 
            // lblPays
            // 
            this.lblPays.AllowDrop = true;
            this.lblPays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPays.BackColor = System.Drawing.Color.Transparent;
            this.lblPays.BolIsReadOnly = false;
            this.lblPays.bolIsRequired = true;
            this.lblPays.BolReadOnly = false;
            this.lblPays.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblPays.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPays.DataState = default(cDataState);
            this.lblPays.IsActivated = false;
            this.lblPays.Location = new System.Drawing.Point(0, 398);
            this.lblPays.Margin = new System.Windows.Forms.Padding(0);
            this.lblPays.Name = "lblPays";
            this.lblPays.Size = new System.Drawing.Size(308, 19);
            this.lblPays.TabIndex = 39;
            // 
            // cbxTypeVoie
            // 
            this.cbxTypeVoie.AllowDrop = true;
            this.cbxTypeVoie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTypeVoie.BackColor = System.Drawing.Color.Transparent;
            this.cbxTypeVoie.BolIsReadOnly = false;
            this.cbxTypeVoie.bolIsRequired = true;
            this.cbxTypeVoie.BolReadOnly = false;
            this.cbxTypeVoie.ComplexDataType = ComplexDataTypeID.NULL;
            this.cbxTypeVoie.DataState = default(cDataState);
            this.cbxTypeVoie.Location = new System.Drawing.Point(0, 228);
            this.cbxTypeVoie.Name = "cbxTypeVoie";
            this.cbxTypeVoie.Size = new System.Drawing.Size(308, 22);
            this.cbxTypeVoie.TabIndex = 41;
            // 
            // lblPaysNaissance
            // 
            this.lblPaysNaissance.AllowDrop = true;
            this.lblPaysNaissance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPaysNaissance.BackColor = System.Drawing.Color.Transparent;
            this.lblPaysNaissance.BolIsReadOnly = false;
            this.lblPaysNaissance.bolIsRequired = true;
            this.lblPaysNaissance.BolReadOnly = false;
            this.lblPaysNaissance.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblPaysNaissance.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPaysNaissance.DataState = default(cDataState);
            this.lblPaysNaissance.IsActivated = false;
            this.lblPaysNaissance.Location = new System.Drawing.Point(0, 525);
            this.lblPaysNaissance.Margin = new System.Windows.Forms.Padding(0);
            this.lblPaysNaissance.Name = "lblPaysNaissance";
            this.lblPaysNaissance.Size = new System.Drawing.Size(308, 19);
            this.lblPaysNaissance.TabIndex = 44;
            // 
            // lblNumClient
            // 
            this.lblNumClient.AllowDrop = true;
            this.lblNumClient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumClient.BackColor = System.Drawing.Color.Transparent;
            this.lblNumClient.BolIsReadOnly = false;
            this.lblNumClient.bolIsRequired = true;
            this.lblNumClient.BolReadOnly = false;
            this.lblNumClient.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblNumClient.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumClient.DataState = default(cDataState);
            this.lblNumClient.IsActivated = false;
            this.lblNumClient.Location = new System.Drawing.Point(0, 128);
            this.lblNumClient.Margin = new System.Windows.Forms.Padding(0);
            this.lblNumClient.Name = "lblNumClient";
            this.lblNumClient.Size = new System.Drawing.Size(308, 19);
            this.lblNumClient.TabIndex = 34;
            // 
            // lblLocalite
            // 
            this.lblLocalite.AllowDrop = true;
            this.lblLocalite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocalite.BackColor = System.Drawing.Color.Transparent;
            this.lblLocalite.BolIsReadOnly = false;
            this.lblLocalite.bolIsRequired = true;
            this.lblLocalite.BolReadOnly = false;
            this.lblLocalite.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblLocalite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLocalite.DataState = default(cDataState);
            this.lblLocalite.IsActivated = false;
            this.lblLocalite.Location = new System.Drawing.Point(0, 374);
            this.lblLocalite.Margin = new System.Windows.Forms.Padding(0);
            this.lblLocalite.Name = "lblLocalite";
            this.lblLocalite.Size = new System.Drawing.Size(308, 19);
            this.lblLocalite.TabIndex = 38;
            // 
            // lblCommuneNaissance
            // 
            this.lblCommuneNaissance.AllowDrop = true;
            this.lblCommuneNaissance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommuneNaissance.BackColor = System.Drawing.Color.Transparent;
            this.lblCommuneNaissance.BolIsReadOnly = false;
            this.lblCommuneNaissance.bolIsRequired = true;
            this.lblCommuneNaissance.BolReadOnly = false;
            this.lblCommuneNaissance.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblCommuneNaissance.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCommuneNaissance.DataState = default(cDataState);
            this.lblCommuneNaissance.IsActivated = false;
            this.lblCommuneNaissance.Location = new System.Drawing.Point(0, 477);
            this.lblCommuneNaissance.Margin = new System.Windows.Forms.Padding(0);
            this.lblCommuneNaissance.Name = "lblCommuneNaissance";
            this.lblCommuneNaissance.Size = new System.Drawing.Size(308, 19);
            this.lblCommuneNaissance.TabIndex = 42;
            // 
            // lblLieuDit
            // 
            this.lblLieuDit.AllowDrop = true;
            this.lblLieuDit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLieuDit.BackColor = System.Drawing.Color.Transparent;
            this.lblLieuDit.BolIsReadOnly = false;
            this.lblLieuDit.bolIsRequired = true;
            this.lblLieuDit.BolReadOnly = false;
            this.lblLieuDit.ComplexDataType = ComplexDataTypeID.NULL;
            this.lblLieuDit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLieuDit.DataState = default(cDataState);
            this.lblLieuDit.IsActivated = false;
            this.lblLieuDit.Location = new System.Drawing.Point(0, 326);
            this.lblLieuDit.Margin = new System.Windows.Forms.Padding(0);
            this.lblLieuDit.Name = "lblLieuDit";
            this.lblLieuDit.Size = new System.Drawing.Size(308, 19);
            this.lblLieuDit.TabIndex = 36;
            // 
            // lblAdresse
            // 
            this.lblAdresse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdresse.Location = new System.Drawing.Point(5, 159);
            this.lblAdresse.Name = "lblAdresse";
            this.lblAdresse.Size = new System.Drawing.Size(49, 18);
            this.lblAdresse.TabIndex = 55;
            this.lblAdresse.Text = "Adresse ";
            // 
            // ucPersonnePhysique
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblAdresse);
            this.Controls.Add(this.lblLigne3);
            this.Controls.Add(this.lblLigne2);
            this.Controls.Add(this.lblPrenom3);
            this.Controls.Add(this.lblPrenom2);
            this.Controls.Add(this.lblPrenom1);
            this.Controls.Add(this.cbxCivilite);
            this.Controls.Add(this.cbxRegimeMatrimonial);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.lblNomConjoint);
            this.Controls.Add(this.lblVoie);
            this.Controls.Add(this.lblNumVoie);
            this.Controls.Add(this.lblDateNaissance);
            this.Controls.Add(this.lblDepartementNaissance);
            this.Controls.Add(this.lblNom);
            this.Controls.Add(this.lblCodePostal);
            this.Controls.Add(this.lblExtVoie);
            this.Controls.Add(this.lblPays);
            this.Controls.Add(this.cbxTypeVoie);
            this.Controls.Add(this.lblPaysNaissance);
            this.Controls.Add(this.lblNumClient);
            this.Controls.Add(this.lblLocalite);
            this.Controls.Add(this.lblCommuneNaissance);
            this.Controls.Add(this.lblLieuDit);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucPersonnePhysique";
            this.Size = new System.Drawing.Size(308, 625);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAdresse)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
