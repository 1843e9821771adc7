/*
 * Binds a legal-entity party record to its ucPersonneMorale form control. Each field is held as a
 * complex-data object, and its display text is pushed into the control when that object is
 * assigned. In editable mode the constructor subscribes to the control's enter, label-click,
 * arrow-click and delete events. Typed text is routed by field type through
 * GetComplexDataConcerned to the data provider for analysis or reset, and the matching label is
 * then refreshed. Combo-backed fields (street type, RCS situation, legal category) fill their
 * combo from the available items when the property is first set, then write selections back to the
 * data object; Adresse must be set before any address-field member is used, because those members
 * go through the address object.
 */
using System;
using System.Text;
using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;
using System.Windows.Forms;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Common.Exceptions;
using Telerik.WinControls.UI;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    /// <summary>
    /// Implements the legal-entity party contract together with IDisposable; disposing releases the
    /// wrapped control.
    /// </summary>
    public class cCommonPersonneMorale : IPersonneMoraleCommon, ICommonClass, IDisposable
    {
        #region Variable Members
        /// <summary>
        /// Provider that analyzes and resets field values; the parameterless constructor leaves it
        /// null until DataProvider is assigned.
        /// </summary>
        IDataProvider _dataProvider = null;
        /// <summary>
        /// The form control this object feeds; both constructors create it, and SetControl can
        /// replace it.
        /// </summary>
        ucPersonneMorale _control = null;
        /// <summary>
        /// The read-only flag decides at construction whether edit handlers are attached; changing
        /// it later through BolIsReadonly does not add or remove them.
        /// </summary>
        bool _bolIsReadonly = false;
        String _strTitle = null;
        /// <summary>
        /// Owning section, used to check that it is the form's current section and to flag the form
        /// as modified.
        /// </summary>
        global::CyteNor.Teleacte.Base.Controls.DSSection _sectionParent = null;

        #region Complex Data
        cCommonComplexData _id = null;
        cCommonComplexData _qualite = null;
        cCommonComplexData _raisonSociale = null;
        cCommonComplexData _sigle = null;
        cCommonComplexData _villeSiegeSocial = null;
        cCommonComplexData _numClient = null;
        cCommonAddress _adresse = null;
        /// <summary>
        /// List-backed fields carry their selectable items in ListAvailableItems, and the combo
        /// handlers store the chosen key in Tag.
        /// </summary>
        cCommonComplexListData _situationRCS = null;
        cCommonComplexData _immatriculation = null;
        cCommonComplexListData _categorieJuridique = null;
        cCommonComplexData _dateDepotStatus = null;
        cCommonComplexData _lieuDepotStatus = null;
        cCommonComplexData _dateDissolution = null;
        #endregion
        #endregion
        /// <summary>
        /// Re-entry guard for ComboValues_SelectedIndexChanging: it is set while that handler moves
        /// the selection itself, so the nested changing events pass through untouched.
        /// </summary>
        bool _isChanging = false;
        #region Constructor

        /// <summary>
        /// Builds the control in editable mode (the flag's default) but attaches no handlers and
        /// leaves the provider null, so user edits are not processed by this instance.
        /// </summary>
        public cCommonPersonneMorale()
        {
            _control = new ucPersonneMorale(_bolIsReadonly);
        }
        public cCommonPersonneMorale(IDataProvider pManager, bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            // Construction of the control
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucPersonneMorale(_bolIsReadonly);
            // Handlers are attached only when editable; a read-only instance only displays values.
            if (!_bolIsReadonly)
            {
                _control.OnPersonneMoraleEnter += new ucPersonneMorale.TextEnterHandler(control_TextEnter);
                _control.OnPersonneMoraleLabelClick += new ucPersonneMorale.ClickLabelHandler(_control_OnLabelClick);
                _control.OnPersonneMoraleArrowClick += new ucPersonneMorale.ClickArrowHandler(_control_OnArrowClick);
                _control.OnDeleteValueLine += new ucPersonneMorale.DeleteValueHandler(_control_OnDeleteValueLine);
            }

        }

        #endregion

        #region Handler EventHandler

        /// <summary>
        /// Changing this after construction neither rebuilds the control nor rewires its handlers.
        /// </summary>
        public bool BolIsReadonly
        {
            get { return _bolIsReadonly; }
            set { _bolIsReadonly = value; }
        }

        /// <summary>
        /// Clears one field when the control asks to delete its value line. The line is deactivated
        /// first, then the provider resets the data, and the label is refreshed and the form
        /// flagged as modified only if the reset reports success. Field types the lookup does not
        /// cover are ignored.
        /// </summary>
        private void _control_OnDeleteValueLine(ucPrintableLabel sender, ComplexDataTypeID pTypeField)
        {
            IComplexData complexData = GetComplexDataConcerned(pTypeField);

            if (complexData != null)
            {
                if (sender.IsActivated)
                {
                    sender.ActivateLine(false);
                }

                // The provider receives the local variable by ref, so the label shows whatever
                // object the provider leaves there; the field itself is not reassigned here.
                if (_dataProvider.ResetData(ref complexData))
                {
                    sender.LabelValueText = complexData.StrValueToDisplay;
                    if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                }

            }

        }

        /// <summary>
        /// Handles text entered in a field. The field type picks the data object and the provider
        /// parses the text into it. On success the label shows the formatted value in bold and the
        /// line closes; on validation failure the child errors are listed in a message box. Nothing
        /// happens unless this section is the form's current section.
        /// </summary>
        void control_TextEnter(Object sender, ComplexDataTypeID pTypeField,  String text)
        {

            // Control Concerned is find with the ComplexDataTypeID
            if (_sectionParent == SectionParent.FormFrom.CurrentSection)
            {
                IComplexData complexDataConcerned = GetComplexDataConcerned(pTypeField);


                if (complexDataConcerned != null)
                {
                    // A false result from AnalyzeData ends handling with no feedback; only a true
                    // result leads to either the UI refresh or the error box, depending on whether
                    // the data object now holds an exception.
                    if (_dataProvider.AnalyzeData(text,ref complexDataConcerned))
                    {
                        if (complexDataConcerned.Exception == null)
                        {
                            // we can refresh the UI
                            if (sender is ucPrintableLabel)
                            {
                                ucPrintableLabel line = sender as ucPrintableLabel;

                                line.LabelValueText = complexDataConcerned.StrValueToDisplay;
                                // After a successful entry the label switches to bold, keeping its
                                // current font family and size.
                                line.LabelValue.Font = new System.Drawing.Font(line.LabelValue.Font.FontFamily, line.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);
                                if (line.IsActivated) line.ActivateLine(false);

                                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                            }

                        
                        }
                        else
                        {
                            // Error Management
                            if (complexDataConcerned.Exception != null)
                            {
                                //Show Message box with Validation Error
                                StringBuilder strErrors = new StringBuilder();
                                // Each child exception gives one line, followed by a newline: two
                                // children with descriptions A and B produce A, newline, B,
                                // newline.
                                foreach (cExceptionBase ex in complexDataConcerned.Exception.LstChildrenException)
                                {
                                    strErrors.AppendFormat("{0}{1}", ex.strDescription, Environment.NewLine); 
                                }

                                System.Windows.Forms.MessageBox.Show(strErrors.ToString());
                                
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Label clicks are forwarded to the owning section and are dropped while no section is
        /// set.
        /// </summary>
        private void _control_OnLabelClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnLabelClick(sender, e);
            }
        }
        /// <summary>
        /// Arrow clicks follow the same forwarding rule as label clicks.
        /// </summary>
        private void _control_OnArrowClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnArrowClick(sender, e);
            }
        }

        /// <summary>
        /// Writes the chosen legal category into the data object (key into Tag, text into
        /// StrValueToDisplay) and records its position as the last valid index.
        /// ComboValues_SelectedIndexChanging restores that index when a group header is picked. A
        /// null selection changes nothing.
        /// </summary>
        private void CategorieJuridique_SelectionIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            RadListDataItem item = _control.ComboCatJur.GetSelectedItem();
            if (item != null)
            {
                _categorieJuridique.Tag = item.Value;
                _categorieJuridique.StrValueToDisplay = item.Text;
                _control.LastValideCatJurIndex = e.Position;
                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
            }
        }

        /// <summary>
        /// Same write-back as the legal category, without any index tracking.
        /// </summary>
        private void SituationRCS_SelectionIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            RadListDataItem item = _control.ComboSituationRCS.GetSelectedItem();
            if (item != null)
            {
                _situationRCS.Tag = item.Value;
                _situationRCS.StrValueToDisplay = item.Text;
                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
            }
        }

        /// <summary>
        /// Writes the selected street type into the address's street-type data object, so Adresse
        /// must already be set.
        /// </summary>
        private void TypeVoie_SelectionIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            RadListDataItem item = _control.ComboTypeVoie.GetSelectedItem();
            if (item != null)
            {
                _adresse.complexData_TypeVoie.Tag = item.Value;
                _adresse.complexData_TypeVoie.StrValueToDisplay = item.Text;
                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
            }
        }


        #endregion


        #region Implement Property

        #region Getter and Setter
        // Property strValueToDisplay concerned

        public String strRaisonSociale
        {
            // The string properties read and write only the data object's display text; unlike the
            // complexData_* setters, they do not update the control.
            get { return _raisonSociale.StrValueToDisplay; }
            set { _raisonSociale.StrValueToDisplay = value; }
        }
        public String strNumClient
        {
            get { return _numClient.StrValueToDisplay; }
            set { _numClient.StrValueToDisplay = value; }
        }
        public String strNumVoie
        {
            // Address string properties go through _adresse, which stays null until Adresse has
            // been set.
            get { return _adresse.complexData_NumVoie.StrValueToDisplay; }
            set { _adresse.complexData_NumVoie.StrValueToDisplay = value; }
        }
        public String strExtVoie
        {
            get { return _adresse.complexData_ExtVoie.StrValueToDisplay; }
            set { _adresse.complexData_ExtVoie.StrValueToDisplay = value; }
        }
        public String strTypeVoie 
        {
            get { return _adresse.complexData_TypeVoie.StrValueToDisplay; }
            set { _adresse.complexData_TypeVoie.StrValueToDisplay = value; }
        }
        public String strVoie 
        {
            get { return _adresse.complexData_Voie.StrValueToDisplay; }
            set { _adresse.complexData_Voie.StrValueToDisplay = value; }
        }
        public String strLigne2 
        {
            get { return _adresse.complexData_Ligne2.StrValueToDisplay; }
            set { _adresse.complexData_Ligne2.StrValueToDisplay = value; }
        }
        public String strLigne3 
        {
            get { return _adresse.complexData_Ligne3.StrValueToDisplay; }
            set { _adresse.complexData_Ligne3.StrValueToDisplay = value; }
        }
        public String strLieuDit 
        {
            get { return _adresse.complexData_LieuDit.StrValueToDisplay; }
            set { _adresse.complexData_LieuDit.StrValueToDisplay = value; }
        }
        public String strCodePostal 
        {
            get { return _adresse.complexData_CodePostal.StrValueToDisplay; }
            set { _adresse.complexData_CodePostal.StrValueToDisplay = value; }
        }
        public String strLocalite 
        {
            get { return _adresse.complexData_Localite.StrValueToDisplay; }
            set { _adresse.complexData_Localite.StrValueToDisplay = value; }
        }
        public String strPays 
        {
            get { return _adresse.complexData_Pays.StrValueToDisplay; }
            set { _adresse.complexData_Pays.StrValueToDisplay = value; }
        }
        public String strSituationRCS
        {
            // For list fields this changes only the text, not the key held in Tag or the combo's
            // selection.
            get { return _situationRCS.StrValueToDisplay; }
            set { _situationRCS.StrValueToDisplay = value; }
        }
        public String strImmatriculation
        {
            get { return _immatriculation.StrValueToDisplay; }
            set { _immatriculation.StrValueToDisplay = value; }
        }
        public String strCategorieJuridique
        {
            get { return _categorieJuridique.StrValueToDisplay; }
            set { _categorieJuridique.StrValueToDisplay = value; }
        }
        public String strDateDepotStatus
        {
            get { return _dateDepotStatus.StrValueToDisplay; }
            set { _dateDepotStatus.StrValueToDisplay = value; }
        }
        public String strLieuDepotStatus
        {
            get { return _lieuDepotStatus.StrValueToDisplay; }
            set { _lieuDepotStatus.StrValueToDisplay = value; }
        }
        public String strDateDissolution
        {
            get { return _dateDissolution.StrValueToDisplay; }
            set { _dateDissolution.StrValueToDisplay = value; }
        }

        // Property cCommonComplexData concerned
        public cCommonComplexData complexData_ID
        {
            // ID, quality, abbreviation and head-office town are only stored. They push no text to
            // the control and have no case in GetComplexDataConcerned, so the control's events
            // never edit them.
            get { return _id; }
            set { _id = value; }
        }
        public cCommonComplexData complexData_Qualite
        {
            get { return _qualite; }
            set { _qualite = value; }
        }
        public cCommonComplexData complexData_RaisonSociale
        {
            get { return _raisonSociale; }
            // Each complexData_* setter that follows stores the object and then copies its display
            // text into the matching control field, so the assigned object must be non-null.
            set { _raisonSociale = value; _control.StrRaisonSociale = _raisonSociale.StrValueToDisplay; }
        }
        public cCommonComplexData complexData_Sigle
        {
            get { return _sigle; }
            set { _sigle = value; }
        }
        public cCommonComplexData complexData_VilleSiegeSocial
        {
            get { return _villeSiegeSocial; }
            set { _villeSiegeSocial = value; }
        }
        public cCommonComplexData complexData_NumClient
        {
            get { return _numClient; }
            set { _numClient = value; _control.StrNumClient = _numClient.StrValueToDisplay; }
        }
        public cCommonComplexData complexData_NumVoie
        {
            // Address members are replaced inside the current _adresse instance, not on a new one.
            get { return _adresse.complexData_NumVoie; }
            set { _adresse.complexData_NumVoie = value; _control.StrNumVoie = _adresse.complexData_NumVoie.StrValueToDisplay; }
        }
        public cCommonComplexData complexData_ExtVoie
        {
            get { return _adresse.complexData_ExtVoie; }
            set { _adresse.complexData_ExtVoie = value; _control.StrExtVoie = _adresse.complexData_ExtVoie.StrValueToDisplay; }
        }
        public cCommonComplexListData complexData_TypeVoie
        {
            get { return _adresse.complexData_TypeVoie; }
            set { 
                // The combo is filled only while it is empty, so its items and the change handler
                // are added once; later assignments only update the displayed text.
                _adresse.complexData_TypeVoie = value;
                // If combo haven't got values
                if (_control.ComboTypeVoie.GetComboValuesCount() == 0)
                {
                    if (_adresse.complexData_TypeVoie.ListAvailableItems != null)
                    {
                        // We create Combobox Items
                        RadListDataItem item;
                        foreach ( CadComboItem param in _adresse.complexData_TypeVoie.ListAvailableItems)
                        {

                            // Keys equal to eTypeVoie.NON_DEFINI (-1) are never added as choices. The
                            // Adresse setter fills the same combo without this filter, so the
                            // contents depend on which setter runs first.
                            if (((CyteNor.Immeuble.BAL.eTypeVoie)param.Key) != CyteNor.Immeuble.BAL.eTypeVoie.NON_DEFINI && (int)((CyteNor.Immeuble.BAL.eTypeVoie)param.Key) != -1)
                            {
                                item = new RadListDataItem(param.Value);
                                item.Value = param.Key;
                                _control.ComboTypeVoie.AddComboValue(item);
                            }
                        }
                        // Binding Selected Indexchange to the Radcombobox 
                        _control.ComboTypeVoie.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(TypeVoie_SelectionIndexChanged);
                    }
                }
                _control.StrTypeVoie = _adresse.complexData_TypeVoie.StrValueToDisplay;

            }
        }
        public cCommonComplexData complexData_Voie
        {
            get { return _adresse.complexData_Voie; }
            set { _adresse.complexData_Voie = value; _control.StrVoie = _adresse.complexData_Voie.StrValueToDisplay; }
        }
        public cCommonComplexData complexData_Ligne2
        {
            get { return _adresse.complexData_Ligne2; }
            set { _adresse.complexData_Ligne2 = value; _control.StrLigne2 = _adresse.complexData_Ligne2.StrValueToDisplay; }
        }
        public cCommonComplexData complexData_Ligne3
        {
            get { return _adresse.complexData_Ligne3; }
            set { _adresse.complexData_Ligne3 = value; _control.StrLigne3 = _adresse.complexData_Ligne3.StrValueToDisplay; }
        }
        public cCommonComplexData complexData_LieuDit
        {
            get { return _adresse.complexData_LieuDit; }
            set { _adresse.complexData_LieuDit = value; _control.StrLieuDit = _adresse.complexData_LieuDit.StrValueToDisplay; }
        }
        public cCommonComplexData complexData_CodePostal
        {
            get { return _adresse.complexData_CodePostal; }
            set { _adresse.complexData_CodePostal = value; _control.StrCodePostal = _adresse.complexData_CodePostal.StrValueToDisplay; }
        }
        public cCommonComplexData complexData_Localite
        {
            get { return _adresse.complexData_Localite; }
            set { _adresse.complexData_Localite = value; _control.StrLocalite = _adresse.complexData_Localite.StrValueToDisplay; }
        }
        public cCommonComplexData complexData_Pays
        {
            get { return _adresse.complexData_Pays; }
            set { _adresse.complexData_Pays = value; _control.StrPays = _adresse.complexData_Pays.StrValueToDisplay; }
        }
        public cCommonComplexListData complexData_SituationRCS
        {
            get { return _situationRCS; }
            set
            {
                // Same one-time fill as the street type, but every available item is added, with
                // no filtering by key.
                _situationRCS = value;
                // If combo haven't got values
                if (_control.ComboSituationRCS.GetComboValuesCount() == 0)
                {
                    if (_situationRCS.ListAvailableItems != null)
                    {
                        // We create Combobox Items
                        RadListDataItem item;
                        foreach (CadComboItem param in _situationRCS.ListAvailableItems)
                        {
                            item = new RadListDataItem(param.Value);
                            item.Value = param.Key;
                            _control.ComboSituationRCS.AddComboValue(item);
                        }
                        // Binding Selected Indexchange to the Radcombobox 
                        _control.ComboSituationRCS.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(SituationRCS_SelectionIndexChanged);
                    }
                }
                _control.StrSituationRCS = _situationRCS.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Immatriculation
        {
            get { return _immatriculation; }
            set { _immatriculation = value; _control.StrImmatriculation = _immatriculation.StrValueToDisplay; }
        }
        public cCommonComplexListData complexData_CategorieJuridique
        {
            get { return _categorieJuridique; }
            set
            {
                _categorieJuridique = value;
                // If combo haven't got values
                if (_control.ComboCatJur.GetComboValuesCount() == 0)
                {
                    if (_categorieJuridique.ListAvailableItems != null)
                    {
                        // We create Combobox Items
                        RadListDataItem item;
                        foreach (CadComboItem param in _categorieJuridique.ListAvailableItems)
                        {
                            item = new RadListDataItem(param.Value);
                            // Entries whose key is the CATEGORY group value act as headers: they
                            // are drawn in bold blue and ComboValues_SelectedIndexChanging blocks
                            // them from being selected.
                            if ((TypeGroupComboEnum)param.Key == TypeGroupComboEnum.CATEGORY)
                            {
                                item.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
                                item.ForeColor = System.Drawing.Color.Blue;
                            }
                    
                            item.Value = param.Key;
                            _control.ComboCatJur.AddComboValue(item);
                        }
                        // The changing handler is attached along with the changed handler in the
                        // one-time fill, so header rejection is active from the first selection.
                        _control.ComboCatJur.OnSelectedChanging += new ucPrintableCombobox.SelectedChangingHandler(ComboValues_SelectedIndexChanging);
                        // Binding Selected Indexchange to the Radcombobox 
                        _control.ComboCatJur.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(CategorieJuridique_SelectionIndexChanged);
                    }
                }
                
                _control.StrCategorieJuridique = _categorieJuridique.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Rejects a move to no item (position -1) or to a CATEGORY header. With the guard set, it
        /// selects index 0, then LastValideCatJurIndex, then cancels the original change. Example:
        /// the last valid index is 4 and the user clicks a header at 2; the combo goes to 0, then
        /// back to 4, and the move to 2 is cancelled. While the guard is set, the nested events
        /// from those two calls skip this check.
        /// </summary>
        private void ComboValues_SelectedIndexChanging(object sender, Telerik.WinControls.UI.Data.PositionChangingCancelEventArgs e)
        {
            if (!_isChanging)
            {
                RadListDataItem item = _control.ComboCatJur.GetItemFromIndex(e.Position);

                if (item != null)
                {
                    // The header test runs only when an item was found, and it casts the key only
                    // when the key is non-null.
                    if (e.Position == -1 || item.Value!= null && (TypeGroupComboEnum)item.Value == TypeGroupComboEnum.CATEGORY)
                    {
                        _isChanging = true;
                        _control.ComboCatJur.SetSelectedIndex(0);
                        _control.ComboCatJur.SetSelectedIndex(_control.LastValideCatJurIndex);
                        _isChanging = false;
                        e.Cancel = true;
                    }
                }
            }
        }
        public cCommonComplexData complexData_DateDepotStatus
        {
            get { return _dateDepotStatus; }
            set { _dateDepotStatus = value; _control.StrDateDepotStatus = _dateDepotStatus.StrValueToDisplay; }
        }
        public cCommonComplexData complexData_LieuDepotStatus
        {
            get { return _lieuDepotStatus; }
            set { _lieuDepotStatus = value; _control.StrLieuDepotStatus = _lieuDepotStatus.StrValueToDisplay; }
        }
        public cCommonComplexData complexData_DateDissolution
        {
            get { return _dateDissolution; }
            set { _dateDissolution = value; _control.StrDateDissolution = _dateDissolution.StrValueToDisplay; }
        }

        /// <summary>
        /// Replaces the address. A fresh cCommonAddress is built, each member of the passed address
        /// is assigned into it, and each member's display text is pushed to the control; the passed
        /// object itself is not stored. The value and each of its members must be non-null.
        /// </summary>
        public cCommonAddress Adresse
        {
            get { return _adresse; }
            set
            {
                _adresse = new cCommonAddress();
                _adresse.complexData_NumVoie = value.complexData_NumVoie;
                _control.StrNumVoie = _adresse.complexData_NumVoie.StrValueToDisplay;
                _adresse.complexData_ExtVoie = value.complexData_ExtVoie;
                _control.StrExtVoie = _adresse.complexData_ExtVoie.StrValueToDisplay;
                _adresse.complexData_TypeVoie = value.complexData_TypeVoie;

                // If combo haven't got values
                if (_control.ComboTypeVoie.GetComboValuesCount() == 0)
                {
                    // The change handler is attached inside this block, so a combo already filled
                    // by complexData_TypeVoie does not get a second subscription.
                    if (_adresse.complexData_TypeVoie.ListAvailableItems != null)
                    {
                        // We create Combobox Items
                        RadListDataItem item;
                        foreach (CadComboItem param in _adresse.complexData_TypeVoie.ListAvailableItems)
                        {
                            item = new RadListDataItem(param.Value);
                            item.Value = param.Key;
                            _control.ComboTypeVoie.AddComboValue(item);
                        }
                        // Binding Selected Indexchange to the Radcombobox 
                        _control.ComboTypeVoie.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(TypeVoie_SelectionIndexChanged);
                    }
                }
                _control.StrTypeVoie = _adresse.complexData_TypeVoie.StrValueToDisplay;

                _adresse.complexData_Voie = value.complexData_Voie;
                _control.StrVoie = _adresse.complexData_Voie.StrValueToDisplay;

                _adresse.complexData_Ligne2 = value.complexData_Ligne2;
                _control.StrLigne2 = _adresse.complexData_Ligne2.StrValueToDisplay;

                _adresse.complexData_Ligne3 = value.complexData_Ligne3;
                _control.StrLigne3 = _adresse.complexData_Ligne3.StrValueToDisplay;

                _adresse.complexData_LieuDit = value.complexData_LieuDit;
                _control.StrLieuDit = _adresse.complexData_LieuDit.StrValueToDisplay;

                _adresse.complexData_CodePostal = value.complexData_CodePostal;
                _control.StrCodePostal = _adresse.complexData_CodePostal.StrValueToDisplay;

                _adresse.complexData_Localite = value.complexData_Localite;
                _control.StrLocalite = _adresse.complexData_Localite.StrValueToDisplay;

                _adresse.complexData_Pays = value.complexData_Pays;
                _control.StrPays = _adresse.complexData_Pays.StrValueToDisplay;
            }
        }
        #endregion


        /// <summary>
        /// Returns the control held in the field, which this object continues to update.
        /// </summary>
        public cSerializableControl GetControl()
        {
            return _control;
        }
        public void SetControl(cSerializableControl pControl)
        {
            // The as-cast leaves _control null when the argument is not a ucPersonneMorale;
            // handlers attached in the constructor stay on the previous control.
            _control = pControl as ucPersonneMorale;
        }

        public string StrTitle
        {
            get { return _strTitle; }
            set { _strTitle = value; }
        }
        public global::CyteNor.Teleacte.Base.Controls.DSSection SectionParent
        {
            get { return _sectionParent; }
            // Also hands the section to the control for its labels, which requires _control to be
            // set.
            set { _sectionParent = value; _control.SetLabelSectionParent(_sectionParent); }
        }
        /// <summary>
        /// Write-only, so an instance built with the parameterless constructor can receive its
        /// provider later.
        /// </summary>
        public IDataProvider DataProvider { set { _dataProvider = value; } }

        #endregion

        #region Methods private
        /// <summary>
        /// Maps an event's field type to the data object it edits; address types resolve through
        /// _adresse. Natural-person types (birth, marriage, spouse) and any other value return
        /// null, which makes both edit handlers do nothing.
        /// </summary>
        private IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
        {
            IComplexData complexData = null;
            // On identifie le controle concerné à l'aide du type d'enregistrement passé en paramêtre
            switch (pTypeField)
            {
                case ComplexDataTypeID.PARTIE_RAISONSOCIALE:
                    complexData = _raisonSociale;
                    break;
                case ComplexDataTypeID.PARTIE_NUMCLIENT:
                    complexData = _numClient;
                    break;
                case ComplexDataTypeID.NUMVOIE:
                    complexData = _adresse.complexData_NumVoie;
                    break;
                case ComplexDataTypeID.EXTVOIE:
                    complexData = _adresse.complexData_ExtVoie;
                    break;
                case ComplexDataTypeID.TYPEVOIE:
                    complexData = _adresse.complexData_TypeVoie;
                    break;
                case ComplexDataTypeID.VOIE:
                    complexData = _adresse.complexData_Voie;
                    break;
                case ComplexDataTypeID.LIGNE2:
                    complexData = _adresse.complexData_Ligne2;
                    break;
                case ComplexDataTypeID.LIGNE3:
                    complexData = _adresse.complexData_Ligne3;
                    break;
                case ComplexDataTypeID.LIEUDIT:
                    complexData = _adresse.complexData_LieuDit;
                    break;
                case ComplexDataTypeID.CODEPOSTAL:
                    complexData = _adresse.complexData_CodePostal;
                    break;
                case ComplexDataTypeID.LOCALITE:
                    complexData = _adresse.complexData_Localite;
                    break;
                case ComplexDataTypeID.PAYS:
                    complexData = _adresse.complexData_Pays;
                    break;
                case ComplexDataTypeID.PARTIE_SITUATIONRCS:
                    complexData = _situationRCS;
                    break;
                case ComplexDataTypeID.PARTIE_IMMATRICULATION:
                    complexData = _immatriculation;
                    break;
                case ComplexDataTypeID.PARTIE_CATEGORYJURIDIQUE:
                    complexData = _categorieJuridique;
                    break;
                case ComplexDataTypeID.PARTIE_DATEDEPOTSTATUS:
                    complexData = _dateDepotStatus;
                    break;
                case ComplexDataTypeID.PARTIE_LIEUDEPOTSTATUS:
                    complexData = _lieuDepotStatus;
                    break;
                case ComplexDataTypeID.PARTIE_DATEDISSOLUTION:
                    complexData = _dateDissolution;
                    break;
                case ComplexDataTypeID.PARTIE_DATENAISSANCE:
                    break;
                case ComplexDataTypeID.PARTIE_COMMUNENAISSANCE:
                    break;
                case ComplexDataTypeID.PARTIE_DEPARTEMENTNAISSANCE:
                    break;
                case ComplexDataTypeID.PARTIE_PAYSNAISSANCE:
                    break;
                case ComplexDataTypeID.PARTIE_REGIMEMATRIMONIAL:
                    break;
                case ComplexDataTypeID.PARTIE_NOMCONJOINT:
                    break;
                default:
                    break;
            }

            return complexData;
        }
        #endregion
        #region IDisposable Membres

        /// <summary>
        /// Disposes only the control; the data objects and the provider are not touched.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();

        }

        #endregion
    }
}
