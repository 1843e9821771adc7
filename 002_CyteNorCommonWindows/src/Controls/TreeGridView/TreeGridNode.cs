namespace CyteNor.Common.Windows.Controls.TreeGridView
{
    /// <summary>
    /// A node of the tree grid, carried by the node event arguments.
    /// </summary>
    public class TreeGridNode
    {
    }
}
