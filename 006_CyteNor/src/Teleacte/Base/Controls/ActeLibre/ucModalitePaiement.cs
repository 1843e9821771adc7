/*
 * A serializable Windows Forms control that wraps a single printable combo box for the payment
 * method. The boolean constructor tags the combo with its data type and clears its title. It makes
 * the combo read-only only when asked. StrModalitePaiement keeps a non-null string and passes it
 * to the combo's SetItemFromString. Serialization is delegated to whichever combo the field holds,
 * under a fixed tag name.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using CyteNor.Common.Windows.Controls;
using CyteNor.Teleacte.Base.BAL;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Common;

namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    public partial class ucModalitePaiement : cSerializableControl
    {
        #region Constructeur et variables de classe

        /// <summary>
        /// les différents titres
        /// </summary>
        private struct FIELDTITLES
        {
            public const string MODALITE = "Modalité paiement : ";
            public const string EMPTY = "";
        }

        private String _strModalitePaiement = null;

        private bool _bolIsReadonly = false;

        /// <summary>
        /// Constructeur
        /// </summary>
        public ucModalitePaiement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets the data type and title; the parameterless one leaves the
        /// designer's ComplexDataTypeID.NULL in place.
        /// </summary>
        public ucModalitePaiement(bool pBolIsreadonly)
            : this()
        {
            _bolIsReadonly = pBolIsreadonly;
            this.cbxModalitePaiement.ComplexDataType = ComplexDataTypeID.PRIXMODALITEPAIEMENT_MODALITE;
            this.cbxModalitePaiement.LabelTitre.Text = FIELDTITLES.EMPTY;
            // When pBolIsreadonly is false, the combo keeps the designer's BolIsReadOnly value of
            // false.
            if (_bolIsReadonly)
            {
                this.cbxModalitePaiement.BolIsReadOnly = _bolIsReadonly;
            }
        }
        #endregion

        public String StrModalitePaiement
        {
            set
            {
                // A null value is ignored, so the stored string and combo selection stay as they
                // were; setting "X" then null leaves the getter returning "X".
                if (value != null)
                {
                    _strModalitePaiement = value;
                    this.cbxModalitePaiement.SetItemFromString(value);
                }
            }
            get
            {
                return _strModalitePaiement;
            }
        }

        public ucPrintableCombobox ComboModalitePaiement
        {
            get
            {
                return cbxModalitePaiement;
            }
            set
            {
                // Only the field reference changes here; Controls is not touched.
                cbxModalitePaiement = value;
            }
        }

        #region IXmlSerializable Membres
        /// <summary>
        /// Retourne le nom du tag xml
        /// </summary>
        public override String TagName
        {
            get { return "blocWithoutBorder"; }
        }

        /// <summary>
        /// Sérialisation
        /// </summary>
        /// <param name="pSerialisedNode">Noeud config.xml</param>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // The combo writes itself into the given node; this control adds nothing of its own.
            cbxModalitePaiement.Serialize(pSerialisedNode);
        }
        #endregion




    }
}
