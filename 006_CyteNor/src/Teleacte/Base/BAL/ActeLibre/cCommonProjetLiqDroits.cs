/*
 * Holds a rights section made of a ucProjetLiqDroits control and a sub-repeater of cCommonDroits
 * built from the list given to LstDroits. In editable mode the constructor subscribes
 * control_TextEnter to the control's entry event. LstDroits must be set before SectionParent,
 * because the SectionParent setter passes the section on to the repeater.
 */
using System;
using System.Collections.Generic;

using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.BAL.Enums;
using CyteNor.Teleacte.Base.Controls;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    public class cCommonProjetLiqDroits : IProjetLiqDroitsCommon, ICommonClass
    {
        #region Membres
        private IDataProvider _dataProvider = null;
        private ucProjetLiqDroits _control = null;
        private cCommonSubRepeater<cCommonDroits> _droitRepeater = null;
        private bool _bolIsReadonly = false;
        private DSSection _sectionParent = null;
        #endregion

        #region Constructeur
        /// <summary>
        /// The read-only flag is given to the control and, here only, decides whether the entry
        /// handler is wired.
        /// </summary>
        public cCommonProjetLiqDroits(IDataProvider pManager, bool pBolIsReadonly)
        {
            _dataProvider = pManager;
            _bolIsReadonly = pBolIsReadonly;
            _control = new ucProjetLiqDroits(_bolIsReadonly);
            if (!_bolIsReadonly)
            {
                _control.OnProjetLiqDroitsEnter += new ucProjetLiqDroits.TextEnterHandler(control_TextEnter);
            }
        }
        private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
        {
            
        }
            
        #endregion

        #region IProjetLiqDroitsCommon Members

        public bool BolIsReadonly { get { return _bolIsReadonly; } set { _bolIsReadonly = value; } }

        public List<cCommonDroits> LstDroits
        {
            // Write-only. Each assignment builds a new repeater over the given list and the
            // control's DroitRepeater, replacing the previous repeater.
            set { _droitRepeater = new cCommonSubRepeater<cCommonDroits>(_dataProvider, value, _control.DroitRepeater); }
        }
        #endregion

        #region ICommonClass Members

        public cSerializableControl GetControl()
        {
            return _control;
        }

        public void SetControl(cSerializableControl pControl)
        {
            // The as-cast leaves _control null if the control is of another type.
            _control = pControl as ucProjetLiqDroits;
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
                // _droitRepeater is only created by LstDroits, so that setter has to run before
                // this one.
                _droitRepeater.SectionParent = _sectionParent;
            }
        }

        public IDataProvider DataProvider
        {
            set { _dataProvider = value; }
        }

        #endregion


        #region IDisposable Members

        /// <summary>
        /// Disposes only the control; the repeater is not disposed here.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();
        }

        #endregion
    }
}
