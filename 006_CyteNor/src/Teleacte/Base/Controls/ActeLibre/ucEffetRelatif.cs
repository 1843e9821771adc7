/*
 * Shows one building's number above a sub-repeater of its relative-effect details and serializes
 * both, number first, into a bordered block. The parameterless constructor sets the number's data
 * type and title and the repeater's title, and the bool constructor adds the read-only state.
 * Callers set the number through StrNumeroImmeuble and fill the rows through RepeaterEffetRelatif.
 */
namespace CyteNor.Teleacte.Base.Controls.ActeLibre
{
    using System.Xml;

    using CyteNor.Teleacte.Base.BAL.Enums;
    using CyteNor.Teleacte.Base.Controls.ActeLibre;
    using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;


    public partial class ucEffetRelatif : ComposantsGeneriques.cSerializableControl
    {
        #region Delegates

        public delegate void TextEnterHandler(object sender, ComplexDataTypeID fieldType, string text);

        #endregion

        #region Events

        public event TextEnterHandler OnEffetRelatifEnter;

        #endregion

        private struct FIELDTITLES
        {
            public const string NUMERO_IMMEUBLE = "Immeuble n° ";
            public const string EFFETSRELATIFS = "Détails des effets relatifs";
        }

        private bool    _bolIsReadOnly     = false;
        private string  _strNumeroImmeuble = null;

        //Constructeurs
        public ucEffetRelatif()
        {
            InitializeComponent();

            this.lblNumeroImmeuble.ComplexDataType = ComplexDataTypeID.IMMEUBLE_NUMERO;
            this.lblNumeroImmeuble.LabelTitre.Text = FIELDTITLES.NUMERO_IMMEUBLE;

            this.repeaterEffetRelatif.Title = FIELDTITLES.EFFETSRELATIFS;
        }

        public ucEffetRelatif(bool pBolIsReadonly)
            : this()
        {
            _bolIsReadOnly = pBolIsReadonly;

            // The number label is read-only in both modes; only the read-only branch also locks
            // the repeater, which otherwise keeps the designer's false.
            this.lblNumeroImmeuble.BolIsReadOnly = true;

            if (_bolIsReadOnly)
            {
                this.OnEffetRelatifEnter = null;
                this.lblNumeroImmeuble.BolIsReadOnly = _bolIsReadOnly;
                this.repeaterEffetRelatif.BolIsReadOnly = _bolIsReadOnly;
            }
        }

        #region Getters / Setters

        /// <summary>
        /// The setter keeps the field, the label text and the tooltip in step; the getter returns
        /// the stored value only.
        /// </summary>
        public string StrNumeroImmeuble
        {
            get { return _strNumeroImmeuble; }
            set
            {
                _strNumeroImmeuble = value;
                this.lblNumeroImmeuble.LabelValueText = _strNumeroImmeuble;
                toolTip1.SetToolTip(lblNumeroImmeuble.LabelValue, _strNumeroImmeuble);
            }
        }

        /// <summary>
        /// Getter only, so callers add and read rows on this repeater rather than replacing it.
        /// </summary>
        public ucPrintableSubRepeater RepeaterEffetRelatif
        {
            get { return repeaterEffetRelatif; }
        }

        #endregion

        #region Methods / Event

        /// <summary>
        /// Forwards to OnEffetRelatifEnter only when it has subscribers.
        /// </summary>
        private void composantTextEnter(object sender, ComplexDataTypeID fieldType, string text)
        {
            if (this.OnEffetRelatifEnter != null)
            {
                this.OnEffetRelatifEnter(sender, fieldType, text);
            }
        }

        #endregion

        #region ISerializable Member

        public override string TagName
        {
            get { return "blocWithBorder"; }
        }

        /// <summary>
        /// Label first, then repeater, matching the top-to-bottom layout.
        /// </summary>
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            this.lblNumeroImmeuble.Serialize(pSerialisedNode);
            this.repeaterEffetRelatif.Serialize(pSerialisedNode);
        }
        #endregion

    }
}
