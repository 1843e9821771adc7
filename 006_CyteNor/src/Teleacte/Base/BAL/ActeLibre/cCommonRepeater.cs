/*
 * Ties a list of items of type C to a ucPrintableRepeater control that shows one titled
 * sub-control per item. The constructor asks a fresh C for its control only to record that
 * control's runtime type on the repeater. Setting SectionParent then builds the display: each item
 * gets the data provider and the section, its control is added, and the repeater's resize event is
 * routed to the parent section. The item list is the caller's own list, used by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    public class cCommonRepeater<C> : ICommonClass, IDisposable where C : ICommonClass, new()
    {
        #region Variables
        /// <summary>
        /// Title given to each item added through BoutonAdd_Click.
        /// </summary>
        private const string _strNew = "Nouveau";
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
        private ucPrintableRepeater _control = null;
        /// <summary>
        /// Is the field ReadOnly ?
        /// </summary>
        private bool _bolIsReadonly = false;

        private DSSection _sectionParent = null;
        #endregion

        #region Constructors
        
        /// <summary>
        /// Creates the repeater control with the read-only flag; the other constructor then reads
        /// the flag back from that control.
        /// </summary>
        public cCommonRepeater(IDataProvider pManager, List<C> pLstCommonClass, bool pBolIsReadonly)
            : this(pManager, pLstCommonClass, new ucPrintableRepeater(pBolIsReadonly))
        {
        }

        public cCommonRepeater(IDataProvider pManager, List<C> pLstCommonClass, ucPrintableRepeater pControl)
        {
            _control = pControl;
            _dataProvider = pManager;
            _bolIsReadonly = pControl.BolIsReadOnly;
            C voClass = new C();
            if (voClass != null)
            {
                // The type is stored so BoutonAdd_Click can later create a control of the same
                // kind by reflection.
                Type voTypeControls = voClass.GetControl().GetType();
                _control.ObjectType = voTypeControls;
            }
            _lstCommonClass = pLstCommonClass;
        }
        #endregion

        #region Methods
        private void GenerateSubControls()
        {
            if (_lstCommonClass != null)
            {
                // Reverses the caller's list in place before adding, so each call flips the stored
                // order again.
                _lstCommonClass.Reverse();
                foreach (C vcCommonClass in _lstCommonClass)
                {
                    ICommonClass voCommonClass = vcCommonClass as ICommonClass;
                    voCommonClass.DataProvider = _dataProvider;
                    voCommonClass.SectionParent = _sectionParent;
                    _control.AddUserControl(voCommonClass.GetControl(), voCommonClass.StrTitle);
                }
                // Gives the control a back-reference to this repeater, then hooks resizing and
                // sets the starting height with every item collapsed.
                _control.CommonClassParent = this;
                _control.OnResizeContainer += new ucPrintableRepeater.ResizeContainerHandler(_control_OnResizeContainer);
                _control.CalculateContainerHeightAllCollapsed();
            }
        }

        /// <summary>
        /// Makes the parent section current on its form and resizes it to pHeight; this relies on
        /// SectionParent, which is set before the handler is attached.
        /// </summary>
        void _control_OnResizeContainer(int pHeight)
        {
            _sectionParent.FormFrom.CurrentSection = _sectionParent;
            _sectionParent.ResizeSection(pHeight);
        }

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
                // Needs a public parameterless constructor on the recorded type; if the new object
                // is not a cSerializableControl, nothing is added.
                object voObj = Activator.CreateInstance(voType);
                if (voObj is cSerializableControl)
                {
                    C voCommonClass = new C();
                    voCommonClass.SetControl((cSerializableControl)voObj);
                    voCommonClass.BolIsReadonly = _bolIsReadonly;
                    voCommonClass.StrTitle = _strNew;
                    _lstCommonClass.Add(voCommonClass);

                    // The same control instance is both attached to the new item and shown by the
                    // repeater.
                    _control.AddUserControl((cSerializableControl)voObj, voCommonClass.StrTitle);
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

        public string StrTitle
        {
            get
            {
                // The title is kept on the control, not in this object.
                return _control.Title;
            }
            set
            {
                _control.Title = value;
            }
        }

        public DSSection SectionParent
        {
            get
            {
                return _sectionParent;
            }
            // Each assignment runs GenerateSubControls, so every item's control is added again and
            // another resize handler is attached.
            set
            {
                _sectionParent = value;
                GenerateSubControls();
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

        #region ICommonClass Membres

        CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.cSerializableControl ICommonClass.GetControl()
        {
            return _control;
        }

        /// <summary>
        /// Does nothing: the control stays the one given at construction.
        /// </summary>
        void ICommonClass.SetControl(CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques.cSerializableControl pControl)
        {

        }

        #endregion

        /// <summary>
        /// Disposes only the repeater control; the items in the list are not disposed here.
        /// </summary>
        public void Dispose()
        {
            _control.Dispose();
        }
    }
}
