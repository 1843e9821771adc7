/*
 * Represents one volume: a number field plus a nested cCommonSubRepeater of cCommonCadastre items,
 * shown inside a ucVolumeCadastre control that the constructor creates. Calls must follow an
 * order. DataProvider comes before LstCadastres, because the sub-repeater copies the provider when
 * it is built. LstCadastres comes before SectionParent, because setting the section forwards it to
 * the sub-repeater, which then adds its controls. complexData_NumeroVolume must be assigned before
 * strNumeroVolume, which reads through it.
 */
using System;
using System.Collections.Generic;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    public class cCommonVolumeCadastre : IVolumeCadastreCommon, ICommonClass, IDisposable
    {
        #region Variables
        private const string _strVolume = "Volume n° ";

        /// <summary>
        /// Manager used to retrieve the data.
        /// </summary>
        private IDataProvider _dataProvider = null;

        /// <summary>
        /// The control to display in the form
        /// </summary>
        private ucVolumeCadastre _control = null;
        
        /// <summary>
        /// Is the field ReadOnly ?
        /// </summary>
        private bool _bolIsReadonly = false;
        private DSSection _sectionParent = null;

        private cCommonComplexData _numeroVolume = null;
        private cCommonSubRepeater<cCommonCadastre> _cadastreRepeater = null;
        #endregion

        #region Properties
        /// <summary>
        /// Passes straight through to the number field's display string.
        /// </summary>
        public string strNumeroVolume
        {
            get
            {

                return _numeroVolume.StrValueToDisplay;
            }
            set
            {
                _numeroVolume.StrValueToDisplay = value;
            }
        }


        public cCommonComplexData complexData_NumeroVolume
        {
            get
            {
                return _numeroVolume;
            }
            set
            {
                _numeroVolume = value;
            }
        }

        public List<cCommonCadastre> LstCadastres
        {
            set
            {
                // Builds the sub-repeater over the CadastreRepeater control already inside this
                // volume's control, using the provider current at this moment; each assignment
                // replaces the previous sub-repeater.
                _cadastreRepeater = new cCommonSubRepeater<cCommonCadastre>(_dataProvider, value, _control.CadastreRepeater);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The read-only flag stays false for controls made by this constructor.
        /// </summary>
        public cCommonVolumeCadastre()
        {
            _control = new ucVolumeCadastre(_bolIsReadonly);
        }
        
        public cCommonVolumeCadastre(IDataProvider pManager, bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucVolumeCadastre(_bolIsReadonly);
        }

        #endregion
        #region IVolumeCadastreCommon Membres

        

        #region ICommonClass Membres

        public cSerializableControl GetControl()
        {
            return _control;
        }

        public void SetControl(cSerializableControl pControl)
        {
            // A control of any other type becomes null through the as cast.
            _control = pControl as ucVolumeCadastre;
        }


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

        public string StrTitle
        {
            // No title: the getter returns null and the setter ignores its value.
            get
            {
                return null;
            }
            set
            {
                
            }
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
                // Forwarding the section starts the sub-repeater's control generation.
                _cadastreRepeater.SectionParent = _sectionParent;
            }
        }

        public IDataProvider DataProvider
        {
            set
            {
                _dataProvider = value;
            }
        }
        #endregion





        private void control_TextEnter(Teleacte.Base.BAL.Enums.ComplexDataTypeID pTypeField, string text)
        {

        }

        #endregion

        /// <summary>
        /// Disposes only the volume control; the number field and the sub-repeater are not touched
        /// here.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();
        }
    }
}
