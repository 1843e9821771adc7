/*
 * Keeps the seven values of a guaranteed-claim block in sync with a ucCreanceGarantie control.
 * Each complexData_ setter stores its value and copies the display text into the matching control
 * property. The str properties then read and write that text on the stored object. When the
 * two-argument constructor builds the block as editable, it subscribes to the control's
 * text-enter, delete-line, label-click and arrow-click events. Entered or deleted values go
 * through the data provider, and a success refreshes the label and flags the parent form as
 * modified. GetComplexDataConcerned maps a field identifier to the value that both the entry and
 * delete handlers work on.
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

#endregion

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    /// <summary>
    /// Common Creance Garantie
    /// </summary>
    public class cCommonCreanceGarantie : ICreanceGarantieCommon
    {
        #region variables

        /// <summary>
        /// Parses and resets field values. It stays null after the parameterless constructor until
        /// the DataProvider property is set.
        /// </summary>
        private IDataProvider _dataProvider = null;

        /// <summary>
        /// Created by every constructor and replaced by SetControl. Each setter below writes into
        /// it, so it must be non-null before the values are assigned.
        /// </summary>
        private ucCreanceGarantie _control = null;

        /// <summary>
        /// Read only at construction to decide whether handlers are attached. Changing
        /// BolIsReadonly later neither attaches nor detaches them.
        /// </summary>
        private bool _bolIsReadonly = false;

        /// <summary>
        /// The owning section. It is compared with the form's current section, used to flag the
        /// form as modified, and receives forwarded clicks.
        /// </summary>
        private DSSection _sectionParent = null;

        /// <summary>
        /// Each of the seven values below is bound to one control property through its complexData_
        /// setter, and to one ComplexDataTypeID in GetComplexDataConcerned.
        /// </summary>
        private cCommonComplexData _surete = null;

        private cCommonComplexData _montantPret = null;

        private cCommonComplexData _dateExigibilite = null;

        private cCommonComplexData _tauxInteret = null;

        private cCommonComplexData _montantAccessoires = null;

        private cCommonComplexData _sommeRechargeable = null;

        private cCommonComplexData _dateFinEffet = null;

        #endregion


        #region constructor

        /// <summary>
        /// basic declaration
        /// </summary>
        public cCommonCreanceGarantie()
        {
            // The flag still has its default of false here, so the control is editable. No
            // handlers are attached and no provider is set.
            _control = new ucCreanceGarantie(_bolIsReadonly);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public cCommonCreanceGarantie(IDataProvider pManager, bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucCreanceGarantie(_bolIsReadonly);

            // Handlers are attached only for an editable block. A read-only control's events are
            // not handled here.
            if (!_bolIsReadonly)
            {
                _control.OnCreanceGarantieEnter += new ucCreanceGarantie.TextEnterHandler(control_TextEnter);
                _control.OnCreanceGarantieLabelClick += new ucCreanceGarantie.ClickLabelHandler(_control_OnLabelClick);
                _control.OnCreanceGarantieArrowClick += new ucCreanceGarantie.ClickArrowHandler(_control_OnArrowClick);
                _control.OnDeleteValueLine += new ucCreanceGarantie.DeleteValueHandler(_control_OnDeleteValueLine);
            }
        }

        #endregion


        #region events

        /// <summary>
        /// Clears the value behind a line. An unknown field identifier gives null, and then nothing
        /// happens. The label text changes and the form is flagged only when ResetData returns
        /// true.
        /// </summary>
        private void _control_OnDeleteValueLine(ucPrintableLabel sender, ComplexDataTypeID pTypeField)
        {
            IComplexData complexDataConcerned = this.GetComplexDataConcerned(pTypeField);
            if (complexDataConcerned != null)
            {
                // An active line is switched off before its value is reset.
                if (sender.IsActivated)
                {
                    sender.ActivateLine(false);
                }
                // The value is passed by ref, so the label shows the display text of whatever
                // object the provider leaves in the local variable. The field itself keeps its own
                // reference.
                if (_dataProvider.ResetData(ref complexDataConcerned))
                {
                    sender.LabelValueText = complexDataConcerned.StrValueToDisplay;
                    if (this.SectionParent != null)
                        _sectionParent.FormFrom.IsModified = true;
                }
            }
        }

        /// <summary>
        /// Parses text typed into one of the seven fields. On success the value is shown in bold.
        /// If the parsed value carries an exception, its child descriptions are shown in a message
        /// box instead. If AnalyzeData returns false, nothing is shown.
        /// </summary>
        private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            // Input is handled only while this block's section is the form's current section.
            // SectionParent must be set, because its FormFrom is read here.
            if (_sectionParent == this.SectionParent.FormFrom.CurrentSection)
            {

                IComplexData complexDataConcerned = this.GetComplexDataConcerned(pTypeField);

                if (complexDataConcerned != null)
                {
                    if (_dataProvider.AnalyzeData(text, ref complexDataConcerned))
                    {
                        if (complexDataConcerned.Exception == null)
                        {
                            // Only a ucPrintableLabel sender is refreshed. For any other sender
                            // the parsed value is kept, but nothing on screen changes.
                            if (sender is ucPrintableLabel)
                            {
                                ucPrintableLabel uc = sender as ucPrintableLabel;
                                uc.LabelValueText = complexDataConcerned.StrValueToDisplay;
                                // Rebuilds the font with the same family and size but bold, which
                                // marks the value as entered.
                                uc.LabelValue.Font = new System.Drawing.Font(uc.LabelValue.Font.FontFamily, uc.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);
                                if (uc.IsActivated) uc.ActivateLine(false);
                                if (this.SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                            }
                        }
                        else
                        {
                            // Two child exceptions described "A" and "B" produce the text "A",
                            // newline, "B", newline, in a single message box.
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

        /// <summary>
        /// Label clicks go on to the parent section. They are dropped while no section is set.
        /// </summary>
        private void _control_OnLabelClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnLabelClick(sender, e);
            }
        }

        /// <summary>
        /// Arrow clicks go on to the parent section in the same way as label clicks.
        /// </summary>
        private void _control_OnArrowClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnArrowClick(sender, e);
            }
        }

        #endregion 
        #region properties

        #region public

        /// <summary>
        /// These string properties read and write the display text of the stored value directly.
        /// They do not update the control, and they need the matching complexData_ property to be
        /// set first.
        /// </summary>
        public string strSurete
        {
            get { return _surete.StrValueToDisplay; }
            set { _surete.StrValueToDisplay = value; }
        }

        public string strMontantPret
        {
            get { return _montantPret.StrValueToDisplay; }
            set { _montantPret.StrValueToDisplay = value; }
        }

        public string strDateExigibilite
        {
            get { return _dateExigibilite.StrValueToDisplay; }
            set { _dateExigibilite.StrValueToDisplay = value; }
        }

        public string strTauxInteret
        {
            get { return _tauxInteret.StrValueToDisplay; }
            set { _tauxInteret.StrValueToDisplay = value; }
        }

        public string strMontantAccessoires
        {
            get { return _montantAccessoires.StrValueToDisplay; }
            set { _montantAccessoires.StrValueToDisplay = value; }
        }

        public string strSommeRechargeable
        {
            get { return _sommeRechargeable.StrValueToDisplay; }
            set { _sommeRechargeable.StrValueToDisplay = value; }
        }

        public string strDateFinEffet
        {
            get { return _dateFinEffet.StrValueToDisplay; }
            set { _dateFinEffet.StrValueToDisplay = value; }
        }

        /// <summary>
        /// Each complexData_ setter reads the display text of the new value at once to fill the
        /// control, so it expects a non-null value.
        /// </summary>
        public cCommonComplexData complexData_Surete
        {
            get { return _surete; }
            set
            {
                _surete = value;
                _control.StrSurete = this._surete.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_MontantPret
        {
            get { return _montantPret; }
            set
            {
                _montantPret = value;
                _control.StrMontantPret = this._montantPret.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_DateExigibilite
        {
            get { return _dateExigibilite; }
            set
            {
                _dateExigibilite = value;
                _control.StrDateExigibilite = this._dateExigibilite.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_TauxInteret
        {
            get { return _tauxInteret; }
            set
            {
                _tauxInteret = value;
                _control.StrTauxInteret = this._tauxInteret.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_MontantAccessoires
        {
            get { return _montantAccessoires; }
            set
            {
                _montantAccessoires = value;
                _control.StrMontantAccessoires = this._montantAccessoires.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_SommeRechargeable
        {
            get { return _sommeRechargeable; }
            set
            {
                _sommeRechargeable = value;
                _control.StrSommeRechargeable = this._sommeRechargeable.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_DateFinEffet
        {
            get { return _dateFinEffet; }
            set
            {
                _dateFinEffet = value;
                _control.StrDateFinEffet = this._dateFinEffet.StrValueToDisplay;
            }
        }

        #endregion

        #endregion

        #region methodes

        /// <summary>
        /// Returns the control built in the constructor, or the one passed to SetControl.
        /// </summary>
        public cSerializableControl GetControl()
        {
            return _control;
        }

        public void SetControl(cSerializableControl pControl)
        {
            // The as-cast leaves _control null when the argument is not a ucCreanceGarantie.
            this._control = pControl as ucCreanceGarantie;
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

        /// <summary>
        /// Titre de la classe
        /// </summary>
        public string StrTitle
        {
            // No title is kept: the getter returns null and the setter discards the value.
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Section parente
        /// </summary>
        public DSSection SectionParent
        {
            get
            {
                return _sectionParent;
            }
            set
            {
                // The section is also handed to the control so that its labels know their section.
                _sectionParent = value;
                _control.SetLabelSectionParent(_sectionParent);
            }
        }

        /// <summary>
        /// Write-only. It lets a provider be supplied after the parameterless constructor.
        /// </summary>
        public IDataProvider DataProvider
        {
            set { _dataProvider = value; }
        }

        #endregion
        
        // recupere la classe d'info correspondant au champs 
        // saisi concerné
        private IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
        {
            // Each of the seven CREANCEGARANTIE identifiers selects its own field. Any other
            // identifier returns null, which makes both handlers ignore the event.
            IComplexData complexDataConcerned = null;
            switch (pTypeField)
            {
                case ComplexDataTypeID.CREANCEGARANTIE_SURETE:
                    complexDataConcerned = _surete;
                    break;
                case ComplexDataTypeID.CREANCEGARANTIE_MONTANTPRET:
                    complexDataConcerned = _montantPret;
                    break;
                case ComplexDataTypeID.CREANCEGARANTIE_DATEEXIGIBILITE:
                    complexDataConcerned = _dateExigibilite;
                    break;
                case ComplexDataTypeID.CREANCEGARANTIE_TAUXINTERET:
                    complexDataConcerned = _tauxInteret;
                    break;
                case ComplexDataTypeID.CREANCEGARANTIE_MONTANTACCESSOIRES:
                    complexDataConcerned = _montantAccessoires;
                    break;
                case ComplexDataTypeID.CREANCEGARANTIE_SOMMERECHARGEABLE:
                    complexDataConcerned = _sommeRechargeable;
                    break;
                case ComplexDataTypeID.CREANCEGARANTIE_DATEFINEFFET:
                    complexDataConcerned = _dateFinEffet;
                    break;
            }
            return complexDataConcerned;
        }

        #region IDisposable Membres

        public void Dispose()
        {
            // Only the control is disposed. The data objects and the section are left untouched.
            _control.Dispose();
        }

        #endregion
    }
}
