/*
 * Ties a list of items of type C to a ucPrintableSubRepeater control that shows one sub-control
 * per item, without titles. As in cCommonRepeater, the constructor records the runtime type of a
 * fresh C's control on the sub-repeater. Setting SectionParent then adds each item's control after
 * passing the item the section and the data provider. It keeps the caller's list order, attaches
 * no resize handling and holds the list by reference.
 */
using System;
using System.Collections.Generic;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls;
namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    public class cCommonSubRepeater<C> : ICommonClass, IDisposable where C : ICommonClass, new()
    {
        #region Variables
        private const string _strNewPerson = "Nouvelle personne";
        /// <summary>
        /// Manager used to retrieve the data.
        /// </summary>
        private IDataProvider _dataProvider = null;
        /// <summary>
        /// List of ICommonClass
        /// </summary>
        private List<C> _lstCommonClass = null;
        /// <summary>
        /// The control to display in the form
        /// </summary>
        private ucPrintableSubRepeater _control = null;
        /// <summary>
        /// Is the field ReadOnly ?
        /// </summary>
        private bool _bolIsReadonly = false;
        private DSSection _sectionParent = null;

        #endregion

        #region Constructors
        
        public cCommonSubRepeater(IDataProvider pManager, List<C> pLstCommonClass, bool pBolIsReadonly)
            : this(pManager, pLstCommonClass, new ucPrintableSubRepeater(pBolIsReadonly))
        {
        }

        /// <summary>
        /// The read-only flag is taken from the control, so a control passed in directly decides
        /// it; the first constructor builds the control from its own flag.
        /// </summary>
        public cCommonSubRepeater(IDataProvider pManager, List<C> pLstCommonClass, ucPrintableSubRepeater pControl)
        {
            _control = pControl;
            _dataProvider = pManager;
            _bolIsReadonly = pControl.BolIsReadOnly;
            C voClass = new C();
            if (voClass != null)
            {
                // Stored so BoutonAdd_Click can create a control of the same type by reflection.
                Type voTypeControls = voClass.GetControl().GetType();
                _control.ObjectType = voTypeControls;
            }
            _lstCommonClass = pLstCommonClass;
        }
        #endregion

        

        public string StrTitle
        {
            get
            {
                // The title lives on the control.
                return _control.Title;
            }
            set
            {
                _control.Title = value;
            }
        }

        #region Methods

        /// <summary>
        /// Add an XControl of the specified type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BoutonAdd_Click(object sender, EventArgs e)
        {
            if (_control != null && _control.ObjectType != null)
            {
                Type voType = _control.ObjectType as Type;
                // Needs a public parameterless constructor on the recorded type; an object that is
                // not a cSerializableControl is dropped.
                object voObj = Activator.CreateInstance(voType);
                if (voObj is cSerializableControl)
                {
                    C voCommonClass = new C();
                    voCommonClass.SetControl((cSerializableControl)voObj);
                    voCommonClass.BolIsReadonly = _bolIsReadonly;
                    // Unlike cCommonRepeater, the new item keeps whatever title C starts with and
                    // is appended to the caller's list.
                    _lstCommonClass.Add(voCommonClass);

                    _control.AddUserControl((cSerializableControl)voObj);
                }
            }
        }

        private void GenerateSubControls()
        {
            if (_lstCommonClass != null)
            {
                foreach (C vcCommonClass in _lstCommonClass)
                {
                    ICommonClass voCommonClass = vcCommonClass as ICommonClass;
                    // The section is set before the data provider here, the reverse of the order
                    // used in cCommonRepeater.
                    voCommonClass.SectionParent = _sectionParent;
                    voCommonClass.DataProvider = _dataProvider;
                    // Controls are added in list order with no title.
                    _control.AddUserControl(voCommonClass.GetControl());
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// get / set the ReadOnly Property of the Components
        /// </summary>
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

        public DSSection SectionParent
        {
            get
            {
                return _sectionParent;
            }
            // Each assignment adds every item's control to the sub-repeater again.
            set
            {
                _sectionParent = value;
                GenerateSubControls();
            }
        }

        /// <summary>
        /// Write-only; items already added keep the provider they were given.
        /// </summary>
        public IDataProvider DataProvider
        {
            set
            {
                _dataProvider = value;
            }
        }

        #endregion

        #region ICommonClass Membres

        CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.cSerializableControl ICommonClass.GetControl()
        {
            return _control;
        }

        /// <summary>
        /// Ignores its argument; the control is fixed at construction.
        /// </summary>
        void ICommonClass.SetControl(CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.cSerializableControl pControl)
        {

        }

        #endregion

        /// <summary>
        /// Disposes only the sub-repeater control, not the items.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();
        }
    }
}
