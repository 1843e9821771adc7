using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyteNor.Common.Windows
{
    #region DataGridViewDateColumn Class
    /// <summary>
    /// Define a custom column for date picker
    /// </summary>
    public class DataGridViewDateColumn : DataGridViewColumn
    {
        /// <summary>
        /// Constructor Create a new instanse of the DataGridViewDateColumn class.
        /// </summary>
        public DataGridViewDateColumn() 
            : base(new DataGridViewDateCell())
        {
        }

        /// <summary>
        /// Gets or sets a reference to the data grid view or base class template
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Null is accepted. Any other cell type is rejected so that every cell in the
                // column edits through the date picker control.
                if (value != null && !typeof(DataGridViewDateCell).IsAssignableFrom(value.GetType()))
                {
                    throw new InvalidCastException("The cell type must be a DataGridViewDateCell !");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// Create a copy of the current data grid view custom column
        /// </summary>
        /// <returns>DataGridViewDateTimePickerColumn</returns>
        public override object Clone()
        {
            // The base clone creates an instance of the runtime type, so this cast holds for
            // subclasses too.
            return (DataGridViewDateColumn)base.Clone();
        }

        /// <summary>
        /// Return a string form of this object
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return this.GetType().Name;
        }
    }
    #endregion

    #region DataGridViewDateCell Class
    /// <summary>
    /// Define a custom cell for date picker
    /// </summary>
    public class DataGridViewDateCell : DataGridViewTextBoxCell
    {

        #region Constructeurs
        /// <summary>
        /// Constructor Create a new instanse of the DataGridViewDateCell class.
        /// </summary>
        public DataGridViewDateCell() 
            : base() { }
        #endregion

        #region Propriétés
        /// <summary>
        /// returns the edit type
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewDatePickerEditingControl);
            }
        }


        /// <summary>
        /// returns the default new row value
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // New rows start with an empty string rather than null, consistent with the string
                // ValueType.
                return String.Empty;
            }
        }


        /// <summary>
        /// Returns a reference to the value type
        /// </summary>
        public override Type ValueType
        {
            get
            {
                // Cell values are stored and formatted as text. No DateTime conversion happens in
                // this cell.
                return typeof(string);
            }
        }
        #endregion
        
        #region Méthodes
        protected override void Dispose(bool disposing)
        {
            if (this.DataGridView != null)
            {
                DataGridViewDatePickerEditingControl ctl = this.DataGridView.EditingControl as DataGridViewDatePickerEditingControl;
                if (disposing == true && ctl != null)
                {
                    ctl.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Retourne une version texte de l'objet
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        /// <summary>
        /// Initialise le contrôle contenu par la cellule
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="initialFormattedValue"></param>
        /// <param name="dataGridViewCellStyle"></param>
        public override void InitializeEditingControl(int rowIndex,
                                                        object initialFormattedValue,
                                                        DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Initialise le contrôle d'édition
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            DataGridViewDatePickerEditingControl ctl = this.DataGridView.EditingControl as DataGridViewDatePickerEditingControl;
            // A null formatted value shows an empty editor. A non-string value becomes null
            // through the as cast.
            if (initialFormattedValue == null)
            {
                ctl.TextValue = "";
            }
            else
            {
                ctl.TextValue = initialFormattedValue as string;
            }
        }

        protected override void OnEnter(int rowIndex, bool throughMouseClick)
        {
            // Entering the cell, by mouse or keyboard, raises CellClick so the same handlers run.
            // The base OnEnter is not called.
            RaiseCellClick(new DataGridViewCellEventArgs(this.OwningColumn.Index, rowIndex));
        }

        /// <summary>
        /// Positionne le contrôle d'édition dans la cellule et le redimensionne
        /// </summary>
        /// <param name="setLocation"></param>
        /// <param name="setSize"></param>
        /// <param name="cellBounds"></param>
        /// <param name="cellClip"></param>
        /// <param name="cellStyle"></param>
        /// <param name="singleVerticalBorderAdded"></param>
        /// <param name="singleHorizontalBorderAdded"></param>
        /// <param name="isFirstDisplayedColumn"></param>
        /// <param name="isFirstDisplayedRow"></param>
        public override void PositionEditingControl(bool setLocation,
                                                    bool setSize,
                                                    Rectangle cellBounds,
                                                    Rectangle cellClip,
                                                    DataGridViewCellStyle cellStyle,
                                                    bool singleVerticalBorderAdded,
                                                    bool singleHorizontalBorderAdded,
                                                    bool isFirstDisplayedColumn,
                                                    bool isFirstDisplayedRow)
        {
            // Horizontal margin in pixels on each side. For example, a 100-pixel-wide cell gives a
            // 92-pixel editor at Left 4.
            int iMarge = 4;
            // Utilise la version de base (modification de ne contenu du contrôle qui prend la valeur de la cellule)
            base.PositionEditingControl(setLocation ,
                                        setSize,
                                        cellBounds,
                                        cellClip,
                                        cellStyle ,
                                        singleVerticalBorderAdded ,
                                        singleHorizontalBorderAdded ,
                                        isFirstDisplayedColumn , 
                                        isFirstDisplayedRow);

            // Modifie en plus la taille et le positionnement du contrôle dans la cellule
            DataGridViewDatePickerEditingControl ctl = this.DataGridView.EditingControl as DataGridViewDatePickerEditingControl;
            if (ctl != null)
            {
                // These run after the base call so they override the position and size it just
                // applied.
                ctl.Width = cellBounds.Width - 2 * iMarge;
                ctl.Height = cellBounds.Height;
                ctl.Left = iMarge;
                // This centres the editor if it keeps a height other than the one requested.
                // Otherwise the offset is 0.
                ctl.Top = (cellBounds.Height - ctl.Height) / 2;
            }
        }
        
        #endregion        
    }
    #endregion

    #region DataGridViewDateTimePickerEditingControl Class
    /// <summary>
    /// Define a custom editing control for the date cell
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class DataGridViewDatePickerEditingControl : CyteNor.Common.Windows.Controls.DatePicker, IDataGridViewEditingControl
    {
        #region Variables
        /// <summary>
        /// State required by IDataGridViewEditingControl. The grid assigns the grid and row before
        /// editing begins.
        /// </summary>
        private DataGridView _pDataGridView;
        private int _iRowIndex;
        private bool _bValueChanged;
        #endregion
        
        #region Constructeurs
        /// <summary>
        /// Constructor Create a new instance of the DataGridViewDateEditingControl class.
        /// </summary>
        public DataGridViewDatePickerEditingControl() 
            : base()
        {
            // Supprimer le bouton
            ButtonVisible = false;

            // With no border and no button, the editor blends into the cell.
            TextBorderStyle = BorderStyle.None;
            // Any date change from the picker marks the grid's current cell dirty.
            this.ValueChanged += new CyteNor.Common.Windows.Controls.DatePicker.OnValueChanged(_DataGridViewDatePickerEditingControl_ValueChanged);
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Retourn ou défini la couleur de fond
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                // The colour is also forwarded to the inner text part so the visible text matches
                // the cell style. Font and ForeColor below do the same.
                TextBackColor = value;
            }
        }

        /// <summary>
        /// Gets or Sets the reference to the Data Grid.
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return _pDataGridView;
            }
            set
            {
                _pDataGridView = value;
            }
        }


        /// <summary>
        /// Gets or Sets the formatted value.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return TextValue;
            }
            set
            {
                TextValue = value as string;
                // Assigning the formatted value marks the cell dirty. EditingControlDataGridView
                // must already be set.
                _NotifyDataGridViewOfValueChange();
            }
        }


        /// <summary>
        /// Gets or Sets the reference to the row index.
        /// </summary>
        public virtual int EditingControlRowIndex
        {
            get
            {
                return _iRowIndex;
            }
            set
            {
                _iRowIndex = value;
            }
        }


        /// <summary>
        /// Gets Or Sets the Value Changed state
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return _bValueChanged;
            }
            set
            {
                // notify of the value change
                if (value)
                {
                    _NotifyDataGridViewOfValueChange();
                }
                // store the value
                _bValueChanged = value;
            }
        }
        
        /// <summary>
        /// Gets the pointer for the cursor within editing panel.
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get
            {
                return Cursors.IBeam;
            }
        }

        /// <summary>
        /// Retourn ou défini la police
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                TextFont = value;
            }
        }

        /// <summary>
        /// Retourn ou défini la couleur du texte
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                TextForeColor = value;
            }
        }

        /// <summary>
        /// Retourne à si le contrôle doit être repositionné lorsque la valeur change
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get 
            { 
                // A value change does not make the grid reposition the control.
                return false;
            }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Applique à la cellule le style de cellule spécifié à la cellule
        /// </summary>
        /// <param name="dataGridViewCellStyle"></param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // copie des propriétés
            this.Font = dataGridViewCellStyle.Font;
            // Colours go to the text part only; the control's own ForeColor and BackColor keep
            // their values. Font goes through the override, which sets both.
            this.TextForeColor = dataGridViewCellStyle.ForeColor;
            this.TextBackColor = dataGridViewCellStyle.BackColor;
            this.Cursor = EditingPanelCursor;
        }

        /// <summary>
        /// Retourn si la touche appuyée est une touche d'accès au contrôle
        /// </summary>
        /// <param name="keyData"></param>
        /// <param name="dataGridViewWantsInputKey"></param>
        /// <returns></returns>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Tous les codes sont valides
            return true;
        }


        /// <summary>
        /// Retourne la valeur formatée du contrôle d'édition 
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Prépare le contrôle d'édition à modifier suivant la valeur de la cellule
        /// </summary>
        /// <param name="selectAll"></param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // Mettre le texte en évidence ou pas
            if (selectAll)
            {
                // Used when the grid asks for full selection on entry, for example when editing
                // starts by keyboard.
                SelectAllText();
            }
            else
            {
                UnselectText();
            }
        }
        
        /// <summary>
        /// Notifies the Grid of the data changed.
        /// </summary>
        private void _NotifyDataGridViewOfValueChange()
        {
            // indicate value changed
            _bValueChanged = true;
            // Notify
            _pDataGridView.NotifyCurrentCellDirty(true);
        }

        /// <summary>
        /// Retourn un version texte de l'objet
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.GetType().Name;
        }
        #endregion

        #region Evénements
        /// <summary>
        /// Change the real state and notify of the value change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void _DataGridViewDatePickerEditingControl_ValueChanged(object sender, EventArgs e)
        {
            _NotifyDataGridViewOfValueChange();
            // TextChanged is raised as well so listeners on the editing control see date changes.
            this.OnTextChanged(e);
        }
        #endregion
    }
    #endregion
}
