/*
 * Keeps a building-number value and a list of per-building fiscal declaration entries in sync with
 * a ucDeclarationFiscale control. Assigning complexData_NumeroImmeuble copies its display text
 * into the control. Assigning LstImmeubleDeclarationFiscale builds a sub-repeater over the list
 * and the control's repeater, using the current provider. When the block is editable, text entered
 * for the building-number field is parsed by the provider. It is then shown in bold, or its error
 * descriptions appear in a message box. Setting SectionParent passes the section on to the
 * repeater, so the list must be assigned before the section.
 */
#region usings

using System;
using System.Collections.Generic;

using CyteNor.Common.Exceptions;
using CyteNor.Teleacte.Base.Manager;
using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.BAL;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls;


#endregion

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    /// <summary>
    /// Common Declaration Fiscale
    /// </summary>
    public class cCommonDesclarationFiscale : IDeclarationFiscaleCommon
    {
        /// <summary>
        /// Holds the building label prefix as a constant string.
        /// </summary>
        private struct TITLES
        {
            /// <summary>
            /// immeuble
            /// </summary>
            public const string NUMEROIMMEUBLE = "Immeuble n° ";
        }

        #region variables

        /// <summary>
        /// Used for parsing entered text and handed to each repeater that the list setter builds.
        /// </summary>
        private IDataProvider _dataProvider = null;

        private ucDeclarationFiscale _control = null;

        private bool _bolIsReadonly = false;

        private DSSection _sectionParent = null;

        /// <summary>
        /// Unlike the other blocks, this one stores its title and returns it from StrTitle.
        /// </summary>
        private string _strTitle = null;

        /// <summary>
        /// The only field handled by control_TextEnter.
        /// </summary>
        private cCommonComplexData _numeroImmeuble = null;

        // repeater sur les immeubles
        private cCommonSubRepeater<cCommonImmeubleDesclarationFiscale> _immeubleDeclarationFiscaleRepeater = null;

        // liste d'immeubles
        private List<cCommonImmeubleDesclarationFiscale> _lstImmeubleCommonDeclarationFiscale = null;

        #endregion


        #region constructor

        /// <summary>
        /// basic declaration
        /// </summary>
        public cCommonDesclarationFiscale()
        {
            // Builds an editable control with no provider and no handlers.
            _control = new ucDeclarationFiscale(_bolIsReadonly);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public cCommonDesclarationFiscale(IDataProvider pManager, bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucDeclarationFiscale(_bolIsReadonly);

            // Entry events are subscribed only when the block is editable.
            if (!_bolIsReadonly)
            {
                _control.OnDeclarationFiscaleEnter += new ucDeclarationFiscale.TextEnterHandler(control_TextEnter);
            }
        }

        #endregion


        #region events

        /// <summary>
        /// Handles only IMMEUBLE_NUMERO. Any other identifier leaves the value null, so the input
        /// is ignored. On success the label is refreshed in bold and the form is flagged as
        /// modified. On a parse exception, each child description goes on its own line in one
        /// message box.
        /// </summary>
        private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            // Works only while this block's section is current. SectionParent must be set, because
            // its FormFrom is read here.
            if (_sectionParent == this.SectionParent.FormFrom.CurrentSection)
            {
                IComplexData complexDataConcerned = null;

                switch (pTypeField)
                {
                    case ComplexDataTypeID.IMMEUBLE_NUMERO:
                        complexDataConcerned = _numeroImmeuble;
                        break;

                }

                if (complexDataConcerned != null)
                {
                    // The value is passed by ref, so the display text shown comes from the object
                    // the provider leaves in the local variable.
                    if (_dataProvider.AnalyzeData(text, ref complexDataConcerned))
                    {
                        if (complexDataConcerned.Exception == null)
                        {
                            // Only a ucPrintableLabel sender gets the bold value and is switched
                            // off.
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
                            // Collects the description of each child exception, followed by a
                            // newline, into one message.
                            if (complexDataConcerned.Exception != null)
                            {
                                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                foreach (cExceptionBase ex in complexDataConcerned.Exception.LstChildrenException)
                                {
                                    sb.AppendFormat("{0}{1}", ex.strDescription, Environment.NewLine);
                                }
                                System.Windows.Forms.MessageBox.Show(sb.ToString());
                            }

                        }
                    } // end if analyze
                }

            }
        }



        #endregion 
        #region properties

        #region public


        public string strNumeroImmeuble
        {
            get { return _numeroImmeuble.StrValueToDisplay; }
            // Writes display text onto the stored value without touching the control.
            // complexData_NumeroImmeuble must be set first.
            set { _numeroImmeuble.StrValueToDisplay = value; }
        }

        public cCommonComplexData complexData_NumeroImmeuble
        {
            get { return _numeroImmeuble; }
            set
            {
                _numeroImmeuble = value;
                // Reads the new value's display text at once, so it expects a non-null value.
                _control.StrNumeroImmeuble = this._numeroImmeuble.StrValueToDisplay;
            }
        }

        public List<cCommonImmeubleDesclarationFiscale> LstImmeubleDeclarationFiscale
        {
            get { return this._lstImmeubleCommonDeclarationFiscale; }
            set
            {
                this._lstImmeubleCommonDeclarationFiscale = value;
                // Each assignment builds a new repeater from the provider present at that moment,
                // so the provider should be set before the list. Any earlier repeater is replaced.
                this._immeubleDeclarationFiscaleRepeater = new cCommonSubRepeater<cCommonImmeubleDesclarationFiscale>(_dataProvider, value, _control.RepeaterImmeubleDeclarationFiscale);

            }
        }

        #endregion

        #endregion

        #region methodes

        public cSerializableControl GetControl()
        {
            return this._control;
        }

        public void SetControl(cSerializableControl pControl)
        {
            // The as-cast leaves _control null when the argument is of another type.
            this._control = pControl as ucDeclarationFiscale;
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
            // Returns whatever was last assigned, and null until then.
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
                _sectionParent = value;
                // Dereferences the repeater, which exists only after LstImmeubleDeclarationFiscale
                // has been assigned.
                this._immeubleDeclarationFiscaleRepeater.SectionParent = _sectionParent;
            }
        }

        public IDataProvider DataProvider
        {
            // Write-only. A repeater that already exists keeps the provider it was built with.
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
