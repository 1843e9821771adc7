/*
 * Holds the building number and the list of other published formalities for a relative-effect
 * entry, paired with a ucEffetRelatif control. Constructors chain so the read-only flag is set
 * before the control is built. Assigning LstEffetRelatif builds a sub-repeater over that list, the
 * data provider and the control's repeater. SectionParent then passes the section to that
 * repeater, so the list must be assigned before the section. Entered building numbers go through
 * the data provider, then are displayed in bold with the form marked modified, or their errors are
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.Controls;
using CyteNor.Knowledge;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;
using CyteNor.Common.Exceptions;
using CyteNor.Common;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Common.Windows;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    public class cCommonEffetRelatif : IEffetRelatifCommon, ICommonClass
    {
        private IDataProvider _dataProvider = null;
        private ucEffetRelatif _control = null;
        private bool _bolIsReadonly = false;
        private CyteNor.Teleacte.Base.Controls.DSSection _sectionParent = null;
        private string _strTitle = null;        
        private cCommonComplexData _numeroImmeuble = null;

        /// <summary>
        /// Null until LstEffetRelatif is assigned; each assignment replaces it with a new repeater.
        /// </summary>
        private cCommonSubRepeater<cCommonAutreFormalitePubliee> _immeubleEffetRelatifRepeater = null;
        private List<cCommonAutreFormalitePubliee> _lstEffetsRelatifs = null;

        public cCommonEffetRelatif()
        {
            _control = new ucEffetRelatif(_bolIsReadonly);
        }

        public cCommonEffetRelatif(bool pBolIsReadonly)
        {
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucEffetRelatif(_bolIsReadonly);
        }

        /// <summary>
        /// Chaining to the read-only constructor creates the control first; the provider is stored
        /// afterwards.
        /// </summary>
        public cCommonEffetRelatif(IDataProvider pManager, bool pBolIsReadonly):this(pBolIsReadonly)
        {
            _dataProvider = pManager;
        }

        /// <summary>
        /// Only the building number field is mapped; any other field ID leaves complexD null and
        /// the entry is ignored.
        /// </summary>
        private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            // Entries are processed only while this instance's section is the form's current
            // section.
            if (_sectionParent == SectionParent.FormFrom.CurrentSection)
            {
                IComplexData complexD = null;

                switch (pTypeField)
                {
                    case ComplexDataTypeID.IMMEUBLE_NUMERO:
                        complexD = _numeroImmeuble;
                        break;
                    default:
                        break;
                }

                if (complexD != null)
                {
                    if (_dataProvider.AnalyzeData(text, ref complexD))
                    {
                        if (complexD.Exception == null)
                        {
                            // assignation valeurs
                            if (sender is ucPrintableLabel)
                            {
                                ucPrintableLabel thisLab = sender as ucPrintableLabel;
                                thisLab.LabelValueText = complexD.StrValueToDisplay;
                                thisLab.LabelValue.Font = new Font(thisLab.LabelValue.Font.FontFamily, thisLab.LabelValue.Font.Size, FontStyle.Bold);
                                if (thisLab.IsActivated) thisLab.ActivateLine(false);
                                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                            }
                        }
                        else
                        {
                            if (complexD.Exception != null)
                            {
                                // Child exception descriptions are joined one per line into a
                                // single message box.
                                var exceptions = new StringBuilder();
                                foreach (cExceptionBase exc in complexD.Exception.LstChildrenException)
                                {
                                    exceptions.AppendFormat("{0}{1}", exc.strDescription, Environment.NewLine);
                                }
                                MessageBox.Show(exceptions.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads and writes the data object directly, so complexData_NumeroImmeuble must be
        /// assigned first; writing here does not refresh the control.
        /// </summary>
        public string strNumeroImmeuble
        {
            get { return _numeroImmeuble.StrValueToDisplay; }
            set { _numeroImmeuble.StrValueToDisplay = value; }

        }
        /// <summary>
        /// Assigning pushes the display text to the control, so a null value fails here.
        /// </summary>
        public cCommonComplexData complexData_NumeroImmeuble
        {
            get { return _numeroImmeuble; }
            set
            {
                _numeroImmeuble = value;
                _control.StrNumeroImmeuble = _numeroImmeuble.StrValueToDisplay;
            }
        }


        /// <summary>
        /// The repeater receives the provider held at this moment, so DataProvider should be set
        /// before the list for the repeater to get it.
        /// </summary>
        public List<cCommonAutreFormalitePubliee> LstEffetRelatif
        {
            get { return _lstEffetsRelatifs; }
            set
            {
                _lstEffetsRelatifs = value;
                _immeubleEffetRelatifRepeater = new cCommonSubRepeater<cCommonAutreFormalitePubliee>(_dataProvider, value, _control.RepeaterEffetRelatif);
            }
        }

        public cSerializableControl GetControl()
        {
            return _control;
        }

        /// <summary>
        /// A control that is not a ucEffetRelatif leaves the field null through the `as` cast.
        /// </summary>
        public void SetControl(cSerializableControl pControl)
        {
            _control = pControl as ucEffetRelatif;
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
        
        /// <summary>
        /// The setter dereferences the repeater, so it throws NullReferenceException unless
        /// LstEffetRelatif was assigned first.
        /// </summary>
        public CyteNor.Teleacte.Base.Controls.DSSection SectionParent
        {
            get { return _sectionParent; }
            set 
            { 
                _sectionParent = value; 
                _immeubleEffetRelatifRepeater.SectionParent = _sectionParent;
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
        /// Disposing releases the current control, including one supplied through SetControl.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();
        }
    }
}
