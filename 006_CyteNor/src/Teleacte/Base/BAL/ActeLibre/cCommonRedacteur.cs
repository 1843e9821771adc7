/*
 * Binds the ucRedacteur control to five complex data items: name, locality, signatory name, DN
 * signatory and signature date. Each ComplexData_ setter stores its item and copies the item's
 * display text into the matching control field. Each str property reads or writes that text
 * without touching the control. In editable mode the constructor wires entry, line deletion, label
 * click, arrow click and mouse enter. Entry and deletion resolve the field through
 * GetComplexDataConcerned and go through the data provider, while clicks are passed on to the
 * parent section. A successful entry or reset marks the parent form modified.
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

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    public class cCommonRedacteur : IRedacteurCommon, ICommonClass
    {
        #region Membres
        /// <summary>
        /// Parses entered text and resets values. It can be replaced later through the DataProvider
        /// setter.
        /// </summary>
        private IDataProvider _dataProvider = null;
        private DSSection _sectionParent = null;
        private ucRedacteur _control = null;
        /// <summary>
        /// These five items are the ones GetComplexDataConcerned can return. Each must be assigned
        /// through its ComplexData_ setter before its str property is used, since those properties
        /// dereference the field.
        /// </summary>
        private cCommonComplexData _name=null;
        private cCommonComplexData _localite=null;

        private cCommonComplexData _nomSignataire=null;
        private cCommonComplexData _DNSignataire = null;
        private cCommonComplexData _dateSignature=null;
        /// <summary>
        /// Read at construction only; later changes do not rewire events.
        /// </summary>
        private bool _bolIsReadonly = false;
        #endregion

        #region Constructeur
        /// <summary>
        /// The flag is given to the control as well, and decides whether all five event handlers
        /// are subscribed.
        /// </summary>
        public cCommonRedacteur(IDataProvider pManager, bool pBolReadonly)
        {
            _dataProvider = pManager;
            _bolIsReadonly = pBolReadonly;
            _control = new ucRedacteur(_bolIsReadonly);
            if (!_bolIsReadonly)
            {
                _control.OnRedacteurEnter += new ucRedacteur.TextEnterHandler(_control_TextEnter);
                _control.OnRedacteurLabelClick += new ucRedacteur.ClickLabelHandler(_control_OnLabelClick);
                _control.OnRedacteurArrowClick += new ucRedacteur.ClickArrowHandler(_control_OnArrowClick);
                _control.OnRedacteurMouseEnter += new ucRedacteur.MouseEnterHandler(_control_OnRedacteurMouseEnter);
                _control.OnDeleteValueLine += new ucRedacteur.DeleteValueHandler(_control_OnDeleteValueLine);
            }
        }

        private void _control_OnRedacteurMouseEnter(string pStrText)
        {
 
        }

        /// <summary>
        /// Deactivates the line if it is active, then passes the resolved item by reference to
        /// ResetData. On true, the label shows the item's new display text and the form is flagged
        /// modified; on false, the label is left as it was. Unknown field IDs do nothing.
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
        /// Entry is processed only while this section is its form's current section; text reaching
        /// an inactive section is ignored.
        /// </summary>
        private void _control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            if (_sectionParent == _sectionParent.FormFrom.CurrentSection)
            {
                IComplexData comp = GetComplexDataConcerned(pTypeField);
                if (comp != null)
                {
                    // A false result leaves the label and the item display unchanged.
                    if (_dataProvider.AnalyzeData(text, ref comp))
                    {
                        if (comp.Exception == null)
                        {
                            // Only a ucPrintableLabel sender is updated and flags the form; other
                            // senders get no visual change.
                            if (sender is ucPrintableLabel)
                            {
                                ucPrintableLabel pl = sender as ucPrintableLabel;
                                pl.LabelValueText = comp.StrValueToDisplay;
                                // Keeps the family and size and switches to Bold, marking the
                                // value as entered; for example, 8.25pt regular becomes 8.25pt
                                // bold.
                                pl.LabelValue.Font = new System.Drawing.Font(pl.LabelValue.Font.FontFamily, pl.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);
                                if (pl.IsActivated)  pl.ActivateLine(false);
                                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                            }
                        }
                        else
                            if (comp.Exception != null)
                            {
                                // Puts every child exception's strDescription on its own line in
                                // one message box; with no children the box is empty.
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

        public cCommonComplexData ComplexData_Localite
        {
            get { return _localite; }
            // Copies the display text into the control once; later changes made through
            // strLocalite are not pushed to it.
            set { _localite = value; _control.StrLocalite = _localite.StrValueToDisplay; }
        }

        public cCommonComplexData ComplexData_Name
        {
            get { return _name; }
            set { _name = value; _control.StrNom = _name.StrValueToDisplay; }
        }

        public cCommonComplexData ComplexData_NomSignataire
        {
            get { return _nomSignataire; }
            set { _nomSignataire = value; _control.StrNomSignataire = _nomSignataire.StrValueToDisplay; }
        }
        public cCommonComplexData ComplexData_DNSignataire
        {
            get { return _DNSignataire; }
            set { _DNSignataire = value; _control.StrDNSignataire = _DNSignataire.StrValueToDisplay; }
        }
        public cCommonComplexData ComplexData_DateSignature
        {
            get { return _dateSignature; }
            set { _dateSignature = value; _control.StrDateSignature = _dateSignature.StrValueToDisplay; }
        }


        public string strName
        {
            // Changes here are not shown in the control until the item is assigned again through
            // ComplexData_Name.
            get { return _name.StrValueToDisplay; }
            set { _name.StrValueToDisplay = value; }
        }
        
        public string strLocalite
        {
            get { return _localite.StrValueToDisplay; }
            set { _localite.StrValueToDisplay = value; }
        }

        public string strNomSignataire
        {
            get { return _nomSignataire.StrValueToDisplay; }
            set { _nomSignataire.StrValueToDisplay = value; }
        }

        public string strDNSignataire
        {
            get { return _DNSignataire.StrValueToDisplay; }
            set { _DNSignataire.StrValueToDisplay = value; }
        }

        public string strDateSignature
        {
            get { return _dateSignature.StrValueToDisplay; }
            set { _dateSignature.StrValueToDisplay = value; }
        }

        public bool BolIsReadonly { get { return _bolIsReadonly; } set { _bolIsReadonly = value; } }

        #endregion

        #region ICommonClass Members

        public cSerializableControl GetControl()
        {
            return _control;
        }

        public void SetControl(cSerializableControl pControl)
        {
            // The as-cast leaves _control null if the control is of another type.
            _control = pControl as ucRedacteur;
        }

        /// <summary>
        /// The title is always null, and assignments are discarded.
        /// </summary>
        public string StrTitle { get { return null; } set { } }

        public DSSection SectionParent
        {
            get { return _sectionParent; }
            set
            {
                _sectionParent = value;

                // Passes the section to the control's labels. No repeater is involved, so this can
                // be set in any order relative to the data items.
                _control.SetLabelSectionParent(_sectionParent);
            }
        }

        public IDataProvider DataProvider
        {
            set { _dataProvider = value; }
        }

        #endregion

        #region Méthodes
        /// <summary>
        /// Maps the REDACTEUR_ IDs one to one to the five items; for example, REDACTEUR_SIGNATAIRE
        /// gives _nomSignataire and REDACTEUR_DNSIGNATAIRE gives _DNSignataire. Any other ID, or an
        /// item not yet assigned, yields null, which both handlers treat as nothing to do.
        /// </summary>
        private IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
        {
            IComplexData comp = null;
            switch (pTypeField)
                {
                case ComplexDataTypeID.REDACTEUR_NOM:
                    comp = _name;
                    break;
                case ComplexDataTypeID.REDACTEUR_LOCALITE:
                    comp = _localite;
                    break;
                case ComplexDataTypeID.REDACTEUR_SIGNATAIRE:
                    comp = _nomSignataire;
                    break;
                case ComplexDataTypeID.REDACTEUR_DNSIGNATAIRE:
                    comp = _DNSignataire;
                    break;
                case ComplexDataTypeID.REDACTEUR_DATESIGNATURE:
                    comp = _dateSignature;
                    break;
            } 
            return comp;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes only the control; the data items are left as they are.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();
        }

        #endregion
    }
}
