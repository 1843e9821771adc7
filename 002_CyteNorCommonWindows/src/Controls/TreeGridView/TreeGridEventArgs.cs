using System.ComponentModel;

namespace CyteNor.Common.Windows.Controls.TreeGridView
{
    /// <summary>
    /// Contains the base class for the node events.
    /// </summary>
    public class TreeGridNodeEventBase
    {
        // members    
        private TreeGridNode _node;

        /// <summary>
        /// Initializes a new instance of <see cref="CyteNor.Common.Windows.Controls.TreeGridView.TreeGridNodeEventBase"/>.
        /// </summary>
        /// <param name="node">The node that raised the event.</param> 
        public TreeGridNodeEventBase(TreeGridNode node)
        {
            // The node is stored as given; null is not rejected.
            _node = node;
        }

        /// <summary>
        /// Gets the node that raised the event.
        /// </summary>
        public TreeGridNode Node
        {
            // Read-only, so handlers of Expanded and Collapsed cannot change which node the event
            // refers to.
            get { return _node; }
        }
    }

    /// <summary>
    /// Contains the <see cref="CyteNor.Common.Windows.Controls.TreeGridView.TreeGridNode"/> Collapsing event data.
    /// </summary> 
    public class CollapsingEventArgs : CancelEventArgs
    {
        // members
        private TreeGridNode _node;

        /// <summary>
        /// Private so these arguments can only be built with a node.
        /// </summary>
        private CollapsingEventArgs()
        { }

        /// <summary>
        /// Initializes a new instance of <see cref="CyteNor.Common.Windows.Controls.TreeGridView.CollapsingEventArgs"/>.
        /// </summary>
        /// <param name="node">The node that is collapsing.</param> 
        public CollapsingEventArgs(TreeGridNode node)
        {
            // Cancel comes from CancelEventArgs and starts false; a handler sets it to true to
            // stop the collapse.
            _node = node;
        }

        /// <summary>
        /// Gets the node that is collapsing.
        /// </summary>
        public TreeGridNode Node
        {
            get { return _node; }
        }
    }

    /// <summary>
    /// Contains the <see cref="CyteNor.Common.Windows.Controls.TreeGridView.TreeGridNode"/> Collapsed event data.
    /// </summary> 
    public class CollapsedEventArgs : TreeGridNodeEventBase
    {
        /// <summary>
        /// Initializes a new instance of <see cref="CyteNor.Common.Windows.Controls.TreeGridView.CollapsedEventArgs"/>.
        /// </summary>
        /// <param name="node">The node that collapsed.</param> 
        public CollapsedEventArgs(TreeGridNode node) :
            base(node)
        { }
    }

    /// <summary>
    /// Contains the <see cref="CyteNor.Common.Windows.Controls.TreeGridView.TreeGridNode"/> Expanding event data.
    /// </summary>
    public class ExpandingEventArgs : CancelEventArgs
    {
        // members
        private TreeGridNode _node;

        /// <summary>
        /// Private so these arguments can only be built with a node.
        /// </summary>
        private ExpandingEventArgs()
        { }

        /// <summary>
        /// Initializes a new instance of <see cref="CyteNor.Common.Windows.Controls.TreeGridView.ExpandingEventArgs"/>..
        /// </summary>
        /// <param name="node">The node that is expanding.</param> 
        public ExpandingEventArgs(TreeGridNode node)
        {
            // Cancel starts false; a handler sets it to true to stop the expansion.
            _node = node;
        }

        /// <summary>
        /// Gets the node that is expanding.
        /// </summary>
        public TreeGridNode Node
        {
            get { return _node; }
        }
    }

    /// <summary>
    /// Contains the <see cref="CyteNor.Common.Windows.Controls.TreeGridView.TreeGridNode"/> Expanded event data.
    /// </summary>
    public class ExpandedEventArgs : TreeGridNodeEventBase
    {
        /// <summary>
        /// Initializes a new instance of <see cref="CyteNor.Common.Windows.Controls.TreeGridView.ExpandedEventArgs"/>.
        /// </summary>
        /// <param name="node">The node that expanded.</param> 
        public ExpandedEventArgs(TreeGridNode node) :
            base(node)
        { }
    }
}
