using System;
using CyteNor.Teleacte.Base.Manager.ActeLibre;
using CyteNor.Teleacte.Base.Manager.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.BAL.ActeLibre.ComposantsGeneriques;
using CyteNor.Teleacte.Base.Controls.ActeLibre;
using CyteNor.Teleacte.Base.Controls.ActeLibre.ComposantsGeneriques;

namespace CyteNor.Teleacte.Base.BAL.ActeLibre
{
    /// <summary>
    /// Définition d'un item du composant Teleacte IModalitePaiement
    /// </summary>
    public class cCommonModalitePaiement : IModalitePaiementCommon, ICommonClass, IDisposable
	{
		private IDataProvider _dataProvider = null;
		private ucModalitePaiement _control = null;
		private bool _bolIsReadonly = false;
		private Controls.DSSection _sectionParent = null;
		private cCommonComplexListData _modalitePaiement = null;
		#region Constructors
        /// <summary>
        /// Constructeur
        /// </summary>
		public cCommonModalitePaiement()
			: base()
		{
			// Always builds an editable control, because _bolIsReadonly is still false at this
			// point.
			_control = new ucModalitePaiement(_bolIsReadonly);
		}
        /// <summary>
        /// Constructeur
        /// </summary>
		public cCommonModalitePaiement(IDataProvider pManager, bool pBolIsReadonly)
		{
			_dataProvider = pManager;
			_bolIsReadonly = pBolIsReadonly;
			// The control takes the read-only flag only at creation; setting BolIsReadonly later
			// does not reach it.
			_control = new ucModalitePaiement(_bolIsReadonly);
		}
		#endregion
		#region Events Functions
		/// <summary>
		/// Traitement de la sélection d'un type de pièce
		/// </summary>
		private void ModalitePaiement_SelectionIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			Telerik.WinControls.UI.RadListDataItem _item = _control.ComboModalitePaiement.GetSelectedItem();
			if (_item != null)
			{
				// The item key goes into Tag and its visible text into StrValueToDisplay; both
				// must be set together so stored value and label stay matched.
				_modalitePaiement.Tag = _item.Value;
				_modalitePaiement.StrValueToDisplay = _item.Text ;
				// With no parent section the choice is still stored, but no form is flagged as
				// modified.
				if (SectionParent != null)
					 _sectionParent.FormFrom.IsModified = true;
			}
		}
		#endregion
		#region Public Members Properties
        /// <summary>
        /// Permet d'accéder facilement à la chaine de saisie
        /// </summary>
        public string strModalitePaiement
        {
            // Throws if complexData_ModalitePaiement has not been assigned yet, since
            // _modalitePaiement starts as null.
            get { return _modalitePaiement.StrValueToDisplay; }
            set { _modalitePaiement.StrValueToDisplay = value; }
        }
        /// <summary>
        /// Permet d'accéder facilement à la liste des valeurs de saisie
        /// </summary>
        public cCommonComplexListData complexData_ModalitePaiement
        {
            get { return _modalitePaiement; }
            set
            {
                _modalitePaiement = value;

                // The combo is filled only while it is still empty, so assigning this property
                // again reuses the first list and does not add items or a second selection
                // handler.
                if (_control.ComboModalitePaiement.GetComboValuesCount() == 0)
                    if (complexData_ModalitePaiement.ListAvailableItems != null)
                    {
                        foreach (CadComboItem _item in complexData_ModalitePaiement.ListAvailableItems)
                        {
                            Telerik.WinControls.UI.RadListDataItem cmbi = new Telerik.WinControls.UI.RadListDataItem(_item.Value);
                            cmbi.Value = _item.Key;
                            _control.ComboModalitePaiement.AddComboValue(cmbi);
                        }
                        // The handler is attached only after the items are added, so filling the
                        // combo does not write into the data or mark the form modified.
                        _control.ComboModalitePaiement.OnSelectedChanged += new Controls.ActeLibre.ComposantsGeneriques.ucPrintableCombobox.SelectedChangedHandler(this.ModalitePaiement_SelectionIndexChanged);
                    }
                // Runs even when the list is missing or already loaded, so the shown text always
                // follows the newly assigned data.
                _control.StrModalitePaiement = _modalitePaiement.StrValueToDisplay;
            }
        }
		#endregion
		#region ICommonClass Members
        /// <summary>
        /// Récupérer le conteneur serialisable du composant
        /// utilisé par IDataProvider en mode ControlBinder
        /// </summary>
		public cSerializableControl GetControl()
		{
			return _control as cSerializableControl;
		}
        /// <summary>
        /// Affecté le conteneur serialisable du composant
        /// </summary>
		public void SetControl(cSerializableControl pControl)
		{
			// A control of another type leaves _control null, which later makes Dispose and the
			// property setter throw.
			_control = pControl as ucModalitePaiement;
		}
		#endregion
		#region IUIBase Members
        /// <summary>
        /// Permet de définir le mode du composant en 
        /// écriture ou en lecture seule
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
        /// <summary>
        /// Pas applicable pour le composant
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
		#endregion
		#region IDSBase Members
        /// <summary>
        /// Permet de définir la section parent
        /// </summary>
		public CyteNor.Teleacte.Base.Controls.DSSection SectionParent
		{
			get
			{
				return _sectionParent;
			}
			set
			{
				_sectionParent = value;
			}
		}
		#endregion
		#region ICompositeBase Members
        /// <summary>
        /// IDataProvider en mode ControlBinder
        /// </summary>
		public IDataProvider DataProvider
		{
			set { _dataProvider = value; }
		}
		#endregion
		#region IDisposable Members

		public void Dispose()
		{
			_control.Dispose();
		}

		#endregion
	}
}
