/*
 * Binds a price and payment-terms section to its ucPrixModalitePaiement control through two
 * complex data items, the price and the augmentative charges, plus a sub-repeater of payment
 * terms. In editable mode the constructor subscribes to the control's text-entry, delete-line,
 * label-click and arrow-click events. Text entry and deletion resolve the field through
 * GetComplexDataConcerned, pass the item to the data provider, then refresh the label and mark the
 * parent form modified. Label and arrow clicks are passed on unchanged to the parent section.
 * LstModalitesPaiement must be assigned before SectionParent, because the SectionParent setter
 * hands the section to the repeater that LstModalitesPaiement creates.
 */
using System;
using System.Collections.Generic;
using System.Text;

using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    public class cCommonPrixModalitePaiement: IPrixModalitePaiementCommon, ICommonClass
    {
        #region Membres
        /// <summary>
        /// Used to parse entered text and to reset values. It is set by the two-argument
        /// constructor or the DataProvider setter, and the parameterless constructor leaves it
        /// null.
        /// </summary>
        private IDataProvider _dataProvider = null;
        private ucPrixModalitePaiement _control = null;
        /// <summary>
        /// Read only at construction to decide whether the control's edit events are wired.
        /// Changing BolIsReadonly later neither rebuilds the control nor subscribes handlers.
        /// </summary>
        private bool _bolIsReadonly = false;
        private DSSection _sectionParent = null;
        private cCommonComplexData _prix = null;
        private cCommonComplexData _chargesAugmentatives = null;
        /// <summary>
        /// Stays null until LstModalitesPaiement is assigned, so the SectionParent setter needs the
        /// list to be set first.
        /// </summary>
        private cCommonSubRepeater<cCommonModalitePaiement> _modalitePaiementRepeater = null;
        /// <summary>
        /// Copy of the last list assigned, kept separate from the list instance handed to the
        /// repeater.
        /// </summary>
        private List<cCommonModalitePaiement> _lstModalitePaiement = null;
        #endregion

        #region Constructeur
        /// <summary>
        /// Builds the control with the default false read-only flag, but subscribes no events and
        /// leaves the data provider null, so edits in the control reach no handler here.
        /// </summary>
        public cCommonPrixModalitePaiement()
        {
            _control = new ucPrixModalitePaiement(_bolIsReadonly);
        }
        public cCommonPrixModalitePaiement(IDataProvider pManager, bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucPrixModalitePaiement(_bolIsReadonly);
            // Handlers are wired only when editable, so a read-only instance never calls
            // AnalyzeData or ResetData.
            if (!_bolIsReadonly)
            {
                _control.OnPrixModalitePaiementEnter += new ucPrixModalitePaiement.TextEnterHandler(control_TextEnter);
                _control.OnPrixModalitePaiementLabelClick += new ucPrixModalitePaiement.ClickLabelHandler(_control_OnLabelClick);
                _control.OnPrixModalitePaiementArrowClick += new ucPrixModalitePaiement.ClickArrowHandler(_control_OnArrowClick);
                _control.OnDeleteValueLine += new ucPrixModalitePaiement.DeleteValueHandler(_control_OnDeleteValueLine);
            }
        }

        /// <summary>
        /// Clears a field when the control deletes its value line. An active line is deactivated
        /// first, then ResetData gets the resolved item by reference. Only when it returns true is
        /// the label refreshed from the item, which may have been replaced, and the form flagged
        /// modified. Unknown field IDs resolve to null and are ignored.
        /// </summary>
        private void _control_OnDeleteValueLine(ucPrintableLabel sender, ComplexDataTypeID pTypeField)
        {
            IComplexData comp = GetComplexDataConcerned(pTypeField);
            if (comp != null)
            {
                if (sender.IsActivated)
                {
                    sender.ActivateLine(false);
                }
                if (_dataProvider.ResetData(ref comp))
                {
                    sender.LabelValueText = comp.StrValueToDisplay;
                    if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                }
            }
        }

        /// <summary>
        /// Applies entered text to the price or charges item, but only while this section is the
        /// form's current section; entry arriving for another section is ignored.
        /// </summary>
        private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            if (_sectionParent == SectionParent.FormFrom.CurrentSection)
            {
                IComplexData comp = GetComplexDataConcerned(pTypeField);
                if (comp != null)
                {
                    // A false result leaves the label and the item display untouched. A true
                    // result lets comp.Exception decide between showing the value and reporting
                    // errors.
                    if (_dataProvider.AnalyzeData(text, ref comp))
                    {
                        if (comp.Exception == null)
                        {
                            // Only a ucPrintableLabel sender gets its text updated and flags the
                            // form; any other sender gets no visual update.
                            if (sender is ucPrintableLabel)
                            {
                                ucPrintableLabel pl = sender as ucPrintableLabel;
                                pl.LabelValueText = comp.StrValueToDisplay;
                                // Rebuilds the font with the same family and size but Bold, to
                                // mark an entered value; for example, 9pt regular becomes 9pt
                                // bold.
                                pl.LabelValue.Font = new System.Drawing.Font(pl.LabelValue.Font.FontFamily, pl.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);
                                if (pl.IsActivated)  pl.ActivateLine(false);
                                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                            }
                        }
                        else
                            if (comp.Exception != null)
                            {
                                // Joins each child exception's description on its own line into a
                                // single message box. Two children give two lines, each ending
                                // with Environment.NewLine.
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
        /// Passes on the original sender and arguments; the click is dropped while no section is
        /// set.
        /// </summary>
        private void _control_OnLabelClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnLabelClick(sender, e);
            }
        }

        private void _control_OnArrowClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnArrowClick(sender, e);
            }
        }

        #endregion

        #region Propriétés
        public cSerializableControl GetControl()
        {
            return _control;
        }

        /// <summary>
        /// The as-cast leaves _control null if the given control is of another type.
        /// </summary>
        public void SetControl(cSerializableControl pControl)
        {
            _control = pControl as ucPrixModalitePaiement;
        }
   
        public bool BolIsReadonly { get { return _bolIsReadonly; } set { _bolIsReadonly = value; } }

        /// <summary>
        /// The title is always null, and assignments are discarded.
        /// </summary>
        public string StrTitle { get { return null; } set { } }

        public DSSection SectionParent
        {
            get { return _sectionParent; }
            // Besides storing the section, passes it to the payment-terms repeater and to the
            // control's labels.
            set { _sectionParent = value; _modalitePaiementRepeater.SectionParent = _sectionParent; _control.SetLabelSectionParent(_sectionParent); }
        }

        public IDataProvider DataProvider
        {
            set { _dataProvider = value; }
        }

        /// <summary>
        /// Reads and writes the price item's display string without touching the control; only the
        /// complexData_Prix setter pushes text into the control.
        /// </summary>
        public string strPrix
        {
            get { return _prix.StrValueToDisplay; }
            set { _prix.StrValueToDisplay = value; }
        }
        public string strChargesAugmentatives
        {
            get { return _chargesAugmentatives.StrValueToDisplay; }
            set { _chargesAugmentatives.StrValueToDisplay = value; }
        }

        public cCommonComplexData complexData_Prix
        {
            get { return _prix; }
            // Copies the item's display text into the control once, at assignment.
            set { _prix = value; _control.StrPrix = _prix.StrValueToDisplay; }
        }

        public cCommonComplexData complexData_ChargesAugmentatives
        {
            get { return _chargesAugmentatives; }
            set { _chargesAugmentatives = value; _control.StrChargesAugmentatives = _chargesAugmentatives.StrValueToDisplay; }
        }

        public  List<cCommonModalitePaiement> LstModalitesPaiement
            {
                get { return _lstModalitePaiement; }
                // The getter returns the copy made here, while the repeater is given the caller's
                // list instance. Each assignment builds a new repeater bound to the control's
                // ModalitePaiementRepeater, and a null value makes the List constructor throw
                // ArgumentNullException.
                set { _lstModalitePaiement = new List<cCommonModalitePaiement>(value); _modalitePaiementRepeater = new cCommonSubRepeater<cCommonModalitePaiement>(_dataProvider, value, _control.ModalitePaiementRepeater); }
            }

        #endregion

        #region Méthodes
        /// <summary>
        /// Maps PRIXMODALITEPAIEMENT_PRIX to _prix and PRIXMODALITEPAIEMENT_CHARGES to
        /// _chargesAugmentatives. Any other ID, or an item not yet assigned, yields null, which
        /// both callers treat as nothing to do.
        /// </summary>
        private IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
        {
            IComplexData comp = null;
            switch (pTypeField)
            {
                case ComplexDataTypeID.PRIXMODALITEPAIEMENT_PRIX:
                    comp = _prix;
                    break;
                case ComplexDataTypeID.PRIXMODALITEPAIEMENT_CHARGES:
                    comp = _chargesAugmentatives;         
                    break;
            }
            return comp;
        }
        #endregion


        #region IDisposable Members

        /// <summary>
        /// Disposes only the control; the provider and the repeater are not disposed here.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();
        }

        #endregion
    }
}
