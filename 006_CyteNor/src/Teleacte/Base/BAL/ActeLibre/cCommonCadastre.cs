/*
 * Holds one cadastral reference together with its ucCadastre control. Only the displayed cadastre
 * line is edited through the control. The fourteen other complex data properties are plain storage
 * with no link to the control. When the object is editable, the full constructor subscribes to the
 * control's events. Text entry and deletion resolve the cadastre value, send it by ref to the
 * IDataProvider, show the result and mark the parent form as modified. Label and arrow clicks are
 * forwarded to the parent DSSection. complexData_Cadastre must be assigned before strCadastre is
 * used, because both read through the same field.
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
    /// Représente une référence cadastrale : la ligne affichée (complexData_Cadastre) et, dans les
    /// Tag des données, les valeurs de la parcelle qui reconstruisent la référence Télé@ctes.
    /// </summary>
    public class cCommonCadastre : ICadastreCommon, ICommonClass, IDisposable
    {
        #region VAR
        /// <summary>
        /// Used by the text-entry and delete handlers. It is never set by the parameterless
        /// constructor, only by the full constructor or the DataProvider property.
        /// </summary>
        private IDataProvider _dataProvider = null;
        private ucCadastre _control = null;
        private bool _bolIsReadonly = false;
        private string _strTitle = null;
        private DSSection _sectionParent = null;

        /// <summary>
        /// This is the only value the control displays and edits. Assigning it through
        /// complexData_Cadastre also pushes its display text into the control.
        /// </summary>
        private cCommonComplexData _cadastre = null;
        /// <summary>
        /// These fields are stored and returned as given, with no validation and no effect on the
        /// control.
        /// </summary>
        private cCommonComplexData _numeroVolume = null;
        private cCommonComplexData _communeTopad = null;
        private cCommonComplexData _libelleCommuneTopad = null;
        private cCommonComplexData _codeCommuneTopad = null;
        private cCommonComplexData _codeDepartement = null;
        private cCommonComplexData _codePostal = null;
        private cCommonComplexData _section = null;
        private cCommonComplexData _prefixe = null;
        private cCommonComplexData _numero = null;
        private cCommonComplexData _contenanceAres = null;
        private cCommonComplexData _contenanceCa = null;
        private cCommonComplexData _contenanceHa = null;
        private cCommonComplexData _codeBureauHypotheque = null;
        private cCommonComplexData _nomBureauHypotheque = null;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Constructeur des répéteurs (new C()) : contrôle modifiable, sans fournisseur ni événement.
        /// </summary>
        public cCommonCadastre()
        {
            // Builds an editable control with no handlers and no provider, so input typed there
            // does not reach _cadastre.
            _control = new ucCadastre(_bolIsReadonly);
        }

        public cCommonCadastre(IDataProvider pManager, bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucCadastre(_bolIsReadonly);

            // In read-only mode no event is wired, so the data can only change through the
            // properties.
            if (!_bolIsReadonly)
            {
                _control.OnCadastreEnter += new ucCadastre.TextEnterHandler(control_TextEnter);
                _control.OnCadastreLabelClick += new ucCadastre.ClickLabelHandler(_control_OnLabelClick);
                _control.OnCadastreArrowClick += new ucCadastre.ClickArrowHandler(_control_OnArrowClick);
                _control.OnDeleteValueLine += new ucCadastre.DeleteValueHandler(_control_OnDeleteValueLine);
            }
        }
        #endregion

        #region EVENTS
        void _control_OnDeleteValueLine(ucPrintableLabel sender, ComplexDataTypeID pTypeField)
        {
            // Any type other than IMMEUBLE_CADASTRE resolves to null, so a delete on another line
            // does nothing.
            IComplexData complexData = GetComplexDataConcerned(pTypeField);
            if (complexData != null)
            {
                // The line leaves its active state before the reset, even if ResetData then fails.
                if (sender.IsActivated)
                    sender.ActivateLine(false);

                // The provider may replace the instance through ref. The label shows the returned
                // value, and the form is marked modified only when the reset succeeded.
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
            // Events are handled only while this object's section is the form's current section.
            if (_sectionParent == SectionParent.FormFrom.CurrentSection)
            {
                IComplexData complexData = GetComplexDataConcerned(pTypeField);
                // Both conditions are required: a resolvable type, and AnalyzeData returning true.
                // Otherwise the input is dropped without any message.
                if (complexData != null && _dataProvider.AnalyzeData(text, ref complexData))
                {
                    if (complexData.Exception == null)
                    {
                        ucPrintableLabel ctlLabel = sender as ucPrintableLabel;
                        if (ctlLabel != null)
                        {
                            ctlLabel.LabelValueText = complexData.StrValueToDisplay;
                            // Redraws the value with a new bold Font of the same family and size,
                            // which marks the line as filled in.
                            ctlLabel.LabelValue.Font = new System.Drawing.Font(ctlLabel.LabelValue.Font.FontFamily, ctlLabel.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);

                            if (ctlLabel.IsActivated)
                                ctlLabel.ActivateLine(false);

                            if (SectionParent != null)
                                _sectionParent.FormFrom.IsModified = true;
                        }
                    }
                    else
                    {
                        // Gathers every child error description, one per line. With three child
                        // errors, the message box shows three lines, and the label keeps its old
                        // text.
                        StringBuilder strMessage = new StringBuilder();
                        foreach (CyteNor.Common.Exceptions.cExceptionBase childException in complexData.Exception.LstChildrenException)
                        {
                            strMessage.AppendFormat("{0}{1}", childException.strDescription, Environment.NewLine);
                        }
                        System.Windows.Forms.MessageBox.Show(strMessage.ToString());
                        // The error is removed from the data once it has been reported, so it is
                        // not shown again from this object.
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
        /// Seule la ligne affichée (IMMEUBLE_CADASTRE) se saisit ; les autres types donnent null.
        /// </summary>
        private IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
        {
            return pTypeField == ComplexDataTypeID.IMMEUBLE_CADASTRE ? _cadastre : null;
        }
        #endregion

        #region PROPERTIES
        public string strCadastre
        {
            get { return _cadastre.StrValueToDisplay; }
            set { _cadastre.StrValueToDisplay = value; }
        }

        public cCommonComplexData complexData_Cadastre
        {
            get { return _cadastre; }
            set
            {
                // The field is assigned first and then read to fill the control, so a null value
                // is not accepted.
                _cadastre = value;
                _control.StrCadastre = _cadastre.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Plain storage. Unlike complexData_Cadastre, setting this does not touch the control.
        /// </summary>
        public cCommonComplexData complexData_NumeroVolume { get { return _numeroVolume; } set { _numeroVolume = value; } }

        public cCommonComplexData complexData_CommuneTopad { get { return _communeTopad; } set { _communeTopad = value; } }

        public cCommonComplexData complexData_LibelleCommuneTopad { get { return _libelleCommuneTopad; } set { _libelleCommuneTopad = value; } }

        public cCommonComplexData complexData_CodeCommuneTopad { get { return _codeCommuneTopad; } set { _codeCommuneTopad = value; } }

        public cCommonComplexData complexData_CodeDepartement { get { return _codeDepartement; } set { _codeDepartement = value; } }

        public cCommonComplexData complexData_CodePostal { get { return _codePostal; } set { _codePostal = value; } }

        public cCommonComplexData complexData_Section { get { return _section; } set { _section = value; } }

        public cCommonComplexData complexData_Prefixe { get { return _prefixe; } set { _prefixe = value; } }

        public cCommonComplexData complexData_Numero { get { return _numero; } set { _numero = value; } }

        public cCommonComplexData complexData_ContenanceAres { get { return _contenanceAres; } set { _contenanceAres = value; } }

        public cCommonComplexData complexData_ContenanceCa { get { return _contenanceCa; } set { _contenanceCa = value; } }

        public cCommonComplexData complexData_ContenanceHa { get { return _contenanceHa; } set { _contenanceHa = value; } }

        public cCommonComplexData complexData_CodeBureauHypotheque { get { return _codeBureauHypotheque; } set { _codeBureauHypotheque = value; } }

        public cCommonComplexData complexData_NomBureauHypotheque { get { return _nomBureauHypotheque; } set { _nomBureauHypotheque = value; } }
        #endregion

        #region ICommonClass interface
        public cSerializableControl GetControl()
        {
            return _control;
        }

        public void SetControl(cSerializableControl pControl)
        {
            // The as cast leaves null when the control passed in is not a ucCadastre.
            _control = pControl as ucCadastre;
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
            // Only stores the section. Unlike the published-formality class, nothing is passed on
            // to the control here.
            set { _sectionParent = value; }
        }

        public IDataProvider DataProvider
        {
            // Write-only. It allows a provider to be attached after the parameterless constructor
            // has run.
            set { _dataProvider = value; }
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            // Disposes the control currently held, which may be one supplied through SetControl.
            _control.Dispose();
        }
        #endregion
    }
}
