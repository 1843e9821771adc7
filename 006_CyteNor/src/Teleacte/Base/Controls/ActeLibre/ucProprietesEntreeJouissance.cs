/*
 * Shows a bordered block that holds one combo box for the property transfer and writes its
 * selection into XML. The constructor gives the combo its ComplexDataTypeID and title, then either
 * locks it or passes its text-entry event on through OnProprietesEnter. StrTransfertPropriete
 * selects a combo item from a string, and OnSerializing hands the node to the combo.
 */
using System.ComponentModel;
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
    public partial class ucProprietesEntreeJouissance : cSerializableControl
    {
        #region Private Members
        /// <summary>
        /// Last non-null value given to StrTransfertPropriete; it is null until then.
        /// </summary>
        string _strTransfertPropriete;
        private bool _bolIsReadonly = false;

        private System.ComponentModel.IContainer components = null;

        #region Visual Elements

        private Telerik.WinControls.UI.RadPanel Container;
        private Telerik.WinControls.RoundRectShape roundRectShape1;
        private ucPrintableCombobox cbxTransfertProprietes;
        private ToolTip toolTip1;

        #endregion

        #endregion

        #region Constructors

        public ucProprietesEntreeJouissance(bool pBolIsReadonly)
        {
            // Must run before the combo is configured, because it creates cbxTransfertProprietes.
            InitializeComponent();

            _bolIsReadonly = pBolIsReadonly;

            #region Edition du transfert de proprietes

            this.cbxTransfertProprietes.ComplexDataType = CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID.PROPRIETE_TRANSFERTPROPRIETE;
            this.cbxTransfertProprietes.LabelTitre.Text = FIELDTITLES.TRANSFERT_PROPRIETE;
            
            // In read-only mode the combo is locked and no handler is attached, so the combo never
            // raises OnProprietesEnter.
            if (this._bolIsReadonly)
            {
                this.OnProprietesEnter = null;
                this.cbxTransfertProprietes.BolIsReadOnly = this._bolIsReadonly;
            }
            else
            {
                this.cbxTransfertProprietes.OnSerializableControlTextEnter += new cSerializableControl.OnTextEnter(composantTextEnter);
            }

            #endregion
        }
        #endregion

        #region Events

        #region Delegates

        public delegate void TextEnterHandler(object sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID fieldType, string text);
        public event TextEnterHandler OnProprietesEnter;

        #endregion

        #endregion

        #region Structures

        private struct FIELDTITLES
        {
            public const string TRANSFERT_PROPRIETE = "Transfert propriété : ";
        }
        #endregion
        #region Events Handlers

        /// <summary>
        /// Passes on the combo's text entry with its original sender and field type, but only when
        /// someone subscribed.
        /// </summary>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            if (this.OnProprietesEnter != null)
                this.OnProprietesEnter(sender, fieldType, text);
        }

        #endregion

        #region Accessors
        public string StrTransfertPropriete
        {
            get { return _strTransfertPropriete; }
            set
            {
                // A null value is ignored and leaves both the stored string and the combo
                // selection unchanged; an empty string still reaches SetItemFromString.
                if (value != null)
                {
                    _strTransfertPropriete = value;
                    cbxTransfertProprietes.SetItemFromString(value);
                }
            }
        }


        /// <summary>
        /// The setter swaps only this reference: the constructor's wiring is not redone for the new
        /// combo, yet OnSerializing and StrTransfertPropriete will use it.
        /// </summary>
        public ucPrintableCombobox ComboTransfertPropriete
        {
            get { return this.cbxTransfertProprietes; }
            set { this.cbxTransfertProprietes = value; }
        }

        #endregion

        #region XML Part

        public override string TagName
        {
            get { return "blocWithBorder"; }
        }

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // The combo is the block's only serialized child.
            cbxTransfertProprietes.Serialize(pSerialisedNode);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
