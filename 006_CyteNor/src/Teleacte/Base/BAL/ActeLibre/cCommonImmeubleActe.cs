/*
 * Connects one property block of a free-form act to its ucImmeubleActe view. Each value (number,
 * nature, address parts, description) is held in a field, and each complexData_* setter copies the
 * value's display string into the matching control property. In editable mode the constructor
 * subscribes to the control's events. Typed text or a delete request is routed by field ID through
 * GetComplexDataConcerned to the data provider, which analyzes or resets it; the label is then
 * refreshed and the parent form is flagged as modified. The four lists each get their own
 * sub-repeater bound to a sub-control of the view. The data provider and the four lists must be
 * assigned before SectionParent, because its setter passes the section to every repeater.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Immeuble.BAL;
using CyteNor.Common.Exceptions;

using CyteNor.Teleacte.Base.Controls;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;

using DTO=CyteNor.Teleacte.Base.BAL;
using Manager=CyteNor.Teleacte.Base.Manager;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    public class cCommonImmeubleActe : Manager.ActeLibre.IImmeubleCommon, Manager.ActeLibre.ComposantsGeneriques.ICommonClass, IDisposable
    {
        /// <summary>
        /// Parses and resets values for the handlers and is handed to every sub-repeater. It stays
        /// null when the parameterless constructor is used, until DataProvider is set.
        /// </summary>
        private Manager.ActeLibre.ComposantsGeneriques.IDataProvider _dataProvider = null;

        /// <summary>
        /// View owned by this object. Setters write display text into it, and Dispose releases it.
        /// </summary>
        private ucImmeubleActe _control = null;

        private string _strTitle = null;

        /// <summary>
        /// Section holding this block. Label and arrow clicks are forwarded to it, and its form's
        /// IsModified flag is raised after each accepted change.
        /// </summary>
        private DSSection _sectionParent = null;

        /// <summary>
        /// Backing values for the number and nature lines. The str* accessors dereference them
        /// without checks, so they must be assigned before those accessors are used.
        /// </summary>
        private cCommonComplexData _numero = null;
        private cCommonComplexListData _nature = null;
        
        /// <summary>
        /// Holds the address parts. The Adresse setter replaces it, and every address accessor and
        /// GetComplexDataConcerned read through it, so it must be non-null before they run.
        /// </summary>
        private cCommonAddress _adresse = null;
        /// <summary>
        /// Created by the list setters, one per list, each over its own sub-control of the view.
        /// </summary>
        private cCommonSubRepeater<cCommonLot> _lotRepeater = null;
        private cCommonSubRepeater<cCommonCadastre> _cadastreRepeater = null;
        private cCommonSubRepeater<cCommonDroitAcquereur> _droitAcquereurRepeater = null;
        private cCommonSubRepeater<cCommonAutreFormalitePubliee> _autreFormalitePublieeRepeater = null;


        private cCommonComplexData _description = null;

        /// <summary>
        /// Lists exactly as assigned, returned unchanged by the list getters.
        /// </summary>
        private List<cCommonLot> _lstCommonLots = null;
        private List<cCommonCadastre> _lstCommonCadastre = null;
        private List<cCommonDroitAcquereur> _lstCommonDroitsAcquereur = null;
        private List<cCommonAutreFormalitePubliee> _lstCommonAutreFormalitesPubliees = null;

        /// <summary>
        /// Only stored and returned here.
        /// </summary>
        private List<string> _lstVendeurs = null;

        /// <summary>
        /// Read once by the constructor to build the control and decide whether to subscribe to
        /// events. Changing it later through BolIsReadonly neither rebuilds the control nor adds or
        /// removes handlers.
        /// </summary>
        private bool _bolIsReadonly = false;

        /// <summary>
        /// Builds an editable control (the flag is still false) but subscribes to no events and
        /// leaves the data provider null, so typing on the view has no effect on this object.
        /// </summary>
        public cCommonImmeubleActe()
        {
            _control = new ucImmeubleActe(_bolIsReadonly);
        }

        /// <summary>
        /// Stores the provider and the mode before building the control, since the control takes
        /// the mode as a constructor argument.
        /// </summary>
        public cCommonImmeubleActe(Manager.ActeLibre.ComposantsGeneriques.IDataProvider pManager,bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucImmeubleActe(_bolIsReadonly);

            // In read-only mode no handlers are attached, so the view only shows values: typing,
            // label and arrow clicks and line deletions never reach this object.
            if (!_bolIsReadonly)
            {
                _control.OnImmeubleEnter += new ucImmeubleActe.TextEnterHandler(control_TextEnter);
                _control.OnImmeubleLabelClick += new ucImmeubleActe.ClickLabelHandler(_control_OnLabelClick);
                _control.OnImmeubleArrowClick += new ucImmeubleActe.ClickArrowHandler(_control_OnArrowClick);
                _control.OnDeleteValueLine += new ucImmeubleActe.DeleteValueHandler(_control_OnDeleteValueLine);
            }
        }

        public bool BolIsReadonly
        {
            get { return _bolIsReadonly; }
            set { _bolIsReadonly = value; }
        }
        public List<string> LstVendeurs
        {
            get { return _lstVendeurs; }
            set { _lstVendeurs = value; }
        }
        public Manager.ActeLibre.ComposantsGeneriques.IDataProvider DataProvider
        {
            get { return _dataProvider; }
            set { _dataProvider = value; }
        }

        /// <summary>
        /// Resolves which value the line belongs to and deactivates the line if it is active. It
        /// then asks the provider to reset the value. Only when the provider reports success are
        /// the label text refreshed and the form flagged as modified. IDs with no mapping return
        /// null, and the handler then does nothing.
        /// </summary>
        private void _control_OnDeleteValueLine(ucPrintableLabel sender, ComplexDataTypeID pTypeField)
        {
            Manager.ActeLibre.ComposantsGeneriques.IComplexData conerndedComplexData = GetComplexDataConcerned(pTypeField);

            if (conerndedComplexData != null)
            {
                if (sender.IsActivated)
                    sender.ActivateLine(false, false);

                // The value is passed by reference, so the label is refreshed from whatever the
                // provider leaves in the local reference.
                if (_dataProvider.ResetData(ref conerndedComplexData))
                {
                    sender.LabelValueText = conerndedComplexData.StrValueToDisplay;
                    if(SectionParent != null)  _sectionParent.FormFrom.IsModified = true;
                }
            }
        }

        /// <summary>
        /// Handles text entered on a line, but only while this block's section is the form's
        /// current section, so input arriving for another section is ignored. SectionParent must
        /// already be set, because its FormFrom is read here without a null check. If AnalyzeData
        /// returns false, nothing changes.
        /// </summary>
        private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            if (_sectionParent == SectionParent.FormFrom.CurrentSection)
            {
                Manager.ActeLibre.ComposantsGeneriques.IComplexData conerndedComplexData = GetComplexDataConcerned(pTypeField);

                if (conerndedComplexData != null)
                {
                    // On success the provider either fills the display value or attaches an
                    // Exception describing why the text was rejected, and the branches below
                    // handle these two outcomes.
                    if (_dataProvider.AnalyzeData(text, ref conerndedComplexData))
                    {
                        if (conerndedComplexData.Exception == null)
                        {
                            // If the sender is not a ucPrintableLabel, the value is analyzed but
                            // nothing is displayed and the form is not flagged.
                            if (sender is ucPrintableLabel)
                            {
                                ucPrintableLabel senderPrintableLabel = sender as ucPrintableLabel;
                                senderPrintableLabel.LabelValueText = conerndedComplexData.StrValueToDisplay;
                                // A new Font with the same family and size but Bold style replaces
                                // the old one, so lines holding an accepted value stand out.
                                senderPrintableLabel.LabelValue.Font = new System.Drawing.Font(senderPrintableLabel.LabelValue.Font.FontFamily, senderPrintableLabel.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);

                                if (senderPrintableLabel.IsActivated) senderPrintableLabel.ActivateLine(false);

                                if (_sectionParent != null)
                                    _sectionParent.FormFrom.IsModified = true;
                            }
                        }
                        else
                        {
                            if (conerndedComplexData.Exception != null)
                            {
                                StringBuilder sformattedMsg = new StringBuilder();

                                // Each child exception contributes its description plus a line
                                // break. For example, two children "A" and "B" produce "A",
                                // newline, "B", newline in one message box.
                                foreach (cExceptionBase baseException in conerndedComplexData.Exception.LstChildrenException)
                                {
                                    sformattedMsg.AppendFormat("{0}{1}", baseException.strDescription, Environment.NewLine);
                                }

                                System.Windows.Forms.MessageBox.Show(sformattedMsg.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the click to the parent section. It is dropped while no section is set.
        /// </summary>
        private void _control_OnLabelClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnLabelClick(sender, e);
            }
        }

        /// <summary>
        /// Same forwarding as label clicks, for the arrow on a line.
        /// </summary>
        private void _control_OnArrowClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnArrowClick(sender, e);
            }
        }

        /// <summary>
        /// Subscribed when the street-type combo is first filled. The selected item's Value (the
        /// CadComboItem key) goes into Tag and its Text becomes the display value. A null selection
        /// changes nothing.
        /// </summary>
        void TypeVoie_SelectionIndexChanged(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadListDataItem itemSelected = _control.ComboTypeVoie.GetSelectedItem();

            if (itemSelected != null)
            {
                _adresse.complexData_TypeVoie.Tag = itemSelected.Value;
                _adresse.complexData_TypeVoie.StrValueToDisplay = itemSelected.Text ;


                if (_sectionParent != null)
                    _sectionParent.FormFrom.IsModified = true;
            }
        }
        /// <summary>
        /// Same pattern as the street-type handler, applied to the nature value and its combo.
        /// </summary>
        void Nature_SelectionIndexChanged(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadListDataItem itemSelected = _control.ComboNature.GetSelectedItem();

            if (itemSelected != null)
            {
                _nature.Tag = itemSelected.Value;
                _nature.StrValueToDisplay = itemSelected.Text;


                if (_sectionParent != null)
                    _sectionParent.FormFrom.IsModified = true;
            }
        }

        #region ImplementationIImmeubleCommon

        /// <summary>
        /// The str* accessors read and write StrValueToDisplay directly on the held values. Unlike
        /// the complexData_* setters, they do not refresh the control.
        /// </summary>
        public string strNumero
        {
            get
            {
                return _numero.StrValueToDisplay;
            }
            set
            {
                _numero.StrValueToDisplay = value;
            }
        }
        public string strNature
        {
            get
            {
                return _nature.StrValueToDisplay;
            }
            set
            {
                _nature.StrValueToDisplay = value;
            }
        }

        public string strNumVoie
        {
            get
            {
                return _adresse.complexData_NumVoie.StrValueToDisplay;
            }
            set
            {
                _adresse.complexData_NumVoie.StrValueToDisplay = value;
            }
        }
        public string strExtVoie
        {
            get
            {
                return _adresse.complexData_ExtVoie.StrValueToDisplay;
            }
            set
            {
                _adresse.complexData_ExtVoie.StrValueToDisplay = value;
            }
        }
        public string strTypeVoie
        {
            get
            {
                return _adresse.complexData_TypeVoie.StrValueToDisplay;
            }
            set
            {
                _adresse.complexData_TypeVoie.StrValueToDisplay = value;
            }
        }
        public string strVoie
        {
            get
            {
                return _adresse.complexData_Voie.StrValueToDisplay;
            }
            set
            {
                _adresse.complexData_Voie.StrValueToDisplay = value;
            }
        }
        public string strLigne2
        {
            get
            {
                return _adresse.complexData_Ligne2.StrValueToDisplay;
            }
            set
            {
                _adresse.complexData_Ligne2.StrValueToDisplay = value;
            }
        }
        public string strLigne3
        {
            get
            {
                return _adresse.complexData_Ligne3.StrValueToDisplay;
            }
            set
            {
                _adresse.complexData_Ligne3.StrValueToDisplay = value;
            }
        }
        public string strLieuDit
        {
            get
            {
                return _adresse.complexData_LieuDit.StrValueToDisplay;
            }
            set
            {
                _adresse.complexData_LieuDit.StrValueToDisplay = value;
            }
        }
        public string strCodePostal
        {
            get
            {
                return _adresse.complexData_CodePostal.StrValueToDisplay;
            }
            set
            {
                _adresse.complexData_CodePostal.StrValueToDisplay = value;
            }
        }
        public string strLocalite
        {
            get
            {
                return _adresse.complexData_Localite.StrValueToDisplay;
            }
            set
            {
                _adresse.complexData_Localite.StrValueToDisplay = value;
            }
        }
        public string strPays
        {
            get
            {
                return _adresse.complexData_Pays.StrValueToDisplay;
            }
            set
            {
                _adresse.complexData_Pays.StrValueToDisplay = value;
            }
        }
        public string strDescription
        {
            get
            {
                // Goes through the complexData_Description property, which returns _description as
                // it stands.
                return complexData_Description.StrValueToDisplay;
            }
            set
            {
                complexData_Description.StrValueToDisplay = value;
            }
        }

        /// <summary>
        /// Replaces the held value and pushes its display text to the control. The assigned value
        /// must be non-null.
        /// </summary>
        public cCommonComplexData complexData_Numero
        {
            get
            {
                return _numero;
            }
            set
            {
                _numero = value;
                _control.StrNumero = _numero.StrValueToDisplay;
            }
        }
        /// <summary>
        /// Replaces the nature value and, while the combo is still empty, loads it from
        /// ListAvailableItems: each item shows the entry's Value and carries its Key. The handler
        /// is attached in the same branch, and later assignments skip the loading and only update
        /// the displayed text.
        /// </summary>
        public cCommonComplexListData complexData_Nature
        {
            get
            {
                return _nature;
            }
            set
            {
                _nature = value;

                if(_control.ComboNature.GetComboValuesCount() == 0)
                {
                    // With a null item list the combo stays empty and no handler is attached, so
                    // choosing in the combo will not update _nature.
                    if (_nature.ListAvailableItems != null)
                    {
                        Telerik.WinControls.UI.RadListDataItem item = null;

                        foreach (CadComboItem currentItem in _nature.ListAvailableItems)
                        {
                            item = new Telerik.WinControls.UI.RadListDataItem(currentItem.Value);
                            item.Value = currentItem.Key;

                            _control.ComboNature.AddComboValue(item);
                        }

                       _control. ComboNature.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(Nature_SelectionIndexChanged);
                    }
                }
                _control.StrNature= _nature.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_NumVoie
        {
            get
            {
                return _adresse.complexData_NumVoie;
            }
            set
            {
                _adresse.complexData_NumVoie = value;
                _control.StrNumVoie = _adresse.complexData_NumVoie.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_ExtVoie
        {
            get
            {
                return _adresse.complexData_ExtVoie;
            }
            set
            {
                _adresse.complexData_ExtVoie = value;
                _control.StrExtVoie = _adresse.complexData_ExtVoie.StrValueToDisplay;
            }
        }
        /// <summary>
        /// Works like the nature setter, except that entries whose key equals the enum's default
        /// (zero) or whose integer value is -1 are left out. For example, keys 0, -1 and 3 yield a
        /// combo with only the entry for 3.
        /// </summary>
        public cCommonComplexListData complexData_TypeVoie
        {
            get
            {
                return _adresse.complexData_TypeVoie;
            }
            set
            {
                _adresse.complexData_TypeVoie = value;

                if (_control.ComboTypeVoie.GetComboValuesCount() == 0)
                {
                    if (_adresse.complexData_TypeVoie.ListAvailableItems != null)
                    {
                        Telerik.WinControls.UI.RadListDataItem item= null;

                        foreach (CadComboItem currentItem in _adresse.complexData_TypeVoie.ListAvailableItems)
                        {
                            if (((eTypeVoie)currentItem.Key != default(eTypeVoie)) &&
                                ((int)(eTypeVoie)currentItem.Key != -1))
                            {


                                item = new Telerik.WinControls.UI.RadListDataItem(currentItem.Value);
                                item.Value = currentItem.Key;

                                _control.ComboTypeVoie.AddComboValue(item);
                            }
 
                        }

                        _control.ComboTypeVoie.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(TypeVoie_SelectionIndexChanged);
                    }
                }

                _control.StrTypeVoie = _adresse.complexData_TypeVoie.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Voie
        {
            get
            {
                return _adresse.complexData_Voie;
            }
            set
            {
                _adresse.complexData_Voie = value;
                _control.StrVoie = _adresse.complexData_Voie.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Ligne2
        {
            get
            {
                return _adresse.complexData_Ligne2;
            }
            set
            {
                _adresse.complexData_Ligne2 = value;
                _control.StrLigne2 = _adresse.complexData_Ligne2.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Ligne3
        {
            get
            {
                return _adresse.complexData_Ligne3;
            }
            set
            {
                _adresse.complexData_Ligne3 = value;
                _control.StrLigne3 = _adresse.complexData_Ligne3.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_LieuDit
        {
            get
            {
                return _adresse.complexData_LieuDit;
            }
            set
            {
                _adresse.complexData_LieuDit = value;
                _control.StrLieuDit = _adresse.complexData_LieuDit.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_CodePostal
        {
            get
            {
                return _adresse.complexData_CodePostal;
            }
            set
            {
                _adresse.complexData_CodePostal = value;
                _control.StrCodePostal = _adresse.complexData_CodePostal.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Localite
        {
            get
            {
                return _adresse.complexData_Localite;
            }
            set
            {
                _adresse.complexData_Localite = value;
                _control.StrLocalite = _adresse.complexData_Localite.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Pays
        {
            get
            {
                return _adresse.complexData_Pays;
            }
            set
            {
                _adresse.complexData_Pays = value;
                _control.StrPays = _adresse.complexData_Pays.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Builds a fresh cCommonAddress and fills it part by part from value rather than keeping
        /// value itself, pushing each part's display text to the control. value and each of its
        /// parts must be non-null, since their StrValueToDisplay is read.
        /// </summary>
        public cCommonAddress Adresse
        {
            get
            {
                return _adresse;
            }
            set
            {
                _adresse = new cCommonAddress();

                _adresse.complexData_NumVoie = value.complexData_NumVoie;
                _control.StrNumVoie = _adresse.complexData_NumVoie.StrValueToDisplay;

                _adresse.complexData_ExtVoie = value.complexData_ExtVoie;
                _control.StrExtVoie = _adresse.complexData_ExtVoie.StrValueToDisplay;

                _adresse.complexData_TypeVoie = value.complexData_TypeVoie;
                // This path loads every available street type, with no filtering of default or -1
                // keys, as long as the combo is still empty.
                if (_control.ComboTypeVoie.GetComboValuesCount() == 0)
                {
                    if (_adresse.complexData_TypeVoie.ListAvailableItems != null)
                    {
                        Telerik.WinControls.UI.RadListDataItem item = null;

                        foreach (CadComboItem currentItem in _adresse.complexData_TypeVoie.ListAvailableItems)
                        {
                            item = new Telerik.WinControls.UI.RadListDataItem(currentItem.Value);
                            item.Value = currentItem.Key;

                            _control.ComboTypeVoie.AddComboValue(item);
                        }

                        _control.ComboTypeVoie.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(TypeVoie_SelectionIndexChanged);
                    }
                }
               _control.StrTypeVoie = _adresse.complexData_TypeVoie.StrValueToDisplay;

                _adresse.complexData_Voie = value.complexData_Voie;
                _control.StrVoie= _adresse.complexData_Voie.StrValueToDisplay;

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
        /// Replaces the description and pushes its display text to the control. The assigned value
        /// must be non-null.
        /// </summary>
        public cCommonComplexData complexData_Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                _control.StrDescription = _description.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Each list setter stores the list and builds a new repeater over it and the matching
        /// sub-control, passing the current data provider, so the provider should be set first. The
        /// new repeater is not given the section parent here, so SectionParent is assigned after
        /// the lists.
        /// </summary>
        public List<cCommonLot> LstLots
        {
            get
            {
                return _lstCommonLots;
            }
            set
            {
                _lstCommonLots = value;
                _lotRepeater = new cCommonSubRepeater<cCommonLot>(_dataProvider, value,_control.LotRepeater);
                _lotRepeater.StrTitle = TITLES.LOTS;
            }
        }
        public List<cCommonCadastre> LstCadastres
        {
            get
            {
                return _lstCommonCadastre;
            }
            set
            {
                _lstCommonCadastre = value;
                _cadastreRepeater = new cCommonSubRepeater<cCommonCadastre>(_dataProvider, value, _control.VolumeCadastreRepeater);
                _cadastreRepeater.StrTitle = TITLES.CADASTRE;
            }
        }
        public List<cCommonDroitAcquereur> LstDroitsAcquereurs
        {
            get
            {
                return _lstCommonDroitsAcquereur;
            }
            set
            {
                _lstCommonDroitsAcquereur = value;
                _droitAcquereurRepeater = new cCommonSubRepeater<cCommonDroitAcquereur>(_dataProvider, value, _control.DroitAcquereurRepeater);
                _droitAcquereurRepeater.StrTitle = TITLES.DROITSACQUEREURS;
            }
        }
        public List<cCommonAutreFormalitePubliee> LstAutresFormalitesPubliees
        {
            get
            {
                return _lstCommonAutreFormalitesPubliees;
            }
            set
            {
                _lstCommonAutreFormalitesPubliees = value;
                _autreFormalitePublieeRepeater = new cCommonSubRepeater<cCommonAutreFormalitePubliee>(_dataProvider, value, _control.AutresFormalitesPublieesRepeater);
                _autreFormalitePublieeRepeater.StrTitle = TITLES.AUTRESFORMALITESPUBLIEES;
            }
        }
        #endregion
        #region ImplementationICommonClass

        /// <summary>
        /// Returns the view, typed as cSerializableControl for the common interface.
        /// </summary>
        public cSerializableControl GetControl()
        {
            return _control;
        }

        /// <summary>
        /// The as-cast yields null for any control that is not a ucImmeubleActe. Handlers attached
        /// by the constructor stay on the previous control.
        /// </summary>
        public void SetControl(cSerializableControl pControl)
        {
            _control = pControl as ucImmeubleActe;
        }

        public string StrTitle 
        {
            get { return _strTitle; }
            set { _strTitle = value; }
        }
        /// <summary>
        /// Besides storing the section, the setter hands it to all four repeaters and to the
        /// control's labels. The repeaters are created only by the list setters, so all four lists
        /// must be assigned before this runs.
        /// </summary>
        public CyteNor.Teleacte.Base.Controls.DSSection SectionParent
        {
            get
            {
                return _sectionParent;
            }
            set
            {
                _sectionParent = value;
                _lotRepeater.SectionParent = _sectionParent;
                _cadastreRepeater.SectionParent = _sectionParent;
                _droitAcquereurRepeater.SectionParent = _sectionParent;
                _autreFormalitePublieeRepeater.SectionParent = _sectionParent;
                _control.SetLabelSectionParent(_sectionParent);
            }
        }

        #endregion

        /// <summary>
        /// Maps a field ID to the value it edits, for example LIGNE2 to the address's Ligne2 value.
        /// Any ID not listed, including the description, yields null, which both handlers treat as
        /// nothing to do.
        /// </summary>
        Manager.ActeLibre.ComposantsGeneriques.IComplexData GetComplexDataConcerned(DTO.Enums.ComplexDataTypeID pTypeField)
        {
            Manager.ActeLibre.ComposantsGeneriques.IComplexData conerndedComplexData = null;

            switch (pTypeField)
            {
                case ComplexDataTypeID.IMMEUBLE_NUMERO:
                    conerndedComplexData = _numero;
                    break;
                case ComplexDataTypeID.IMMEUBLE_NATURE:
                    conerndedComplexData = _nature;
                    break;
                case ComplexDataTypeID.NUMVOIE:
                    conerndedComplexData = _adresse.complexData_NumVoie;
                    break;
                case ComplexDataTypeID.EXTVOIE:
                    conerndedComplexData = _adresse.complexData_ExtVoie;
                    break;
                case ComplexDataTypeID.TYPEVOIE:
                    conerndedComplexData = _adresse.complexData_TypeVoie;
                    break;
                case ComplexDataTypeID.VOIE:
                    conerndedComplexData = _adresse.complexData_Voie;
                    break;
                case ComplexDataTypeID.LIGNE2:
                    conerndedComplexData = _adresse.complexData_Ligne2;
                    break;
                case ComplexDataTypeID.LIGNE3:
                    conerndedComplexData = _adresse.complexData_Ligne3;
                    break;
                case ComplexDataTypeID.LIEUDIT:
                    conerndedComplexData = _adresse.complexData_LieuDit;
                    break;
                case ComplexDataTypeID.CODEPOSTAL:
                    conerndedComplexData = _adresse.complexData_CodePostal;
                    break;
                case ComplexDataTypeID.LOCALITE:
                    conerndedComplexData = _adresse.complexData_Localite;
                    break;
                case ComplexDataTypeID.PAYS:
                    conerndedComplexData = _adresse.complexData_Pays;
                    break;
            }

            return conerndedComplexData;
        }
        /// <summary>
        /// Headings given to the sub-repeaters by the list setters.
        /// </summary>
        struct TITLES
        {
            public const string CADASTRE = "Cadastre(s)";
            public const string LOTS = "Lot(s)";
            public const string DROITSACQUEREURS = "Acquereur(s)";
            public const string AUTRESFORMALITESPUBLIEES = "Autre(s) formalité(s) publiée(s)";
        }
        /// <summary>
        /// Disposes only the view. The repeaters and the held values are left as they are.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();
        }
    }
}
