using System;
using System.Drawing;
using System.Windows.Forms;

using CyteNor.Common.Windows.Properties;

namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// The 17 by 17 open/close toggle of a ButtonDisplayHeader: a click flips BolOpened before the
    /// Click event is raised, and the picture shows minus when open, plus when closed.
    /// </summary>
    public class ButtonDisplay : UserControl
    {
        private bool _bolOpened = false;

        public ButtonDisplay()
        {
            this.BackgroundImageLayout = ImageLayout.Center;
            this.Cursor = Cursors.Hand;
            this.Size = new Size(17, 17);
            this.BolOpened = false;
        }

        /// <summary>
        /// Gets or sets whether the linked panel is open.
        /// </summary>
        public bool BolOpened
        {
            get { return _bolOpened; }
            set
            {
                _bolOpened = value;
                this.BackgroundImage = (_bolOpened ? Resources.minus : Resources.plus);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            BolOpened = !BolOpened;
            base.OnClick(e);
        }
    }
}
