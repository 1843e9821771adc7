using System;
using System.Windows.Forms;
using CyteNor.Common.Xml;
using CyteNor.Teleacte.Base.BAL;
using System.Xml;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Common.Windows.Controls;
using CyteNor.Teleacte.Base.Controls;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    /// <summary>
    /// Lot
    /// </summary>
    public partial class ucLot : cSerializableControl
    {
        #region Constructeur et variables de classe

        private struct FIELDTITLES
        {
            /// <summary>
            /// le titre du lot
            /// </summary>
            public const string LOT = "Lot :";
        }

        /// <summary>
        /// le numéro du lot
        /// </summary>
        private String _strNumero = null;

        /// <summary>
        /// Permet de savoir si ce groupe est en Read Only
        /// </summary>
        private bool _bolIsReadOnly = false;

        /// <summary>
        /// Constructeur
        /// </summary>
        public ucLot()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Use this overload rather than the parameterless one: only this path sets the data type
        /// and title on the label, and serialization depends on them.
        /// </summary>
        public ucLot(bool pBolIsReadonly):
            this()
        {
            this._bolIsReadOnly = pBolIsReadonly;
            // The data type identifies the lot number field. It is also the value passed on when
            // the field's content is entered or deleted.
            lblLot.ComplexDataType = ComplexDataTypeID.IMMEUBLE_LOT_NUMERO;
            lblLot.LabelTitre.Text = FIELDTITLES.LOT;
            if(_bolIsReadOnly)
            {
                //retire event handler
                OnLotEnter = null;
                lblLot.BolIsReadOnly = this._bolIsReadOnly;
            }
            else
            {
                lblLot.BolIsReadOnly = true;
            }
        }
        #endregion

        #region variables et évènements de la classe
        #region delegues
        /// <summary>
        /// délégué de saisie de texte dans un composant
        /// </summary>
        public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, string text);

        /// <summary>
        /// délégué de click sur le label d'un composant
        /// </summary>
        public delegate void ClickLabelHandler(object sender, EventArgs e);

        /// <summary>
        /// délégué de click sur la flèche d'un composant
        /// </summary>
        public delegate void ClickArrowHandler(object sender, EventArgs e);

        /// <summary>
        /// délégué de suppression de la valeur d'un composant
        /// </summary>
        public delegate void DeleteValueHandler(ucPrintableLabel sender, ComplexDataTypeID pTypeField);
        #endregion

        #region evenements
        /// <summary>
        /// l'évènement de click sur n'importe quel composant du control
        /// </summary>
        public event TextEnterHandler OnLotEnter;

        /// <summary>
        /// l'évènement de click sur le label du composant
        /// </summary>
        public event ClickLabelHandler OnLotLabelClick;

        /// <summary>
        /// l'évènement de click sur la flèche du composant
        /// </summary>
        public event ClickArrowHandler OnLotArrowClick;

        /// <summary>
        /// l'évènement de click sur la fleche de déplacement des valeurs
        /// </summary>
        public event DeleteValueHandler OnDeleteValueLine;
        #endregion
        #endregion

        #region Elements privés
        /// <summary>
        /// Retourne le numéro du lot
        /// </summary>
        public String StrNumero
        {
            // Returns the last value assigned here, not text the label may have changed since.
            get
            {
                return this._strNumero;
            }
            set
            {
                // The stored value, the label text and the tooltip are kept in step on every
                // assignment. A null clears all three.
                this._strNumero = value;
                lblLot.LabelValueText = _strNumero;
                // The tooltip shows the full number when the label is too narrow to display it.
                this.toolTip1.SetToolTip(lblLot.LabelValue, _strNumero);
            }
        }

        /// <summary>
        /// Remplissage du champ de type, avec la valeur récupérée
        /// </summary>
        /// <param name="fieldType">Type de donnée</param>
        /// <param name="text">Texte du composant</param>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            // Raised only when someone subscribes. With no subscribers, the entered text is not
            // passed on from here.
            if (null != OnLotEnter)
                OnLotEnter(sender, fieldType, text);
        }

        /// <summary>
        /// Click sur le label d'un composant
        /// </summary>
        private void OnClickLabel(object sender, EventArgs e)
        {
            if (this.OnLotLabelClick != null)
                OnLotLabelClick(sender, e);
        }

        /// <summary>
        /// Click sur la flèche d'un composant
        /// </summary>
        private void OnClickArrow(object sender, EventArgs e)
        {
            if (this.OnLotArrowClick != null)
                OnLotArrowClick(sender, e);
        }

        /// <summary>
        /// Supprimer la ligne quand on clique sur la petite fleche
        /// </summary>
        private void OnDeleteValue(ucPrintableLabel sender, ComplexDataTypeID pDataType)
        {
            // The label that was clicked and its data type are passed on, so the subscriber knows
            // which line to remove.
            if (this.OnDeleteValueLine != null)
                OnDeleteValueLine(sender, pDataType);
        }

        /// <summary>
        /// Retire les évènements de glisser-déposer du composant
        /// </summary>
        public void UnsetEvents()
        {
            // Only the label's drag events are removed. The forwarded click and entry events stay
            // attached.
            lblLot.UnsetDragEvents();
        }
        /// <summary>
        /// Associe la section parente au label du lot
        /// </summary>
        public void SetLabelSectionParent(DSSection pSectionParent)
        {
            // The parent section is stored in the label's Tag. Anything else written to that Tag
            // overwrites it.
            this.lblLot.Tag = pSectionParent;
        }

        /// <summary>
        /// Retourne le nom du tag xml
        /// </summary>
        public override String TagName
        {
            // Both this block and the payment block write the same borderless block tag. The
            // content written inside it tells them apart.
            get { return "blocWithoutBorder"; }
        }

        /// <summary>
        /// Sérialisation
        /// </summary>
        /// <param name="pSerialisedNode">Noeud config.xml</param>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // Only the label is written, under the given node. The tooltip and the read-only flag
            // are not part of the XML.
            lblLot.Serialize(pSerialisedNode);
        }
        #endregion
    }
}
