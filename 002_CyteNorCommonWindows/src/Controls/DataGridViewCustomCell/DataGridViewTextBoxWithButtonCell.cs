using System;
using System.Windows.Forms;

namespace CyteNor.Common.Windows.Controls.DataGridViewCustomCell
{
    /// <summary>
    /// Cellule contenant une zone de saisie de texte contenant un bouton
    /// </summary>
    public class DataGridViewTextBoxWithButtonCell : DataGridViewTextBoxCell
    {
        #region Variables
        private DataGridViewTextBoxWithButtonColumn _Parent = null;
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public DataGridViewTextBoxWithButtonCell()
            : base() { }
        #endregion

        #region Propriétés

        /// <summary>
        /// Propriété donnant accès à la colonne parente . Implanté uniquemetn pour avoir accès aux propriétés de la colonne
        /// </summary>
        public DataGridViewTextBoxWithButtonColumn Parent
        {
            get
            {
                return _Parent;
            }
            set
            {
                _Parent = value;
            }
        }
        /// <summary>
        /// The grid creates this control type when the cell enters edit mode.
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewTextBoxWithButtonEditingControl);
            }
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Initialisation des éléments de la cellule, référencement de la colonne parente et initialisation des modèles
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="initialFormattedValue"></param>
        /// <param name="dataGridViewCellStyle"></param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewTextBoxWithButtonEditingControl ctl = this.DataGridView.EditingControl as DataGridViewTextBoxWithButtonEditingControl;
            // The column is read from the grid's current cell each time editing starts. This
            // overwrites anything set through the Parent property.
            _Parent = this.DataGridView.CurrentCell.OwningColumn as DataGridViewTextBoxWithButtonColumn;
            if (_Parent != null)
            {
                // The column's MaxInputLength caps the editor text. When the owning column is of
                // another type, no limit is copied here.
                ctl.MaxTextLength = _Parent.MaxInputLength;
            }
        }
        #endregion
    }
}
