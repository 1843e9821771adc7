/*
 * Shows and edits one legal person: its name, client number, postal address, trade-register
 * situation and registration, legal category, and the date and place the statutes were filed and a
 * dissolution date. The bool constructor gives each child field its data type and title. For a
 * read-only block it then marks every child read-only; for an editable one it subscribes to four
 * events of each text label and re-raises them unchanged through this block's own public events.
 * Property setters keep the value in a backing field and push it to the matching child, and
 * serializing asks each child in turn to write itself into the node it is given.
 */
using System;
using System.Windows.Forms;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    /// <summary>
    /// Edits one legal person inside a deed, built like ucPersonnePhysique: each field is a
    /// printable child control, and this class forwards their events and asks each of them to
    /// serialize.
    /// </summary>
    public partial class ucPersonneMorale : cSerializableControl
    {
        #region ATTRIBUTES
        /// <summary>
        /// Set only by the bool constructor, and read only there, to choose between the read-only
        /// branch and the event-wiring branch; changing it later has no effect on the children.
        /// </summary>
        private bool _bolIsReadOnly = false;
        /// <summary>
        /// Last legal category position accepted, where a pick on a group header goes back to.
        /// </summary>
        private int _i32LastValideCatJurIndex = -1;
        /// <summary>
        /// Backing fields for the public properties below. The getters return these fields, not the
        /// text the child controls currently show, so they hold whatever was last passed to a
        /// setter.
        /// </summary>
        private string _strRaisonSociale;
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
        private string _strSituationRCS;
        private string _strImmatriculation;
        private string _strCategorieJuridique;
        private string _strDateDepotStatus;
        private string _strLieuDepotStatus;
        private string _strDateDissolution;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Builds only the designer layout: children get no data type, no title, no read-only flag
        /// and no event wiring, and the public events never fire. The bool overload chains here
        /// first so the children exist before it configures them.
        /// </summary>
        public ucPersonneMorale()
        {
            // Creates every child control; each later line that touches lblRaisonSociale,
            // cbxCatJur and the rest depends on this having run.
            InitializeComponent();
        }

        /// <summary>
        /// Sets each field's type and title; a read-only block subscribes to no child event.
        /// </summary>
        public ucPersonneMorale(bool pBolIsReadonly)
            : this()
        {
            // Stored before the titles are set, but only used by the branch below.
            this._bolIsReadOnly = pBolIsReadonly;

            // Each of the 18 children gets a distinct ComplexDataTypeID and its title from
            // FIELDTITLES. The shared address fields (street number through country) use IDs
            // without the PARTIE_ prefix, while the fields proper to a party use PARTIE_ IDs.
            this.lblRaisonSociale.ComplexDataType = ComplexDataTypeID.PARTIE_RAISONSOCIALE;
            this.lblRaisonSociale.LabelTitre.Text = FIELDTITLES.RAISONSOCIALE;

            this.lblNumClient.ComplexDataType = ComplexDataTypeID.PARTIE_NUMCLIENT;
            this.lblNumClient.LabelTitre.Text = FIELDTITLES.NUMCLIENT;

            this.lblNumVoie.ComplexDataType = ComplexDataTypeID.NUMVOIE;
            this.lblNumVoie.LabelTitre.Text = FIELDTITLES.NUMVOIE;

            this.lblExtVoie.ComplexDataType = ComplexDataTypeID.EXTVOIE;
            this.lblExtVoie.LabelTitre.Text = FIELDTITLES.EXTVOIE;

            // The street type is a combo box, not a label, so it is configured here like the
            // others but gets no event subscriptions below.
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

            // Trade-register situation and, further down, legal category are also combo boxes;
            // like the street type they are titled and typed here but not wired below.
            this.cbxSituationRCS.ComplexDataType = ComplexDataTypeID.PARTIE_SITUATIONRCS;
            this.cbxSituationRCS.LabelTitre.Text = FIELDTITLES.SITUATIONRCS;

            this.lblImmatriculation.ComplexDataType = ComplexDataTypeID.PARTIE_IMMATRICULATION;
            this.lblImmatriculation.LabelTitre.Text = FIELDTITLES.IMMATRICULATION;

            this.cbxCatJur.ComplexDataType = ComplexDataTypeID.PARTIE_CATEGORYJURIDIQUE;
            this.cbxCatJur.LabelTitre.Text = FIELDTITLES.CATEGORIEJURIDIQUE;

            this.lblDateDepotStatus.ComplexDataType = ComplexDataTypeID.PARTIE_DATEDEPOTSTATUS;
            this.lblDateDepotStatus.LabelTitre.Text = FIELDTITLES.DATEDEPOTSTATUS;

            this.lblLieuDepotStatus.ComplexDataType = ComplexDataTypeID.PARTIE_LIEUDEPOTSTATUS;
            this.lblLieuDepotStatus.LabelTitre.Text = FIELDTITLES.LIEUDEPOTSTATUS;

            this.lblDateDissolution.ComplexDataType = ComplexDataTypeID.PARTIE_DATEDISSOLUTION;
            this.lblDateDissolution.LabelTitre.Text = FIELDTITLES.DATEDISSOLUTION;

            // Exactly one branch runs: either all children become read-only, or the text labels
            // get their handlers. A block never has both.
            if (this._bolIsReadOnly)
            {
                this.OnPersonneMoraleEnter = null;

                // All 18 children get the flag, the three combo boxes included, so nothing inside
                // the block stays editable.
                this.lblRaisonSociale.BolIsReadOnly = this._bolIsReadOnly;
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
                this.cbxSituationRCS.BolIsReadOnly = this._bolIsReadOnly;
                this.lblImmatriculation.BolIsReadOnly = this._bolIsReadOnly;
                this.cbxCatJur.BolIsReadOnly = this._bolIsReadOnly;
                this.lblDateDepotStatus.BolIsReadOnly = this._bolIsReadOnly;
                this.lblLieuDepotStatus.BolIsReadOnly = this._bolIsReadOnly;
                this.lblDateDissolution.BolIsReadOnly = this._bolIsReadOnly;
            }
            else
            {
                // Only the 15 text labels are wired, each with the same four handlers;
                // cbxTypeVoie, cbxSituationRCS and cbxCatJur subscribe to nothing, so none of
                // their events reach this block's listeners. Each subscription runs once per
                // constructor call, so no handler fires twice.
                this.lblRaisonSociale.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblRaisonSociale.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblRaisonSociale.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblRaisonSociale.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblNumClient.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblNumClient.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblNumClient.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblNumClient.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblNumVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblNumVoie.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblNumVoie.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblNumVoie.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblExtVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblExtVoie.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblExtVoie.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblExtVoie.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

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

                this.lblImmatriculation.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblImmatriculation.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblImmatriculation.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblImmatriculation.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblDateDepotStatus.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblDateDepotStatus.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblDateDepotStatus.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblDateDepotStatus.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblLieuDepotStatus.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblLieuDepotStatus.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblLieuDepotStatus.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblLieuDepotStatus.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblDateDissolution.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                this.lblDateDissolution.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                this.lblDateDissolution.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                this.lblDateDissolution.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);
            }
        }
        #endregion

        #region METHODS
        #region OnSerializableControl
        /// <summary>
        /// Text-enter relay. The sender passed on is the child that raised the event, not this
        /// block, and fieldType comes straight from the child, so listeners tell fields apart by
        /// it.
        /// </summary>
        public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, string text);
        public event TextEnterHandler OnPersonneMoraleEnter;
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            // The null check lets a block with no outside subscriber ignore child events instead
            // of throwing on a null delegate.
            if (this.OnPersonneMoraleEnter != null)
                this.OnPersonneMoraleEnter(sender, fieldType, text);
        }

        /// <summary>
        /// Label-click relay; the child control and its EventArgs are passed through unchanged.
        /// </summary>
        public delegate void ClickLabelHandler(object sender, EventArgs e);
        public event ClickLabelHandler OnPersonneMoraleLabelClick;
        private void OnClickLabel(object sender, EventArgs e)
        {
            if (this.OnPersonneMoraleLabelClick != null)
                this.OnPersonneMoraleLabelClick(sender, e);
        }

        /// <summary>
        /// Arrow-click relay, built the same way as the label-click one: the child is the sender,
        /// and nothing fires when no one has subscribed.
        /// </summary>
        public delegate void ClickArrowHandler(object sender, EventArgs e);
        public event ClickArrowHandler OnPersonneMoraleArrowClick;
        private void OnClickArrow(object sender, EventArgs e)
        {
            if (this.OnPersonneMoraleArrowClick != null)
                this.OnPersonneMoraleArrowClick(sender, e);
        }

        /// <summary>
        /// Delete relay. Its sender is typed as ucPrintableLabel, matching the label handler it is
        /// attached to, so combo boxes cannot raise it here.
        /// </summary>
        public delegate void DeleteValueHandler(ucPrintableLabel sender, ComplexDataTypeID pTypeField);
        public event DeleteValueHandler OnDeleteValueLine;
        private void OnDeleteValue(ucPrintableLabel sender, ComplexDataTypeID pDataType)
        {
            if (this.OnDeleteValueLine != null)
                this.OnDeleteValueLine(sender, pDataType);
        }
        #endregion

        #region getters and setters
        /// <summary>
        /// Every text setter follows one pattern: store the value, show it in the child's value
        /// label, and attach it as that label's tooltip so the whole text can be read on hover. A
        /// null value is passed to both unchanged.
        /// </summary>
        public string StrRaisonSociale
        {
            get { return _strRaisonSociale; }
            set
            {
                _strRaisonSociale = value;
                this.lblRaisonSociale.LabelValueText = _strRaisonSociale;
                this.toolTip1.SetToolTip(this.lblRaisonSociale.LabelValue, _strRaisonSociale);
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
        /// As in ucPersonnePhysique, a null value is kept but leaves the combo box as it was.
        /// </summary>
        public string StrTypeVoie
        {
            get { return _strTypeVoie; }
            set
            {
                _strTypeVoie = value;
                // Unlike the text setters, the combo setters attach no tooltip. A non-null value
                // is handed to the combo box to pick the matching item.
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

        /// <summary>
        /// As in ucPersonnePhysique, a null value is kept but leaves the combo box as it was.
        /// </summary>
        public string StrSituationRCS
        {
            get { return _strSituationRCS; }
            set
            {
                _strSituationRCS = value;
                // Same as the street type: the value is stored even when null, and only a non-null
                // value reaches the combo box.
                if (value != null)
                    this.cbxSituationRCS.SetItemFromString(value);
            }
        }

        public string StrImmatriculation
        {
            get { return _strImmatriculation; }
            set
            {
                _strImmatriculation = value;
                this.lblImmatriculation.LabelValueText = _strImmatriculation;
                this.toolTip1.SetToolTip(this.lblImmatriculation.LabelValue, _strImmatriculation);
            }
        }

        /// <summary>
        /// As in ucPersonnePhysique, a null value is kept but leaves the combo box as it was.
        /// </summary>
        public string StrCategorieJuridique
        {
            get { return _strCategorieJuridique; }
            set
            {
                _strCategorieJuridique = value;
                // Same rule for the legal category. This setter does not touch
                // LastValideCatJurIndex, so that index stays where its own setter last put it.
                if (value != null)
                    this.cbxCatJur.SetItemFromString(value);
            }
        }

        public string StrDateDepotStatus
        {
            get { return _strDateDepotStatus; }
            set
            {
                _strDateDepotStatus = value;
                this.lblDateDepotStatus.LabelValueText = _strDateDepotStatus;
                this.toolTip1.SetToolTip(this.lblDateDepotStatus.LabelValue, _strDateDepotStatus);
            }
        }

        public string StrLieuDepotStatus
        {
            get { return _strLieuDepotStatus; }
            set
            {
                _strLieuDepotStatus = value;
                this.lblLieuDepotStatus.LabelValueText = _strLieuDepotStatus;
                this.toolTip1.SetToolTip(this.lblLieuDepotStatus.LabelValue, _strLieuDepotStatus);
            }
        }

        public string StrDateDissolution
        {
            get { return _strDateDissolution; }
            set
            {
                _strDateDissolution = value;
                this.lblDateDissolution.LabelValueText = _strDateDissolution;
                this.toolTip1.SetToolTip(this.lblDateDissolution.LabelValue, _strDateDissolution);
            }
        }

        /// <summary>
        /// Returns the child combo box itself. Because this block relays none of its events,
        /// outside code can only reach its items or selection through this reference.
        /// </summary>
        public ucPrintableCombobox ComboTypeVoie
        {
            get { return cbxTypeVoie; }
        }

        public ucPrintableCombobox ComboSituationRCS
        {
            get { return cbxSituationRCS; }
        }

        public ucPrintableCombobox ComboCatJur
        {
            get { return cbxCatJur; }
        }

        /// <summary>
        /// Stored and returned unchanged; nothing in this class reads or updates it besides this
        /// property. It starts at -1, the WinForms value for no selected position.
        /// </summary>
        public int LastValideCatJurIndex
        {
            get { return _i32LastValideCatJurIndex; }
            set { _i32LastValideCatJurIndex = value; }
        }

        /// <summary>
        /// Every text label gets the parent section as its Tag; the combo boxes are not tagged.
        /// </summary>
        public void SetLabelSectionParent(DSSection pSectionParent)
        {
            // Every text label gets the same section object as its Tag, replacing any earlier Tag;
            // passing null clears them all. The combo boxes keep whatever Tag they had.
            lblRaisonSociale.Tag = pSectionParent;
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
            lblImmatriculation.Tag = pSectionParent;
            lblDateDepotStatus.Tag = pSectionParent;
            lblLieuDepotStatus.Tag = pSectionParent;
            lblDateDissolution.Tag = pSectionParent;
        }
        #endregion

        #region Node Serializing
        /// <summary>
        /// Used only as a holder for constants. Each title ends in " : " because the constructor
        /// places it before the field value in the child's title label.
        /// </summary>
        private struct FIELDTITLES
        {
            public const string RAISONSOCIALE = "Raison sociale : ";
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
            public const string SITUATIONRCS = "Situation RCS : ";
            public const string IMMATRICULATION = "Immatriculation : ";
            public const string CATEGORIEJURIDIQUE = "Catégorie juridique : ";
            public const string DATEDEPOTSTATUS = "Date de dépôt des statuts : ";
            public const string LIEUDEPOTSTATUS = "Lieu de dépôt des statuts : ";
            public const string DATEDISSOLUTION = "Date de dissolution : ";
        }

        /// <summary>
        /// A fixed name returned to the serialization base class for this block. The individual
        /// field values are written by the children, not under this name.
        /// </summary>
        public override string TagName
        {
            get { return "blocWithBorder"; }
        }

        /// <summary>
        /// Children are written in on-screen order, top to bottom.
        /// </summary>
        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {
            // Every one of the 18 children, combo boxes included, writes itself into the same
            // node, so the order of these calls is the order of the output; moving a line reorders
            // the output. Nothing here checks the read-only flag, so read-only and editable blocks
            // produce the same structure.
            this.lblRaisonSociale.Serialize(pSerialisedNode);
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
            this.cbxSituationRCS.Serialize(pSerialisedNode);
            this.lblImmatriculation.Serialize(pSerialisedNode);
            this.cbxCatJur.Serialize(pSerialisedNode);
            this.lblDateDepotStatus.Serialize(pSerialisedNode);
            this.lblLieuDepotStatus.Serialize(pSerialisedNode);
            this.lblDateDissolution.Serialize(pSerialisedNode);
        }
        #endregion
        #endregion
    }
}
