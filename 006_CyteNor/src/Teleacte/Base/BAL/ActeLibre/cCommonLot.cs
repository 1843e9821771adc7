/*
 * Holds a lot's number and surface and keeps the number in step with a lot control. The
 * parameterless constructor builds the control and always subscribes the delete handler. The
 * two-argument constructor adds the enter, label-click and arrow-click handlers when editable.
 * Field edits go through the data provider and come back to the label as a bold value or as a
 * message box of errors. Successful edits or clears flag the parent section's form as modified.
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
    /// Représente un lot : tout ce qui concerne un lot est representé dans cette classe : 
    ///     - numero du lot
    ///     - surface
    /// </summary>
    public class cCommonLot : ILotCommon, ICommonClass, IDisposable
    {
        #region VAR
		/// <summary>
		/// The delete and edit handlers call it without a null check, so it must be set before the
		/// user acts.
		/// </summary>
		private IDataProvider _dataProvider = null;
		private ucLot _control = null;
		private bool _bolIsReadonly = false;
        private DSSection _sectionParent = null;

        private cCommonComplexData _numero = null;
        private cCommonComplexData _surface = null;
		#endregion

		#region CONSTRUCTOR
		public cCommonLot()
		{
			_control = new CyteNor.Teleacte.Base.Controls.ActeLibre.ucLot(_bolIsReadonly);
			_control.OnDeleteValueLine += new ucLot.DeleteValueHandler(_control_OnDeleteValueLine);
		}

		/// <summary>
		/// this() runs first, so the control is created while the read-only flag is still false.
		/// pBolIsReadonly only decides whether the edit and click handlers are added; the delete
		/// handler is attached in every case.
		/// </summary>
		public cCommonLot(IDataProvider pManager, bool pBolIsReadonly) : this()
		{
			_dataProvider = pManager;
			_bolIsReadonly = pBolIsReadonly;

            if (!_bolIsReadonly)
            {
                _control.OnLotEnter += new ucLot.TextEnterHandler(_control_TextEnter);
                _control.OnLotLabelClick += new ucLot.ClickLabelHandler(_control_OnLabelClick);
                _control.OnLotArrowClick += new ucLot.ClickArrowHandler(_control_OnArrowClick);
            }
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
				if( sender.IsActivated)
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
		/// Only the lot-number id maps to a holder. Every other id returns null, so delete and
		/// enter events for it change nothing.
		/// </summary>
		private IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
		{
			IComplexData complexData = null;
			switch(pTypeField)
			{
				case ComplexDataTypeID.IMMEUBLE_LOT_NUMERO:
					complexData = _numero;
					break;
			}
			return complexData;
		}

		/// <summary>
		/// Evenement survenant quand l'utilisateur sort d'une zone de text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="text"></param>
		private void _control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
		{
			// Edits are accepted only while this object's section is the form's current section.
			// SectionParent must be set, since FormFrom is read from it.
			if (_sectionParent == SectionParent.FormFrom.CurrentSection)
			{
				IComplexData complexData = GetComplexDataConcerned(pTypeField);
				if (complexData != null)
				{
					if (_dataProvider.AnalyzeData(text, ref complexData))
					{
						if (complexData.Exception == null)
						{
							if (sender is ucPrintableLabel)
							{
								ucPrintableLabel ctlLabel = sender as ucPrintableLabel;
								ctlLabel.LabelValueText = complexData.StrValueToDisplay;

								// The font keeps the same family and size and only switches to
								// bold for a value entered by the user.
								ctlLabel.LabelValue.Font = new System.Drawing.Font(ctlLabel.LabelValue.Font.FontFamily, ctlLabel.LabelValue.Font.Size, System.Drawing.FontStyle.Bold);

								if (ctlLabel.IsActivated)
									ctlLabel.ActivateLine(false);

								if (SectionParent != null)
									_sectionParent.FormFrom.IsModified = true;
							}
						}
						else
						{
							if(complexData.Exception != null)
							{
								// Every child exception description, each followed by a newline,
								// goes into one message box. The holder keeps its Exception.
								System.Text.StringBuilder strMessage = new StringBuilder();
								foreach(CyteNor.Common.Exceptions.cExceptionBase childException in complexData.Exception.LstChildrenException)
								{
									strMessage.AppendFormat("{0}{1}", childException.strDescription, Environment.NewLine);
								}
								System.Windows.Forms.MessageBox.Show(strMessage.ToString());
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
        /// Reads the holder's display text directly, so complexData_Numero must be set first.
        /// </summary>
        public string strNumero
        {
            get
            {
                return _numero.StrValueToDisplay;
            }
            set
            {
                _numero.StrValueToDisplay = value;
            }
        }

        public string strSurface
        {
            get
            {
                return _surface.StrValueToDisplay;
            }
            set
            {
                _surface.StrValueToDisplay = value;
            }
        }

        /// <summary>
        /// Stores the holder and copies its display text into the control.
        /// </summary>
        public cCommonComplexData complexData_Numero
        {
            get
            {
                return _numero;
            }
            set
            {
                _numero = value;
                _control.StrNumero = _numero.StrValueToDisplay;
            }
        }

        /// <summary>
        /// Only stores the holder; the control's display is not set here.
        /// </summary>
        public cCommonComplexData complexData_Surface
        {
            get
            {
                return _surface;
            }
            set
            {
                _surface = value;
            }
        }
		#endregion

        #region ICommonClass interface

        public cSerializableControl GetControl()
        {
            return _control;
        }

        /// <summary>
        /// The as cast leaves null for a control of another type. No handlers are subscribed to the
        /// new control.
        /// </summary>
        public void SetControl(cSerializableControl pControl)
        {
            _control = pControl as ucLot;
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
                // Becoming read-only removes the edit and click handlers but keeps the delete
                // handler. Setting the flag back to false does not re-add them.
                if (_bolIsReadonly)
                {
                    _control.OnLotEnter -= new ucLot.TextEnterHandler(_control_TextEnter);
                    _control.OnLotLabelClick -= new ucLot.ClickLabelHandler(_control_OnLabelClick);
                    _control.OnLotArrowClick -= new ucLot.ClickArrowHandler(_control_OnArrowClick);
                }
            }
        }
        
		#endregion

        /// <summary>
        /// No title: the getter returns null and the setter discards the value.
        /// </summary>
        public string StrTitle
        {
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
