/*
 * Keeps this Telerik page view page from jumping when focus moves. The scroll offsets are saved
 * when focus leaves the page and put back when focus enters it again. ScrollToControl stays at the
 * current position instead of bringing the focused child into view. Setting IsDesactivated to true
 * turns all three behaviours off and restores the base scroll-to-control behaviour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace CyteNor.Teleacte.Base.Controls
{
    public class AutoScrollRadPageViewPage: RadPageViewPage
    {   
        /// <summary>
        /// Last saved scroll offsets, starting at (0,0), so an Enter before any Leave scrolls the
        /// page to its top-left corner.
        /// </summary>
        private Point scrollLocation;

        /// <summary>
        /// While this is false, the save, the restore and the scroll suppression are all active.
        /// </summary>
        private bool _isDesactivated = false;
        
        public AutoScrollRadPageViewPage()
        {
            this.Enter += new EventHandler(PanelNoScrollOnFocus_Enter);
            this.Leave += new EventHandler(PanelNoScrollOnFocus_Leave);
        }

        public bool IsDesactivated
        {
            set
            {
                _isDesactivated = value;
            }
        }

        private void PanelNoScrollOnFocus_Enter(object sender, EventArgs e)
        {
            if (!_isDesactivated)
            {
                this.HorizontalScroll.Value = this.scrollLocation.X;
                this.VerticalScroll.Value = this.scrollLocation.Y;
            }
        }

        private void PanelNoScrollOnFocus_Leave(object sender, EventArgs e)
        {
            if (!_isDesactivated)
            {
                this.scrollLocation.X = this.HorizontalScroll.Value;
                this.scrollLocation.Y = this.VerticalScroll.Value;
            }
        }
        protected override Point ScrollToControl(Control activeControl)
        {
            if (!_isDesactivated)
            {
                // Returning the current location prevents the panel from
                // scrolling to a child control when the panel is selected.
                return this.DisplayRectangle.Location;
            }
            else
            {
                return base.ScrollToControl(activeControl);
            }
        }
    }
}
