/*
 * Base search dialog with a criteria group on the left, a read-only single-row result grid on the
 * right, and OK, Cancel, search and stop buttons. Pressing search calls the virtual loadData,
 * which only clears the grid and switches the form into its loading state. Nothing here fills
 * _dataTable or the grid. While rows are added, the RowsAdded handler moves the progress bar.
 * Clicking a row returns the form to its idle state through selectRow, and a double-click or Enter
 * also closes it with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


namespace CyteNor.Common.Windows.Forms
{
	/// <summary>
	/// Search form which contains a grid with the result, and a criterias gropubox
	/// </summary>
	public class SearchForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// GroupBox contain all the criterias
		/// </summary>
		protected System.Windows.Forms.GroupBox _grpbxCriterias;

        protected System.Windows.Forms.ProgressBar _dataLoadProgressBar;

		protected System.Windows.Forms.Button _btOk;

		public CyteNor.Common.Windows.Controls.GDataGridView _dataGrid;

        protected System.Windows.Forms.Button _btnStopQuery;

        /// <summary>
        /// Its row count is the total against which the grid's row count is shown as progress.
        /// </summary>
        protected DataTable _dataTable = new DataTable();

        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Button _btnLoadData;
        protected System.Windows.Forms.Button _btCancel;
        protected CyteNor.Common.Data.IGenericDataSourceBase _dataSource;
        /// <summary>
        /// Load flag, set by the constructor and loadData and cleared by the stop button and
        /// selectRow; no code in this class reads it.
        /// </summary>
        protected bool _loadData;

        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SearchForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            _loadData = true;
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
            this._grpbxCriterias = new System.Windows.Forms.GroupBox();
            this._btnLoadData = new System.Windows.Forms.Button();
            this._btnStopQuery = new System.Windows.Forms.Button();
            this._dataLoadProgressBar = new System.Windows.Forms.ProgressBar();
            this._btCancel = new System.Windows.Forms.Button();
            this._btOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._dataGrid = new CyteNor.Common.Windows.Controls.GDataGridView();
            this._grpbxCriterias.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _grpbxCriterias
            // 
            this._grpbxCriterias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this._grpbxCriterias.Controls.Add(this._btnLoadData);
            this._grpbxCriterias.Location = new System.Drawing.Point(14, 13);
            this._grpbxCriterias.Name = "_grpbxCriterias";
            this._grpbxCriterias.Size = new System.Drawing.Size(318, 499);
            this._grpbxCriterias.TabIndex = 6;
            this._grpbxCriterias.TabStop = false;
            this._grpbxCriterias.Text = "Critères de la recherche";
            // 
            // _btnLoadData
            // 
            this._btnLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnLoadData.Location = new System.Drawing.Point(226, 468);
            this._btnLoadData.Name = "_btnLoadData";
            this._btnLoadData.Size = new System.Drawing.Size(86, 25);
            this._btnLoadData.TabIndex = 3;
            this._btnLoadData.Text = "Rechercher";
            this._btnLoadData.Click += new System.EventHandler(this._btnLoadData_Click);
            // 
            // _btnStopQuery
            // 
            this._btnStopQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnStopQuery.Image = global::CyteNor.Common.Windows.Properties.Resources.stop2;
            this._btnStopQuery.Location = new System.Drawing.Point(837, 518);
            this._btnStopQuery.Name = "_btnStopQuery";
            this._btnStopQuery.Size = new System.Drawing.Size(42, 36);
            this._btnStopQuery.TabIndex = 5;
            this._btnStopQuery.Visible = false;
            this._btnStopQuery.Click += new System.EventHandler(this.btnStopQuery_Click);
            // 
            // _dataLoadProgressBar
            // 
            this._dataLoadProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._dataLoadProgressBar.Location = new System.Drawing.Point(62, 529);
            this._dataLoadProgressBar.Name = "_dataLoadProgressBar";
            this._dataLoadProgressBar.Size = new System.Drawing.Size(769, 25);
            this._dataLoadProgressBar.TabIndex = 8;
            this._dataLoadProgressBar.Visible = false;
            // 
            // _btCancel
            // 
            this._btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this._btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btCancel.Image = ((System.Drawing.Image)(resources.GetObject("_btCancel.Image")));
            this._btCancel.Location = new System.Drawing.Point(837, 518);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(43, 36);
            this._btCancel.TabIndex = 3;
            this._btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // _btOk
            // 
            this._btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btOk.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this._btOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btOk.Image = ((System.Drawing.Image)(resources.GetObject("_btOk.Image")));
            this._btOk.Location = new System.Drawing.Point(12, 518);
            this._btOk.Name = "_btOk";
            this._btOk.Size = new System.Drawing.Size(43, 36);
            this._btOk.TabIndex = 4;
            this._btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this._dataGrid);
            this.groupBox1.Location = new System.Drawing.Point(338, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(542, 499);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Résultat de la recherche";
            // 
            // _dataGrid
            // 
            this._dataGrid.AllowUserToAddRows = false;
            this._dataGrid.AllowUserToDeleteRows = false;
            this._dataGrid.AllowUserToOrderColumns = true;
            this._dataGrid.AllowUserToResizeRows = false;
            this._dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._dataGrid.BackgroundColor = System.Drawing.Color.White;
            this._dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._dataGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this._dataGrid.Cursor = System.Windows.Forms.Cursors.Hand;
            this._dataGrid.Location = new System.Drawing.Point(6, 19);
            this._dataGrid.MultiSelect = false;
            this._dataGrid.Name = "_dataGrid";
            this._dataGrid.ReadOnly = true;
            this._dataGrid.RowHeadersVisible = false;
            this._dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGrid.Size = new System.Drawing.Size(530, 474);
            this._dataGrid.TabIndex = 7;
            this._dataGrid.Text = "gDataGridView1";
            this._dataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this._dataGrid_KeyDown);
            this._dataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGrid_CellClick);
            this._dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGrid_CellDoubleClick);
            this._dataGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this._dataGrid_RowsAdded);
            // 
            // SearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 566);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._btnStopQuery);
            this.Controls.Add(this._dataLoadProgressBar);
            this.Controls.Add(this._grpbxCriterias);
            this.Controls.Add(this._btOk);
            this.Controls.Add(this._btCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recherche";
            this.TopMost = true;
            this._grpbxCriterias.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGrid)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region loading

        private void _btnLoadData_Click(object sender, System.EventArgs e)
        {
            loadData();
        }

        private void _dataGrid_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // DoEvents pumps pending messages, so clicks such as on the stop button are
                // handled during a load. Any exception is swallowed, e.g. a percentage above 100
                // rejected by the progress bar.
                setDataLoadingProgress(_dataGrid.Rows.Count, _dataTable.Rows.Count);
                Application.DoEvents();
            }
            catch (Exception)
            {
            }
           
        }
        
        private void btRecherche_Click(object sender, System.EventArgs e)
        {
            loadData();
        }


        protected virtual void loadData()
        {
            _dataGrid.Rows.Clear();
            _dataLoadProgressBar.Visible = true;
            _btnLoadData.Visible = false;
            _btnStopQuery.Visible = true;
            _loadData = true;
        }



        private void setDataLoadingProgress(int pIntCurrentRecord, int pIntTotalRecords)
        {
            if (pIntTotalRecords != 0)
            {
                // Integer percentage, e.g. 50 of 200 rows gives 25; a zero total leaves the bar as
                // it is.
                _dataLoadProgressBar.Value = pIntCurrentRecord * 100 / pIntTotalRecords;
            }
        }



        protected void btOk_Click(object sender, System.EventArgs e)
        {

            closeWindow(true);
        }


        private void btCancel_Click(object sender, System.EventArgs e)
        {
            closeWindow(false);
        }



        protected virtual void closeWindow(bool bReturn)
        {
            if (bReturn)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            // DialogResult is set before Close, so a caller of ShowDialog sees OK or Cancel.
            Close();
        }


        protected virtual void _dataGrid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            selectRow();
        }



        protected virtual void _dataGrid_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Runs the single-click handling first, so the load controls are reset before the form
            // closes with OK.
            _dataGrid_CellClick(sender, e);
            closeWindow(true);
        }




        /// <summary>
        /// Returns the load controls to idle: the progress bar and stop button are hidden and the
        /// search button is shown.
        /// </summary>
        protected virtual void selectRow()
        {
            _dataLoadProgressBar.Visible = false;
            _btnStopQuery.Visible = false;
            _btnLoadData.Visible = true;
            _loadData = false;
        }



        private void btnStopQuery_Click(object sender, System.EventArgs e)
        {
            // Only clears the flag; the buttons and progress bar stay in their loading state until
            // selectRow runs.
            _loadData = false;
        }


        protected virtual void _dataGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Handled stops the grid from also acting on the key.
            if (e.KeyCode == Keys.LineFeed || e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                selectRow();
                closeWindow(true);
            }
        }

        #endregion
    }
}
