using System;
using System.Windows.Forms;

namespace CyteNor.Common.Windows.Forms
{
    /// <summary>
    /// Base window of the library's dialogs: a title (label1) in a header panel (panel2), a
    /// content panel (panel1) and the OK and close buttons. Subclasses place their controls in
    /// panel1 and move or hide the rest in their own designer code.
    /// </summary>
    public partial class CommonForm : Form
    {
        public CommonForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the window, whether it was opened with Show or ShowDialog.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
