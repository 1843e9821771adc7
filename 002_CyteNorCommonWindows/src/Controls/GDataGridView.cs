/*
 * Sets up a grid control with fixed defaults for look and user editing, then gives each newly
 * added row a background colour based on its row index.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CyteNor.Common.Windows.BAL;

namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// Standard DataGridView with added behaviors and standards
    /// </summary>
    public class GDataGridView : DataGridView
    {
        #region Construction

        /// <summary>
        /// Chains to the bool constructor with true, so a grid built without arguments starts
        /// read-only.
        /// </summary>
        public GDataGridView()
            : this(true) // readonly by default
        {
        }

        public GDataGridView(bool bReadOnly)
        {
            ReadOnly = bReadOnly;
            RowHeadersVisible = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = false;
            AllowUserToResizeColumns = true;
            AllowUserToResizeRows = false;
            MultiSelect = false;
            BackgroundColor = Color.White;
            // AllCells sizes each column to fit its header and every cell's content.
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Cursor = Cursors.Hand;

            this.BorderStyle = BorderStyle.Fixed3D;
            CellBorderStyle = DataGridViewCellBorderStyle.None;

            // Subscribing here means every batch of added rows is coloured as it arrives.
            RowsAdded += new DataGridViewRowsAddedEventHandler(GDataGridView_RowsAdded);
        }
       
        #endregion Construction

        protected void GDataGridView_RowsAdded(object  sender, DataGridViewRowsAddedEventArgs e)
        {
            // Covers exactly the added batch: RowIndex 5 with RowCount 3 styles rows 5, 6 and 7.
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                Rows[i].DefaultCellStyle.BackColor = cControlsManager.getRowColor(i);            // row background color
        }
    }
}
