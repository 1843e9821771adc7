using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace CyteNor.Common.Windows.Controls.DataGridViewCustomCell
{
    /// <summary>
    /// Search handler of the column: gets the typed text, sets the text to show and returns the
    /// tag stored on the cell.
    /// </summary>
    public delegate object DataGridViewTextBoxWithButtonColumnSearch(string pStrValue, out string pStrOutputValue);

    /// <summary>
    /// Validate handler of the column: false when the typed text is not accepted.
    /// </summary>
    public delegate bool DataGridViewTextBoxWithButtonColumnValidate(string pStrValue);

    // Embedded Button control in DataGridView.
    [System.Drawing.ToolboxBitmap(typeof(DataGridViewTextBoxWithButtonColumn),
     "CyteNor.Common.Windows.Controls.DataGridViewCustomCell.DataGridViewTextBoxWithButtonColumn.bmp")]
    /// <summary>
    /// This class defines the DataGridViewTextBox with button on Control.
    /// </summary>
    public class DataGridViewTextBoxWithButtonColumn : DataGridViewTextBoxColumn
    {

        /// <summary>
        /// Gets or sets the Maximum characters that can be entered (by keyboard) into the textbox.
        /// </summary>
        public int MaxInputLength { get { return _intMaxInputLen; } set { _intMaxInputLen = value; } }

        #region Attributes
        /// <summary>
        /// The single template cell; the grid clones it for each new row.
        /// </summary>
        protected DataGridViewTextBoxWithButtonCell _ColumnCell = null;
        protected bool _bTextReadOnly = false;
        /// <summary>
        /// Defaults to 32000; the value is held here but only applied where an editing control
        /// reads it.
        /// </summary>
        protected int _intMaxInputLen = 32000;
        #endregion

        //Memorise your Users' one event handler
        private DataGridViewTextBoxWithButtonColumnSearch m_OnSearch = null;
        private DataGridViewTextBoxWithButtonColumnValidate m_OnValidate = null;

        
        /// <summary>
        /// This class defines the control constructor.
        /// </summary>
        public DataGridViewTextBoxWithButtonColumn()
            : base()
        {
            _ColumnCell = new DataGridViewTextBoxWithButtonCell();
            // The cell needs its column to reach the search and validate handlers.
            _ColumnCell.Parent = this; //important!!
        }

        /// <summary>
        /// Search event
        /// </summary>
        public event DataGridViewTextBoxWithButtonColumnSearch OnSearch
        {
            add { m_OnSearch += value; }
            remove { m_OnSearch -= value; }
        }

        /// <summary>
        /// validate event
        /// </summary>
        public event DataGridViewTextBoxWithButtonColumnValidate OnValidate
        {
            add { m_OnValidate += value; }
            remove { m_OnValidate -= value; }
        }

        /// <summary>
        /// Calls a search 
        /// </summary>
        /// <param name="pStrValue">Value to be seached</param>
        /// <param name="pStrOutputValue">String value out put</param>
        /// <returns>A tag associated with the Cell</returns>
        public object CallSearch(string pStrValue, out string pStrOutputValue)
        {
            // Without a handler the result is null and the output is an empty string, so a search
            // button clears the text.
            object returnTag = null;
            pStrOutputValue = string.Empty;

            if (m_OnSearch != null)
            {
                returnTag = m_OnSearch(pStrValue, out pStrOutputValue);
            }

            return returnTag;
        }

        /// <summary>
        /// Calls a validate 
        /// </summary>
        /// <param name="pStrValue">Vlaue to be seached</param>
        /// <returns>Returns true or false</returns>
        public bool CallValidate(string pStrValue)
        {
            // Without a handler every value passes.
            bool validationPassed = true;
            if (m_OnValidate != null)
            {
                validationPassed = m_OnValidate(pStrValue);
            }

            return validationPassed;
        }

        /// <summary>
        /// Gets or sets the cell template.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get { return _ColumnCell; }
            set
            {
                _ColumnCell = (DataGridViewTextBoxWithButtonCell)value;
                // A template set through here must be a DataGridViewTextBoxWithButtonCell; another
                // cell type fails the cast.
                _ColumnCell.Parent = this;	//For compare()
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether text can be entered in the textbox.
        /// </summary>
        public bool TextReadOnly { get { return _bTextReadOnly; } set { _bTextReadOnly = value; } }
    }

    /// <summary>
    /// This class defines the control constructor with the a textbox and button
    /// </summary>
    public class DataGridViewTextBoxWithButtonEditingControl :
		    System.Windows.Forms.UserControl, IDataGridViewEditingControl
    {

        /// <summary>
        /// Gets or sets the MAximum length that can be entered in the textbox
        /// </summary>
        public int MaxTextLength { get { return textBoxControl.MaxLength; } set { textBoxControl.MaxLength = value; } }

        #region Attributes
        protected System.Windows.Forms.Button ButtonControl;
        protected System.Windows.Forms.TextBox textBoxControl;
        protected bool _bolValueChanged = false;
        protected DataGridView _dataGridView = null;
        protected int _editingControlRowIndex = -1;
        #endregion

        /// <summary>
        /// This constructor to define the control.
        /// </summary>
        public DataGridViewTextBoxWithButtonEditingControl()
            : base()
        {
            InitializeComponent();
        }

        #region Implement the IDataGridViewEditingControl interface (basic implements)
        /// <summary>
        /// Defines the cell over view style
        /// </summary>
        /// <param name="dataGridViewCellStyle"></param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            textBoxControl.Font = dataGridViewCellStyle.Font;
            textBoxControl.ForeColor = dataGridViewCellStyle.ForeColor;
            textBoxControl.BackColor = dataGridViewCellStyle.BackColor;
        }

        /// <summary>
        /// Gets or sets the Datagridview that contains the editing control.
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get { return _dataGridView; }
            set { _dataGridView = value; }
        }

        /// <summary>
        /// Get the string value.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get { return textBoxControl.Text; }
            // Expects a string; any other value type fails the cast.
            set { textBoxControl.Text = (string)value; }
        }

        /// <summary>
        ///  Gets or sets the row Index.
        /// </summary>
        public int EditingControlRowIndex
        {
            get { return _editingControlRowIndex; }
            set { _editingControlRowIndex = value; }
        }

        /// <summary>
        /// Gets or sets the text that changed
        /// </summary>
        public bool EditingControlValueChanged
        {
            get { return _bolValueChanged; }
            set { _bolValueChanged = value; }
        }

        /// <summary>
        /// Determine whether the Key pressed needs to be processed by the control or the cell
        /// </summary>
        /// <param name="keyData">defines the key data</param>
        /// <param name="dataGridViewWantsInputKey">defines the key input in the data grid view</param>
        /// <returns>the keys wanted or not</returns>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Leaves every key decision to the grid, so Enter and Tab reach the grid as usual as
            // well as the KeyDown handler.
            return dataGridViewWantsInputKey;
        }

        /// <summary>
        /// Gets a cursor used when the mouse pointer is over the EditingControl but not over the editing panel.
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        /// <summary>
        /// Retrieves the formatted value of the cell.
        /// </summary>
        /// <param name="context">cell string value</param>
        /// <returns>the formatted value of the cell</returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Prepares the selected cell for editing.
        /// </summary>
        /// <param name="selectAll">If true, select all the text</param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // A null cell value shows as an empty text box.
            textBoxControl.Text = (_dataGridView.CurrentCell.Value != null ? _dataGridView.CurrentCell.Value.ToString() : string.Empty);
            if (selectAll)
                textBoxControl.SelectAll();

            // The current cell's column must be this column type, or the cast fails.
            DataGridViewTextBoxWithButtonColumn dgvTextBoxWithDropDwnColumn = (DataGridViewTextBoxWithButtonColumn)_dataGridView.Columns[_dataGridView.CurrentCell.ColumnIndex];
            textBoxControl.ReadOnly = dgvTextBoxWithDropDwnColumn.TextReadOnly;
        }

        /// <summary>
        /// Determines whether the cell needs to be repositioned when the value changed.
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// This will trigger the search when search button is clicked.
        /// </summary>
        /// <param name="sender">Defines the sender</param>
        /// <param name="e">event argument</param>
        private void ButtonControl_Click(object sender, EventArgs e)
        {
            //Get the Column
            DataGridViewTextBoxWithButtonColumn gridColumn = null;
            // Uses the column of the cell being edited, as PrepareEditingControlForEdit does.
            int columnIndex = this.EditingControlDataGridView.CurrentCell.ColumnIndex;
            gridColumn = (DataGridViewTextBoxWithButtonColumn)this.EditingControlDataGridView.Columns[columnIndex];

            if (gridColumn != null)
            {
                string pStrOutputValue = string.Empty;
                object returnTag = gridColumn.CallSearch(textBoxControl.Text, out pStrOutputValue);
                // The text box always takes the search output, so a search without a handler or
                // result empties it.
                textBoxControl.Text = pStrOutputValue;
                DataGridViewRow row = EditingControlDataGridView.Rows[_editingControlRowIndex];
                // The tag returned by the search is stored on the edited row's cell, by the row
                // index the grid gave this control.
                row.Cells[columnIndex].Tag = returnTag;
            }
        }

        /// <summary>
        /// Process when the text changes in the control
        /// </summary>
        /// <param name="sender">Defines the sender</param>
        /// <param name="e">event argument</param>
        private void textBoxControl_TextChanged(object sender, System.EventArgs e)
        {
            // Marking the cell dirty lets the grid commit the new text when editing ends.
            _bolValueChanged = true;
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }

        /// <summary>
        /// Process when the key is pressed in the control.
        /// </summary>
        /// <param name="sender">Defines the sender</param>
        /// <param name="e">event argument</param>
        private void textBoxControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                // F4 opens the same lookup as the button, with null arguments since the handler
                // does not use them.
                ButtonControl_Click(null, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                int columnIndex = this.EditingControlDataGridView.CurrentCell.ColumnIndex;
                DataGridViewTextBoxWithButtonColumn gridColumn = (DataGridViewTextBoxWithButtonColumn)this.EditingControlDataGridView.Columns[columnIndex];
                if (gridColumn != null)
                {
                    // A value that fails validation is selected and the lookup opens so the user
                    // can choose a valid one.
                    if (gridColumn.CallValidate(textBoxControl.Text) == false)
                    {
                        textBoxControl.SelectAll();
                        ButtonControl_Click(null, null);
                    }
                }
            }
            else if (e.KeyCode == Keys.Tab)
            {
                int columnIndex = this.EditingControlDataGridView.CurrentCell.ColumnIndex;
                DataGridViewTextBoxWithButtonColumn gridColumn = (DataGridViewTextBoxWithButtonColumn)this.EditingControlDataGridView.Columns[columnIndex];
                if (gridColumn != null)
                {
                    // Tab validates the same way as Enter before the grid moves on.
                    if (gridColumn.CallValidate(textBoxControl.Text) == false)
                    {
                        textBoxControl.SelectAll();
                        ButtonControl_Click(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// This method initialize he control
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataGridViewTextBoxWithButtonEditingControl));
            this.textBoxControl = new System.Windows.Forms.TextBox();
            this.ButtonControl = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxControl
            // 
            this.textBoxControl.AcceptsReturn = true;
            this.textBoxControl.AcceptsTab = true;
            this.textBoxControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxControl.Location = new System.Drawing.Point(0, 1);
            this.textBoxControl.Name = "textBoxControl";
            this.textBoxControl.Size = new System.Drawing.Size(130, 20);
            this.textBoxControl.TabIndex = 0;
            this.textBoxControl.TextChanged += new System.EventHandler(this.textBoxControl_TextChanged);
            this.textBoxControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxControl_KeyDown);
            // 
            // ButtonControl
            // 
            this.ButtonControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonControl.Image = ((System.Drawing.Image)(resources.GetObject("ButtonControl.Image")));
            this.ButtonControl.Location = new System.Drawing.Point(130, 0);
            this.ButtonControl.Name = "ButtonControl";
            this.ButtonControl.Size = new System.Drawing.Size(20, 22);
            this.ButtonControl.TabIndex = 1;
            this.ButtonControl.TabStop = false;
            this.ButtonControl.Click += new System.EventHandler(this.ButtonControl_Click);

            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ButtonControl);
            this.Controls.Add(this.textBoxControl);
            this.Name = "DataGridViewTextBoxWithButtonEditingControl";
            this.Size = new System.Drawing.Size(150, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
