/*
 * Binds one property record to a ucImmeuble editing control. The record holds its number, nature,
 * address fields and description, plus lists of lots, cadastre entries and other published
 * formalities. Each data setter stores its object and copies the object's display string into the
 * control; the combo-backed fields also fill their combo once and subscribe to selection changes.
 * An editable instance wires the control's events: entered text is parsed by the data provider, a
 * delete resets the field, and label or arrow clicks are forwarded to the parent section. Every
 * accepted change sets the parent form's IsModified flag. The three list setters must run before
 * SectionParent is assigned, because that setter hands the section to each sub-repeater they
 * create.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;

using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;

using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Immeuble.BAL;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;

using Telerik.WinControls.UI;
using CyteNor.Common.Exceptions;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    public class cCommonImmeuble : IImmeubleCommon, ICommonClass, IDisposable
    {
        /// <summary>
        /// Header texts that the list setters copy into each new sub-repeater's StrTitle.
        /// </summary>
        private struct TITLES
        {
            public const string CADASTRE = "Cadastre(s)";
            public const string LOTS = "Lot(s)";
            public const string DROITSACQUEREURS = "Acquereur(s)";
            public const string AUTRESFORMALITESPUBLIEES = "Autre(s) formalité(s) publiée(s)";
        }

        #region Attributes
        /// <summary>
        /// Parses entered text and resets fields. It is also handed to each sub-repeater when that
        /// repeater is built, so a later DataProvider assignment does not reach repeaters that
        /// already exist.
        /// </summary>
        private IDataProvider _dataProvider = null;
        private Controls.ActeLibre.ucImmeuble _control = null;
        private string _strTitle = null;
        /// <summary>
        /// Section that hosts the control. It is null-checked before it forwards clicks or sets the
        /// form's IsModified flag.
        /// </summary>
        private Controls.DSSection _sectionParent = null;

        private cCommonComplexData _numero = null;
        /// <summary>
        /// List-backed field; its ListAvailableItems supply the nature combo's entries.
        /// </summary>
        private cCommonComplexListData _nature = null;

        private cCommonAddress _adresse = null;

        private cCommonSubRepeater<cCommonLot> _lotRepeater = null;
        private cCommonSubRepeater<cCommonCadastre> _cadastreRepeater = null;
        private cCommonSubRepeater<cCommonAutreFormalitePubliee> _autreFormalitePublieeRepeater = null;

        private cCommonComplexData _description = null;

        /// <summary>
        /// These hold the same list references that the list setters pass to the matching
        /// sub-repeaters.
        /// </summary>
        private List<cCommonLot> _lstCommonLots = null;
        private List<cCommonCadastre> _lstCommonCadastre = null;
        private List<cCommonAutreFormalitePubliee> _lstCommonAutreFormalitesPubliees = null;

        /// <summary>
        /// Read by the constructors only. Changing BolIsReadonly later neither rebuilds the control
        /// nor attaches or detaches the event handlers.
        /// </summary>
        private bool _bolIsReadonly = false;
        #endregion

        /// <summary>
        /// Builds an editable control but attaches no event handlers and leaves the data provider
        /// null. Typing, deletes and clicks in this control are therefore not handled here until
        /// other code sets things up.
        /// </summary>
        public cCommonImmeuble()
        {
            _control = new Controls.ActeLibre.ucImmeuble(_bolIsReadonly);
        }

        public cCommonImmeuble(IDataProvider pManager, bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            _bolIsReadonly = pBolIsReadonly;
            _control = new Controls.ActeLibre.ucImmeuble(_bolIsReadonly);

            // A readonly instance subscribes to nothing, so its control's input never reaches the
            // handlers below.
            if (!_bolIsReadonly)
            {
                _control.OnImmeubleEnter += new Controls.ActeLibre.ucImmeuble.TextEnterHandler(control_TextEnter);
                _control.OnImmeubleLabelClick += new Controls.ActeLibre.ucImmeuble.ClickLabelHandler(_control_OnLabelClick);
                _control.OnImmeubleArrowClick += new Controls.ActeLibre.ucImmeuble.ClickArrowHandler(_control_OnArrowClick);
                _control.OnDeleteValueLine += new Controls.ActeLibre.ucImmeuble.DeleteValueHandler(_control_OnDeleteValueLine);
            }
        }

        #region Properties
        public bool BolIsReadonly
        {
            get { return _bolIsReadonly; }
            set { _bolIsReadonly = value; }
        }

        public IDataProvider DataProvider
        {
            get { return _dataProvider; }
            set { _dataProvider = value; }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Finds the data object for the deleted field; an id with no mapping gives null and the
        /// handler does nothing. An activated line is switched off before the reset. When ResetData
        /// returns true, the label shows whatever display string the reset reference now carries,
        /// and the form is flagged modified.
        /// </summary>
        private void _control_OnDeleteValueLine(Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID pTypeField)
        {
            IComplexData complexDataConcerned = GetComplexDataConcerned(pTypeField);

            if (complexDataConcerned != null)
            {
                if (sender.IsActivated)
                {
                    sender.ActivateLine(false);
                }

                if (_dataProvider.ResetData(ref complexDataConcerned))
                {
                    sender.LabelValueText = complexDataConcerned.StrValueToDisplay;
                    if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                }
            }
        }

        /// <summary>
        /// Acts only when this section is the form's current section, so text arriving while
        /// another section is current is ignored. If AnalyzeData returns false, nothing changes and
        /// no message appears. Otherwise a result without an exception updates the label, and a
        /// result with one produces an error message box.
        /// </summary>
        private void control_TextEnter(object sender, CyteNor.Teleacte.Base.BAL.Enums.ComplexDataTypeID pTypeField, string text)
        {
            if (_sectionParent == SectionParent.FormFrom.CurrentSection)
            {
                IComplexData complexDataConcerned = GetComplexDataConcerned(pTypeField);

                if (complexDataConcerned != null)
                {
                    if (_dataProvider.AnalyzeData(text, ref complexDataConcerned))
                    {
                        if (complexDataConcerned.Exception == null)
                        {
                            // Only a printable label sender is updated; any other sender type is
                            // accepted without a visible change or a modified flag.
                            if (sender is Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel)
                            {
                                Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel label = sender as Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel;
                                label.LabelValueText = complexDataConcerned.StrValueToDisplay;
                                // A new Font keeps the label's family and size and only switches
                                // the style to bold.
                                label.LabelValue.Font = new System.Drawing.Font(label.LabelValue.Font.FontFamily, label.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);
                                if (label.IsActivated) label.ActivateLine(false);
                                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                            }
                        }
                        else
                        {
                            if (complexDataConcerned.Exception != null)
                            {
                                System.Text.StringBuilder strError = new System.Text.StringBuilder();
                                // Each child exception adds its description plus a line break;
                                // children described "A" and "B" give a message of "A", newline,
                                // "B", newline.
                                foreach (cExceptionBase exceptionBase in complexDataConcerned.Exception.LstChildrenException)
                                {
                                    strError.AppendFormat("{0}{1}", exceptionBase.strDescription, Environment.NewLine);
                                }

                                System.Windows.Forms.MessageBox.Show(strError.ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Passes the click to the parent section unchanged; with no section set the click is
        /// dropped.
        /// </summary>
        private void _control_OnLabelClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnLabelClick(sender, e);
            }
        }

        /// <summary>
        /// Same forwarding as label clicks, for the control's arrow button.
        /// </summary>
        private void _control_OnArrowClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnArrowClick(sender, e);
            }
        }

        /// <summary>
        /// The combo item's Value holds the CadComboItem key, so Tag receives the key and
        /// StrValueToDisplay receives the shown text. A null selection changes nothing.
        /// </summary>
        private void TypeVoie_SelectionIndexChanged(object sender, EventArgs e)
        {
            RadListDataItem item = _control.ComboTypeVoie.GetSelectedItem();
            if (item != null)
            {
                _adresse.complexData_TypeVoie.Tag = item.Value;
                _adresse.complexData_TypeVoie.StrValueToDisplay = item.Text;
                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
            }
        }

        /// <summary>
        /// Same pattern as TypeVoie_SelectionIndexChanged, writing into the nature field.
        /// </summary>
        private void Nature_SelectionIndexChanged(object sender, EventArgs e)
        {
            RadListDataItem item = _control.ComboNature.GetSelectedItem();
            if (item != null)
            {
                _nature.Tag = item.Value;
                _nature.StrValueToDisplay = item.Text;
                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
            }
        }
        #endregion

        #region IImmeubleCommon implementations
        /// <summary>
        /// These string properties read and write the held data objects directly and do not refresh
        /// the control. The matching object, or _adresse for address fields, must be assigned
        /// first, because the accessors dereference it.
        /// </summary>
        public string strNumero
        {
            get { return _numero.StrValueToDisplay; }
            set { _numero.StrValueToDisplay = value; }
        }

        public string strNature
        {
            get { return _nature.StrValueToDisplay; }
            set { _nature.StrValueToDisplay = value; }
        }

        public string strNumVoie
        {
            get { return _adresse.complexData_NumVoie.StrValueToDisplay; }
            set { _adresse.complexData_NumVoie.StrValueToDisplay = value; }
        }

        public string strExtVoie
        {
            get { return _adresse.complexData_ExtVoie.StrValueToDisplay; }
            set { _adresse.complexData_ExtVoie.StrValueToDisplay = value; }
        }

        public string strTypeVoie
        {
            get { return _adresse.complexData_TypeVoie.StrValueToDisplay; }
            set { _adresse.complexData_TypeVoie.StrValueToDisplay = value; }
        }

        public string strVoie
        {
            get { return _adresse.complexData_Voie.StrValueToDisplay; }
            set { _adresse.complexData_Voie.StrValueToDisplay = value; }
        }

        public string strLigne2
        {
            get { return _adresse.complexData_Ligne2.StrValueToDisplay; }
            set { _adresse.complexData_Ligne2.StrValueToDisplay = value; }
        }

        public string strLigne3
        {
            get { return _adresse.complexData_Ligne3.StrValueToDisplay; }
            set { _adresse.complexData_Ligne3.StrValueToDisplay = value; }
        }

        public string strLieuDit
        {
            get { return _adresse.complexData_LieuDit.StrValueToDisplay; }
            set { _adresse.complexData_LieuDit.StrValueToDisplay = value; }
        }

        public string strCodePostal
        {
            get { return _adresse.complexData_CodePostal.StrValueToDisplay; }
            set { _adresse.complexData_CodePostal.StrValueToDisplay = value; }
        }

        public string strLocalite
        {
            get { return _adresse.complexData_Localite.StrValueToDisplay; }
            set { _adresse.complexData_Localite.StrValueToDisplay = value; }
        }

        public string strPays
        {
            get { return _adresse.complexData_Pays.StrValueToDisplay; }
            set { _adresse.complexData_Pays.StrValueToDisplay = value; }
        }

        public string strDescription
        {
            get { return complexData_Description.StrValueToDisplay; }
            set { complexData_Description.StrValueToDisplay = value; }
        }

        /// <summary>
        /// Replaces the number object and copies its display string into the control.
        /// </summary>
        public cCommonComplexData complexData_Numero
        {
            get { return _numero; }
            set
            {
                _numero = value;

                _control.StrNumero = _numero.StrValueToDisplay;
            }
        }
        public cCommonComplexListData complexData_Nature
        {
            get { return _nature; }
            set
            {
                _nature = value;

                // The combo is filled only while empty, so reassigning the nature neither
                // duplicates entries nor subscribes the selection handler twice. If
                // ListAvailableItems is null, the combo stays empty and unsubscribed, and a later
                // assignment can still fill it.
                if (_control.ComboNature.GetComboValuesCount() == 0)
                {
                    if (_nature.ListAvailableItems != null)
                    {
                        foreach (CadComboItem item in _nature.ListAvailableItems)
                        {
                            // The item's visible text is the CadComboItem Value; its Value
                            // property takes the Key, which the selection handler later stores in
                            // Tag.
                            RadListDataItem it = new RadListDataItem(item.Value);
                            it.Value = item.Key;
                            _control.ComboNature.AddComboValue(it);
                        }

                        _control.ComboNature.OnSelectedChanged += new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox.SelectedChangedHandler(Nature_SelectionIndexChanged);
                    }
                }

                _control.StrNature = _nature.StrValueToDisplay;
            }
        }

        /// <summary>
        /// The address field setters write into _adresse, so Adresse must have been set first.
        /// </summary>
        public cCommonComplexData complexData_NumVoie
        {
            get { return _adresse.complexData_NumVoie; }
            set
            {
                _adresse.complexData_NumVoie = value;

                _control.StrNumVoie = _adresse.complexData_NumVoie.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_ExtVoie
        {
            get { return _adresse.complexData_ExtVoie; }
            set
            {
                _adresse.complexData_ExtVoie = value;

                _control.StrExtVoie = _adresse.complexData_ExtVoie.StrValueToDisplay;
            }
        }

        public cCommonComplexListData complexData_TypeVoie
        {
            get { return _adresse.complexData_TypeVoie; }
            set
            {

                _adresse.complexData_TypeVoie = value;

                // Same fill-once rule as the nature combo: entries and the selection handler are
                // added only on the first assignment that has a list.
                if (_control.ComboTypeVoie.GetComboValuesCount() == 0)
                {
                    if (_adresse.complexData_TypeVoie.ListAvailableItems != null)
                    {
                        foreach (CadComboItem item in _adresse.complexData_TypeVoie.ListAvailableItems)
                        {
                            // Entries whose key is eTypeVoie.NON_DEFINI (-1) are left out of the
                            // list, so the user can only pick a real street type.
                            if ((eTypeVoie)item.Key != eTypeVoie.NON_DEFINI && (int)(eTypeVoie)item.Key != -1)
                            {
                                RadListDataItem it = new RadListDataItem(item.Value);
                                it.Value = item.Key;
                                _control.ComboTypeVoie.AddComboValue(it);
                            }
                        }
                        _control.ComboTypeVoie.OnSelectedChanged += new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox.SelectedChangedHandler(TypeVoie_SelectionIndexChanged);
                    }
                }

                _control.StrTypeVoie = _adresse.complexData_TypeVoie.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Voie
        {
            get { return _adresse.complexData_Voie; }
            set
            {
                _adresse.complexData_Voie = value;

                _control.StrVoie = _adresse.complexData_Voie.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Ligne2
        {
            get { return _adresse.complexData_Ligne2; }
            set
            {
                _adresse.complexData_Ligne2 = value;

                _control.StrLigne2 = _adresse.complexData_Ligne2.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Ligne3
        {
            get { return _adresse.complexData_Ligne3; }
            set
            {
                _adresse.complexData_Ligne3 = value;

                _control.StrLigne3 = _adresse.complexData_Ligne3.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_LieuDit
        {
            get { return _adresse.complexData_LieuDit; }
            set
            {
                _adresse.complexData_LieuDit = value;

                _control.StrLieuDit = _adresse.complexData_LieuDit.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_CodePostal
        {
            get { return _adresse.complexData_CodePostal; }
            set
            {
                _adresse.complexData_CodePostal = value;

                _control.StrCodePostal = _adresse.complexData_CodePostal.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Localite
        {
            get { return _adresse.complexData_Localite; }
            set
            {
                _adresse.complexData_Localite = value;

                _control.StrLocalite = _adresse.complexData_Localite.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Pays
        {
            get { return _adresse.complexData_Pays; }
            set
            {
                _adresse.complexData_Pays = value;

                _control.StrPays = _adresse.complexData_Pays.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Builds a fresh cCommonAddress, takes each field from value and pushes each display
        /// string into the control in turn. The type-of-street combo is filled here, too, under the
        /// same fill-once rule, and takes every available item.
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
                if (_control.ComboTypeVoie.GetComboValuesCount() == 0)
                {
                    if (_adresse.complexData_TypeVoie.ListAvailableItems != null)
                    {
                        foreach (CadComboItem item in _adresse.complexData_TypeVoie.ListAvailableItems)
                        {
                            RadListDataItem it = new RadListDataItem(item.Value);
                            it.Value = item.Key;
                            _control.ComboTypeVoie.AddComboValue(it);
                        }
                        _control.ComboTypeVoie.OnSelectedChanged += new CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox.SelectedChangedHandler(TypeVoie_SelectionIndexChanged);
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

        /// <summary>
        /// Replaces the description object and shows its display string; this field has no case in
        /// GetComplexDataConcerned.
        /// </summary>
        public cCommonComplexData complexData_Description
        {
            get { return _description; }
            set
            {
                _description = value;

                _control.StrDescription = _description.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Each assignment builds a new sub-repeater over the control's lot area, using the data
        /// provider held at that moment. A repeater built earlier is simply replaced.
        /// </summary>
        public List<cCommonLot> LstLots
        {
            get { return _lstCommonLots; }
            set
            {
                _lstCommonLots = value;

                _lotRepeater = new cCommonSubRepeater<cCommonLot>(_dataProvider, value, _control.LotRepeater);
                _lotRepeater.StrTitle = TITLES.LOTS;
            }
        }

        /// <summary>
        /// Same as LstLots, over the control's cadastre volume area.
        /// </summary>
        public List<cCommonCadastre> LstCadastres
        {
            get { return _lstCommonCadastre; }
            set
            {
                _lstCommonCadastre = value;

                _cadastreRepeater = new cCommonSubRepeater<cCommonCadastre>(_dataProvider, value, _control.VolumeCadastreRepeater);
                _cadastreRepeater.StrTitle = TITLES.CADASTRE;
            }
        }

        /// <summary>
        /// Same as LstLots, over the control's other published formalities area.
        /// </summary>
        public List<cCommonAutreFormalitePubliee> LstAutresFormalitesPubliees
        {
            get { return _lstCommonAutreFormalitesPubliees; }
            set
            {
                _lstCommonAutreFormalitesPubliees = value;

                _autreFormalitePublieeRepeater = new cCommonSubRepeater<cCommonAutreFormalitePubliee>(_dataProvider, value, _control.AutresFormalitesPublieesRepeater);
                _autreFormalitePublieeRepeater.StrTitle = TITLES.AUTRESFORMALITESPUBLIEES;
            }
        }
        #endregion

        #region ICommonClass implementations
        public Controls.ActeLibre.ComposantsGeneriques.cSerializableControl GetControl()
        {
            return _control;
        }

        /// <summary>
        /// A control that is not a ucImmeuble makes the cast return null and leaves _control null.
        /// </summary>
        public void SetControl(Controls.ActeLibre.ComposantsGeneriques.cSerializableControl pControl)
        {
            _control = pControl as Controls.ActeLibre.ucImmeuble;
        }

        public string StrTitle
        {
            get { return _strTitle; }
            set { _strTitle = value; }
        }

        /// <summary>
        /// Passes the section to all three sub-repeaters and the control's labels. LstLots,
        /// LstCadastres and LstAutresFormalitesPubliees must already have been set, since each
        /// repeater is dereferenced here.
        /// </summary>
        public Controls.DSSection SectionParent
        {
            get { return _sectionParent; }
            set
            {
                _sectionParent = value;
                _lotRepeater.SectionParent = _sectionParent;
                _cadastreRepeater.SectionParent = _sectionParent;
                _autreFormalitePublieeRepeater.SectionParent = _sectionParent;
                _control.SetLabelSectionParent(_sectionParent);
            }
        }

        /// <summary>
        /// Maps a field id to the object that holds it. Ids with no case return null, and both
        /// callers then do nothing. The address cases need _adresse to be set.
        /// </summary>
        IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
        {
            IComplexData pData = null;
            switch (pTypeField)
            {
                case ComplexDataTypeID.IMMEUBLE_NUMERO: pData = _numero;
                    break;
                case ComplexDataTypeID.IMMEUBLE_NATURE: pData = _nature;
                    break;
                case ComplexDataTypeID.NUMVOIE: pData = _adresse.complexData_NumVoie;
                    break;
                case ComplexDataTypeID.EXTVOIE: pData = _adresse.complexData_ExtVoie;
                    break;
                case ComplexDataTypeID.TYPEVOIE: pData = _adresse.complexData_TypeVoie;
                    break;
                case ComplexDataTypeID.VOIE: pData = _adresse.complexData_Voie;
                    break;
                case ComplexDataTypeID.LIGNE2: pData = _adresse.complexData_Ligne2;
                    break;
                case ComplexDataTypeID.LIGNE3: pData = _adresse.complexData_Ligne3;
                    break;
                case ComplexDataTypeID.LIEUDIT: pData = _adresse.complexData_LieuDit;
                    break;
                case ComplexDataTypeID.CODEPOSTAL: pData = _adresse.complexData_CodePostal;
                    break;
                case ComplexDataTypeID.LOCALITE: pData = _adresse.complexData_Localite;
                    break;
                case ComplexDataTypeID.PAYS: pData = _adresse.complexData_Pays;
                    break;
            }

            return pData;
        }

        #endregion
        #region IDispose
        /// <summary>
        /// Disposes the control currently held, whether it was built in a constructor or received
        /// through SetControl.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();
        }
        #endregion

    }
}
