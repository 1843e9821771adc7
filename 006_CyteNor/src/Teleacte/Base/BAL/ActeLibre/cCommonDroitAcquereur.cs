/*
 * Holds the nomination, party and right-type values of one acquirer-right entry and binds them to
 * a ucDroitAcquereur control. Setting complexData_Nomination or complexData_TypeDroit fills the
 * matching combo from its available items, but only while that combo is empty. Each setter then
 * copies the display text into the control, and the nomination setter also copies the index given
 * at construction. Picking a right type in the combo writes the item's key into the value's Tag
 * and its text into the display value, then flags the form as modified. control_TextEnter parses
 * entered text for the nomination and right-type fields through the provider.
 */
#region usings

using System;
using System.Text;
using System.Windows.Forms;

using CyteNor.Common.Exceptions;
using CyteNor.Teleacte.Base.Manager;
using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.BAL;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls;
using Telerik.WinControls.UI;

#endregion

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    /// <summary>
    /// Common Droit Acquereur
    /// </summary>
    public class cCommonDroitAcquereur : IDroitAcquereurCommon
    {
        #region variables

        /// <summary>
        /// Used only by control_TextEnter to parse entered text. It is set by the three-argument
        /// constructor or the DataProvider property.
        /// </summary>
        private IDataProvider _dataProvider = null;

        private ucDroitAcquereur _control = null;

        private bool _bolIsReadonly = false;

        /// <summary>
        /// Read by the handlers to flag the form as modified. It is not passed to the control.
        /// </summary>
        private DSSection _sectionParent = null;

        /// <summary>
        /// nomination
        /// </summary>
        private cCommonComplexListData _nomination = null;

        /// <summary>
        /// A plain value. Its setter does not touch the control.
        /// </summary>
        private cCommonComplexData _partieID = null;

        /// <summary>
        /// Type de droit
        /// </summary>
        private cCommonComplexListData _typeDroit = null;

        /// <summary>
        /// Shown next to the nomination. It stays 0 unless the index constructor is used.
        /// </summary>
        private int _nominationIndex = 0;

        #endregion


        #region constructor

        /// <summary>
        /// basic declaration
        /// </summary>
        public cCommonDroitAcquereur()
        {
            // Builds an editable control. No provider, index or handlers are set.
            _control = new ucDroitAcquereur(_bolIsReadonly);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public cCommonDroitAcquereur(int pIndex, bool pBolIsReadonly)
        {
            // Stores the entry's position, which complexData_Nomination later writes to the
            // control as text.
            _nominationIndex = pIndex;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucDroitAcquereur(_bolIsReadonly);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public cCommonDroitAcquereur(IDataProvider pManager, ICADFormCommand pFormFrom)
            : this()
        {
            // The parameterless constructor has already built the control, so this stores the
            // provider.
            _dataProvider = pManager;
        }

        #endregion


        #region events

        /// <summary>
        /// Handles nomination and right-type input. Other identifiers are ignored. Parsing, bold
        /// display, line deactivation and error messages follow the same steps as in the other
        /// blocks. It requires SectionParent to be set, and the change takes effect only while this
        /// section is current.
        /// </summary>
        private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            if (_sectionParent == this.SectionParent.FormFrom.CurrentSection)
            {
                IComplexData complexDataConcerned = null;

                switch (pTypeField)
                {
                    case ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_NOMINATION:
                        complexDataConcerned = _nomination;
                        break;

                    case ComplexDataTypeID.IMMEUBLE_DROITSACQUEREURS_TYPEDDROIT:
                        complexDataConcerned = _typeDroit;
                        break;
                }

                if (complexDataConcerned != null)
                {
                    // The value is passed by ref, so the displayed text comes from the object the
                    // provider leaves in the local variable.
                    if (_dataProvider.AnalyzeData(text, ref complexDataConcerned))
                    {
                        if (complexDataConcerned.Exception == null)
                        {
                            if (sender is ucPrintableLabel)
                            {
                                ucPrintableLabel uc = sender as ucPrintableLabel;
                                uc.LabelValueText = complexDataConcerned.StrValueToDisplay;
                                uc.LabelValue.Font = new System.Drawing.Font(uc.LabelValue.Font.FontFamily, uc.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);
                                if (uc.IsActivated) uc.ActivateLine(false);
                                if (this.SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                            }
                        }
                        else
                        {
                            if (complexDataConcerned.Exception != null)
                            {
                                StringBuilder sb = new StringBuilder();
                                foreach (cExceptionBase ex in complexDataConcerned.Exception.LstChildrenException)
                                {
                                    sb.AppendFormat("{0}{1}", ex.strDescription, Environment.NewLine);
                                }
                                MessageBox.Show(sb.ToString());
                            }

                        }
                    } // end if analyze
                }
            }

        }

        private void Droit_SelectionIndexChanged(object sender, EventArgs e)
        {
            // GetSelectedItem returns null when nothing is selected, and then the value is left
            // unchanged.
            RadListDataItem radItem = _control.ComboTypesDroits.GetSelectedItem();
            if (radItem != null)
            {
                // The item's Value holds the CadComboItem key set when the combo was filled, and
                // its Text holds the label.
                _typeDroit.Tag = radItem.Value;
                _typeDroit.StrValueToDisplay = radItem.Text;
                if (this.SectionParent != null)
                {
                    this._sectionParent.FormFrom.IsModified = true;
                }
            }
        }



        #endregion 
        #region properties

        #region public

        public string strNomination
        {
            get { return _nomination.StrValueToDisplay; }
            set { _nomination.StrValueToDisplay = value; }
        }

        public string strTypeDroit
        {
            get { return _typeDroit.StrValueToDisplay; }
            set { _typeDroit.StrValueToDisplay = value; }
        }

        public string strPartieID
        {
            get { return _partieID.StrValueToDisplay; }
            set { _partieID.StrValueToDisplay = value; }
        }

        public cCommonComplexListData complexData_Nomination
        {
            get { return _nomination; }
            set
            {
                _nomination = value;
                // The combo is filled only while it is empty, so assigning the value again adds no
                // duplicates. Items in a later list are not loaded.
                if (_control.ComboAcquereurs.GetComboValuesCount() == 0)
                {
                    if (_nomination.LstAvailableItems != null)
                    {
                        foreach (string strItem in _nomination.LstAvailableItems)
                        {
                            // Null or empty entries are skipped, so a list of "x", "", "y" adds
                            // two items.
                            if (!string.IsNullOrEmpty(strItem))
                            {
                                _control.ComboAcquereurs.AddComboValue(new RadListDataItem(strItem));
                            }
                        }
                    }
                }
                _control.StrNomination = this._nomination.StrValueToDisplay;
                // The index is sent as text. For example, index 2 becomes "2".
                _control.StrNominationIndex = this._nominationIndex.ToString();
            }
        }

        public cCommonComplexListData complexData_TypeDroit
        {
            get { return _typeDroit; }
            set
            {
                _typeDroit = value;

                // The fill and the selection handler subscription share this empty-combo check.
                if (_control.ComboTypesDroits.GetComboValuesCount() == 0)
                {
                    if (_typeDroit.ListAvailableItems != null)
                    {
                        RadListDataItem item;
                        foreach (CadComboItem droitItem in _typeDroit.ListAvailableItems)
                        {
                            // Each item shows the CadComboItem's Value and carries its Key. An
                            // entry with key k and value v therefore displays v, and selecting it
                            // stores k in the Tag.
                            item = new RadListDataItem(droitItem.Value);
                            item.Value = droitItem.Key;
                            _control.ComboTypesDroits.AddComboValue(item);
                        }
                    }
                    _control.ComboTypesDroits.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(this.Droit_SelectionIndexChanged);
                }
                _control.StrTypeDroit = this._typeDroit.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_PartieID
        {
            get { return _partieID; }
            // Stores the party value only. Nothing is sent to the control.
            set { _partieID = value; }
        }
        #endregion

        #endregion

        #region methodes

        public cSerializableControl GetControl()
        {
            return _control;
        }

        public void SetControl(cSerializableControl pControl)
        {
            // The as-cast leaves _control null when the argument is not a ucDroitAcquereur.
            this._control = pControl as ucDroitAcquereur;
        }

        #endregion
        #region ICommonClass Membres


        public bool BolIsReadonly
        {
            get
            {
                return _bolIsReadonly;
            }
            set
            {
                _bolIsReadonly = value;
            }
        }

        public string StrTitle
        {
            get
            {
                // No title is kept: the getter returns null and the setter discards the value.
                return null;
            }
            set
            {
            }
        }

        public DSSection SectionParent
        {
            get
            {
                return _sectionParent;
            }
            set
            {
                // Stores the section only. Unlike the guaranteed-claim block, it does not pass it
                // to the control.
                _sectionParent = value;
            }
        }

        public IDataProvider DataProvider
        {
            set { _dataProvider = value; }
        }

        #endregion
        #region IDisposable Membres

        public void Dispose()
        {
            // Disposes only the control.
            _control.Dispose();
        }

        #endregion
    }
}
