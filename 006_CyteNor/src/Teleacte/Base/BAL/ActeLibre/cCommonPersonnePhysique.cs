/*
 * Binds one natural person's details in a free-form deed to its display control. Each field is
 * held as a complex data object: the address components sit inside one address object, and
 * civility, street type and matrimonial regime are list data shown in dropdowns. The complexData_*
 * setters and the Adresse setter store the object, copy its display text into the control, and
 * fill each dropdown and subscribe its selection handler. When built editable, the control raises
 * events that come back here. Typed text and line deletions are matched to a field through
 * GetComplexDataConcerned, analyzed or reset by the data provider, and written back to the label,
 * while label and arrow clicks are passed on to the parent section. Any accepted change marks the
 * parent section's form as modified.
 */
using System;
using System.Text;
using CyteNor.Teleacte.Base.Controls;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using System.Drawing;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using CyteNor.Common.Exceptions;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Manager.ActeLibre;
using System.Windows.Forms;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    /// <summary>
    /// Classe de la partie personnne physique
    /// </summary>
    public class cCommonPersonnePhysique : IPersonnePhysiqueCommon, ICommonClass, IDisposable
    {
        #region Attributs
        /// <summary>
        /// Used by the text-entry and delete handlers to analyze typed text and reset values. It
        /// stays null with the parameterless constructor and can only be replaced later through the
        /// write-only DataProvider property.
        /// </summary>
        private IDataProvider _dataProvider = null;
        /// <summary>
        /// Created by each constructor and replaceable through SetControl. Every complexData_*
        /// setter and the Adresse setter write into it, so it must be non-null before any of them
        /// runs.
        /// </summary>
        private ucPersonnePhysique _control = null;
        /// <summary>
        /// Read only in the constructors, where it chooses the control's mode and whether the
        /// control's edit events are wired. Changing BolIsReadonly afterwards affects neither.
        /// </summary>
        private bool _bolIsReadonly = false;
        /// <summary>
        /// Null until SectionParent is set. The handlers check it before marking the form modified,
        /// and text entry compares it with its form's current section.
        /// </summary>
        private DSSection _sectionParent = null;
        /// <summary>
        /// Only stored and returned through StrTitle; nothing else in this class reads it.
        /// </summary>
        private string _strTitle = null;

        // Champs de la partie personne physique
        private cCommonComplexData _id = null;
        /// <summary>
        /// _qualite and _id are exposed only as data. Neither is pushed to the control or matched
        /// in GetComplexDataConcerned, so edits coming from the control never reach them.
        /// </summary>
        private cCommonComplexData _qualite = null;
        /// <summary>
        /// List data whose ListAvailableItems fill the civility dropdown. A selection in that
        /// dropdown writes back both its Tag and its display text.
        /// </summary>
        private cCommonComplexListData _civilite = null;
        private cCommonComplexData _nom = null;
        private cCommonComplexData _prenom1 = null;
        private cCommonComplexData _prenom2 = null;
        private cCommonComplexData _prenom3 = null;
        private cCommonComplexData _numClient = null;
        /// <summary>
        /// Holds the ten address components and stays null until the Adresse setter creates it.
        /// Every address accessor and every address case of GetComplexDataConcerned goes through
        /// it, so Adresse must be assigned before any of them is used.
        /// </summary>
        private cCommonAddress _adresse = null;
        private cCommonComplexData _dateNaissance = null;
        private cCommonComplexData _communeNaissance = null;
        private cCommonComplexData _departementNaissance = null;
        private cCommonComplexData _paysNaissance = null;
        /// <summary>
        /// Exposed as complexData_RegimePatrimonial for the object and as strRegimeMatrimonial for
        /// its text.
        /// </summary>
        private cCommonComplexListData _regimeMatrimonial = null;
        private cCommonComplexData _nomConjoint = null;
        #endregion

        #region ACCESSEURS PROPRIETES
        #region ACCESSEURS AUX CHAMPS DE LA PARTIE

        /// <summary>
        /// Acceseur à la civilité
        /// </summary>
        public string strCivilite 
        {
            // Like every str* getter, this reads the complex data object directly. It throws a
            // NullReferenceException until the matching complexData_* setter has stored an object.
            get 
            { 
                return _civilite.StrValueToDisplay; 
            }
            // Like every str* setter, this changes only the model's display text and does not
            // refresh the control. Only the complexData_* setters and Adresse push text into the
            // control.
            set 
            {
                _civilite.StrValueToDisplay = value;
            } 
        }

        /// <summary>
        /// Acceseur au nom
        /// </summary>
        public string strNom
        {
            get
            {
                return _nom.StrValueToDisplay;
            }
            set
            {
                _nom.StrValueToDisplay = value;
            }
        }

        /// <summary>
        /// Accesseur au prenom 1
        /// </summary>
        public string strPrenom1
        {
            get
            {
                return _prenom1.StrValueToDisplay;
            }
            set
            {
                _prenom1.StrValueToDisplay = value;
            }
        }

        /// <summary>
        /// Accesseur au prenom 2
        /// </summary>
        public string strPrenom2
        {
            get
            {
                return _prenom2.StrValueToDisplay;
            }
            set
            {
                _prenom2.StrValueToDisplay = value;
            }
        }

        /// <summary>
        /// Accesseur au prenom 3
        /// </summary>
        public string strPrenom3
        {
            get
            {
                return _prenom3.StrValueToDisplay;
            }
            set
            {
                _prenom3.StrValueToDisplay = value;
            }
        }

        /// <summary>
        /// Accesseur au numéro client
        /// </summary>
        public string strNumClient
        {
            get 
            { 
                return _numClient.StrValueToDisplay; 
            }
            set 
            {
                _numClient.StrValueToDisplay = value;
            }
        }
        
        /// <summary>
        /// Accesseur au N° de la voie
        /// </summary>
        public string strNumVoie
        {
            // The address text accessors read through _adresse, so they throw until Adresse has
            // been assigned.
            get
            {
                return _adresse.complexData_NumVoie.StrValueToDisplay;
            }
            set
            {
                _adresse.complexData_NumVoie.StrValueToDisplay = value;
            }
        }

        /// <summary>
        /// Accesseur à l'extension de la voie
        /// </summary>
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
        /// <summary>
        /// Accesseur au type de la voie
        /// </summary>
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

        /// <summary>
        /// Accesseur à la voie
        /// </summary>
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

        /// <summary>
        /// Accesseur à la ligne 2 de l'adresse
        /// </summary>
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

        /// <summary>
        /// Accesseur à la ligne 3 de l'adresse
        /// </summary>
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

        /// <summary>
        /// Accesseur au lieu dit
        /// </summary>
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

        /// <summary>
        /// Accesseur au code postal
        /// </summary>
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

        /// <summary>
        /// Accesseur à la localité
        /// </summary>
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

        /// <summary>
        /// Accesseur au pays de l'adresse
        /// </summary>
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
        /// <summary>
        /// Accesseur au date de naissance
        /// </summary>
        public string strDateNaissance
        {
            get
            {
                return _dateNaissance.StrValueToDisplay;
            }
            set
            {
                _dateNaissance.StrValueToDisplay = value;
            }
        }

        /// <summary>
        /// Accesseur à la commune de naissance
        /// </summary>
        public string strCommuneNaissance
        {
            get
            {
                return _communeNaissance.StrValueToDisplay;
            }
            set
            {
                _communeNaissance.StrValueToDisplay = value;
            }
        }

        /// <summary>
        /// Accesseur au département de naissance
        /// </summary>
        public string strDepartementNaissance
        {
            get
            {
                return _departementNaissance.StrValueToDisplay;
            }
            set
            {
                _departementNaissance.StrValueToDisplay = value;
            }
        }

        /// <summary>
        /// Accesseur au pays de naissance
        /// </summary>
        public string strPaysNaissance
        {
            get
            {
                return _paysNaissance.StrValueToDisplay;
            }
            set
            {
                _paysNaissance.StrValueToDisplay = value;
            }
        }
        /// <summary>
        /// Accesseur au régime matrimonial
        /// </summary>
        public string strRegimeMatrimonial
        {
            get
            {
                return _regimeMatrimonial.StrValueToDisplay;
            }
            set
            {
                _regimeMatrimonial.StrValueToDisplay = value;
            }
        }

        /// <summary>
        /// Accesseur au nom du conjointe
        /// </summary>
        public string strNomConjoint
        {
            get
            {
                return _nomConjoint.StrValueToDisplay;
            }
            set
            {
                _nomConjoint.StrValueToDisplay = value;
            }
        }

        #endregion

        #region ACCESSEURS AUX DONNEES


        /// <summary>
        /// Plain storage: unlike most complexData_* setters, assigning the ID does not update the
        /// control.
        /// </summary>
        public cCommonComplexData complexData_ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Accesseur à la qualité
        /// </summary>
        public cCommonComplexData complexData_Qualite
        {
            get
            {
                return _qualite;
            }
            set
            {
                _qualite = value;
            }
        }

        /// <summary>
        /// Accesseur à la civilité
        /// </summary>
        public cCommonComplexListData complexData_Civilite
        {
            get
            {
                return _civilite;
            }
            set
            {
                // The selection handler reads _civilite when it fires, so selections made after
                // this assignment update the object stored here.
                _civilite = value;

                // Insertion des données de la liste déroulante
                if (_control.ComboCivilite.GetComboValuesCount() == 0)
                {
                    // Items are added only while the dropdown is empty, so a later assignment
                    // keeps the entries from the first list that filled it. A null list adds
                    // nothing and subscribes no handler.
                    if (_civilite.ListAvailableItems != null)
                    {
                        RadListDataItem dataItem;
                        foreach (CadComboItem oItem in _civilite.ListAvailableItems)
                        {
                            // Each entry shows the item's Value as its text and carries its Key as
                            // its value. For example, an item with Key 3 and Value "X" appears as
                            // "X", and choosing it sets the Tag to 3 in
                            // ComboCivilite_SelectedIndexChanged.
                            dataItem = new RadListDataItem(oItem.Value);
                            dataItem.Value = oItem.Key;

                            _control.ComboCivilite.AddComboValue(dataItem);
                        }

                        // The handler is attached only after all items have been added, so it is
                        // not attached while the dropdown is being filled. It is attached only in
                        // the same pass that fills the list.
                        _control.ComboCivilite.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(this.ComboCivilite_SelectedIndexChanged);
                    }
                }

               // Runs on every assignment, whether or not the dropdown was filled in this call, so
               // the shown choice follows the new object's text.
               _control.StrCivilite = _civilite.StrValueToDisplay;

            }
        }

        /// <summary>
        /// Accesseur au nom
        /// </summary>
        public cCommonComplexData complexData_Nom
        {
            get
            {
                return _nom;
            }
            set
            {
                _nom = value;
                // Stores the object and then copies its text into the control. Every simple
                // complexData_* setter below follows this same two-step pattern.
                _control.StrNom = _nom.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur au prenom 1
        /// </summary>
        public cCommonComplexData complexData_Prenom1
        {
            get
            {
                return _prenom1;
            }
            set
            {
                _prenom1 = value;
                _control.StrPrenom1 = _prenom1.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur au prenom 2
        /// </summary>
        public cCommonComplexData complexData_Prenom2
        {
            get
            {
                return _prenom2;
            }
            set
            {
                _prenom2 = value;
                _control.StrPrenom2 = _prenom2.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur au prenom 3
        /// </summary>
        public cCommonComplexData complexData_Prenom3
        {
            get
            {
                return _prenom3;
            }
            set
            {
                _prenom3 = value;
                _control.StrPrenom3 = _prenom3.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur au num client
        /// </summary>
        public cCommonComplexData complexData_NumClient
        {
            get
            {
                return _numClient;
            }
            set
            {
                _numClient = value;
                _control.StrNumClient = _numClient.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur au N° de voie
        /// </summary>
        public cCommonComplexData complexData_NumVoie
        {
            get
            {
                return _adresse.complexData_NumVoie;
            }
            set
            {
                // Requires _adresse to exist already. Only this component inside the shared
                // address object is replaced, and the other address fields are left as they are.
                _adresse.complexData_NumVoie = value;
                _control.StrNumVoie = _adresse.complexData_NumVoie.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur à l'extension de la voie
        /// </summary>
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
        /// Accesseur au type de voie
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

                // Insertion des données dans la liste déroulante
                if (_control.ComboTypeVoie.GetComboValuesCount() == 0)
                {
                    // Filled only while the dropdown is empty, as with civility. The Adresse
                    // setter shares this same emptiness check, so whichever of the two runs first
                    // decides the entries.
                    if (_adresse.complexData_TypeVoie.ListAvailableItems != null)
                    {
                        RadListDataItem dataItem;

                        foreach (CadComboItem oItem in _adresse.complexData_TypeVoie.ListAvailableItems)
                        {
                            // Keys are cast to eTypeVoie. The NON_DEFINI entry (key -1) is left
                            // out of the dropdown, so it cannot be chosen here.
                            if (((CyteNor.Immeuble.BAL.eTypeVoie)oItem.Key) != CyteNor.Immeuble.BAL.eTypeVoie.NON_DEFINI && ((int)((CyteNor.Immeuble.BAL.eTypeVoie)oItem.Key)) != -1)
                            {
                                dataItem = new RadListDataItem(oItem.Value);
                                dataItem.Value = oItem.Key;

                                _control.ComboTypeVoie.AddComboValue(dataItem);
                            }
                        }

                        // Subscribed only in a call that finds the dropdown empty and a list
                        // present. Repeated assignments made after the dropdown has been filled do
                        // not attach the handler again.
                        _control.ComboTypeVoie.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(this.TypeVoie_SelectionIndexChanged);
                    }
                }

                _control.StrTypeVoie = _adresse.complexData_TypeVoie.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur à la voie
        /// </summary>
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

        /// <summary>
        /// Accesseur à la ligne 2 de l'adresse
        /// </summary>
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

        /// <summary>
        /// Accesseur à la ligne 3 de l'adresse
        /// </summary>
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

        /// <summary>
        /// Accesseur au lieu dit
        /// </summary>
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

        /// <summary>
        /// Accesseur au code postal
        /// </summary>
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

        /// <summary>
        /// Accesseur à la localité
        /// </summary>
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

        /// <summary>
        /// Accesseur au pays
        /// </summary>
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
        /// Accesseur à la date de naissance
        /// </summary>
        public cCommonComplexData complexData_DateNaissance
        {
            get
            {
                return _dateNaissance;
            }
            set
            {
                _dateNaissance = value;
                _control.StrDateNaissance = _dateNaissance.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur à la commune de naissance
        /// </summary>
        public cCommonComplexData complexData_CommuneNaissance
        {
            get
            {
                return _communeNaissance;
            }
            set
            {
                _communeNaissance = value;
                _control.StrCommuneNaissance = _communeNaissance.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur au département de naissance
        /// </summary>
        public cCommonComplexData complexData_DepartementNaissance
        {
            get
            {
                return _departementNaissance;
            }
            set
            {
                _departementNaissance = value;
                _control.StrDepartementNaissance = _departementNaissance.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur au pays de naissance
        /// </summary>
        public cCommonComplexData complexData_PaysNaissance
        {
            get
            {
                return _paysNaissance;
            }
            set
            {
                _paysNaissance = value;
                _control.StrPaysNaissance = _paysNaissance.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur au régime Patrimonial
        /// </summary>
        public cCommonComplexListData complexData_RegimePatrimonial
        {
            get
            {
                return _regimeMatrimonial;
            }
            set
            {
                // The handler reads this field when a selection happens, so it always updates the
                // most recently assigned object.
                _regimeMatrimonial = value;

                // Insertion des données dans la liste déroulante
                if (_control.ComboRegimeMatrimonial.GetComboValuesCount() == 0)
                {
                    if (_regimeMatrimonial.ListAvailableItems != null)
                    {
                        RadListDataItem dataItem;

                        foreach (CadComboItem oItem in _regimeMatrimonial.ListAvailableItems)
                        {
                            dataItem = new RadListDataItem(oItem.Value);
                            dataItem.Value = oItem.Key;

                            _control.ComboRegimeMatrimonial.AddComboValue(dataItem);
                        }
                    }

                    // Unlike the civility and street-type dropdowns, this handler is subscribed
                    // whenever the dropdown is empty, even when the object has no list of items.
                    _control.ComboRegimeMatrimonial.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(this.Regime_SelectedIndexChanged);
                }

                // Runs on every assignment, so the displayed regime follows the new object even
                // when the dropdown was already filled.
                _control.StrRegimeMatrimonial = _regimeMatrimonial.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Accesseur au nom du conjointe
        /// </summary>
        public cCommonComplexData complexData_NomConjoint
        {
            get
            {
                return _nomConjoint;
            }
            set
            {
                _nomConjoint = value;
                _control.StrNomConjoint = _nomConjoint.StrValueToDisplay;
            }
        }
        #endregion

        #region ACCESSEURS AUX COMPOSANTS GRAPHIQUES
        /// <summary>
        /// Accesseur à l'adresse
        /// </summary>
        public cCommonAddress Adresse
        {
            get
            {
                return _adresse;
            }
            set
            {
                // A fresh address object is created on each assignment, so the object passed in is
                // not itself kept. Its components are copied across one by one, each followed by a
                // control update. A null value throws at the first component read, after _adresse
                // has already been replaced.
                _adresse = new cCommonAddress();

                _adresse.complexData_NumVoie = value.complexData_NumVoie;
                _control.StrNumVoie = _adresse.complexData_NumVoie.StrValueToDisplay;
                
                _adresse.complexData_ExtVoie = value.complexData_ExtVoie;
                _control.StrExtVoie = _adresse.complexData_ExtVoie.StrValueToDisplay;
                
                _adresse.complexData_TypeVoie = value.complexData_TypeVoie;

                // Insertion des données dans la liste déroulante
                if (_control.ComboTypeVoie.GetComboValuesCount() == 0)
                {
                    if (_adresse.complexData_TypeVoie.ListAvailableItems != null)
                    {
                        RadListDataItem dataItem;

                        // This loop adds every available item, including a NON_DEFINI entry. The
                        // list therefore depends on whether Adresse or complexData_TypeVoie filled
                        // the dropdown first.
                        foreach (CadComboItem oItem in _adresse.complexData_TypeVoie.ListAvailableItems)
                        {
                            dataItem = new RadListDataItem(oItem.Value);
                            dataItem.Value = oItem.Key;

                            _control.ComboTypeVoie.AddComboValue(dataItem);
                        }

                        // The same handler as in complexData_TypeVoie. It is attached only in the
                        // pass that fills the dropdown.
                        _control.ComboTypeVoie.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(TypeVoie_SelectionIndexChanged);
                    }
                }

                // Shown after the list is filled, so the control can match the text against the
                // entries that were just added.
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
        /// Méthode qui retourne le controle associer à l'objet
        /// </summary>
        /// <returns></returns>
        public cSerializableControl GetControl()
        {
            // Returns the typed control as its base type. It is null if SetControl was given a
            // control that is not a ucPersonnePhysique.
            return _control;
        }

        /// <summary>
        /// Méthode qui permet de fixer le controle associer à l'objet
        /// </summary>
        /// <param name="pControl"></param>
        public void SetControl(cSerializableControl pControl)
        {
            // The as cast yields null for any other control type, after which every setter that
            // writes to the control throws. Handlers wired by the constructor stay attached to the
            // previous control and are not moved.
            _control = pControl as ucPersonnePhysique;
        }
        #endregion

        #region ACCESSEUR A LA PARTIE DU TELEACTE
        /// <summary>
        /// Accesseur à la proprieté IsReadOnly
        /// </summary>
        public bool BolIsReadonly
        {
            get
            {
                return _bolIsReadonly;
            }
            set
            {
                // Only stored: the control's mode and its event wiring were fixed at construction.
                _bolIsReadonly = value;
            }
        }

        /// <summary>
        /// Accesseur à la propriété Title
        /// </summary>
        public string StrTitle
        {
            get
            {
                return _strTitle;
            }
            set
            {
                _strTitle = value;
            }
        }

        /// <summary>
        /// Accesseur au controle parent
        /// </summary>
        public DSSection SectionParent
        {
            get 
            { 
                return _sectionParent; 
            }
            set 
            { 
                _sectionParent = value;               
                // The control shows the section in its label. The same field also decides whether
                // text entry is handled and where modifications are reported.
                _control.SetLabelSectionParent(_sectionParent);
            }
        }

        /// <summary>
        /// Accesseur au provider associer à objet
        /// </summary>

        public IDataProvider DataProvider
        {
            // Write-only; it replaces the provider used by later text entries and deletions.
            set { _dataProvider = value; }
        }
        #endregion

        #endregion

        #region CONSTRUCTEURS
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public cCommonPersonnePhysique()
        {
            // The control is built with the field's initial value, so it is editable.
            _control = new ucPersonnePhysique(_bolIsReadonly);
        }

        /// <summary>
        /// Constructeur de la classe cCommonPersonnePhysique
        /// </summary>
        /// <param name="pManager">Contrôleur associé à la classe</param>
        public cCommonPersonnePhysique(IDataProvider pManager, bool pBolIsReadonly)
        {
            // The provider analyzes typed text and resets field values in the handlers below.
            _dataProvider = pManager;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucPersonnePhysique(_bolIsReadonly);

            // Text entry, deletion, label and arrow events are wired only when the part is
            // editable. The dropdown handlers are subscribed by the setters in either mode.
            if (!_bolIsReadonly)
            {
                _control.OnPersonnePhysiqueEnter += new ucPersonnePhysique.TextEnterHandler(this.control_TextEnter);
                _control.OnPersonnePhysiqueLabelClick += new ucPersonnePhysique.ClickLabelHandler(this._control_OnLabelClick);
                _control.OnPersonnePhysiqueArrowClick += new ucPersonnePhysique.ClickArrowHandler(this._control_OnArrowClick);
                _control.OnDeleteValueLine += new ucPersonnePhysique.DeleteValueHandler(this._control_OnDeleteValueLine);
            }
        }

        /// <summary>
        /// Handles a deleted value line. If the line is active it is first deactivated, then the
        /// provider resets the field's data. On success the label shows the reset text and the form
        /// is marked modified. Fields with no case in GetComplexDataConcerned are ignored.
        /// </summary>
        void _control_OnDeleteValueLine(ucPrintableLabel sender, ComplexDataTypeID pTypeField)
        {
            IComplexData loComplexData = this.GetComplexDataConcerned(pTypeField);

            if (loComplexData != null)
            {
                if (sender.IsActivated)
                {
                    // Deactivation happens before the reset, whether or not the reset then
                    // succeeds.
                    sender.ActivateLine(false);
                }

                // The ref points at the local variable, not the field. If the provider replaces
                // the instance, the label gets the new text but the field keeps the old object;
                // changes the provider makes in place reach both.
                if (_dataProvider.ResetData(ref loComplexData))
                {
                    sender.LabelValueText = loComplexData.StrValueToDisplay;

                    if (_sectionParent != null)
                        _sectionParent.FormFrom.IsModified = true;
                }
                    
            }
        }

        /// <summary>
        /// Handles text typed into a field. The provider analyzes it into the field's complex data;
        /// if no exception results, the label shows the formatted value in bold and the form is
        /// marked modified. Otherwise the child exception descriptions are shown in a message box.
        /// </summary>
        void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)        
        {
            // Only the section that is current in its form handles typed text. SectionParent
            // returns this same field, so it must be set before any text arrives because its form
            // is read here.
            if (_sectionParent == SectionParent.FormFrom.CurrentSection)
            {
                IComplexData loComplexData = this.GetComplexDataConcerned(pTypeField);

                // Recupartion du complexData associé au champ en fonction du conttrole
                if (loComplexData != null)
                {
                    // Si aucun exception
                    if (_dataProvider.AnalyzeData(text, ref loComplexData))
                    {
                        if (loComplexData.Exception == null)
                        {
                            // The label update and the modified flag apply only to a
                            // ucPrintableLabel sender. Other senders still have their data
                            // analyzed, but no display change follows.
                            if (sender is ucPrintableLabel)
                            {
                                ucPrintableLabel loLabelSender = sender as ucPrintableLabel;
                                loLabelSender.LabelValueText = loComplexData.StrValueToDisplay;

                                // A new Font with the same family and size but a bold style marks
                                // the value as entered. Deleting the line does not restore the
                                // regular style.
                                loLabelSender.LabelValue.Font = new Font(loLabelSender.LabelValue.Font.FontFamily,
                                    loLabelSender.LabelValue.Font.Size,
                                    System.Drawing.FontStyle.Bold);

                                if (_sectionParent != null)
                                    _sectionParent.FormFrom.IsModified = true;    
                            }
                        }
                        else
                        {
                            if (loComplexData.Exception != null)
                            {
                                StringBuilder loStrbExceptionMess = new StringBuilder();

                                // One line per child exception. For example, children with
                                // descriptions "A" and "B" give "A", a newline, "B" and a trailing
                                // newline.
                                foreach (cExceptionBase item in loComplexData.Exception.LstChildrenException)
                                {
                                    loStrbExceptionMess.AppendFormat("{0}{1}", item.strDescription, System.Environment.NewLine);
                                }

                                MessageBox.Show(loStrbExceptionMess.ToString());
                            }   
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the click on to the parent section, which decides what a label click does.
        /// Without a parent section the click is dropped.
        /// </summary>
        private void _control_OnLabelClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnLabelClick(sender, e);
            }
        }
        /// <summary>
        /// Same relay as for label clicks, for the control's arrow. It is dropped when no parent
        /// section is set.
        /// </summary>
        private void _control_OnArrowClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnArrowClick(sender, e);
            }
        }

        /// <summary>
        /// Copies the chosen entry's key into Tag and its text into StrValueToDisplay, so both
        /// sides of the list data follow the dropdown. A null selection changes nothing and does
        /// not mark the form modified.
        /// </summary>
        void ComboCivilite_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            RadListDataItem selectedItem = this._control.ComboCivilite.GetSelectedItem();

            if (selectedItem != null)
            {
                _civilite.Tag = selectedItem.Value;
                _civilite.StrValueToDisplay = selectedItem.Text;

                if (_sectionParent != null)
                    _sectionParent.FormFrom.IsModified = true;    
            }
        }

        /// <summary>
        /// Same write-back as for civility, into the street-type component of the current _adresse.
        /// </summary>
        void TypeVoie_SelectionIndexChanged(object sender, PositionChangedEventArgs e)
        {
            RadListDataItem selectedItem = this._control.ComboTypeVoie.GetSelectedItem();

            if (selectedItem != null)
            {
                _adresse.complexData_TypeVoie.Tag = selectedItem.Value;
                _adresse.complexData_TypeVoie.StrValueToDisplay = selectedItem.Text;

                if (_sectionParent != null)
                    _sectionParent.FormFrom.IsModified = true;    
            }
        }

        /// <summary>
        /// Same write-back as for civility, into the matrimonial regime list data.
        /// </summary>
        void Regime_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            RadListDataItem selectedItem = this._control.ComboRegimeMatrimonial.GetSelectedItem();

            if (selectedItem != null)
            {
                _regimeMatrimonial.Tag = selectedItem.Value;
                _regimeMatrimonial.StrValueToDisplay = selectedItem.Text;

                if (_sectionParent != null)
                    _sectionParent.FormFrom.IsModified = true;    
            }
        }
        #endregion

        #region METHODES PRIVEES
        /// <summary>
        /// Méthde qui permet de retourner le complexData associé à un champ
        /// </summary>
        /// <param name="pTypeField">chanmp</param>
        /// <returns>complexdata associé au champ</returns>
        private IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
        {
            // Maps a control field identifier to this part's complex data. For example, PARTIE_NOM
            // returns _nom; PAYS returns the address component, while PARTIE_PAYSNAISSANCE returns
            // _paysNaissance. Any other value returns null, which both handlers treat as nothing
            // to do.
            IComplexData loComplexData = null;

            switch (pTypeField)
            {
                case ComplexDataTypeID.PARTIE_CIVILITE:
                    loComplexData = _civilite;
                    break;

                case ComplexDataTypeID.PARTIE_NOM :
                    loComplexData = _nom;
                    break;

                case ComplexDataTypeID.PARTIE_PRENOM1:
                    loComplexData = _prenom1;
                    break;

                case ComplexDataTypeID.PARTIE_PRENOM2:
                    loComplexData = _prenom2;
                    break;

                case ComplexDataTypeID.PARTIE_PRENOM3:
                    loComplexData = _prenom3;
                    break;

                case ComplexDataTypeID.PARTIE_NUMCLIENT:
                    loComplexData = _numClient;
                    break;

                // The address cases read through _adresse and throw if Adresse has not been
                // assigned.
                case ComplexDataTypeID.NUMVOIE:
                    loComplexData = _adresse.complexData_NumVoie;
                    break;

                case ComplexDataTypeID.EXTVOIE:
                    loComplexData = _adresse.complexData_ExtVoie;
                    break;

                case ComplexDataTypeID.TYPEVOIE:
                    loComplexData = _adresse.complexData_TypeVoie;
                    break;

                case ComplexDataTypeID.VOIE:
                    loComplexData = _adresse.complexData_Voie;
                    break;

                case ComplexDataTypeID.LIGNE2:
                    loComplexData = _adresse.complexData_Ligne2;
                    break;

                case ComplexDataTypeID.LIGNE3:
                    loComplexData = _adresse.complexData_Ligne3;
                    break;

                case ComplexDataTypeID.LIEUDIT:
                    loComplexData = _adresse.complexData_LieuDit;
                    break;

                case ComplexDataTypeID.CODEPOSTAL:
                    loComplexData = _adresse.complexData_CodePostal;
                    break;

                case ComplexDataTypeID.LOCALITE:
                    loComplexData = _adresse.complexData_Localite;
                    break;

                case ComplexDataTypeID.PAYS:
                    loComplexData = _adresse.complexData_Pays;
                    break;

                case ComplexDataTypeID.PARTIE_DATENAISSANCE:
                    loComplexData = _dateNaissance;
                    break;

                case ComplexDataTypeID.PARTIE_COMMUNENAISSANCE:
                    loComplexData = _communeNaissance;
                    break;

                case ComplexDataTypeID.PARTIE_DEPARTEMENTNAISSANCE:
                    loComplexData = _departementNaissance;
                    break;

                case ComplexDataTypeID.PARTIE_PAYSNAISSANCE:
                    loComplexData = _paysNaissance;
                    break;

                case ComplexDataTypeID.PARTIE_REGIMEMATRIMONIAL:
                    loComplexData = _regimeMatrimonial;
                    break;

                case ComplexDataTypeID.PARTIE_NOMCONJOINT:
                    loComplexData = _nomConjoint;
                    break;

                default:
                    break;
            }

            return loComplexData;
        }
        #endregion

        #region Members of IDisposable

        public void Dispose()
        {
            // Disposes only the control. The event subscriptions made on it are not removed here.
            _control.Dispose();
        }

        #endregion

    }
}
