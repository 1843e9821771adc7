/*
 * Shows a bordered block with five labels about the act's author and signer (name, locality,
 * signer name, signer DN and signing date) and writes them into XML. The constructor gives each
 * label its ComplexDataTypeID and title. It then either subscribes to every label's text-entry,
 * label-click, arrow-click and delete events or locks every label. These events are passed on
 * unchanged through this control's public events. Property setters push values into the labels and
 * the shared tooltip, and the three signer setters ignore empty input and enlarge the control. The
 * mouse handlers raise OnRedacteurMouseEnter with a usage hint on enter and an empty string on
 * leave.
 */
using System;
using System.Drawing;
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
    public partial class ucRedacteur : cSerializableControl
    {
        #region Private Members

        #region Visual Elements

        /// <summary>
        /// Rounded panel that frames the labels; Dispose releases it explicitly.
        /// </summary>
        private Telerik.WinControls.UI.RadPanel rpContainer;
        private Telerik.WinControls.RoundRectShape roundRectShape1;
        private ucPrintableLabel lblLocalite;
        private ucPrintableLabel lblNom;
        /// <summary>
        /// One tooltip instance shared by the value areas of all five labels.
        /// </summary>
        private System.Windows.Forms.ToolTip ToolTip;
        private ucPrintableLabel lblDateSignature;
        private ucPrintableLabel lblDNSignataire;
        private ucPrintableLabel lblNomSignataire;
        #endregion

        /// <summary>
        /// Fixed at construction; it chooses between wiring the child events and locking the
        /// labels.
        /// </summary>
        private bool _bolIsReadOnly = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Notificateur qui explique les deux types d'action à effectuer sur la ligne
        /// </summary>
        private const string _strNotificateurText = " - Clic gauche sur une ligne pour l'activer, sélectionner du texte puis cliquer sur la flèche verte pour mettre à jour la valeur\r\n - Glisser/déplacer sur une ligne pour mettre à jour sa valeur";

        #endregion

        /// <summary>
        /// pBolReadOnly has no later setter, so the mode chosen here holds for the lifetime of the
        /// control.
        /// </summary>
        public ucRedacteur(bool pBolReadOnly)
        {
            // Creates the five labels, so it must come before every assignment below.
            InitializeComponent();
            // The flag is stored before the branch at the end of the constructor reads it.
            _bolIsReadOnly = pBolReadOnly;

            #region Edition du Nom

            // All five labels share the same handlers, so this ComplexDataTypeID is how
            // subscribers tell which field a relayed event came from.
            this.lblNom.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.REDACTEUR_NOM;
            this.lblNom.LabelTitre.Text = FIELDTITLES.NOM;

            #endregion

            #region Edition de la Localite

            this.lblLocalite.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.REDACTEUR_LOCALITE;
            this.lblLocalite.LabelTitre.Text = FIELDTITLES.LOCALITE;

            #endregion

            #region Edition du nom du signataire

            this.lblNomSignataire.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.REDACTEUR_SIGNATAIRE;
            this.lblNomSignataire.LabelTitre.Text = FIELDTITLES.SIGNATAIRE;

            #endregion

            #region Edition du DN du signataire

            this.lblDNSignataire.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.REDACTEUR_DNSIGNATAIRE;
            this.lblDNSignataire.LabelTitre.Text = FIELDTITLES.DNSIGNATAIRE;

            #endregion

            #region Edition de la date de signature
            this.lblDateSignature.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.REDACTEUR_DATESIGNATURE;
            this.lblDateSignature.LabelTitre.Text = FIELDTITLES.DATESIGNATURE;

            #endregion

            // In edit mode every label gets the same four handlers, and no label is flagged
            // read-only.
            if (!_bolIsReadOnly)
            {
                this.lblNom.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                this.lblNom.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                this.lblNom.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                this.lblNom.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblLocalite.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                this.lblLocalite.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                this.lblLocalite.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                this.lblLocalite.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblNomSignataire.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                this.lblNomSignataire.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                this.lblNomSignataire.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                this.lblNomSignataire.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblDNSignataire.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                this.lblDNSignataire.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                this.lblDNSignataire.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                this.lblDNSignataire.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);

                this.lblDateSignature.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
                this.lblDateSignature.OnSerializableControlLabelClick += new cSerializableControl.LabelClick(OnClickLabel);
                this.lblDateSignature.OnSerializableControlArrowClick += new cSerializableControl.ArrowClick(OnClickArrow);
                this.lblDateSignature.OnDeleteValue += new ucPrintableLabel.DeleteValueHandler(OnDeleteValue);
            }
            else
            {
                // In read-only mode the labels are locked and no handler is attached, so the
                // labels can raise none of the public text, click, arrow or delete events.
                this.lblNom.BolIsReadOnly = _bolIsReadOnly;
                this.lblLocalite.BolIsReadOnly = _bolIsReadOnly;
                this.lblNomSignataire.BolIsReadOnly = _bolIsReadOnly;
                this.lblDNSignataire.BolIsReadOnly = _bolIsReadOnly;
                this.lblDateSignature.BolIsReadOnly = _bolIsReadOnly;
                // Leaves OnRedacteurEnter without subscribers.
                this.OnRedacteurEnter = null;
            }
        }

        #region Events Delegates

        #region Delegates

        /// <summary>
        /// Gérer le delegate d'entrée de texte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fieldType"></param>
        /// <param name="text"></param>
        public delegate void TextEnterHandler(object sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID fieldType, string text);
        /// <summary>
        /// Gérer le événement d'entrée de texte
        /// </summary>
        public event TextEnterHandler OnRedacteurEnter;

        /// <summary>
        /// Gérer le delegate du click sur Label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ClickLabelHandler(object sender, EventArgs e);
        /// <summary>
        /// Gérer le événement du click sur Label
        /// </summary>
        public event ClickLabelHandler OnRedacteurLabelClick;

        /// <summary>
        /// Gérer le delegate du click sur Arrow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ClickArrowHandler(object sender, EventArgs e);
        /// <summary>
        /// Gérer le événement du click sur Arrow
        /// </summary>
        public event ClickArrowHandler OnRedacteurArrowClick;

        /// <summary>
        /// Gérer le delegate du MouseEnter
        /// </summary>
        /// <param name="strText"></param>
        public delegate void MouseEnterHandler(string pStrText);
        /// <summary>
        /// Gérer le événement du MouseEnter
        /// </summary>
        public event MouseEnterHandler OnRedacteurMouseEnter;

        /// <summary>
        /// Gérer le delegate de la suppression des valeurs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="pTypeField"></param>
        public delegate void DeleteValueHandler(CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel sender, ComplexDataTypeID pTypeField);
        /// <summary>
        /// Gérer le événement de suppression des valeurs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="pTypeField"></param>
        public event DeleteValueHandler OnDeleteValueLine;

        #endregion

        #endregion

        /// <summary>
        /// Height in pixels applied by the signer setters when a signer value arrives; no code here
        /// shrinks the control back.
        /// </summary>
        private int _iExtendedHeight = 120;

        #region Accessors

        #region Structures

        /// <summary>
        /// Title texts shown before each value, including the trailing colon and space.
        /// </summary>
        private struct FIELDTITLES
        {
            public const string NOM = "Auteur : ";
            public const string LOCALITE = "Localité : ";
            public const string SIGNATAIRE = "Nom Signataire : ";
            public const string DNSIGNATAIRE = "DN Signataire : ";
            public const string DATESIGNATURE = "Date de signature de l'acte : ";
        }
        #endregion

        /// <summary>
        /// Obtenir ou définir le nom du redacteur
        /// </summary>
        private string _strNom = null;
        /// <summary>
        /// Accepts any value, null included, and writes it to both the label and its tooltip.
        /// </summary>
        public string StrNom
        {
            get { return _strNom; }
            set
            {
                _strNom = value;
                lblNom.LabelValueText = _strNom;
                this.ToolTip.SetToolTip(lblNom.LabelValue, _strNom);
            }
        }

        /// <summary>
        /// Obtenir ou définir la localité du redacteur
        /// </summary>
        private string _strLocalite = null;
        /// <summary>
        /// Like StrNom, no filtering is done: null or empty values reach the label and tooltip as
        /// they are.
        /// </summary>
        public string StrLocalite
        {
            get { return _strLocalite; }
            set
            {
                _strLocalite = value;
                lblLocalite.LabelValueText = _strLocalite;
                this.ToolTip.SetToolTip(lblLocalite.LabelValue, _strLocalite);
            }
        }
        /// <summary>
        /// Nom du signataire
        /// </summary>
        private string _strNomSignataire = null;
        /// <summary>
        /// Null or empty input is ignored, so the label keeps its previous text and cannot be
        /// blanked through this setter; any other value also sets Height to _iExtendedHeight (120).
        /// </summary>
        public string StrNomSignataire
        {
            get { return _strNomSignataire; }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    _strNomSignataire = value;
                    lblNomSignataire.LabelValueText = _strNomSignataire;
                    this.ToolTip.SetToolTip(lblNomSignataire.LabelValue, _strNomSignataire);
                    this.Height = _iExtendedHeight;
                }
            }
        }

        /// <summary>
        /// DN du signataire
        /// </summary>
        private string _strDNSignataire = null;
        /// <summary>
        /// Same rule as StrNomSignataire: empty input is dropped, and a real value is shown and
        /// enlarges the block to 120.
        /// </summary>
        public string StrDNSignataire
        {
            get { return _strDNSignataire; }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    _strDNSignataire = value;
                    lblDNSignataire.LabelValueText = _strDNSignataire;
                    this.ToolTip.SetToolTip(lblDNSignataire.LabelValue, _strDNSignataire);
                    this.Height = _iExtendedHeight;
                }
            }
        }

        /// <summary>
        /// Date de signature
        /// </summary>
        private string _strDateSignature = null;
        private DateTime _dateSignature;
        /// <summary>
        /// Null, empty and the literal 01-01-0001 are all skipped, so in those cases the label and
        /// the height stay as they were.
        /// </summary>
        public string StrDateSignature
        {
            get { return _strDateSignature; }
            set
            {
                // The check uses exact string equality, so only that exact spelling is filtered
                // out.
                if (!String.IsNullOrEmpty(value) && value != "01-01-0001")
                {
                    _strDateSignature = value;
                    lblDateSignature.LabelValueText = _strDateSignature;
                    this.ToolTip.SetToolTip(lblDateSignature.LabelValue, _strDateSignature);
                    this.Height = _iExtendedHeight;
                }
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Only the author name and locality labels receive the section in their Tag; the three
        /// signer labels keep their own Tag.
        /// </summary>
        public void SetLabelSectionParent(DSSection pSectionParent)
        {
            this.lblNom.Tag = pSectionParent;
            this.lblLocalite.Tag = pSectionParent;
        }
        #endregion
        #region XML Part

        /// <summary>
        /// Same element name that the other bloc controls in this folder return.
        /// </summary>
        public override string TagName
        {
            get { return "blocWithBorder"; }
        }

        /// <summary>
        /// Writes the five labels in display order (author, locality, signer name, signer DN,
        /// signing date); this order sets the child order in the node.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            lblNom.Serialize(pSerialisedNode);
            lblLocalite.Serialize(pSerialisedNode);
            lblNomSignataire.Serialize(pSerialisedNode);
            lblDNSignataire.Serialize(pSerialisedNode);
            lblDateSignature.Serialize(pSerialisedNode);
        }

        #endregion

        #region Events Handlers
        /// <summary>
        /// Gérer la suppression des valeurs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="pDataType"></param>
        private void OnDeleteValue(CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel sender, ComplexDataTypeID pDataType)
        {
            // Relays the deleted label and its field type so the subscriber knows which value to
            // clear; without subscribers nothing happens.
            if (this.OnDeleteValueLine != null)
                this.OnDeleteValueLine(sender, pDataType);
        }
        /// <summary>
        /// Gérer l'entrée des données
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fieldType"></param>
        /// <param name="text"></param>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            // Passes sender, field type and text on unchanged; the null check skips the raise when
            // nobody subscribed.
            if (this.OnRedacteurEnter != null)
                this.OnRedacteurEnter(sender, fieldType, text);
        }

        /// <summary>
        /// Gérer le click sur Label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickLabel(object sender, EventArgs e)
        {
            // Forwards the label click with its original sender and arguments.
            if (this.OnRedacteurLabelClick != null)
                this.OnRedacteurLabelClick(sender, e);
        }

        /// <summary>
        /// Gérer le click sur Arrow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickArrow(object sender, EventArgs e)
        {
            // Forwards the arrow click with its original sender and arguments.
            if (this.OnRedacteurArrowClick != null)
                this.OnRedacteurArrowClick(sender, e);
        }

        /// <summary>
        /// Sends the two-line hint, which describes left-click then arrow or drag and drop, to the
        /// OnRedacteurMouseEnter subscribers.
        /// </summary>
        private void ucRedacteur_MouseEnter(object sender, EventArgs e)
        {
            if (this.OnRedacteurMouseEnter != null)
                this.OnRedacteurMouseEnter(_strNotificateurText);
        }

        /// <summary>
        /// MouseLeave also fires when the pointer moves onto a child label. The handler therefore
        /// tests the cursor position first and sends the empty string only when the cursor lies
        /// outside the computed rectangle, so the hint stays while the pointer moves between child
        /// labels.
        /// </summary>
        private void ucRedacteur_MouseLeave(object sender, EventArgs e)
        {
            if (this.OnRedacteurMouseEnter != null)
            {
                // Converting to client coordinates and back gives the cursor's position in screen
                // coordinates.
                Point screenBounds = this.PointToScreen(this.PointToClient(Control.MousePosition));
                // Top-left of the test rectangle, taken by passing this.Location through
                // PointToScreen; the rectangle then gets the control's size.
                Point locationInScreen = this.PointToScreen(this.Location);
                // A 1x1 rectangle at the cursor, so Contains acts as a point-in-rectangle test.
                Rectangle mouseLocation = new Rectangle(screenBounds, new Size(1, 1));
                Rectangle containerSize = new Rectangle(locationInScreen, this.Size);
                if (!containerSize.Contains(mouseLocation))
                    this.OnRedacteurMouseEnter(String.Empty);
            }
        }
        #endregion

        /// <summary>
        /// components is released only when disposing is true, while rpContainer is disposed on
        /// every call before the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            rpContainer.Dispose();
            base.Dispose(disposing);
        }
    }
}
