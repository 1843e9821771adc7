/*
 * Ties a fiscal-declaration form control to four value holders (price, currency, publication date
 * and partial price) and keeps them in step. The constructor creates the control and, for an
 * editable declaration, subscribes to its enter, label-click, arrow-click and delete events. The
 * complexData_ setters store each holder and copy its display text into the control. When the user
 * leaves a field, its text goes through the data provider, and either the new value or the error
 * messages come back to the label. Clears and combo choices follow the same route and flag the
 * parent section's form as modified, while label and arrow clicks are passed on to the parent
 * section.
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
    /// Représente la déclaration fiscale d'un immeuble : 
    ///     - prix, devise, date de publication
    ///     - prix partiel
    /// </summary>
    public class cCommonImmeubleDesclarationFiscale : IImmeubleDeclarationFiscaleCommon, ICommonClass, IDisposable
    {
        #region VAR
		/// <summary>
		/// Parses and resets field values. It must be set, here or through DataProvider, before any
		/// edit or delete event arrives, because the handlers call it without a null check.
		/// </summary>
		private IDataProvider _dataProvider = null;
		private ucImmeubleDeclarationFiscale _control = null;
		private bool _bolIsReadonly = false;
        /// <summary>
        /// Owning section. Its form receives the modified flag, and edits are accepted only while
        /// it is the form's current section.
        /// </summary>
        private DSSection _sectionParent = null;


        /// <summary>
        /// Holders exposed through the complexData_ properties. The str properties read and write
        /// their display text directly, so each holder must be assigned before its str property is
        /// used.
        /// </summary>
        private cCommonComplexData _prix = null;
        private cCommonComplexData _datePublication = null;
        private cCommonComplexData _devise = null;

        /// <summary>
        /// List-backed holder whose available items fill the partial-price combo.
        /// </summary>
        private cCommonComplexListData _prixPartiel = null;
        
		#endregion

		#region CONSTRUCTOR
		/// <summary>
		/// An editable declaration with no provider.
		/// </summary>
		public cCommonImmeubleDesclarationFiscale() : this(null, false)
		{
		}

		/// <summary>
		/// The control is built with the read-only flag, and the handlers are wired only for an
		/// editable declaration.
		/// </summary>
		public cCommonImmeubleDesclarationFiscale(IDataProvider pManager, bool pBolIsReadonly)
		{
			_dataProvider = pManager;
			_bolIsReadonly = pBolIsReadonly;
			_control = new CyteNor.Teleacte.Base.Controls.ActeLibre.ucImmeubleDeclarationFiscale(_bolIsReadonly);
			if (!_bolIsReadonly)
			{
				_control.OnImmeubleDeclarationFiscaleEnter += new ucImmeubleDeclarationFiscale.TextEnterHandler(control_TextEnter);
				_control.OnImmeubleDeclarationFiscaleLabelClick += new ucImmeubleDeclarationFiscale.ClickLabelHandler(_control_OnLabelClick);
				_control.OnImmeubleDeclarationFiscaleArrowClick += new ucImmeubleDeclarationFiscale.ClickArrowHandler(_control_OnArrowClick);
				_control.OnDeleteValueLine += new ucImmeubleDeclarationFiscale.DeleteValueHandler(_control_OnDeleteValueLine);
			}
        }
        #endregion

        #region EVENTS
		/// <summary>
		/// Clears one field. The line is deactivated first, then the provider resets the holder.
		/// Only when ResetData returns true does the label show the reset text and the form become
		/// modified. An id that GetComplexDataConcerned does not map changes nothing.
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
		/// Evenement survenant quand l'utilisateur sort d'une zone de text
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="text"></param>
		private void control_TextEnter(object sender, ComplexDataTypeID pTypeField, string text)
		{
			// Edits are accepted only while this object's section is the form's current section.
			// SectionParent must be set, since FormFrom is read from it here.
			if (_sectionParent == SectionParent.FormFrom.CurrentSection)
			{
				IComplexData complexData = GetComplexDataConcerned(pTypeField);
				if (complexData != null)
				{
					// A false return from AnalyzeData leaves the label untouched and shows no
					// message.
					if (_dataProvider.AnalyzeData(text, ref complexData))
					{
						if (complexData.Exception == null)
						{
							if (sender is ucPrintableLabel)
							{
								ucPrintableLabel ctlLabel = sender as ucPrintableLabel;
								ctlLabel.LabelValueText = complexData.StrValueToDisplay;

								// The font keeps the same family and size and only switches to
								// bold, so a value taken from the user stands out.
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
								// goes into a single message box. The holder's Exception is left
								// as AnalyzeData set it.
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

        #region FONCTIONS

        /// <summary>
        /// Runs on each selection change once complexData_PrixPartiel has filled the combo. For an
        /// item built from a CadComboItem with Key K and Value "X", the holder gets Tag K and
        /// display text "X". With no selected item, nothing changes.
        /// </summary>
        private void ComboPrixPartiel_OnSelectedChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            Telerik.WinControls.UI.RadListDataItem selectedItem = _control.ComboPrixPartiel.GetSelectedItem();
            if (selectedItem != null)
            {
                _prixPartiel.Tag = selectedItem.Value;
                _prixPartiel.StrValueToDisplay = selectedItem.Text;
                if (SectionParent != null)
                    _sectionParent.FormFrom.IsModified = true;
            }

        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Pass-through to the price holder's display text. The setter updates the holder only, not
        /// the control.
        /// </summary>
        public string strPrix
        {
            get
            {
                return _prix.StrValueToDisplay;
            }
            set
            {
                _prix.StrValueToDisplay = value;
            }
        }
        public string strDevise
        {
            get
            {
                return _devise.StrValueToDisplay;
            }
            set
            {
                _devise.StrValueToDisplay = value;
            }
        }
        public string strDatePublication
        {
            get
            {
                return _datePublication.StrValueToDisplay;
            }
            set
            {
                _datePublication.StrValueToDisplay = value;
            }
        }

        public string strPrixPartiel
        {
            get
            {
                return _prixPartiel.StrValueToDisplay;
            }
            set
            {
                _prixPartiel.StrValueToDisplay = value;
            }
        }


        /// <summary>
        /// Stores the holder and copies its display text into the control. A null value throws when
        /// its text is read.
        /// </summary>
        public cCommonComplexData complexData_Prix
        {
            get
            {
                return _prix;
            }
            set
            {
                _prix = value;
                _control.StrPrix = _prix.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_Devise
        {
            get
            {
                return _devise;
            }
            set
            {
                _devise = value;
                _control.StrDevise = _devise.StrValueToDisplay;
            }
        }
        public cCommonComplexData complexData_DatePublication
        {
            get
            {
                return _datePublication;
            }
            set
            {
                _datePublication = value;
                _control.StrDatePublication = _datePublication.StrValueToDisplay;
            }
        }
        public cCommonComplexListData complexData_PrixPartiel
        {
            get
            {
                return _prixPartiel;
            }
            set
            {
                _prixPartiel = value;
                // The combo is filled and the selection handler subscribed only while the combo is
                // empty, so assigning the holder again neither duplicates items nor subscribes the
                // handler twice. If ListAvailableItems is null, nothing is added or subscribed.
                if (_control.ComboPrixPartiel.GetComboValuesCount() == 0)
                {
                    if (complexData_PrixPartiel.ListAvailableItems != null)
                    {
                        foreach (CadComboItem choixItem in complexData_PrixPartiel.ListAvailableItems)
                        {
                            // The item's Value becomes the shown text and its Key the stored
                            // value, which ComboPrixPartiel_OnSelectedChanged later copies into
                            // Tag.
                            Telerik.WinControls.UI.RadListDataItem datenvItem = new Telerik.WinControls.UI.RadListDataItem(choixItem.Value);
                            datenvItem.Value = choixItem.Key;
                            _control.ComboPrixPartiel.AddComboValue(datenvItem);
                        }
                        _control.ComboPrixPartiel.OnSelectedChanged += new ucPrintableCombobox.SelectedChangedHandler(ComboPrixPartiel_OnSelectedChanged);

                    }

                }

                _control.StrPrixPartiel = _prixPartiel.StrValueToDisplay;
                

            }
        }
        #endregion

        #region ICommonClass interface

        public cSerializableControl GetControl()
        {
            return _control;
        }

        /// <summary>
        /// The as cast leaves null for a control of another type. The handlers are not subscribed
        /// to the new control.
        /// </summary>
        public void SetControl(cSerializableControl pControl)
        {
            _control = pControl as ucImmeubleDeclarationFiscale;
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
                // Only detaches handlers; setting back to false does not reattach them.
                if (_bolIsReadonly)
                {
                    // Removing a freshly created delegate works because delegate equality compares
                    // the target and the method.
                    _control.OnImmeubleDeclarationFiscaleEnter -= new ucImmeubleDeclarationFiscale.TextEnterHandler(control_TextEnter);
                    _control.OnImmeubleDeclarationFiscaleLabelClick -= new ucImmeubleDeclarationFiscale.ClickLabelHandler(_control_OnLabelClick);
                    _control.OnImmeubleDeclarationFiscaleArrowClick -= new ucImmeubleDeclarationFiscale.ClickArrowHandler(_control_OnArrowClick);
                    _control.OnDeleteValueLine -= new ucImmeubleDeclarationFiscale.DeleteValueHandler(_control_OnDeleteValueLine);
                }
            }
        }
        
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
				// The control's labels receive the section too.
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
		/// Maps a field id to its holder for the delete and enter handlers. Only price, publication
		/// date and partial price are mapped; any other id returns null, so events for it change
		/// nothing.
		/// </summary>
		private IComplexData GetComplexDataConcerned(ComplexDataTypeID pTypeField)
		{
			IComplexData complexData = null;
			switch (pTypeField)
			{
				case ComplexDataTypeID.DECLARATIONFISCALE_PRIX:
					complexData = _prix;
					break;
				case ComplexDataTypeID.DECLARATIONFISCALE_DATEPUBLICATION:
					complexData = _datePublication;
					break;
                case ComplexDataTypeID.DECLARATIONFISCALE_PRIXPARTIEL:
					complexData = _prixPartiel;
					break;
			}
			return complexData;
		}
        #endregion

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
