/*
 * Shows and serializes one property block of a free-form deed: a number, a nature combo, a
 * multi-line address, a description and four sub-repeaters, all stacked in a top-down
 * FlowLayoutPanel. The read-only constructor assigns each child its ComplexDataTypeID and title,
 * then either locks every child or wires the editable ones so their text-entry, label-click,
 * arrow-click and delete events are re-raised through this control's own events. Callers push
 * values in through the Str* properties, which cache the string and refresh the child's display
 * and tooltip. On serialization each child writes itself into the same XML node in a fixed order,
 * under the tag "blocWithBorder".
 */
namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using CyteNor.Common.Xml;
    using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
    using CyteNor.Teleacte.Base.BAL.Enums;
    using Telerik.WinControls.UI;

    public class ucImmeubleActe : cSerializableControl
    {
        /// <summary>
        /// Raised when an editable child reports text entry; the sender is the child control
        /// itself, not this block, and fieldType is the ComplexDataTypeID assigned to that child in
        /// the constructor.
        /// </summary>
        public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, string text);
        public event TextEnterHandler OnImmeubleEnter;

        /// <summary>
        /// Raised when an editable child's label is clicked; the sender is the clicked child, and
        /// it fires only for children wired in the editable branch of the constructor.
        /// </summary>
        public delegate void ClickLabelHandler(object sender, EventArgs e);
        public event ClickLabelHandler OnImmeubleLabelClick;

        /// <summary>
        /// Raised when an editable child's arrow is clicked, passing the child as sender, so a
        /// subscriber can tell which field was targeted.
        /// </summary>
        public delegate void ClickArrowHandler(object sender, EventArgs e);
        public event ClickArrowHandler OnImmeubleArrowClick;

        /// <summary>
        /// Raised when a value is deleted from a label; only NumVoie, ExtVoie, Voie, Ligne2,
        /// Ligne3, LieuDit and CodePostal are wired to it, so Numero, Localite and Pays never raise
        /// it.
        /// </summary>
        public delegate void DeleteValueHandler(ucPrintableLabel sender, ComplexDataTypeID pTypeField);
        public event DeleteValueHandler OnDeleteValueLine;

        /// <summary>
        /// Cached values for the Str* properties; they change only through the setters, so a getter
        /// returns the last value pushed in, not whatever the child control currently shows.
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

        /// <summary>
        /// Set once by the read-only constructor and reused by GetControl, so a copy built from
        /// this block keeps the same mode.
        /// </summary>
        private bool _bolIsReadonly = false;

        /// <summary>
        /// Runs only the designer layout: every child keeps ComplexDataType NULL, no title text is
        /// set and no child event is wired, so none of this control's events can fire from an
        /// instance built this way.
        /// </summary>
        public ucImmeubleActe()
        {
            InitializeComponent();
        }

        public ucImmeubleActe(bool pBolIsReadonly)
            : this()
        {
            _bolIsReadonly = pBolIsReadonly;

            // Renseignement de caractéristiques des différents champs libres :
            // 1 - Le complexDataType  --> Type du champ libre
            // 2 - Le libellé          --> ATTENTION FAIRE EN SORTE QUE LES WIDTH DONNEES AUX CHAMPS LIBRES
            // SOIT LARGE PLICILE POUR LE CALCUL DES WIDTHS DE COLONNE GRIDVIEW
            // 3 - Le Readonly (Pour ceux qui sont Readonly, ne pas définir d'evenements)
            #region
            lblNumero.ComplexDataType = ComplexDataTypeID.IMMEUBLE_NUMERO;
            // Titles come from FIELDTITLES; the child's ComplexDataType set just above is what
            // later reaches subscribers as fieldType.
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
            #endregion

            #region Paramétrage des champs en readOnly à False
            // The nature combo takes the flag first, but the editable branch below sets it to true
            // again, so it ends up read-only whichever flag is passed.
            cbxNature.BolIsReadOnly = _bolIsReadonly;

            // In read-only mode every field, the text area and all four repeaters are locked, and
            // no child handler is attached, so none of the four forwarding events can fire.
            if (_bolIsReadonly)
            {
                OnImmeubleEnter = null;

                // Paramétrage readOnly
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
                repeaterDroitAcquereur.BolIsReadOnly = _bolIsReadonly;
            }
            else
            {
                // Lancement Des evenements des labels cliquables
                #region
                lblNumero.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblNumero.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                lblNumero.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);

                // Overrides the assignment made before the branch: in editable mode the nature
                // combo is still read-only and gets no handlers.
                cbxNature.BolIsReadOnly = true;

                lblNumVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblNumVoie.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                lblNumVoie.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                //on s'assure que l'évenement sur le delete est bien instancié...
                lblNumVoie.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                lblExtVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblExtVoie.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                lblExtVoie.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                //on s'assure que l'évenement sur le delete est bien instancié...
                lblExtVoie.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                // The street-type combo only forwards text entry; it has no label-click,
                // arrow-click or delete wiring.
                cbxTypeVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);

                lblVoie.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblVoie.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                lblVoie.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                //on s'assure que l'évenement sur le delete est bien instancié...
                lblVoie.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                lblLigne2.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblLigne2.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                lblLigne2.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                //on s'assure que l'évenement sur le delete est bien instancié...
                lblLigne2.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                lblLigne3.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblLigne3.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                lblLigne3.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                //on s'assure que l'évenement sur le delete est bien instancié...
                lblLigne3.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);


                lblLieuDit.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblLieuDit.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                lblLieuDit.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                //on s'assure que l'évenement sur le delete est bien instancié...
                lblLieuDit.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                lblCodePostal.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                lblCodePostal.OnSerializableControlLabelClick += new LabelClick(OnClickLabel);
                lblCodePostal.OnSerializableControlArrowClick += new ArrowClick(OnClickArrow);
                //on s'assure que l'évenement sur le delete est bien instancié...
                lblCodePostal.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                // Localite and Pays stay editable (false) but get no handlers here, so they raise
                // none of this control's events.
                lblLocalite.BolIsReadOnly = _bolIsReadonly;
                lblPays.BolIsReadOnly = _bolIsReadonly;

                // The description area only forwards text entry, like the street-type combo.
                taDescription.OnSerializableControlTextEnter += new OnTextEnter(composantTextEnter);
                #endregion
            }
            #endregion

        }

        #region évènements de remontée d'information
        /// <summary>
        /// Re-raises the child's text entry unchanged; the null check skips the call when no one
        /// subscribes, which is the case in read-only mode.
        /// </summary>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            if (OnImmeubleEnter != null)
                OnImmeubleEnter(sender, fieldType, text);
        }

        /// <summary>
        /// Keeps this control 20 pixels taller than the flow panel and leaves its width alone;
        /// since the panel auto-sizes to its children, adding rows to a repeater grows it, e.g. a
        /// panel that reaches 600 px makes this control 620 px high.
        /// </summary>
        private void flpContainer_SizeChanged(object sender, EventArgs e)
        {
            //modif 12/02/2009 : resize automatique de la hauteur
            this.Size = new Size(this.Size.Width, flpContainer.Size.Height + 20);
        }

        /// <summary>
        /// Forwards a child label click with the child as sender, so the subscriber sees which
        /// field was clicked.
        /// </summary>
        private void OnClickLabel(object sender, EventArgs e)
        {
            if (OnImmeubleLabelClick != null)
                OnImmeubleLabelClick(sender, e);
        }

        /// <summary>
        /// Forwards a child arrow click with the original sender and event args.
        /// </summary>
        private void OnClickArrow(object sender, EventArgs e)
        {
            if (OnImmeubleArrowClick != null)
                OnImmeubleArrowClick(sender, e);
        }

        /// <summary>
        /// Passes on the deleting label and its data type so the subscriber can clear the matching
        /// stored value.
        /// </summary>
        private void OnDeleteValue(ucPrintableLabel sender, ComplexDataTypeID pDataType)
        {
            if (OnDeleteValueLine != null)
                OnDeleteValueLine(sender, pDataType);
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Each address setter follows the same path: cache the string, show it in the child label,
        /// and repeat it as the tooltip on the label's value part, so long values stay readable
        /// when the label is narrow.
        /// </summary>
        public string StrNumero
        {
            get { return _strNumero; }
            set
            {
                _strNumero = value;
                lblNumero.LabelValueText = _strNumero;
                //ajout tooltip 05/06/2009
                toolTip1.SetToolTip(lblNumero.LabelValue, _strNumero);
            }
        }

        public string StrNature
        {
            get { return _strNature; }
            set
            {
                _strNature = value;
                // A null value leaves the combo showing whatever it showed before while the cached
                // field becomes null; a non-null value is matched to an item by SetItemFromString.
                if (value != null)
                    // Affichage de ce qu'on a en base.
                    cbxNature.SetItemFromString(value);     
            }
        }

        public string StrNumVoie
        {
            get { return _strNumVoie; }
            set
            {
                _strNumVoie = value;;
                lblNumVoie.LabelValueText = _strNumVoie;
                //ajout tooltip 05/06/2009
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
                //ajout tooltip 05/06/2009
                toolTip1.SetToolTip(lblExtVoie.LabelValue, _strExtVoie);
            }
        }

        public string StrTypeVoie
        {
            get { return _strTypeVoie; }
            set
            {
                _strTypeVoie = value;
                // Same null rule as StrNature: only a non-null value changes the combo's
                // selection.
                if (value != null)
                    // Affichage de ce qu'on a en base.
                    cbxTypeVoie.SetItemFromString(value);     
            }
        }

        public string StrVoie
        {
            get { return _strVoie; }
            set
            {
                _strVoie = value;
                lblVoie.LabelValueText = _strVoie;
                //ajout tooltip 05/06/2009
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
                //ajout tooltip 05/06/2009
                toolTip1.SetToolTip(lblLigne2.LabelValue, _strLigne2);
            }
        }

        public string StrLigne3
        {
            get { return _strLigne3; }
            set
            {
                _strLigne3 = value;
                lblLigne3.LabelValueText = _strLigne3;
                //ajout tooltip 05/06/2009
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
                //ajout tooltip 05/06/2009
                toolTip1.SetToolTip(lblLieuDit.LabelValue, _strLieuDit);
            }
        }

        public string StrCodePostal
        {
            get { return _strCodePostal; }
            set
            {
                _strCodePostal = value;
                lblCodePostal.LabelValueText = _strCodePostal;
                //ajout tooltip 05/06/2009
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
                //ajout tooltip 05/06/2009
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
                //ajout tooltip 05/06/2009
                toolTip1.SetToolTip(lblPays.LabelValue, _strPays);
            }
        }

        public string StrDescription
        {
            get { return _strDescription; }
            set
            {
                _strDescription = value;
                // Unlike the labels, the text area's value is written straight to LabelValue.Text
                // rather than through a LabelValueText property.
                taDescription.LabelValue.Text = _strDescription;
                //ajout tooltip 05/06/2009
                toolTip1.SetToolTip(taDescription.LabelValue, _strDescription);
            }
        }

        /// <summary>
        /// Setting this only replaces the field that the constructor, StrNature and OnSerializing
        /// use; it does not add the new combo to flpContainer or wire any handler on it.
        /// </summary>
        public ucPrintableCombobox ComboNature
        {
            get { return cbxNature; }
            set { cbxNature = value; }
        }

        public ucPrintableCombobox ComboTypeVoie
        {
            get { return cbxTypeVoie; }
            set { cbxTypeVoie = value; }
        }

        /// <summary>
        /// The repeater properties have no setter, so callers fill the existing repeaters but
        /// cannot swap them out.
        /// </summary>
        public ucPrintableSubRepeater LotRepeater
        {
            get { return repeaterLots; }
        }

        public ucPrintableSubRepeater VolumeCadastreRepeater
        {
            get { return repeaterVolumeCadastre; }
        }

        public ucPrintableSubRepeater DroitAcquereurRepeater
        {
            get { return repeaterDroitAcquereur; }
        }

        public ucPrintableSubRepeater AutresFormalitesPublieesRepeater
        {
            get { return repeaterAutresFormalitesPubliees; }
        }

        /// <summary>
        /// Controls added to this panel make it grow, and through flpContainer_SizeChanged that
        /// grows this control too.
        /// </summary>
        public FlowLayoutPanel PanelContainer
        {
            get { return this.flpContainer; }
        }

        #endregion

        /// <summary>
        /// Builds a new ucImmeuble carrying this block's read-only flag; no entered value is copied
        /// to it.
        /// </summary>
        public cSerializableControl GetControl()
        {
            return new ucImmeuble(_bolIsReadonly);
        }

        /// <summary>
        /// Stores the parent section in the Tag of the ten address and number labels only; the
        /// combos, the text area and the repeaters do not receive it.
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
        /// Name of the XML element the base serializer creates for this block; the children are
        /// written inside it by OnSerializing.
        /// </summary>
        public override string TagName
        {
            get
            {
                return "blocWithBorder";
            }
        }

        /// <summary>
        /// Each child appends itself to the same node in this order, which matches the order shown
        /// in the flow panel; the plain address heading lblAdresse is not serialized.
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
            repeaterDroitAcquereur.Serialize(pSerialisedNode);
            repeaterAutresFormalitesPubliees.Serialize(pSerialisedNode);
        }


        /// <summary>
        /// Display titles shown by the children; the field widths are meant to fit these strings.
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

        #region Composants
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds toolTip1, created with it in InitializeComponent, so disposing
            // components also disposes the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // lblAdresse is not registered in components, so it is disposed here directly.
            if (disposing)
                lblAdresse.Dispose();
            // Runs last so the container-owned components and lblAdresse are released before the
            // base control tears down its children.
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Designer layout: the flow panel stacks its children top-down without wrapping and grows
        /// and shrinks with them, which is what triggers flpContainer_SizeChanged; every field here
        /// starts with ComplexDataType NULL until the read-only constructor assigns the real types.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPays = new ucPrintableLabel();
            this.lblLocalite = new ucPrintableLabel();
            this.lblCodePostal = new ucPrintableLabel();
            this.lblLieuDit = new ucPrintableLabel();
            this.lblVoie = new ucPrintableLabel();
            this.lblNumVoie = new ucPrintableLabel();
            this.lblExtVoie = new ucPrintableLabel();
            this.ucPrintableRepeater1 = new ucPrintableSubRepeater();
            this.lblAdresse = new Telerik.WinControls.UI.RadLabel();
            this.cbxTypeVoie = new ucPrintableCombobox();
            this.lblLigne3 = new ucPrintableLabel();
            this.lblLigne2 = new ucPrintableLabel();
            this.lblNumero = new ucPrintableLabel();
            this.cbxNature = new ucPrintableCombobox();
            this.flpContainer = new FlowLayoutPanel();
            this.repeaterVolumeCadastre = new ucPrintableSubRepeater();
            this.repeaterLots = new ucPrintableSubRepeater();
            this.taDescription = new ucPrintableTextArea();
            this.repeaterDroitAcquereur = new ucPrintableSubRepeater();
            this.repeaterAutresFormalitesPubliees = new ucPrintableSubRepeater();
            this.toolTip1 = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lblAdresse)).BeginInit();
            this.flpContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPays
            // 
            this.lblPays.AllowDrop = true;
            this.lblPays.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.lblPays.BackColor = System.Drawing.Color.Transparent;
            this.lblPays.BolIsReadOnly = false;
            this.lblPays.bolIsRequired = true;
            this.lblPays.BolReadOnly = false;
            this.lblPays.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblPays.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPays.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblPays.IsActivated = false;
            this.lblPays.Location = new System.Drawing.Point(0, 269);
            this.lblPays.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblPays.Name = "lblPays";
            this.lblPays.Size = new System.Drawing.Size(312, 19);
            this.lblPays.TabIndex = 12;
            // 
            // lblLocalite
            // 
            this.lblLocalite.AllowDrop = true;
            this.lblLocalite.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.lblLocalite.BackColor = System.Drawing.Color.Transparent;
            this.lblLocalite.BolIsReadOnly = false;
            this.lblLocalite.bolIsRequired = true;
            this.lblLocalite.BolReadOnly = false;
            this.lblLocalite.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblLocalite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLocalite.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblLocalite.IsActivated = false;
            this.lblLocalite.Location = new System.Drawing.Point(0, 248);
            this.lblLocalite.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblLocalite.Name = "lblLocalite";
            this.lblLocalite.Size = new System.Drawing.Size(312, 19);
            this.lblLocalite.TabIndex = 11;
            // 
            // lblCodePostal
            // 
            this.lblCodePostal.AllowDrop = true;
            this.lblCodePostal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.lblCodePostal.BackColor = System.Drawing.Color.Transparent;
            this.lblCodePostal.BolIsReadOnly = false;
            this.lblCodePostal.bolIsRequired = true;
            this.lblCodePostal.BolReadOnly = false;
            this.lblCodePostal.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblCodePostal.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodePostal.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblCodePostal.IsActivated = false;
            this.lblCodePostal.Location = new System.Drawing.Point(0, 227);
            this.lblCodePostal.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblCodePostal.Name = "lblCodePostal";
            this.lblCodePostal.Size = new System.Drawing.Size(312, 19);
            this.lblCodePostal.TabIndex = 10;
            // 
            // lblLieuDit
            // 
            this.lblLieuDit.AllowDrop = true;
            this.lblLieuDit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.lblLieuDit.BackColor = System.Drawing.Color.Transparent;
            this.lblLieuDit.BolIsReadOnly = false;
            this.lblLieuDit.bolIsRequired = true;
            this.lblLieuDit.BolReadOnly = false;
            this.lblLieuDit.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblLieuDit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLieuDit.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblLieuDit.IsActivated = false;
            this.lblLieuDit.Location = new System.Drawing.Point(0, 206);
            this.lblLieuDit.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblLieuDit.Name = "lblLieuDit";
            this.lblLieuDit.Size = new System.Drawing.Size(312, 19);
            this.lblLieuDit.TabIndex = 9;
            // 
            // lblVoie
            // 
            this.lblVoie.AllowDrop = true;
            this.lblVoie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.lblVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblVoie.BolIsReadOnly = false;
            this.lblVoie.bolIsRequired = true;
            this.lblVoie.BolReadOnly = false;
            this.lblVoie.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblVoie.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVoie.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblVoie.IsActivated = false;
            this.lblVoie.Location = new System.Drawing.Point(0, 143);
            this.lblVoie.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblVoie.Name = "lblVoie";
            this.lblVoie.Size = new System.Drawing.Size(312, 19);
            this.lblVoie.TabIndex = 7;
            // 
            // lblNumVoie
            // 
            this.lblNumVoie.AllowDrop = true;
            this.lblNumVoie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.lblNumVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblNumVoie.BolIsReadOnly = false;
            this.lblNumVoie.bolIsRequired = true;
            this.lblNumVoie.BolReadOnly = false;
            this.lblNumVoie.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblNumVoie.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumVoie.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblNumVoie.IsActivated = false;
            this.lblNumVoie.Location = new System.Drawing.Point(0, 77);
            this.lblNumVoie.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblNumVoie.Name = "lblNumVoie";
            this.lblNumVoie.Size = new System.Drawing.Size(312, 19);
            this.lblNumVoie.TabIndex = 5;
            // 
            // lblExtVoie
            // 
            this.lblExtVoie.AllowDrop = true;
            this.lblExtVoie.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.lblExtVoie.BackColor = System.Drawing.Color.Transparent;
            this.lblExtVoie.BolIsReadOnly = false;
            this.lblExtVoie.bolIsRequired = true;
            this.lblExtVoie.BolReadOnly = false;
            this.lblExtVoie.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblExtVoie.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExtVoie.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblExtVoie.IsActivated = false;
            this.lblExtVoie.Location = new System.Drawing.Point(0, 98);
            this.lblExtVoie.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblExtVoie.Name = "lblExtVoie";
            this.lblExtVoie.Size = new System.Drawing.Size(312, 19);
            this.lblExtVoie.TabIndex = 4;
            // 
            // ucPrintableRepeater1
            // 
            this.ucPrintableRepeater1.AutoSize = true;
            this.ucPrintableRepeater1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPrintableRepeater1.BackColor = System.Drawing.Color.Transparent;
            this.ucPrintableRepeater1.BolIsReadOnly = false;
            this.ucPrintableRepeater1.bolIsRequired = true;
            this.ucPrintableRepeater1.BolReadOnly = false;
            this.ucPrintableRepeater1.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.ucPrintableRepeater1.Location = new System.Drawing.Point(3, 34);
            this.ucPrintableRepeater1.Name = "ucPrintableRepeater1";
            this.ucPrintableRepeater1.ObjectType = null;
            this.ucPrintableRepeater1.Size = new System.Drawing.Size(252, 58);
            this.ucPrintableRepeater1.TabIndex = 19;
            this.ucPrintableRepeater1.Title = "Type";
            // 
            // lblAdresse
            // 
            this.lblAdresse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdresse.Location = new System.Drawing.Point(0, 57);
            this.lblAdresse.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.lblAdresse.Name = "lblAdresse";
            this.lblAdresse.Size = new System.Drawing.Size(51, 18);
            this.lblAdresse.TabIndex = 14;
            this.lblAdresse.Text = "Adresse :";
            // 
            // cbxTypeVoie
            // 
            this.cbxTypeVoie.AllowDrop = true;
            this.cbxTypeVoie.BackColor = System.Drawing.Color.Transparent;
            this.cbxTypeVoie.BolIsReadOnly = false;
            this.cbxTypeVoie.bolIsRequired = true;
            this.cbxTypeVoie.BolReadOnly = false;
            this.cbxTypeVoie.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.cbxTypeVoie.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.cbxTypeVoie.Location = new System.Drawing.Point(0, 119);
            this.cbxTypeVoie.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.cbxTypeVoie.Name = "cbxTypeVoie";
            this.cbxTypeVoie.Size = new System.Drawing.Size(312, 22);
            this.cbxTypeVoie.TabIndex = 13;
            // 
            // lblLigne3
            // 
            this.lblLigne3.AllowDrop = true;
            this.lblLigne3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.lblLigne3.BackColor = System.Drawing.Color.Transparent;
            this.lblLigne3.BolIsReadOnly = false;
            this.lblLigne3.bolIsRequired = true;
            this.lblLigne3.BolReadOnly = false;
            this.lblLigne3.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblLigne3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLigne3.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblLigne3.IsActivated = false;
            this.lblLigne3.Location = new System.Drawing.Point(0, 185);
            this.lblLigne3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblLigne3.Name = "lblLigne3";
            this.lblLigne3.Size = new System.Drawing.Size(312, 19);
            this.lblLigne3.TabIndex = 30;
            // 
            // lblLigne2
            // 
            this.lblLigne2.AllowDrop = true;
            this.lblLigne2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.lblLigne2.BackColor = System.Drawing.Color.Transparent;
            this.lblLigne2.BolIsReadOnly = false;
            this.lblLigne2.bolIsRequired = true;
            this.lblLigne2.BolReadOnly = false;
            this.lblLigne2.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblLigne2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLigne2.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblLigne2.IsActivated = false;
            this.lblLigne2.Location = new System.Drawing.Point(0, 164);
            this.lblLigne2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblLigne2.Name = "lblLigne2";
            this.lblLigne2.Size = new System.Drawing.Size(312, 19);
            this.lblLigne2.TabIndex = 29;
            // 
            // lblNumero
            // 
            this.lblNumero.AllowDrop = true;
            this.lblNumero.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.lblNumero.BackColor = System.Drawing.Color.Transparent;
            this.lblNumero.BolIsReadOnly = false;
            this.lblNumero.bolIsRequired = true;
            this.lblNumero.BolReadOnly = false;
            this.lblNumero.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.lblNumero.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumero.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.lblNumero.IsActivated = false;
            this.lblNumero.Location = new System.Drawing.Point(0, 0);
            this.lblNumero.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(312, 19);
            this.lblNumero.TabIndex = 26;
            // 
            // cbxNature
            // 
            this.cbxNature.AllowDrop = true;
            this.cbxNature.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.cbxNature.BackColor = System.Drawing.Color.Transparent;
            this.cbxNature.BolIsReadOnly = false;
            this.cbxNature.bolIsRequired = true;
            this.cbxNature.BolReadOnly = false;
            this.cbxNature.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.cbxNature.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.cbxNature.Location = new System.Drawing.Point(0, 21);
            this.cbxNature.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.cbxNature.Name = "cbxNature";
            this.cbxNature.Size = new System.Drawing.Size(312, 22);
            this.cbxNature.TabIndex = 22;
            // 
            // flpContainer
            // 
            this.flpContainer.AllowDrop = true;
            this.flpContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                        | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flpContainer.AutoSize = true;
            this.flpContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpContainer.Controls.Add(this.lblNumero);
            this.flpContainer.Controls.Add(this.cbxNature);
            this.flpContainer.Controls.Add(this.lblAdresse);
            this.flpContainer.Controls.Add(this.lblNumVoie);
            this.flpContainer.Controls.Add(this.lblExtVoie);
            this.flpContainer.Controls.Add(this.cbxTypeVoie);
            this.flpContainer.Controls.Add(this.lblVoie);
            this.flpContainer.Controls.Add(this.lblLigne2);
            this.flpContainer.Controls.Add(this.lblLigne3);
            this.flpContainer.Controls.Add(this.lblLieuDit);
            this.flpContainer.Controls.Add(this.lblCodePostal);
            this.flpContainer.Controls.Add(this.lblLocalite);
            this.flpContainer.Controls.Add(this.lblPays);
            this.flpContainer.Controls.Add(this.repeaterVolumeCadastre);
            this.flpContainer.Controls.Add(this.repeaterLots);
            this.flpContainer.Controls.Add(this.taDescription);
            this.flpContainer.Controls.Add(this.repeaterDroitAcquereur);
            this.flpContainer.Controls.Add(this.repeaterAutresFormalitesPubliees);
            this.flpContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpContainer.Location = new System.Drawing.Point(0, 0);
            this.flpContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flpContainer.Name = "flpContainer";
            this.flpContainer.Size = new System.Drawing.Size(312, 574);
            this.flpContainer.TabIndex = 0;
            this.flpContainer.WrapContents = false;
            this.flpContainer.SizeChanged += new System.EventHandler(this.flpContainer_SizeChanged);
            // 
            // repeaterVolumeCadastre
            // 
            this.repeaterVolumeCadastre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.repeaterVolumeCadastre.AutoSize = true;
            this.repeaterVolumeCadastre.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterVolumeCadastre.BackColor = System.Drawing.Color.Transparent;
            this.repeaterVolumeCadastre.BolIsReadOnly = false;
            this.repeaterVolumeCadastre.bolIsRequired = true;
            this.repeaterVolumeCadastre.BolReadOnly = false;
            this.repeaterVolumeCadastre.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.repeaterVolumeCadastre.Location = new System.Drawing.Point(0, 298);
            this.repeaterVolumeCadastre.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.repeaterVolumeCadastre.Name = "repeaterVolumeCadastre";
            this.repeaterVolumeCadastre.ObjectType = null;
            this.repeaterVolumeCadastre.Size = new System.Drawing.Size(312, 50);
            this.repeaterVolumeCadastre.TabIndex = 36;
            this.repeaterVolumeCadastre.Title = "Type";
            // 
            // repeaterLots
            // 
            this.repeaterLots.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.repeaterLots.AutoSize = true;
            this.repeaterLots.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterLots.BackColor = System.Drawing.Color.Transparent;
            this.repeaterLots.BolIsReadOnly = false;
            this.repeaterLots.bolIsRequired = true;
            this.repeaterLots.BolReadOnly = false;
            this.repeaterLots.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.repeaterLots.Location = new System.Drawing.Point(0, 358);
            this.repeaterLots.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.repeaterLots.Name = "repeaterLots";
            this.repeaterLots.ObjectType = null;
            this.repeaterLots.Size = new System.Drawing.Size(312, 50);
            this.repeaterLots.TabIndex = 38;
            this.repeaterLots.Title = "Type";
            // 
            // taDescription
            // 
            this.taDescription.AllowDrop = true;
            this.taDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taDescription.AutoSize = true;
            this.taDescription.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.taDescription.BackColor = System.Drawing.Color.Transparent;
            this.taDescription.BolIsReadOnly = false;
            this.taDescription.bolIsRequired = true;
            this.taDescription.BolReadOnly = false;
            this.taDescription.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.NULL;
            this.taDescription.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.taDescription.Location = new System.Drawing.Point(0, 418);
            this.taDescription.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.taDescription.Name = "taDescription";
            this.taDescription.Size = new System.Drawing.Size(312, 36);
            this.taDescription.TabIndex = 39;
            // 
            // repeaterDroitAcquereur
            // 
            this.repeaterDroitAcquereur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.repeaterDroitAcquereur.AutoSize = true;
            this.repeaterDroitAcquereur.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterDroitAcquereur.BackColor = Color.Transparent;
            this.repeaterDroitAcquereur.BolIsReadOnly = false;
            this.repeaterDroitAcquereur.bolIsRequired = true;
            this.repeaterDroitAcquereur.BolReadOnly = false;
            this.repeaterDroitAcquereur.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.repeaterDroitAcquereur.Location = new System.Drawing.Point(0, 464);
            this.repeaterDroitAcquereur.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.repeaterDroitAcquereur.Name = "repeaterDroitAcquereur";
            this.repeaterDroitAcquereur.ObjectType = null;
            this.repeaterDroitAcquereur.Size = new System.Drawing.Size(312, 50);
            this.repeaterDroitAcquereur.TabIndex = 41;
            this.repeaterDroitAcquereur.Title = "Type";
            // 
            // repeaterAutresFormalitesPubliees
            // 
            this.repeaterAutresFormalitesPubliees.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.repeaterAutresFormalitesPubliees.AutoSize = true;
            this.repeaterAutresFormalitesPubliees.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.repeaterAutresFormalitesPubliees.BackColor = Color.Transparent;
            this.repeaterAutresFormalitesPubliees.BolIsReadOnly = false;
            this.repeaterAutresFormalitesPubliees.bolIsRequired = true;
            this.repeaterAutresFormalitesPubliees.BolReadOnly = false;
            this.repeaterAutresFormalitesPubliees.DataState = CyteNor.Common.Xml.cDataState.Undefine;
            this.repeaterAutresFormalitesPubliees.Location = new System.Drawing.Point(0, 524);
            this.repeaterAutresFormalitesPubliees.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.repeaterAutresFormalitesPubliees.Name = "repeaterAutresFormalitesPubliees";
            this.repeaterAutresFormalitesPubliees.ObjectType = null;
            this.repeaterAutresFormalitesPubliees.Size = new System.Drawing.Size(312, 50);
            this.repeaterAutresFormalitesPubliees.TabIndex = 43;
            this.repeaterAutresFormalitesPubliees.Title = "Type";
            // 
            // ucImmeubleActe
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flpContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucImmeubleActe";
            this.Size = new System.Drawing.Size(312, 578);
            ((System.ComponentModel.ISupportInitialize)(this.lblAdresse)).EndInit();
            this.flpContainer.ResumeLayout(false);
            this.flpContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ucPrintableLabel lblPays;
        private ucPrintableLabel lblLocalite;
        private ucPrintableLabel lblCodePostal;
        private ucPrintableLabel lblLieuDit;
        private ucPrintableLabel lblVoie;
        private ucPrintableLabel lblNumVoie;
        private ucPrintableLabel lblExtVoie;
        private ucPrintableSubRepeater ucPrintableRepeater1;
        private ucPrintableCombobox cbxTypeVoie;
        private Telerik.WinControls.UI.RadLabel lblAdresse;
        private ucPrintableCombobox cbxNature;
        private ucPrintableLabel lblLigne3;
        private ucPrintableLabel lblLigne2;
        private ucPrintableLabel lblNumero;
        /// <summary>
        /// Vertical stack holding every visible child; its height sets this control's height.
        /// </summary>
        private FlowLayoutPanel flpContainer;
        private ucPrintableSubRepeater repeaterVolumeCadastre;
        private ucPrintableSubRepeater repeaterLots;
        private ucPrintableTextArea taDescription;
        private ucPrintableSubRepeater repeaterDroitAcquereur;
        private ucPrintableSubRepeater repeaterAutresFormalitesPubliees;
        /// <summary>
        /// One tooltip shared by all value labels; each Str* setter replaces the text for its own
        /// label only.
        /// </summary>
        private ToolTip toolTip1;

        #endregion



    }
}
