/*
 * Pairs a buyer combo with a right-type combo for one property buyer and serializes them, buyer
 * first. The parameterless constructor only lays out the designer controls, while the bool
 * constructor gives both combos their data types and titles and sets their read-only state.
 * Callers fill the combos through ComboAcquereurs and ComboTypesDroits and select values through
 * StrNomination and StrTypeDroit. StrNominationIndex sets the buyer number shown in the buyer
 * combo's title.
 */
namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    using System;
    using System.Xml;

    using CyteNor.Teleacte.Base.BAL.Enums;
    using CyteNor.Teleacte.Base.Controls.ActeLibre;
    using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;


    public partial class ucDroitAcquereur : cSerializableControl
    {
        #region Delegates

        public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, string text);

        #endregion

        #region Events

        public event TextEnterHandler OnDroitAcquereurEnter;

        #endregion

        private struct FIELDTITLES
        {
            public const string TYPEDROIT = "Type de droit";
        }

        private bool _bolIsReadonly = false;

        //Complement fiche
        private string      _strNomination  = null;
        private string      _strTypeDroit   = null;

        /// <summary>
        /// Exposes the inner combo so callers can load its items and read its state directly.
        /// </summary>
        public ComposantsGeneriques.ucPrintableCombobox ComboTypesDroits
        {
            get
            {
                return this.cbxTypesDroits;
            }

            set
            {
                this.cbxTypesDroits = value;
            }
        }

        public ComposantsGeneriques.ucPrintableCombobox ComboAcquereurs
        {
            get
            {
                return this.cbxAcquereurs;
            }

            set
            {
                this.cbxAcquereurs = value;
            }
        }

        //Constructeurs
        public ucDroitAcquereur()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The buyer combo is always read-only and the right-type combo takes the flag passed; the
        /// flag also decides whether OnDroitAcquereurEnter is cleared and what GetControl copies.
        /// </summary>
        public ucDroitAcquereur(bool pBolIsReadonly) : this()
        {
            _bolIsReadonly = pBolIsReadonly;

            this.cbxAcquereurs.ComplexDataType = ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_NOMINATION;
            // The buyer combo starts with an empty title, which StrNominationIndex later fills
            // with the buyer number.
            this.cbxAcquereurs.LabelTitre.Text = string.Empty;
            this.cbxTypesDroits.ComplexDataType = ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_TYPEDDROIT;
            this.cbxTypesDroits.LabelTitre.Text = FIELDTITLES.TYPEDROIT;

            if (_bolIsReadonly)
            {
                this.OnDroitAcquereurEnter = null;
                this.cbxAcquereurs.BolIsReadOnly = _bolIsReadonly;
                this.cbxTypesDroits.BolIsReadOnly = _bolIsReadonly;
            }
            else
            {
                this.cbxAcquereurs.BolIsReadOnly = true;
                this.cbxTypesDroits.BolIsReadOnly = false;
            }
        }

        # region Methods / Event

        /// <summary>
        /// Passes sender, field type and text straight to OnDroitAcquereurEnter, and does nothing
        /// if nobody subscribed.
        /// </summary>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            if (this.OnDroitAcquereurEnter != null)
            {
                this.OnDroitAcquereurEnter(sender, fieldType, text);
            }
        }

        # endregion

        # region Getters / Setters

        /// <summary>
        /// Reads and writes the buyer combo's title text directly, with no backing field; it is
        /// empty until set, since the constructor clears it.
        /// </summary>
        public string StrNominationIndex
        {
            get { return this.cbxAcquereurs.LabelTitre.Text; }
            set { this.cbxAcquereurs.LabelTitre.Text = value; }
        }

        /// <summary>
        /// A null value is ignored, so the stored value and the combo selection keep their previous
        /// state and the property cannot be reset to null.
        /// </summary>
        public string StrNomination
        {
            get
            {
                return _strNomination;
            }

            set
            {
                if (value != null)
                {
                    _strNomination      = value;
                    this.cbxAcquereurs.SetItemFromString(value);
                }
            }
        }

        /// <summary>
        /// Same null rule as StrNomination: null leaves both the stored right type and the combo
        /// selection unchanged.
        /// </summary>
        public string StrTypeDroit
        {
            get
            {
                return _strTypeDroit;
            }

            set
            {
                if (value != null)
                {
                    _strTypeDroit       = value;
                    this.cbxTypesDroits.SetItemFromString(value);
                }
            }
        }

        #endregion

        #region ISerializable Member
        /// <summary>
        /// Returns a new, empty instance that carries only the read-only flag; the current
        /// nomination, right type, combo items and subscribers are not carried over.
        /// </summary>
        public ComposantsGeneriques.cSerializableControl GetControl()
        {
            return new ucDroitAcquereur(_bolIsReadonly);
        }

        public override string TagName
        {
            get { return "blocWithoutBorder"; }
        }

        /// <summary>
        /// Buyer combo first, then right type; the order of children in the node follows this
        /// order.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            cbxAcquereurs.Serialize(pSerialisedNode);
            cbxTypesDroits.Serialize(pSerialisedNode);
        }

        #endregion
    }
}
