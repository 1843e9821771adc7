// Stand-in for the outside WinForms control suite that part 006 uses, written from the project's calls.
// Menus on the WinForms ContextMenuStrip, and the item that combo boxes list.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadDropDownMenu : ContextMenuStrip
    {
    }

    /// <summary>
    /// Pop-up menu: Items.Add(RadMenuItem), Show(screen point).
    /// </summary>
    public class RadContextMenu : ContextMenuStrip
    {
    }

    public class RadMenuItem : ToolStripMenuItem
    {
        public RadMenuItem()
        {
        }

        public RadMenuItem(string pStrText) : base(pStrText)
        {
        }
    }

    /// <summary>
    /// An entry of a drop-down list: the text shown, the value behind it, and how it is drawn.
    /// </summary>
    public class RadListDataItem
    {
        public RadListDataItem(string pStrText)
        {
            Text = pStrText;
        }

        public string Text { get; set; }

        public object Value { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : System.EventArgs
    {
        public PositionChangedEventArgs(int pPosition)
        {
            Position = pPosition;
        }

        public int Position { get; private set; }
    }

    /// <summary>
    /// Raised before the selected position moves; Cancel keeps the current one.
    /// </summary>
    public class PositionChangingCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public PositionChangingCancelEventArgs(int pPosition)
        {
            Position = pPosition;
        }

        public int Position { get; private set; }
    }
}
