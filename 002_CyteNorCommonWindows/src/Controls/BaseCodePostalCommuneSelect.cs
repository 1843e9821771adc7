using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CyteNor.Common;
using CyteNor.Common.Data;
using CyteNor.Common.Windows.BAL;
using CyteNor.Common.Windows.Properties;

namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// Bloc de composition CodePostal / Commune
    /// </summary>
    [Description("Look for the matching zip code (resp. city name) of a city name (resp. zip code)")]
    [DesignerCategory("CyteNor.Common.Windows.Controls")]
    [ToolboxBitmap(typeof(BaseCodePostalCommuneSelect), "CyteNor")]
    public abstract class BaseCodePostalCommuneSelect
        :CodeNameSelect<BaseCodePostalCommuneSelect.cCommuneItem>
    {
        #region BaseCodePostalCommuneSelect - private members

        /// <summary>
        /// Both category constants hold the same text, so every property of this control appears
        /// under one designer category.
        /// </summary>
        private const string _CATEGORY_BEHAVIOR = "CyteNor";
        private const string _CATEGORY_DATA     = "CyteNor";
        private struct _DEFAULT_VALUES
        {
            /// <summary>
            /// Keep these values, the literals in the constructor and the DefaultValue attributes
            /// identical. A mismatch makes the designer treat the constructor value as changed and
            /// write it into every form.
            /// </summary>
            public const       bool   DISPLAY_MORTGAGES_OFFICE     = true;
            public const       bool   FOREIGN_COUNTRY              = false;
            public const       string NAME_LABEL                  = "Ville";
            public const       string CODE_LABEL                  = "C.P.";
            public const       string UNKNOWN_ZIPCODE_CITY_MESSAGE = "Ville inconnue";
        }

        private bool _bolDisplayMortgagesOffice;
        private bool _bolForeignCountry;
        private string _strUnknownZipCodeCityMessage;

        [Browsable(false)]
        protected abstract ILocationDataSource _LocationDataSource { get; }

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region BaseCodePostalCommuneSelect - constructor

        /// <summary>
        /// Constructeur de la classe BaseCodePostalCommuneSelect
        /// </summary>
        public BaseCodePostalCommuneSelect()
            : base()
        {
            // These literals duplicate _DEFAULT_VALUES and the DefaultValue attributes, and must
            // stay equal to them.
            this._bolDisplayMortgagesOffice     = true;
            this._bolForeignCountry             = false;
            this._strUnknownZipCodeCityMessage  = "Ville inconnue";
            this.CodeLabel                      = "C.P.";
            this.NameLabel                      = "Ville";
            // Runs after the defaults are set. It subscribes the handler that shows the unknown
            // city message.
            InitializeComponent();
        }

        #endregion

        #region BaseCodePostalCommuneSelect - private methods

        /// <summary>
        /// Positions of the columns in the table returned by GetCityAndMortgagesOfficeList. Cells
        /// are read by position, so reordering the query columns silently swaps fields.
        /// </summary>
        enum _COMMUNES_DBINDEX
        {
            ZIP_CODE,               //  (0 => code postal)
            NAME,                   //  (1 => nom de la commune)
            INSEE_CODE,             //  (2 => code INSEE de la commune)
            SAGES_CODE,             //  (3 => code SAGES de la commune)
            MORTGAGES_OFFICE_NAME   //  (4 => nom du bureau des hypothèques de la commune)
        }

        /// <summary>
        /// Retourne la liste des communes qui correspondent au code postal ou à la commune recherché
        /// </summary>
        /// <param name="pTableCommunes">DataTable contenant les résultats de la requête</param>
        /// <returns>Tableau d'objets cCommuneItem</returns>
        private cCommuneItem[] _PopulateItems(DataTable pTableCommunes)
        {
            List<cCommuneItem>  communeList = new List<cCommuneItem>();
            String              numeroBureauHypotheques;
            Object              oNomBureauHypotheques;
            String              strNomBureauHypotheques;
            int                 nIndexOfLastSpace;
            Object              oSagesCode;
            String              strSagesCode;
            cCommuneItem        item;

            foreach (DataRow dRow in pTableCommunes.Rows)
            {
                // Reset for each row so an office number from an earlier row never carries over to
                // a row without the " BUREAU" suffix.
                numeroBureauHypotheques = "";

                // Extraction du nom du bureau des Hypothèques non en majuscules, suppression de appendice " BUREAU" 
                // et séparation du numéro du bureau du nom du bureau.
                oNomBureauHypotheques   = dRow.ItemArray.GetValue((int) _COMMUNES_DBINDEX.MORTGAGES_OFFICE_NAME);
                strNomBureauHypotheques = "";

                // A DBNull cell passes this test and gives an empty string through ToString.
                if (oNomBureauHypotheques != null)
                {
                    // Upper-cased so the suffix test matches whatever case is stored. The name
                    // shown is therefore upper-case.
                    strNomBureauHypotheques = oNomBureauHypotheques.ToString().ToUpper();
                }

                // Example: "ABC 2 BUREAU" becomes the name "ABC" with the number "2". A name
                // without this suffix is kept whole and gets no number.
                if (strNomBureauHypotheques.EndsWith(" BUREAU"))
                {
                    strNomBureauHypotheques = strNomBureauHypotheques.Substring(0, strNomBureauHypotheques.Length - " BUREAU".Length);
                    nIndexOfLastSpace       = strNomBureauHypotheques.LastIndexOf(' ');
                    // Requires a space after the first character. "2 BUREAU" or a single word
                    // keeps the whole text as the name and leaves the number empty.
                    if (nIndexOfLastSpace > 0)
                    {
                        numeroBureauHypotheques = strNomBureauHypotheques.Substring(nIndexOfLastSpace + 1);
                        strNomBureauHypotheques = strNomBureauHypotheques.Substring(0, nIndexOfLastSpace);
                    }
                }

                // Récupération du code SAGES de la commune

                oSagesCode = dRow.ItemArray.GetValue((int) _COMMUNES_DBINDEX.SAGES_CODE);
                strSagesCode = "";

                // Same rule as for the office name: a missing SAGES code becomes an empty string,
                // never null.
                if (oSagesCode != null)
                {
                    strSagesCode = oSagesCode.ToString();
                }

                // Zip code, name and INSEE code are read without a null check. The last argument
                // marks every item built here as not sorted by zip code.
                item = new cCommuneItem(dRow.ItemArray.GetValue((int) _COMMUNES_DBINDEX.ZIP_CODE).ToString(),
                                        dRow.ItemArray.GetValue((int) _COMMUNES_DBINDEX.NAME).ToString(),
                                        dRow.ItemArray.GetValue((int) _COMMUNES_DBINDEX.INSEE_CODE).ToString(),
                                        strSagesCode,
                                        numeroBureauHypotheques,
                                        strNomBureauHypotheques,
                                        this._bolDisplayMortgagesOffice,
                                        false);
                communeList.Add(item);
            }

            // An empty table gives an empty array.
            return communeList.ToArray();
        }

        #endregion

        #region CodeNameSelect - protected methods

        /// <summary>
        /// Retourne tous les codes postaux / villes à travers de la requête SQL mise en place avec les critères sélectionnés
        /// </summary>
        /// <returns>Tableau d'objets cCommuneItem</returns>
        protected override cCommuneItem[] _Populate(string pStrCode, string pStrName)
        {
            // With no data source, every lookup finds nothing.
            if (this._LocationDataSource == null)
            {
                return new cCommuneItem[0];
            }
            // The code is matched as a prefix and the name as a substring. For example, code "44"
            // matches every zip code starting with 44, and name "bert" matches any city containing
            // it.
            return _PopulateItems(this._LocationDataSource.GetCityAndMortgagesOfficeList(FieldSelectionFilter.BEGINSWITH, pStrCode, FieldSelectionFilter.CONTAINS, pStrName, true));
        }

        #endregion

        #region CodeNameSelect - public methods

        /// <summary>
        /// In foreign mode no lookup runs, so the text typed in the name box stays as entered.
        /// </summary>
        public override void LookForCodeName(string pStrCode, string pStrName)
        {
            if (!this._bolForeignCountry)
            {
                base.LookForCodeName(pStrCode, pStrName);
            }
        }

        #endregion

        #region BaseCodePostalCommuneSelect - public properties

        [Browsable(false)]
        public cCommune SelectedCommune
        {
            get
            {
                // In foreign mode the result is rebuilt from the trimmed name alone, with every
                // code empty. A blank or whitespace-only name gives null.
                if (this._bolForeignCountry)
                {
                    if (string.IsNullOrEmpty(NameText.Trim()))
                    {
                        return null;
                    }
                    return new cCommune(String.Empty, NameText.Trim(), String.Empty, String.Empty, String.Empty, String.Empty, this._bolDisplayMortgagesOffice, false);
                }
                return this._SelectedItem;
            }
            set
            {
                // In foreign mode the getter ignores the value stored here.
                if (value == null)
                {
                    this._SelectedItem = null;
                }
                else
                {
                    // A new item is built from the fields of the given commune, so later changes
                    // to that object are not reflected in the selection.
                    this._SelectedItem = new cCommuneItem(value);
                }
            }
        }

        /// <summary>
        /// Détermine si les numéros et noms des bureaux des hypothèques doivent être affichés à la suite du code postal et du nom de la ville, ou non.
        /// </summary>
        [Category(BaseCodePostalCommuneSelect._CATEGORY_BEHAVIOR)]
        [DefaultValue(true)]
        [Description("Determines whether mortgages office's numbers and names are displayed ('true') next to the zip code and the city name.")]
        public bool DisplayMortgagesOffice
        {
            get
            {
                return this._bolDisplayMortgagesOffice;
            }
            // This flag is copied into each item when it is built, so a change only affects later
            // lookups.
            set
            {
                this._bolDisplayMortgagesOffice = value;
            }
        }

        [Category(BaseCodePostalCommuneSelect._CATEGORY_BEHAVIOR)]
        [DefaultValue(false)]
        [Description("Keep city name in textbox when foreign country")]
        public bool ForeignCountry
        {
            get
            {
                return this._bolForeignCountry;
            }
            set
            {
                this._bolForeignCountry = value;
            }
        }

        /// <summary>
        /// Message affiché si la ville / le code postal ne correspondent à rien
        /// </summary>
        [Category(BaseCodePostalCommuneSelect._CATEGORY_BEHAVIOR)]
        [DefaultValue("Ville inconnue")]
        [Description("Message displayed when no city name matched the searched zip code or city name. No message will be displayed if it is empty.")]
        public string UnknownZipCodeCityMessage
        {
            get
            {
                return this._strUnknownZipCodeCityMessage;
            }
            set
            {
                // Null and empty are both stored as empty, which turns the message box off.
                if (String.IsNullOrEmpty(value))
                {
                    this._strUnknownZipCodeCityMessage = string.Empty;
                }
                else
                {
                    this._strUnknownZipCodeCityMessage = value;
                }
            }
        }

        /// <summary>
        /// Libellé du code saisissable. L'utilisateur peut choisir un code existant dans une combobox saisissable en tapant quelques lettres de son choix. 
        /// Si cette combobox est vide aucun code n'est sélectionné. Cette propriété sert de libellé.
        /// </summary>
        [Category(BaseCodePostalCommuneSelect._CATEGORY_BEHAVIOR)]
        [Description("Code label")]
        [DefaultValue("C.P.")]
        public new string CodeLabel
        {
            get
            {
                return base.CodeLabel;
            }
            set
            {
                base.CodeLabel = value;
            }
        }
        
        /// <summary>
        /// Libellé du nom. L'utilisateur peut choisir un nom existant dans une combobox saisissable en tapant quelques lettres de son choix.
        /// Si cette combobox est vide aucun code n'est sélectionné. Cette propriété sert de libellé.
        /// </summary>
        [Category(BaseCodePostalCommuneSelect._CATEGORY_BEHAVIOR)]
        [Description("Name label")]
        [DefaultValue("Ville")]
        public new string NameLabel
        {
            get
            {
                return base.NameLabel;
            }
            set
            {
                base.NameLabel = value;
            }
        }
        #endregion

        #region BaseCodePostalCommuneSelect - event handlers

        /// <summary>
        /// Gère l'événement en cas de code / nom inconnu
        /// </summary>
        private void BaseCodePostalCommuneSelect_UnknownCodeName(object sender, EventArgs e)
        {
            // Only warns when a message is set and outside foreign mode, where free text is
            // expected not to match.
            if (!string.IsNullOrEmpty(this._strUnknownZipCodeCityMessage)
            &&  !this.ForeignCountry)
            {
                MessageBox.Show(this.ParentForm, this._strUnknownZipCodeCityMessage);
            }
        }

        #endregion

        #region BaseCodePostalCommuneSelect - GUI event handlers

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.UnknownCodeName += new System.EventHandler(this.BaseCodePostalCommuneSelect_UnknownCodeName);
        }

        #endregion

        #region BaseCodePostalCommuneSelect - cCommuneItem class

        /// <summary>
        /// Item de sélection de couple [code postal, ville]
        /// </summary>
        public class cCommuneItem
            : cCommune
            , CodeNameSelect<BaseCodePostalCommuneSelect.cCommuneItem>.iCodeNameItem
        {
            #region iCommuneItem - properties

            /// <summary>
            /// The code of the pair is the zip code. The setters ignore values, so the pair cannot
            /// be changed through the interface.
            /// </summary>
            public new string strCode
            {
                get { return this.strZipCode; }
                set { }
            }

            public new string strName
            {
                get { return base.strName; }
                set { }
            }
            #endregion

            #region cCommuneItem - constructor

            public cCommuneItem(cCommune pCommune)
                : base(pCommune.strZipCode,
                       pCommune.strName,
                       pCommune.strInseeCode,
                       pCommune.strSagesCode,
                       pCommune.strMortgagesOfficeNumber,
                       pCommune.strMortgagesOfficeName,
                       pCommune.bolDisplayMortgagesOffice,
                       pCommune.bolZipCodeSorted)
            {
            }

            /// <summary>
            /// Constructeur de la classe cCommuneItem
            /// </summary>
            /// <param name="pStrZipCode">Code postal</param>
            /// <param name="pStrCommuneName">Nom de la commune</param>
            /// <param name="pStrInseeCode">Code INSEE de la commune</param>
            /// <param name="pStrMortgagesOfficeNumber">Numéro du bureau d'hypothèques</param>
            /// <param name="pStrMortgagesOfficeName">Nom du bureau d'hypothèques</param>
            /// <param name="pBolDisplayMortgagesOffice">Indique si les informations du bureau d'hypothèques sont à afficher ou non</param>
            /// <param name="pBolZipCodeSorted">Indique si le tri de la sélection s'est fait sur le code postal ('true') ou non ('false')</param>
            public cCommuneItem(string pStrZipCode, 
                                string pStrCommuneName, 
                                string pStrInseeCode, 
                                string pStrSagesCode, 
                                string pStrMortgagesOfficeNumber, 
                                string pStrMortgagesOfficeName, 
                                bool pBolDisplayMortgagesOffice,
                                bool pBolZipCodeSorted)
                :base(pStrZipCode, 
                      pStrCommuneName, 
                      pStrInseeCode,
                      pStrSagesCode,
                      pStrMortgagesOfficeNumber, 
                      pStrMortgagesOfficeName, 
                      pBolDisplayMortgagesOffice,
                      pBolZipCodeSorted)
            {
            }

            #endregion
        }

        #endregion
    }
}
