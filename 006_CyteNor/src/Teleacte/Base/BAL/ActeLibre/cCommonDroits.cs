/*
 * Holds the values of one rights entry (article number, taxable base, commune and department
 * codes, and an ID) and keeps them in step with a ucDroit control. When built with a data provider
 * and not read-only, it subscribes to the control's events. An entered or deleted value is mapped
 * by GetComplexDataConcerned to its data object and handed to the data provider to analyse or
 * reset. The outcome is then written back to the label, and the parent section's form is flagged
 * as modified. Setters of the complexData_ properties, NatureDepot and SectionParent forward their
 * values to the control, so the control must exist before they are used.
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
using System.Xml;
using System.Xml.Serialization;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;
using CyteNor.Common.Exceptions;
using CyteNor.Common;
using System.Diagnostics;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Common.Windows;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    public class cCommonDroits : IDroitCommon, ICommonClass
    {
        /// <summary>
        /// Joined to the server folder path by plain concatenation in GetTarifDroits, which is why
        /// the name carries its own leading backslash.
        /// </summary>
        public const string FICHIER_DROITS_2008 = "\\droits2008.xml";
        private IDataProvider _dataProvider = null;
        /// <summary>
        /// Built in every constructor so setters can forward to it at once; SetControl replaces it,
        /// and an argument that is not a ucDroit leaves it null through the `as` cast.
        /// </summary>
        private ucDroit _control = null;
        private CyteNor.Teleacte.Base.Controls.DSSection _sectionParent = null;
        private cCommonComplexData _numArtCGI = null;
        private cCommonComplexData _baseTaxable = null;
        private cCommonComplexData _codeCommune = null;
        private cCommonComplexData _codeDepartement = null;
        /// <summary>
        /// Only stored and returned through complexData_DroitID; it is never forwarded to the
        /// control.
        /// </summary>
        private cCommonComplexData _droitID = null;
        private bool _bolIsReadonly = false;
        private List<IBien> _lstBiens = null;
        private eNatureDepot _natureDepot = eNatureDepot.Unknown;

        /// <summary>
        /// No provider is stored and no control event is subscribed, so entries typed into the
        /// control are not processed by this instance.
        /// </summary>
        public cCommonDroits()
        {
            _control = new ucDroit(_bolIsReadonly);
        }

        public cCommonDroits(IDataProvider pManager, bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucDroit(_bolIsReadonly);
            // Handlers are attached only in editable mode, and setting BolIsReadonly afterwards
            // neither adds nor removes these subscriptions.
            if (!_bolIsReadonly)
            {
                _control.OnDroitEnter += control_TextEnter;
                _control.OnDroitLabelClick += _control_OnLabelClick;
                _control.OnDroitArrowClick += _control_OnArrowClick;
                _control.OnTableauDroitUpdate += _control_OnTableauDroitUpdate;
                _control.OnDeleteValueLine += _control_OnDeleteValueLine;
            }
        }

        /// <summary>
        /// Clears the value of the field whose line was deleted. Field IDs that
        /// GetComplexDataConcerned does not map give null and are ignored. The line is deactivated
        /// before the reset. Only a successful reset updates the label text and marks the form
        /// modified.
        /// </summary>
        private void _control_OnDeleteValueLine(CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.ucPrintableLabel sender, ComplexDataTypeID pTypeField)
        {
            IComplexData complexD = GetComplexDataConcerned(pTypeField);
            if (complexD != null)
            {
                if (sender.IsActivated)
                {
                    sender.ActivateLine(false);
                }
                // The local is passed by ref, so a replacement object from the provider lands in
                // this local only, while in-place changes are also seen through the field.
                if (_dataProvider.ResetData(ref complexD))
                {
                    sender.LabelValueText = complexD.StrValueToDisplay;
                    if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                }
            }
        }

        /// <summary>
        /// Runs only while this instance's section is the form's current section. A false result
        /// from AnalyzeData leaves everything unchanged. A result without an exception is shown on
        /// the sender label, while a result with an exception produces a message box.
        /// </summary>
        private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            if (_sectionParent == SectionParent.FormFrom.CurrentSection)
            {
                IComplexData complexD = GetComplexDataConcerned(pTypeField);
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
                                // A new Font with the same family and size changes only the style,
                                // so an accepted value appears in bold.
                                thisLab.LabelValue.Font = new Font(thisLab.LabelValue.Font.FontFamily, thisLab.LabelValue.Font.Size, FontStyle.Bold);
                                if (thisLab.IsActivated) thisLab.ActivateLine(false);
                                if (SectionParent != null) _sectionParent.FormFrom.IsModified = true;
                            }
                        }
                        else
                        {
                            if (complexD.Exception != null)
                            {
                                var exceptions = new StringBuilder();
                                // Each child exception adds its description plus a newline, so two
                                // children with descriptions A and B give "A", newline, "B",
                                // newline.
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
        /// Label and arrow clicks are forwarded to the parent section and dropped while no section
        /// is set.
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

        private void _control_OnTableauDroitUpdate()
        {
        }

        public List<IBien> LstBiens
        {
            set { _lstBiens = value; }
        }

        public bool BolIsReadonly
        {
            get { return _bolIsReadonly; }
            set { _bolIsReadonly = value; }
        }

        /// <summary>
        /// The control gets the same value so its display follows the deposit nature.
        /// </summary>
        public eNatureDepot NatureDepot
        {
            get { return _natureDepot; }
            set 
            { 
                _natureDepot = value;
                _control.NatureDepot = value;
            }
        }

        /// <summary>
        /// These four text properties dereference the data objects directly, so the matching
        /// complexData_ property must be assigned first; writing them changes only the data object,
        /// not the control text.
        /// </summary>
        public string strNumero
        {
            get { return _numArtCGI.StrValueToDisplay; }
            set { _numArtCGI.StrValueToDisplay = value; }

        }

        public string strBaseTaxable
        {
            get { return _baseTaxable.StrValueToDisplay; }
            set { _baseTaxable.StrValueToDisplay = value; }

        }

        public string strCodeCommune
        {
            get { return _codeCommune.StrValueToDisplay; }
            set { _codeCommune.StrValueToDisplay = value; }

        }

        public string strCodeDepartement
        {
            get { return _codeDepartement.StrValueToDisplay; }
            set { _codeDepartement.StrValueToDisplay = value; }

        }
        /// <summary>
        /// Assigning a data object pushes its display text to the control, so a null value fails
        /// here; the commune, department and ID setters below do not touch the control.
        /// </summary>
        public cCommonComplexData complexData_Numero
        {
            get { return _numArtCGI; }
            set
            {
                _numArtCGI = value;
                _control.StrNumero = _numArtCGI.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_BaseTaxable
        {
            get { return _baseTaxable; }
            set
            {
                _baseTaxable = value;
                _control.StrBaseTaxable = _baseTaxable.StrValueToDisplay;
            }
        }

        public cCommonComplexData complexData_CodeCommune
        {
            get { return _codeCommune; }
            set
            {
                _codeCommune = value;
            }
        }

        public cCommonComplexData complexData_CodeDepartement
        {
            get { return _codeDepartement; }
            set
            {
                _codeDepartement = value;
            }
        }

        public cCommonComplexData complexData_DroitID
        {
            get { return _droitID; }
            set
            {
                _droitID = value;
            }
        }

        public cSerializableControl GetControl()
        {
            return _control;
        }

        /// <summary>
        /// Lets a deserialised control take the place of the one created in the constructor.
        /// </summary>
        public void SetControl(CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.cSerializableControl pControl)
        {
            _control = pControl as ucDroit;
        }

        public string StrTitle
        {
            // The title is always null and any assigned value is discarded.
            get { return null; }
            set {  }
        }

        public CyteNor.Teleacte.Base.Controls.DSSection SectionParent
        {
            get { return _sectionParent; }
            set
            {
                // The section is also given to the control so its labels can refer to it.
                _sectionParent = value;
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
        /// Maps a field ID to its data object: only the CGI article number and the taxable base are
        /// mapped, and any other ID yields null, which callers treat as nothing to do.
        /// </summary>
        private IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
        {
            IComplexData result = null;
            switch (pTypeField)
            {
                case ComplexDataTypeID.PROJETLIQDROITS_NUMARTCGI:
                    result = _numArtCGI;
                    break;
                case ComplexDataTypeID.PROJETLIQDROITS_BASETAXABLE:
                    result = _baseTaxable;
                    break;
            }
            return result;
        }

        #region méthodes privées
        
        /// <summary>
        /// Deserialises the rights tariff table from the rights XML file in the server folder. Any
        /// exception during open or read is logged with its message and turns into a null result,
        /// so callers must check for null.
        /// </summary>
        private cSerializeDroits GetTarifDroits()
        {
            cSerializeDroits serializationDroits = null;
            try
            {
                string chemin = string.Format("{0}{1}", ((IBibleApplication)cActeApplicationBoFolder.Current).strGetServerBibleInotFolderPath(), FICHIER_DROITS_2008);
                XmlTextReader xmlTextRdr = new XmlTextReader(chemin);
                // With no resolver set, external resources referenced by the file are not fetched
                // while reading.
                xmlTextRdr.XmlResolver = null;
                XmlSerializer ser = new XmlSerializer(typeof(cSerializeDroits));
                serializationDroits = (cSerializeDroits)ser.Deserialize(xmlTextRdr);
                xmlTextRdr.Close();
            }
            catch (Exception e)
            {
                cLogFile.Current.Trace("Error GetTarifDroits {0}", e.Message);
                serializationDroits = null;
            }
            return serializationDroits;
        }
        #endregion

        public void Dispose()
        {
            _control.Dispose();
        }
    }
}
