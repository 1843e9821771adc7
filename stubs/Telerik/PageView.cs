// Stand-in for the outside WinForms control suite that part 006 uses, written from the project's calls.
// A page view: in Strip mode a row of tabs above the selected page; in ExplorerBar mode a title
// followed by one header per page, a click on a header expanding or collapsing its page below it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Telerik's PageViewMode also offers Stack, Outlook and Backstage layouts; this stub has only
    /// Strip and ExplorerBar, so every view it lays out and draws is either a row of tabs or a
    /// column of expandable headers.
    /// </summary>
    public enum PageViewMode { Strip, ExplorerBar }

    public class RadPageViewCancelEventArgs : CancelEventArgs
    {
        public RadPageViewCancelEventArgs(RadPageViewPage pPage)
        {
            Page = pPage;
        }

        public RadPageViewPage Page { get; private set; }
    }

    public class RadPageViewLabelElement : RadElement
    {
        private string _strText = string.Empty;

        public string Text
        {
            get { return _strText; }
            set { _strText = value; Invalidate(); }
        }
    }

    /// <summary>
    /// Root child 0 of an explorer-bar view; its child 1 is the title shown above the headers.
    /// </summary>
    public class RadPageViewExplorerBarElement : RadElement
    {
        public RadPageViewExplorerBarElement() : base(new RadElement(), new RadPageViewLabelElement())
        {
        }
    }

    /// <summary>
    /// A page: a scrolling panel shown under its header.
    /// </summary>
    public class RadPageViewPage : Panel
    {
        private bool _bolIsContentVisible = false;

        public bool IsContentVisible
        {
            get { return _bolIsContentVisible; }
            set
            {
                _bolIsContentVisible = value;
                if (Parent != null)
                    Parent.PerformLayout();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Parent != null)
                Parent.PerformLayout();
        }
    }

    /// <summary>
    /// The pages of a view, in order; a page added to the view's Controls is one of them too.
    /// </summary>
    public class RadPageViewPageCollection : IEnumerable<RadPageViewPage>
    {
        private readonly RadPageView _owner;
        internal readonly List<RadPageViewPage> _lstPages = new List<RadPageViewPage>();

        internal RadPageViewPageCollection(RadPageView pOwner)
        {
            _owner = pOwner;
        }

        public int Count
        {
            get { return _lstPages.Count; }
        }

        public RadPageViewPage this[int pIndex]
        {
            get { return _lstPages[pIndex]; }
        }

        public void Add(RadPageViewPage pPage)
        {
            _owner.Controls.Add(pPage);
        }

        public IEnumerator<RadPageViewPage> GetEnumerator()
        {
            return _lstPages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RadPageView : Control, ISupportInitialize
    {
        #region Variables
        private const int _iTitleHeight = 26;
        private const int _iHeaderHeight = 28;
        private const int _iHeaderGap = 4;
        private const int _iPageGap = 5;
        private const int _iStripHeight = 24;

        private readonly RadPageViewPageCollection _pages;
        private readonly List<Rectangle> _lstHeaders = new List<Rectangle>();
        private readonly RadElement _rootElement;
        private RadPageViewPage _selectedPage = null;
        private PageViewMode _viewMode = PageViewMode.Strip;
        #endregion

        public event EventHandler<RadPageViewCancelEventArgs> SelectedPageChanging;
        public event EventHandler SelectedPageChanged;
        public event EventHandler<RadPageViewCancelEventArgs> PageExpanding;
        public event EventHandler<RadPageViewCancelEventArgs> PageCollapsing;

        public RadPageView()
        {
            _pages = new RadPageViewPageCollection(this);
            _rootElement = new RadElement(new RadPageViewExplorerBarElement());
            _rootElement.OwnerControl = this;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        #region Proprietes
        public RadPageViewPageCollection Pages
        {
            get { return _pages; }
        }

        /// <summary>
        /// Child 0 is the explorer-bar element, whose title is drawn in ExplorerBar mode.
        /// </summary>
        public RadElement RootElement
        {
            get { return _rootElement; }
        }

        public PageViewMode ViewMode
        {
            get { return _viewMode; }
            set { _viewMode = value; PerformLayout(); Invalidate(); }
        }

        public RadPageViewPage SelectedPage
        {
            get { return _selectedPage; }
            set { SelectPage(value); }
        }
        #endregion

        #region Pages
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            RadPageViewPage page = e.Control as RadPageViewPage;
            if (page != null && !_pages._lstPages.Contains(page))
            {
                _pages._lstPages.Add(page);
                if (_selectedPage == null)
                    SelectPage(page);
                PerformLayout();
                Invalidate();
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            RadPageViewPage page = e.Control as RadPageViewPage;
            if (page != null && _pages._lstPages.Remove(page))
            {
                if (page == _selectedPage)
                    SelectPage(_pages.Count > 0 ? _pages[0] : null);
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>
        /// Raises SelectedPageChanging, then, unless cancelled, selects the page and raises
        /// SelectedPageChanged. Returns whether the page is selected.
        /// </summary>
        private bool SelectPage(RadPageViewPage pPage)
        {
            if (pPage == _selectedPage)
                return true;

            RadPageViewCancelEventArgs args = new RadPageViewCancelEventArgs(pPage);
            if (SelectedPageChanging != null)
                SelectedPageChanging(this, args);
            if (args.Cancel)
                return false;

            _selectedPage = pPage;
            PerformLayout();
            Invalidate();
            if (SelectedPageChanged != null)
                SelectedPageChanged(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// A header click selects its page; in ExplorerBar mode it also expands or collapses it,
        /// unless a PageExpanding or PageCollapsing handler cancels.
        /// </summary>
        private void ClickHeader(RadPageViewPage pPage)
        {
            if (!SelectPage(pPage) || _viewMode != PageViewMode.ExplorerBar)
                return;

            RadPageViewCancelEventArgs args = new RadPageViewCancelEventArgs(pPage);
            EventHandler<RadPageViewCancelEventArgs> handler = pPage.IsContentVisible ? PageCollapsing : PageExpanding;
            if (handler != null)
                handler(this, args);
            if (!args.Cancel)
                pPage.IsContentVisible = !pPage.IsContentVisible;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < _lstHeaders.Count && i < _pages.Count; i++)
            {
                if (_lstHeaders[i].Contains(e.Location))
                {
                    ClickHeader(_pages[i]);
                    return;
                }
            }
        }
        #endregion

        #region Layout and painting
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _lstHeaders.Clear();

            if (_viewMode == PageViewMode.ExplorerBar)
            {
                int i32Y = _iTitleHeight;
                foreach (RadPageViewPage page in _pages)
                {
                    _lstHeaders.Add(new Rectangle(2, i32Y, Width - 4, _iHeaderHeight));
                    i32Y += _iHeaderHeight;
                    page.Visible = page.IsContentVisible;
                    if (page.IsContentVisible)
                    {
                        page.SetBounds(4, i32Y, Width - 8, 0, BoundsSpecified.Location | BoundsSpecified.Width);
                        i32Y += page.Height + _iPageGap;
                    }
                    i32Y += _iHeaderGap;
                }
            }
            else
            {
                int i32X = 0;
                foreach (RadPageViewPage page in _pages)
                {
                    int i32Width = TextRenderer.MeasureText(page.Text ?? string.Empty, Font).Width + 20;
                    _lstHeaders.Add(new Rectangle(i32X, 0, i32Width, _iStripHeight));
                    i32X += i32Width;
                    page.Visible = page == _selectedPage;
                    if (page == _selectedPage)
                        page.SetBounds(0, _iStripHeight, Width, Math.Max(0, Height - _iStripHeight));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            if (_viewMode == PageViewMode.ExplorerBar)
            {
                RadPageViewExplorerBarElement bar = _rootElement.Children[0] as RadPageViewExplorerBarElement;
                RadPageViewLabelElement title = bar.Children[1] as RadPageViewLabelElement;
                using (Font fontTitle = new Font(Font, FontStyle.Bold))
                    TextRenderer.DrawText(g, title.Text, fontTitle, new Point(4, 5), ForeColor);
            }
            else
            {
                g.DrawLine(SystemPens.ControlDark, 0, _iStripHeight - 1, Width, _iStripHeight - 1);
            }

            for (int i = 0; i < _lstHeaders.Count && i < _pages.Count; i++)
            {
                RadPageViewPage page = _pages[i];
                Rectangle rect = _lstHeaders[i];
                bool bolSelected = page == _selectedPage;
                using (Brush brush = new SolidBrush(bolSelected ? Color.FromArgb(210, 225, 245) : Color.FromArgb(235, 240, 248)))
                    g.FillRectangle(brush, rect);
                g.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);

                string strText = page.Text;
                if (_viewMode == PageViewMode.ExplorerBar)
                    strText = (page.IsContentVisible ? "\u25BC " : "\u25BA ") + strText;
                TextRenderer.DrawText(g, strText, page.Font, rect, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }
        #endregion

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}
