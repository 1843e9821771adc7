/*
 * Holds the initial-registration fields, namely CH and three data values whose layout follows the
 * reference type, and keeps them in step with a form control. The constructors build the control
 * for the given TypeRef and, when editable, subscribe to its enter, label-click, arrow-click and
 * delete events. The complexData_ setters store each holder and copy its display text into the
 * control. Leaving a field sends its text through the data provider, which then shows either the
 * new value in bold or the collected error messages. A successful reset or edit flags the parent
 * section's form as modified, and label and arrow clicks go to the parent section.
 */
using System;
using System.Text;
using CyteNor.Teleacte.Base.BAL.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    /// <summary>
    /// Représente l'inscription initiale : tout ce qui concerne l'inscription initiale est representé dans cette classe : 
    ///     - CH
    ///     - Données 1/2/3 en fonction du type de référence.
    /// </summary>
    public class cCommonInscriptionInitiale : IInscriptionInitialeCommon, ICommonClass, IDisposable
    {
        #region VAR
        /// <summary>
        /// The edit and delete handlers use it without a null check. Only the three-argument
        /// constructor or DataProvider sets it.
        /// </summary>
        private IDataProvider _dataProvider = null;
        private ucInscriptionInitiale _control = null;
        private bool _bolIsReadonly = false;
        /// <summary>
        /// Title kept for ICommonClass; it is stored and returned as given.
        /// </summary>
        private string _strTitle = null;
        private DSSection _sectionParent = null;

        private cCommonComplexData _ch = null;
        private cCommonComplexData _donnee1 = null;
        private cCommonComplexData _donnee2 = null;
        private cCommonComplexData _donnee3 = null;

        /// <summary>
        /// Reference type that chooses the control layout at construction.
        /// </summary>
        private TypeRef _type = TypeRef.REF1; 
        #endregion


        #region CONSTRUCTOR
        /// <summary>
        /// Builds the control with the read-only flag false and no reference type. It subscribes no
        /// handlers, so user edits and clears reach no code in this class.
        /// </summary>
        public cCommonInscriptionInitiale()
        {
            _control = new CyteNor.Teleacte.Base.Controls.ActeLibre.ucInscriptionInitiale(_bolIsReadonly);
        }

        /// <summary>
        /// The control is built from pType before _type is stored. Handlers are wired only when
        /// pBolIsReadonly is false.
        /// </summary>
        public cCommonInscriptionInitiale(TypeRef pType, bool pBolIsReadonly)
        {
            _bolIsReadonly = pBolIsReadonly;
            _control = new CyteNor.Teleacte.Base.Controls.ActeLibre.ucInscriptionInitiale(pType, _bolIsReadonly);
            _type = pType;

            if(!_bolIsReadonly)
            { 
                _control.OnInscriptionInitialeEnter += new ucInscriptionInitiale.TextEnterHandler(control_TextEnter);
                _control.OnInscriptionInitialeLabelClick += new ucInscriptionInitiale.ClickLabelHandler(_control_OnLabelClick);
                _control.OnInscriptionInitialeArrowClick += new ucInscriptionInitiale.ClickArrowHandler(_control_OnArrowClick);
                _control.OnDeleteValueLine += new ucInscriptionInitiale.DeleteValueHandler(_control_OnDeleteValueLine);
            }
        }

        /// <summary>
        /// The chained constructor runs first, so the control and its handlers exist before the
        /// provider is stored.
        /// </summary>
        public cCommonInscriptionInitiale(IDataProvider pManager, TypeRef pType, bool pBolIsReadonly) : this(pType, pBolIsReadonly)
        {
            _dataProvider = pManager;
        }        
        #endregion

        #region EVENTS
        /// <summary>
        /// Clears one field. The line is deactivated, then the provider resets the holder. Only on
        /// a true return does the label show the reset text and the form become modified.
        /// </summary>
        void _control_OnDeleteValueLine(ucPrintableLabel sender, ComplexDataTypeID pTypeField)
        {
            IComplexData complexData = GetComplexDataConcerned(pTypeField);
            if (complexData != null)
            {
                if (sender.IsActivated)
                {
                    sender.ActivateLine(false);
                }

                if (_dataProvider.ResetData(ref complexData))
                {
                    sender.LabelValueText = complexData.StrValueToDisplay;

                    if (SectionParent != null)
                        _sectionParent.FormFrom.IsModified = true;
                }
            }
        }
        


        /// <summary>
        /// Evenement survenant quand l'utilisateur sort d'une zone de text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="text"></param>
        private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            // Edits are accepted only while this object's section is the form's current section.
            // SectionParent must be set, since FormFrom is read from it.
            if(_sectionParent == SectionParent.FormFrom.CurrentSection)
            {
                IComplexData complexData = GetComplexDataConcerned(pTypeField);
                if (complexData != null)
                {
                    // A false return from AnalyzeData leaves the label untouched and shows no
                    // message.
                    if (_dataProvider.AnalyzeData(text, ref complexData))
                    {
                        if (complexData.Exception == null)
                        {
                            if (sender is ucPrintableLabel)
                            {
                                ucPrintableLabel ctlLabel = sender as ucPrintableLabel;
                                ctlLabel.LabelValueText = complexData.StrValueToDisplay;

                                // The font keeps the same family and size and only switches to
                                // bold, marking a value entered by the user.
                                ctlLabel.LabelValue.Font = new System.Drawing.Font(ctlLabel.LabelValue.Font.FontFamily, ctlLabel.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);

                                if (ctlLabel.IsActivated)
                                    ctlLabel.ActivateLine(false);

                                if (SectionParent != null)
                                    _sectionParent.FormFrom.IsModified = true;
                            }
                        }
                        else
                        {
                            if (complexData.Exception != null)
                            {
                                // Builds one message from each child exception description, each
                                // followed by a newline.
                                System.Text.StringBuilder strMessage = new StringBuilder();
                                foreach (CyteNor.Common.Exceptions.cExceptionBase childException in complexData.Exception.LstChildrenException)
                                {
                                    strMessage.AppendFormat("{0}{1}", childException.strDescription, Environment.NewLine);
                                }
                                System.Windows.Forms.MessageBox.Show(strMessage.ToString());
                                // The error is cleared after it is shown, so the holder no longer
                                // carries it into later Exception checks.
                                complexData.Exception = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evenement survenant quand l'utilisateur clic sur un label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _control_OnLabelClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnLabelClick(sender, e); //aller a la page du contrôle
            }
        }

        /// <summary>
        /// Evenement survenant quand l'utilisateur clic sur la flèche
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _control_OnArrowClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
            {
                _sectionParent.OnArrowClick(sender, e);
            }
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Reads the holder's display text directly, so complexData_CH must be set first; the same
        /// holds for the three data properties below.
        /// </summary>
        public string strCH
        {
            get
            {
                return _ch.StrValueToDisplay;
            }
            set
            {
                _ch.StrValueToDisplay = value;
            }
        }

        public string strDonnee1
        {
            get
            {
                return _donnee1.StrValueToDisplay;
            }
            set
            {
                _donnee1.StrValueToDisplay = value;
            }
        }
        public string strDonnee2
        {
            get
            {
                return _donnee2.StrValueToDisplay;
            }
            set
            {
                _donnee2.StrValueToDisplay = value;
            }
        }
        public string strDonnee3
        {
            get
            {
                return _donnee3.StrValueToDisplay;
            }
            set
            {
                _donnee3.StrValueToDisplay = value;
            }
        }


        /// <summary>
        /// Stores the holder and copies its display text into the control; a null value throws when
        /// its text is read.
        /// </summary>
        public cCommonComplexData complexData_CH
        {
            get
            {
                return _ch;
            }
            set
            {
                _ch = value;
                _control.StrCH = _ch.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_Donnee1
        {
            get
            {
                return _donnee1;
            }
            set
            {
                _donnee1 = value;
                _control.StrDonnee1 = _donnee1.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_Donnee2
        {
            get
            {
                return _donnee2;
            }
            set
            {
                _donnee2 = value;
                _control.StrDonnee2 = _donnee2.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Donnee3
        {
            get
            {
                return _donnee3;
            }
            set
            {
                _donnee3 = value;
                _control.StrDonnee3 = _donnee3.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Only stores the value; the control keeps the layout it was built with.
        /// </summary>
        public TypeRef RefType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        #endregion

        #region ICommonClass interface
        public cSerializableControl GetControl()
        {
            return _control;
        }

        /// <summary>
        /// The as cast leaves null for a control of another type. The handlers are not subscribed
        /// to the new control.
        /// </summary>
        public void SetControl(cSerializableControl pControl)
        {
            _control = pControl as ucInscriptionInitiale;
        }

        public bool BolIsReadonly
        {
            get
            {
                return _bolIsReadonly;
            }
            // Only stores the flag; handlers already subscribed stay in place whatever the value.
            set
            {
                _bolIsReadonly = value;
            }
        }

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
        /// Does nothing for this class.
        /// </summary>
        public void SetTitleVisible(bool pBolVisible)
        {
        }

        public DSSection SectionParent
        {
            get
            {
                return _sectionParent;
            }
            set
            {
                _sectionParent = value;
                // The control's labels receive the section too.
                _control.SetLabelSectionParent(_sectionParent);
            }
        }

        public IDataProvider DataProvider
        {
            set
            {
                _dataProvider = value;
            }
        }
        /// <summary>
        /// Maps a field id to its holder: the CH id, and the three data values under the
        /// IMMEUBLE_AUTREFORMALITEPUBLIEE ids. Any other id returns null and the handlers skip it.
        /// </summary>
        private IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
        {
            IComplexData complexData = null;
            switch (pTypeField)
            {
                case ComplexDataTypeID.INSCRIPTIONINITIALE_CH:
                    complexData = _ch;
                    break;
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1:
                    complexData = _donnee1;
                    break;
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE2:
                    complexData = _donnee2;
                    break;
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE3:
                    complexData = _donnee3;
                    break;
            }
            return complexData;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes only the control; the holders and the provider are left as they are.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();
        }

        #endregion
    }
}
