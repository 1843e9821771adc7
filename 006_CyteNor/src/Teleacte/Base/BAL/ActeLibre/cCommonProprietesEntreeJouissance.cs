/*
 * Binds the ucProprietesEntreeJouissance control to one list-backed item, the transfer of
 * ownership. The value can change in two ways. Typed text goes through control_TextEnter and the
 * data provider. A combo selection goes through TransfertPropriete_SelectionIndexChanged, which
 * writes the item's Tag and display text directly. The combo is filled from the item's available
 * items when complexData_TransfertPropriete is assigned while the combo is empty, and the
 * selection handler is subscribed at that moment. Each successful change marks the parent form
 * modified when a section is set.
 */
using System;
using System.Text;

using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    public class cCommonProprietesEntreeJouissance : IProprieteEntreeJouissanceCommon, ICommonClass
    {
        #region Membres
        private IDataProvider _dataProvider = null;
        private ucProprietesEntreeJouissance _control = null;
        /// <summary>
        /// The only editable item here, and also the source of the combo's choices.
        /// </summary>
        private cCommonComplexListData _transfertPropriete = null;
        private DSSection _sectionParent = null;
        private bool _bolIsReadonly = false;
        #endregion

        #region Constructeur
        /// <summary>
        /// The read-only flag decides, here only, whether typed entry is wired. The combo selection
        /// handler is wired in the complexData_TransfertPropriete setter regardless of this flag.
        /// </summary>
        public cCommonProprietesEntreeJouissance(IDataProvider pManager, bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucProprietesEntreeJouissance(_bolIsReadonly);
            if (!_bolIsReadonly)
            {
                _control.OnProprietesEnter += new ucProprietesEntreeJouissance.TextEnterHandler(control_TextEnter);
            }
        }

        private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            // Entry is processed only while this section is the form's current section.
            if (_sectionParent == SectionParent.FormFrom.CurrentSection)
            {
                IComplexData comp = null;
                // Only PROPRIETE_TRANSFERTPROPRIETE maps to an item; any other ID leaves comp
                // null, and nothing happens.
                switch (pTypeField)
                {
                    case ComplexDataTypeID.PROPRIETE_TRANSFERTPROPRIETE:
                        comp = _transfertPropriete;
                        break;
                }
                if (comp != null)
                {
                    // On true with no exception, the label shows the new display text in bold, is
                    // deactivated, and the form is flagged. With an exception, the child
                    // descriptions are shown one per line in a message box.
                    if (_dataProvider.AnalyzeData(text, ref comp))
                    {
                        if (comp.Exception == null)
                        {
                            if (sender is ucPrintableLabel)
                            {
                                ucPrintableLabel pl = sender as ucPrintableLabel;
                                pl.LabelValueText = comp.StrValueToDisplay;
                                pl.LabelValue.Font = new System.Drawing.Font(pl.LabelValue.Font.FontFamily, pl.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);
                                if (pl.IsActivated) pl.ActivateLine(false);
                                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                            }
                        }
                        else
                            if (comp.Exception != null)
                            {
                                StringBuilder sb = new StringBuilder();
                                foreach (CyteNor.Common.Exceptions.cExceptionBase ex in comp.Exception.LstChildrenException)
                                {
                                    sb.AppendFormat("{0}{1}", ex.strDescription, Environment.NewLine);
                                }
                                System.Windows.Forms.MessageBox.Show(sb.ToString());
                            }
                            else { }
                    }
                    else { }
                }
                else { }
            }
        }

        /// <summary>
        /// Copies the selected combo entry into the data item: the entry's Value goes to Tag and
        /// its Text to the display string. A null selection changes nothing. For example, an entry
        /// built from a choice with Key K and Value V sets Tag to K and the display text to V.
        /// </summary>
        private void TransfertPropriete_SelectionIndexChanged(object sender, PositionChangedEventArgs e)
        {
            Telerik.WinControls.UI.RadListDataItem selectedItem = _control.ComboTransfertPropriete.GetSelectedItem();
            if (selectedItem != null)
            {
                // This path does not go through AnalyzeData; the item is updated directly.
                _transfertPropriete.Tag = selectedItem.Value;
                _transfertPropriete.StrValueToDisplay = selectedItem.Text;
                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
            }
        }
            
        #endregion

        #region Propriétés

        public bool BolIsReadonly { get { return _bolIsReadonly; } set { _bolIsReadonly = value; } }

        /// <summary>
        /// Reads and writes the item's display text without updating the control.
        /// </summary>
        public string strTransfertPropriete { get { return _transfertPropriete.StrValueToDisplay; } set { _transfertPropriete.StrValueToDisplay = value; } }

        public cCommonComplexListData complexData_TransfertPropriete
        {
            get { return _transfertPropriete; }
            set 
            { 
                // Stored before the fill below, which reads the available items from the new
                // value.
                _transfertPropriete = value;

                //Liste des valeurs possibles
                if (_control.ComboTransfertPropriete.GetComboValuesCount() == 0)
                {
                    //Ajout des valeurs dans la combo                    
                    if (_transfertPropriete.ListAvailableItems != null)
                    {
                        foreach (CadComboItem cb in _transfertPropriete.ListAvailableItems)
                        {
                            // Each choice's Value becomes the shown text and its Key becomes the
                            // entry value, which the selection handler later copies into Tag.
                            Telerik.WinControls.UI.RadListDataItem  rcb = new RadListDataItem(cb.Value);
                            rcb.Value = cb.Key;
                            _control.ComboTransfertPropriete.AddComboValue(rcb);
                        }
                        _control.ComboTransfertPropriete.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(TransfertPropriete_SelectionIndexChanged);
                    }
                }
                // Runs on every assignment, after any fill, so the control always shows the
                // current item's text.
                _control.StrTransfertPropriete = _transfertPropriete.StrValueToDisplay; 
            }
        }

        #endregion

        #region ICommonClass Members

        public cSerializableControl GetControl()
        {
            return _control;
        }

        public void SetControl(cSerializableControl pControl)
        {
            _control = pControl as ucProprietesEntreeJouissance;
        }

        public string StrTitle { get { return null; } set { } }

        public DSSection SectionParent
        {
            get { return _sectionParent; }
            // Only stores the section; nothing is passed on to the control.
            set { _sectionParent = value; }
        }

        public IDataProvider DataProvider
        {
            set { _dataProvider = value; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes only the control.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();
        }

        #endregion
    }
}
