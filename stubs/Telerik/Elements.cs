// Stand-in for the outside WinForms control suite that part 006 uses, written from the project's calls.
// Elements: the inner parts of a control that the project reaches by position (GetChildAt, Children[i])
// to hide them or to colour them; setting them repaints the control that holds them.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden }

    public class RadElement
    {
        private readonly List<RadElement> _lstChildren = new List<RadElement>();
        private ElementVisibility _visibility = ElementVisibility.Visible;

        public RadElement(params RadElement[] pChildren)
        {
            foreach (RadElement child in pChildren)
            {
                child.Parent = this;
                _lstChildren.Add(child);
            }
        }

        public RadElement Parent { get; private set; }

        public IList<RadElement> Children
        {
            get { return _lstChildren.AsReadOnly(); }
        }

        public ElementVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; Invalidate(); }
        }

        /// <summary>
        /// The control that paints this element, set on the root element only.
        /// </summary>
        internal Control OwnerControl { get; set; }

        public RadElement GetChildAt(int pIndex)
        {
            return _lstChildren[pIndex];
        }

        protected void Invalidate()
        {
            RadElement element = this;
            while (element.OwnerControl == null && element.Parent != null)
                element = element.Parent;
            if (element.OwnerControl != null)
                element.OwnerControl.Invalidate();
        }
    }

    /// <summary>
    /// Rounded-corner shape that designers attach to panels; the stand-in draws plain rectangles.
    /// </summary>
    public class RoundRectShape : Component
    {
        public RoundRectShape()
        {
        }

        public RoundRectShape(IContainer pContainer)
        {
            pContainer.Add(this);
        }
    }
}

namespace Telerik.WinControls.Primitives
{
    /// <summary>
    /// The border of a panel; its ForeColor is the colour the panel draws its frame with.
    /// </summary>
    public class BorderPrimitive : RadElement
    {
        private Color _foreColor = Color.DarkGray;

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; Invalidate(); }
        }
    }
}

namespace Telerik.WinControls.Enumerations
{
    // The project imports this namespace in three controls and calls nothing from it.
    internal static class NamespaceMarker
    {
    }
}
