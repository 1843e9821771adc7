// Stand-in for the outside WinForms control suite that part 006 uses, written from the project's calls.
// Label, button, panel and group box, each a plain WinForms control that designers may
// BeginInit/EndInit.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel()
        {
            // The label grows with its text, so a title longer than the designer's size shows whole.
            AutoSize = true;
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// Panel framed by its border element: GetChildAt(0) is the panel element, whose child 1 is the
    /// BorderPrimitive giving the frame colour (a 2-pixel-high panel thus draws a coloured line).
    /// </summary>
    public class RadPanel : Panel, ISupportInitialize
    {
        private readonly BorderPrimitive _border = new BorderPrimitive();
        private readonly RadElement _root;

        public RadPanel()
        {
            _root = new RadElement(new RadElement(new RadElement(), _border));
            _root.OwnerControl = this;
            ResizeRedraw = true;
        }

        public RadElement GetChildAt(int pIndex)
        {
            return _root.GetChildAt(pIndex);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_border.Visibility == ElementVisibility.Visible)
            {
                using (Pen pen = new Pen(_border.ForeColor))
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadGroupBoxElement : RadElement
    {
        public RadGroupBoxElement() : base(new RadElement(), new RadElement())
        {
        }

        public RadElement Header
        {
            get { return Children[0]; }
        }

        public RadElement Content
        {
            get { return Children[1]; }
        }
    }

    /// <summary>
    /// Panel with a caption (Header, showing Text) above a frame (Content); hiding both leaves the
    /// children shown on a plain surface.
    /// </summary>
    public class RadGroupBox : Panel, ISupportInitialize
    {
        private readonly RadGroupBoxElement _groupBoxElement = new RadGroupBoxElement();

        public RadGroupBox()
        {
            _groupBoxElement.OwnerControl = this;
            Padding = new Padding(2, 18, 2, 2);
            ResizeRedraw = true;
        }

        public RadGroupBoxElement GroupBoxElement
        {
            get { return _groupBoxElement; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int i32Top = Font.Height / 2;
            if (_groupBoxElement.Content.Visibility == ElementVisibility.Visible)
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, i32Top, Width - 1, Height - i32Top - 1);
            if (_groupBoxElement.Header.Visibility == ElementVisibility.Visible && !string.IsNullOrEmpty(Text))
            {
                Size sizeText = TextRenderer.MeasureText(Text, Font);
                using (Brush brush = new SolidBrush(BackColor))
                    e.Graphics.FillRectangle(brush, 6, 0, sizeText.Width, sizeText.Height);
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(6, 0), ForeColor);
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}
