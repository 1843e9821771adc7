/*
 * Holds one published-formality reference, made of a service code and three complex data values,
 * and keeps it in step with its ucAutreFormalitePubliee control. When the object is editable, the
 * full constructor subscribes to the control's text, click, arrow and delete events. Text entry
 * and deletion find the affected value through GetComplexDataConcerned and pass it by ref to the
 * IDataProvider. They then write the resulting display text back to the label and mark the parent
 * form as modified. Label and arrow clicks are forwarded to the parent DSSection. The
 * complexData_DonneeN setters push display text into the control, so these values must be assigned
 * before the strDonneeN properties are used.
 */
using System;
using System.Text;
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
    /// Représente une autre formalité publiée (ou un effet relatif) : le code du service de la
    /// publicité foncière et les données 1/2/3 de la référence selon son type.
    /// </summary>
    public class cCommonAutreFormalitePubliee : IAutreFormalitePublieeCommon, ICommonClass, IDisposable
    {
        #region VAR
        /// <summary>
        /// Supplies AnalyzeData and ResetData to the handlers. It stays null after the
        /// parameterless constructor unless DataProvider is set.
        /// </summary>
        private IDataProvider _dataProvider = null;
        private ucAutreFormalitePubliee _control = null;
        private bool _bolIsReadonly = false;
        private string _strTitle = null;
        private DSSection _sectionParent = null;

        private string _strCodeCH = null;
        private cCommonComplexData _donnee1 = null;
        private cCommonComplexData _donnee2 = null;
        private cCommonComplexData _donnee3 = null;

        /// <summary>
        /// Defaults to REF1. The parameterless constructor keeps this value but builds its control
        /// without passing any type.
        /// </summary>
        private TypeRef _type = TypeRef.REF1;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Constructeur des répéteurs (new C()) : contrôle sans type de référence ni événement.
        /// </summary>
        public cCommonAutreFormalitePubliee()
        {
            // _bolIsReadonly is still false here, so the control is built editable. No handler is
            // attached, however, so input in this control does not reach the data held by this
            // object.
            _control = new ucAutreFormalitePubliee(_bolIsReadonly);
        }

        public cCommonAutreFormalitePubliee(IDataProvider pManager, TypeRef pType, bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            _type = pType;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucAutreFormalitePubliee(pType, _bolIsReadonly);

            // Read-only instances subscribe to nothing, so they never analyze, reset or forward
            // clicks.
            if (!_bolIsReadonly)
            {
                _control.OnAutreFormalitePublieeEnter += new ucAutreFormalitePubliee.TextEnterHandler(control_TextEnter);
                _control.OnAutreFormalitePublieeLabelClick += new ucAutreFormalitePubliee.ClickLabelHandler(_control_OnLabelClick);
                _control.OnAutreFormalitePublieeArrowClick += new ucAutreFormalitePubliee.ClickArrowHandler(_control_OnArrowClick);
                _control.OnDeleteValueLine += new ucAutreFormalitePubliee.DeleteValueHandler(_control_OnDeleteValueLine);
            }
        }
        #endregion

        #region EVENTS
        void _control_OnDeleteValueLine(ucPrintableLabel sender, ComplexDataTypeID pTypeField)
        {
            // Only the three data line types resolve to a value. Any other type gives null, and
            // the delete is ignored.
            IComplexData complexData = GetComplexDataConcerned(pTypeField);
            if (complexData != null)
            {
                // The line is deactivated before the reset, so it leaves its active state whatever
                // ResetData returns.
                if (sender.IsActivated)
                    sender.ActivateLine(false);

                // ResetData takes the data by ref and may hand back another instance, and the
                // label is refreshed from that result. When it returns false, neither the label
                // nor the form's modified flag changes.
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
        private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            // Events raised while this section is not the form's current section are ignored, so
            // only the active section changes its data.
            if (_sectionParent == SectionParent.FormFrom.CurrentSection)
            {
                IComplexData complexData = GetComplexDataConcerned(pTypeField);
                // When AnalyzeData returns false, nothing happens. When it returns true with
                // Exception set, the text was rejected and the else branch reports the error.
                if (complexData != null && _dataProvider.AnalyzeData(text, ref complexData))
                {
                    if (complexData.Exception == null)
                    {
                        ucPrintableLabel ctlLabel = sender as ucPrintableLabel;
                        if (ctlLabel != null)
                        {
                            ctlLabel.LabelValueText = complexData.StrValueToDisplay;
                            // Builds a new Font with the same family and size but bold, and
                            // assigns it to the label. Combined with the new text, this marks the
                            // line as entered.
                            ctlLabel.LabelValue.Font = new System.Drawing.Font(ctlLabel.LabelValue.Font.FontFamily, ctlLabel.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);

                            if (ctlLabel.IsActivated)
                                ctlLabel.ActivateLine(false);

                            if (SectionParent != null)
                                _sectionParent.FormFrom.IsModified = true;
                        }
                    }
                    else
                    {
                        // Each child error adds its description followed by a line break. For
                        // example, two errors "A" and "B" appear on two lines in one message box.
                        // The label keeps its previous text.
                        StringBuilder strMessage = new StringBuilder();
                        foreach (CyteNor.Common.Exceptions.cExceptionBase childException in complexData.Exception.LstChildrenException)
                        {
                            strMessage.AppendFormat("{0}{1}", childException.strDescription, Environment.NewLine);
                        }
                        System.Windows.Forms.MessageBox.Show(strMessage.ToString());
                        // The stored error is cleared once it has been shown, so this same error
                        // is no longer found on the data.
                        complexData.Exception = null;
                    }
                }
            }
        }

        private void _control_OnLabelClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
                _sectionParent.OnLabelClick(sender, e);
        }

        private void _control_OnArrowClick(object sender, EventArgs e)
        {
            if (_sectionParent != null)
                _sectionParent.OnArrowClick(sender, e);
        }

        /// <summary>
        /// Le contrôle type ses lignes en autre formalité publiée ; les données d'un effet relatif
        /// portent les types EFFETRELATIF : les deux désignent la même donnée 1, 2 ou 3.
        /// </summary>
        private IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
        {
            switch (pTypeField)
            {
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE1:
                case ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE1:
                    return _donnee1;
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE2:
                case ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE2:
                    return _donnee2;
                case ComplexDataTypeID.IMMEUBLE_AUTREFORMALITEPUBLIEE_DONNEE3:
                case ComplexDataTypeID.IMMEUBLE_EFFETRELATIF_DONNEE3:
                    return _donnee3;
            }
            // Types that match no case return null, and both handlers treat null as nothing to do.
            return null;
        }
        #endregion

        #region PROPERTIES
        public string StrCodeCH
        {
            get { return _strCodeCH; }
            set { _strCodeCH = value; }
        }

        /// <summary>
        /// Reads and writes go through _donnee1, so complexData_Donnee1 must be set first. Writing
        /// here changes only the data; it does not update the control's text.
        /// </summary>
        public string strDonnee1
        {
            get { return _donnee1.StrValueToDisplay; }
            set { _donnee1.StrValueToDisplay = value; }
        }

        public string strDonnee2
        {
            get { return _donnee2.StrValueToDisplay; }
            set { _donnee2.StrValueToDisplay = value; }
        }

        public string strDonnee3
        {
            get { return _donnee3.StrValueToDisplay; }
            set { _donnee3.StrValueToDisplay = value; }
        }

        public cCommonComplexData complexData_Donnee1
        {
            get { return _donnee1; }
            set
            {
                // The field is stored before its display text is copied into the control, so value
                // must not be null.
                _donnee1 = value;
                _control.StrDonnee1 = _donnee1.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_Donnee2
        {
            get { return _donnee2; }
            set
            {
                _donnee2 = value;
                _control.StrDonnee2 = _donnee2.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_Donnee3
        {
            get { return _donnee3; }
            set
            {
                _donnee3 = value;
                _control.StrDonnee3 = _donnee3.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Ne change que le type mémorisé ; le contrôle garde la présentation de sa construction.
        /// </summary>
        public TypeRef RefType
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion

        #region ICommonClass interface
        public cSerializableControl GetControl()
        {
            return _control;
        }

        public void SetControl(cSerializableControl pControl)
        {
            // The as cast stores null when the given control is not a ucAutreFormalitePubliee.
            _control = pControl as ucAutreFormalitePubliee;
        }

        public bool BolIsReadonly
        {
            get { return _bolIsReadonly; }
            set { _bolIsReadonly = value; }
        }

        public string StrTitle
        {
            get { return _strTitle; }
            set { _strTitle = value; }
        }

        public DSSection SectionParent
        {
            get { return _sectionParent; }
            set
            {
                // Besides storing the section, this hands it to the control through
                // SetLabelSectionParent.
                _sectionParent = value;
                _control.SetLabelSectionParent(_sectionParent);
            }
        }

        public IDataProvider DataProvider
        {
            // Write-only. It lets a provider be attached after the parameterless constructor has
            // run.
            set { _dataProvider = value; }
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            // Disposes whichever control is currently held, including one given through
            // SetControl.
            _control.Dispose();
        }
        #endregion
    }
}
