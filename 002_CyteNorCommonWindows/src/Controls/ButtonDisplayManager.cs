using System;
using System.Windows.Forms;

using CyteNor.Common.Windows.Properties;

namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// Provide a control with a custom picture layout to make easier access to the different Category of the base. 
    /// </summary>
    public partial class ButtonDisplayManager : UserControl
    {
        #region Constructors

        public ButtonDisplayManager()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handler Method

        /// <summary>
        /// On the first completion of the control the different panels linked are recover and resize to don't interfering with display panel.  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDisplayManager_Load(object sender, EventArgs e)
        {
            // The count is rebuilt from the panels' real visibility, replacing the one-per-add
            // count. The manager then hides itself.
            _intCountPanelVisible = GetIntPanelVisible();
            this.Visible = false;
        }
        #endregion

        #region Method
        /// <summary>
        /// Distribute the space allowed in the heap of panels.
        /// </summary>
        private void SetDisplay()
        {
            foreach (ButtonDisplayHeaderWithSize btDisplay in _lstButtons)
            {
                if (btDisplay.BtDisplayHeader.PanelVisible)
                {
                    // Integer division drops the remainder: 301 pixels over 3 visible panels gives
                    // 100 each.
                    btDisplay.BtDisplayHeader.LinkedPanel.Height = this._intGlobalHeight / _intCountPanelVisible;
                }
            }
        }

        /// <summary>
        /// Count the number of panel are currently display.
        /// </summary>
        /// <returns></returns>
        private int GetIntPanelVisible()
        {
            int intPanelVisible = 0;
            foreach (ButtonDisplayHeaderWithSize btDisplay in _lstButtons)
            {
                if (btDisplay.BtDisplayHeader.PanelVisible)
                {
                    intPanelVisible++;
                }
            }
            return intPanelVisible;
        }

        public void AddButtonDiplayInList(ButtonDisplayHeader pBtDisplay)
        {
            ButtonDisplayHeaderWithSize btDisWithsize = new ButtonDisplayHeaderWithSize(pBtDisplay);
            this._lstButtons.Add(btDisWithsize);
            // The shared height is the sum of each panel's height at the moment it is added.
            this._intGlobalHeight += pBtDisplay.LinkedPanel.Height;
            this._intCountPanelVisible ++;
        }
        /// <summary>
        /// Include the panel in the distribution of panel.
        /// </summary>
        /// <param name="pBtDisplay"></param>
        public void ExpandButton ( ButtonDisplayHeader pBtDisplay)
        {
            // Only adjusts the count by one. The panel must already report PanelVisible, since
            // SetDisplay sizes only visible panels.
            this._intCountPanelVisible ++;
            this.SetDisplay();
        }

        /// <summary>
        /// Exclude the panel from the distribution of panel.
        /// </summary>
        /// <param name="pBtDisplay"></param>
        public void CollapseButton ( ButtonDisplayHeader pBtDisplay)
        {
            // Each collapse must match one expand for the count to equal the visible panels.
            this._intCountPanelVisible --;
            this.SetDisplay();
        }
        #endregion


    }
}
