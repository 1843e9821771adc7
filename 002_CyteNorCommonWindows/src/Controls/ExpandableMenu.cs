/*
 * Draws a collapsible menu control with a rounded, gradient-filled caption bar and, when expanded,
 * a gradient pane that lists clickable items, each made of an optional image and a text link.
 * Every appearance setting lives in a private field that starts from the nested defaults. Each
 * setter stores the value and calls Invalidate, so the change takes effect in OnPaint. OnPaint
 * lays out and draws everything from the current state and records the hit rectangles of the
 * expand button, item images and item links. It also picks the cursor and resizes the control to
 * fit its content. The mouse handlers track the pointer position for hover highlighting. On
 * release they hit-test against the rectangles from the last paint to toggle Expanded or raise
 * ItemClicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace CyteNor.Common.Windows.Controls
{
    /// <summary>
    /// A self-painted UserControl whose whole look comes from OnPaint. Its public properties follow
    /// the designer pattern of a property plus optional ResetX and ShouldSerializeX methods, and
    /// the designer finds those methods by name.
    /// </summary>
    [Bindable(true)]
    [DesignerCategory("CyteNor.Common.Windows")]
    [Description("Expandable control displaying clickable items composed of an image and a link.")]
    [Designer("System.Windows.Forms.Design.ParentControlDesigner,System.Design",typeof(System.ComponentModel.Design.IDesigner))] 
    [ToolboxBitmap(typeof(ExpandableMenu), "CyteNor")]
    public class ExpandableMenu : UserControl
    {
        #region "Subclass: Default Values"
        /// <summary>
        /// Holds the default for every appearance property. Members used in DefaultValue attributes
        /// are const, because attribute arguments must be compile-time constants. Colors, fonts,
        /// paddings, sizes and lists cannot be const, so they are getters, and each call returns a
        /// freshly built value.
        /// </summary>
        private struct _DEFAULT_VALUES
        {
            public const LinearGradientMode CAPTION_BACKCOLOR_LINEAR_GRADIENT_MODE = LinearGradientMode.Horizontal;
            public static Color CAPTION_BORDER_COLOR { get { return Color.CornflowerBlue; } }
            public static Color CAPTION_BUTTON_FORECOLOR { get { return Color.Lavender; } }
            public static Color CAPTION_BUTTON_HIGHLIGHT_FORECOLOR { get { return Color.LightYellow; } }
            public const int CAPTION_CURVE_RADIUS = 7;
            /// <summary>
            /// Each read builds a new Font object. The Reset and ShouldSerialize methods therefore
            /// compare against an equal but separate instance, never the one stored in the control.
            /// </summary>
            public static Font CAPTION_FONT { get { return new Font("Microsoft Verdana", 9F, FontStyle.Bold); } }
            public static Color CAPTION_FORECOLOR { get { return Color.DarkSlateBlue; } }
            public const int CAPTION_HEIGHT = 24;
            public static Font CAPTION_HIGHLIGHT_FONT { get { return new Font("Microsoft Verdana", 9F, FontStyle.Bold | FontStyle.Underline); } }
            public static Color CAPTION_HIGHLIGHT_FORECOLOR { get { return Color.DarkSlateBlue; } }
            public const Image CAPTION_IMAGE = null;
            /// <summary>
            /// The negative top value moves the caption image up by 12 pixels. With the default
            /// control Padding.Top of 12, the image is drawn at y = 0, and the 32-pixel image then
            /// sticks out above the caption, which starts at y = 12.
            /// </summary>
            public static Padding CAPTION_IMAGE_PADDING { get { return new Padding(0, -12, 0, 0); } }
            public static Size CAPTION_IMAGE_SIZE { get { return new Size(32, 32); } }
            public static Color CAPTION_LEFT_BACKCOLOR { get { return Color.White; } }
            public static Color CAPTION_RIGHT_BACKCOLOR { get { return Color.CornflowerBlue; } }
            public const string CAPTION_TEXT = "";
            public static Color BACKCOLOR { get { return Color.Transparent; } }
            /// <summary>
            /// Returns a new empty list on every read. Each control that initializes or resets from
            /// it gets its own list instead of sharing one.
            /// </summary>
            public static List<Item> ITEMS { get { return new List<Item>(); } }
            public static Font ITEMS_FONT { get { return new Font("Microsoft Verdana", 8F, FontStyle.Underline); } }
            public static Color ITEMS_FORECOLOR { get { return Color.Blue; } }
            public static Color ITEMS_HIGHLIGHT_FORECOLOR { get { return Color.RoyalBlue; } }
            public static Padding ITEMS_IMAGE_PADDING { get { return new Padding(0, 0, 4, 0); } }
            public static Size ITEMS_IMAGE_SIZE { get { return new Size(16, 16); } }
            /// <summary>
            /// Left padding of 48 pixels indents every item row from the pane's left edge. Top and
            /// bottom padding of 4 each add 8 pixels to every row height in OnPaint.
            /// </summary>
            public static Padding ITEMS_PADDING { get { return new Padding(48, 4, 0, 4); } }
            /// <summary>
            /// The expand button is a 14-pixel circle placed 5 pixels in from the caption's
            /// top-right corner. These two values also feed the MinimumSize calculation.
            /// </summary>
            public const int EXPAND_BUTTON_DIAMETER = 14;
            public const int EXPAND_BUTTON_PADDING = 5;
            public const bool EXPAND_BUTTON_VISIBLE = true;
            public const bool EXPANDED = true;
            /// <summary>
            /// Keeps 12 pixels free above the caption. The default caption image offset of -12
            /// draws into that space.
            /// </summary>
            public static Padding PADDING { get { return new Padding(0, 12, 0, 0); } }
            public static Color PANE_BORDER_COLOR { get { return Color.CornflowerBlue; } }
            public static Color PANE_BOTTOM_RIGHT_BACKCOLOR { get { return Color.FromArgb(214, 223, 247); } }
            public const LinearGradientMode PANE_BACKCOLOR_LINEAR_GRADIENT_MODE = LinearGradientMode.ForwardDiagonal;
            public static Padding PANE_PADDING { get { return new Padding(0, 4, 0, 8); } }
            public static Color PANE_TOP_LEFT_BACKCOLOR { get { return Color.White; } }
        } 
        #endregion

        #region "Subclass: Item Class" 
        /// <summary>
        /// Derives from EventArgs so that the clicked item itself can be passed as the argument of
        /// the ItemClicked event.
        /// </summary>
        public class Item : EventArgs
        {
            private bool _bolEnabled;
            private Image _image;
            private string _strName;
            private string _strText;
            /// <summary>
            /// Shared by all Item instances and never reset, so default names keep counting across
            /// every menu in the process: "item0", "item1", and so on.
            /// </summary>
            private static int _iItemsCount = 0;

            /// <summary>
            /// New items start enabled, with no image, empty text and the next sequential default
            /// name.
            /// </summary>
            public Item()
            {
                _bolEnabled = true;
                _image = null;
                _strName = "item" + _iItemsCount.ToString();
                _iItemsCount++;
                _strText = string.Empty;
            }

            [Description("Determines whether the item is activated or not.")]
            [DefaultValue(true)]
            public bool Enabled
            {
                get
                {
                    return _bolEnabled;
                }
                set
                {
                    _bolEnabled = value;
                }
            }

            [Description("Picture displayed in front of the item label.")]
            public Image Image
            {
                get
                {
                    return _image;
                }
                set
                {
                    _image = value;
                }
            }
            public virtual void ResetImage()
            {
                Image = null;
            }
            /// <summary>
            /// Lets the designer persist Image only when one is set, so a null image is treated as
            /// the default.
            /// </summary>
            private bool ShouldSerializeImage()
            {
                return !(Image == null);
            }

            [Description("Internal name of the item.")]
            public string Name
            {
                get
                {
                    return _strName;
                }
                set
                {
                    // A null or empty name is ignored and the previous name is kept, so an item's
                    // name can never become empty through this setter.
                    if (!string.IsNullOrEmpty(value))
                    {
                        _strName = value;
                    }
                }
            }

            [Description("Item label displayed on the control.")]
            public string Text
            {
                get
                {
                    return _strText;
                }
                set
                {
                    // Null is turned into an empty string, so readers of Text, such as
                    // MeasureString and DrawString in OnPaint, never get null.
                    if (string.IsNullOrEmpty(value))
                    {
                        _strText = string.Empty;
                    }
                    else
                    {
                        _strText = value;
                    }
                }
            }
        } 
        #endregion

        // Const
        private const string _CAPTION_DESIGNER_CATEGORY = "CyteNor";
        /// <summary>
        /// These constants are used as arguments of the Category attributes, which must be
        /// compile-time constants.
        /// </summary>
        private const string _EXPANDABLE_MENU_DESIGNER_CATEGORY = "CyteNor";
        private const string _ITEMS_DESIGNER_CATEGORY = "CyteNor";
        private const string _PANE_DESIGNER_CATEGORY = "CyteNor";

        #region "Member"
        /// <summary>
        /// Disposed in Dispose when not null. InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LinearGradientMode _CaptionBackColorLinearGradientMode = LinearGradientMode.Horizontal;
        private Color _CaptionBorderColor = _DEFAULT_VALUES.CAPTION_BORDER_COLOR;
        private Color _CaptionButtonForeColor = _DEFAULT_VALUES.CAPTION_BUTTON_FORECOLOR;
        private Color _CaptionButtonHighlightForeColor = _DEFAULT_VALUES.CAPTION_BUTTON_HIGHLIGHT_FORECOLOR;
        private int _i32CaptionCurveRadius = _DEFAULT_VALUES.CAPTION_CURVE_RADIUS;
        private Font _CaptionFont = _DEFAULT_VALUES.CAPTION_FONT;
        private Color _CaptionForeColor = _DEFAULT_VALUES.CAPTION_FORECOLOR;
        private int _i32CaptionHeight = _DEFAULT_VALUES.CAPTION_HEIGHT;
        private Font _CaptionHighlightFont = _DEFAULT_VALUES.CAPTION_HIGHLIGHT_FONT;
        private Color _CaptionHighlightForeColor = _DEFAULT_VALUES.CAPTION_HIGHLIGHT_FORECOLOR;
        private Image _CaptionImage = null;
        private Padding _CaptionImagePadding = _DEFAULT_VALUES.CAPTION_IMAGE_PADDING;
        private Size _CaptionImageSize = _DEFAULT_VALUES.CAPTION_IMAGE_SIZE;
        private Color _CaptionLeftBackColor = _DEFAULT_VALUES.CAPTION_LEFT_BACKCOLOR;
        private Color _CaptionRightBackColor = _DEFAULT_VALUES.CAPTION_RIGHT_BACKCOLOR;
        private string _strCaptionText = "";
        private bool _bExpandButtonVisible = true;
        /// <summary>
        /// The menu's items in display order. OnPaint draws them in this order, and MouseUp indexes
        /// it in parallel with the rectangle lists below.
        /// </summary>
        private List<Item> _lItems = _DEFAULT_VALUES.ITEMS;
        private Font _ItemsFont = _DEFAULT_VALUES.ITEMS_FONT;
        private Color _ItemsForeColor = _DEFAULT_VALUES.ITEMS_FORECOLOR;
        private Color _ItemsHighlightForeColor = _DEFAULT_VALUES.ITEMS_HIGHLIGHT_FORECOLOR;
        private Padding _ItemsImagePadding = _DEFAULT_VALUES.ITEMS_IMAGE_PADDING;
        private Size _ItemsImageSize = _DEFAULT_VALUES.ITEMS_IMAGE_SIZE;
        private Padding _ItemsPadding = _DEFAULT_VALUES.ITEMS_PADDING;
        private bool _bExpanded = true;
        /// <summary>
        /// The last pointer position in client coordinates. OnPaint tests it against the caption,
        /// pane, button and link rectangles to choose highlight colors and the cursor.
        /// </summary>
        private Point _MousePos = new System.Drawing.Point(0, 0);
        private LinearGradientMode _PaneBackColorLinearGradientMode = LinearGradientMode.ForwardDiagonal;
        private Color _PaneBorderColor = _DEFAULT_VALUES.PANE_BORDER_COLOR;
        private Color _PaneBottomRightBackColor = _DEFAULT_VALUES.PANE_BOTTOM_RIGHT_BACKCOLOR;
        private Padding _PanePadding = _DEFAULT_VALUES.PANE_PADDING;
        private Color _PaneTopLeftBackColor = _DEFAULT_VALUES.PANE_TOP_LEFT_BACKCOLOR;
        
        // Attribute to redraw form efficiently
        private Rectangle _buttonRect = default(Rectangle);
        /// <summary>
        /// Rebuilt on every paint with one entry per drawn item, in item order. MouseUp reads them
        /// by the same index as _lItems to find which item was clicked.
        /// </summary>
        private List<Rectangle> _menuItemImagesRect = new List<Rectangle>();
        private List<Rectangle> _menuItemLinksRect = new List<Rectangle>();

        //Event
        private EventHandler ExpandButtonClickedEvent;
        /// <summary>
        /// Backing delegates for the two public events. The custom accessors below combine and
        /// remove handlers on them, and the mouse handlers call them directly.
        /// </summary>
        private EventHandler<Item> ItemClickedEvent;
        #endregion

        #region "Evnt Def"
        [Description("Occurs when the expand/collapse button has been clicked")]
        [Category("CyteNor")]
        public event EventHandler ExpandButtonClicked
        {
            // Synchronized makes add and remove lock on the control instance. Two threads that
            // subscribe at the same time therefore cannot lose a handler when they replace the
            // delegate with the combined one.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                ExpandButtonClickedEvent = (EventHandler)
                  System.Delegate.Combine(ExpandButtonClickedEvent, value);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                ExpandButtonClickedEvent = (EventHandler)
                  System.Delegate.Remove(ExpandButtonClickedEvent, value);
            }
        }

        [Description("Occurs when a menu's item has been clicked")]
        [Category("CyteNor")]
        public event EventHandler<Item> ItemClicked
        {
            // Same locking as ExpandButtonClicked. Handlers receive the clicked Item as their
            // event argument.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                ItemClickedEvent = (EventHandler<Item>)
                  System.Delegate.Combine(ItemClickedEvent, value);
            }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                ItemClickedEvent = (EventHandler<Item>)
                  System.Delegate.Remove(ItemClickedEvent, value);
            }
        }
        #endregion
        /// <summary>
        /// SupportsTransparentBackColor must be switched on before BackColor is set to Transparent,
        /// because Control rejects a transparent back color without that style.
        /// InitializeComponent's opaque color is therefore overwritten only after the styles are
        /// set. ResizeRedraw repaints the control on every resize, and UserPaint,
        /// AllPaintingInWmPaint and DoubleBuffer let OnPaint draw everything off-screen in one
        /// pass.
        /// </summary>
        public ExpandableMenu()
        {
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
              SetStyle(ControlStyles.UserPaint, true);
              SetStyle(ControlStyles.DoubleBuffer, true);
              SetStyle(ControlStyles.SupportsTransparentBackColor, true);
              SetStyle(ControlStyles.ContainerControl, true);
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// Sets the initial size and padding and wires the three mouse handlers that drive hover
        /// and clicks. The MinimumSize assignment has no effect, because the overridden setter
        /// ignores its value.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.AliceBlue;
            MinimumSize = new Size(8, 8);
            Name = "ExpandableMenu";
            Padding = new Padding(0, 12, 0, 0);
            Size = new Size(378, 280);
            MouseMove += new MouseEventHandler(ExpandableMenu_MouseMove);
            MouseLeave += new EventHandler(ExpandableMenu_MouseLeave);
            MouseUp += new MouseEventHandler(ExpandableMenu_MouseUp);
            ResumeLayout(false);
        }

        #region "REGION: Other Events "
        /// <summary>
        /// Moves the tracked point to (-1, -1), left of and above the client area, then repaints,
        /// so hover highlights from the last position are cleared.
        /// </summary>
        private void ExpandableMenu_MouseLeave(object sender, EventArgs e)
        {
            _MousePos = new Point(-1, -1);
            Invalidate();
        }
        /// <summary>
        /// Each move stores the pointer position and forces a full repaint. OnPaint then updates
        /// the highlight colors and the cursor for the new position.
        /// </summary>
        private void ExpandableMenu_MouseMove(object sender, MouseEventArgs e)
        {
            _MousePos = e.Location;
            Invalidate();
        }
        /// <summary>
        /// Hit-tests the release point against rectangles recorded by the most recent OnPaint, so
        /// clicks match what was last drawn. A disabled control ignores clicks entirely.
        /// </summary>
        private void ExpandableMenu_MouseUp(object sender, MouseEventArgs e)
        {
            if (!Enabled) return;

            if (_buttonRect.Contains(e.Location))
            {
                // Toggling Expanded invalidates the control. The next paint then shows or hides
                // the pane and resizes the control.
                Expanded = !Expanded;
                // ExpandButtonClicked handlers receive null as their EventArgs.
                if (ExpandButtonClickedEvent != null)
                {
                    // raise the event
                    ExpandButtonClickedEvent(this, null);
                }
            }
            else
            {
                // Walks the items by index in parallel with the recorded image and link
                // rectangles. Disabled items are skipped, so clicking them raises nothing.
                for (int i = 0; i < _menuItemLinksRect.Count; i++)
                {
                    if (_lItems[i].Enabled)
                    {
                        // Either part of a row counts as a hit. An item without an image has an
                        // empty image rectangle, which contains no point, so only its link can be
                        // hit.
                        if (_menuItemImagesRect[i].Contains(e.Location) || _menuItemLinksRect[i].Contains(e.Location))
                        {
                            if (ItemClickedEvent != null)
                            {
                                // raise the event
                                ItemClickedEvent(this, _lItems[i]);
                            }
                            // Stops at the first matching item, so at most one ItemClicked event
                            // is raised per mouse release.
                            return;
                        }
                    }
                }
            }
        }
        #endregion
        #region "REGION: Interface"

        #region "Category: Backcolor"

        #region "Property: BackColor"
        /// <summary>
        /// Overridden only so that ResetBackColor and ShouldSerializeBackColor can treat
        /// Transparent, rather than the base default, as the default value.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        public override void ResetBackColor()
        {
            BackColor = _DEFAULT_VALUES.BACKCOLOR;
        }

        /// <summary>
        /// The designer writes BackColor to code only when it differs from Transparent.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return (!_DEFAULT_VALUES.BACKCOLOR.Equals(BackColor));
        }
        #endregion

        #endregion
        #region "Category: Caption"

        #region "Property: CaptionBackColor(Linear Gradient Mode)"
        /// <summary>
        /// Chooses the direction in which OnPaint blends CaptionLeftBackColor into
        /// CaptionRightBackColor across the caption rectangle.
        /// </summary>
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("Determines the way how the caption's background color is filled.")]
        [DefaultValue(_DEFAULT_VALUES.CAPTION_BACKCOLOR_LINEAR_GRADIENT_MODE)]
        public LinearGradientMode CaptionBackColorLinearGradientMode
        {
            get
            {
                return _CaptionBackColorLinearGradientMode;
            }
            set
            {
                _CaptionBackColorLinearGradientMode = value;
                Invalidate();
            }
        }

        public virtual void ResetCaptionBackColorLinearGradientMode()
        {
            CaptionBackColorLinearGradientMode = _DEFAULT_VALUES.CAPTION_BACKCOLOR_LINEAR_GRADIENT_MODE;
        }

        private bool ShouldSerializeCaptionBackColorLinearGradientMode()
        {
            return (!_DEFAULT_VALUES.CAPTION_BACKCOLOR_LINEAR_GRADIENT_MODE.Equals(CaptionBackColorLinearGradientMode));
        }
        #endregion

        #region "Property: CaptionBorderColor"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("Color of the border of the caption.")]
        public Color CaptionBorderColor
        {
            get
            {
                return _CaptionBorderColor;
            }
            set
            {
                _CaptionBorderColor = value;
                Invalidate();
            }
        }

        public virtual void ResetCaptionBorderColor()
        {
            CaptionBorderColor = _DEFAULT_VALUES.CAPTION_BORDER_COLOR;
        }

        private bool ShouldSerializeCaptionBorderColor()
        {
            return (!_DEFAULT_VALUES.CAPTION_BORDER_COLOR.Equals(CaptionBorderColor));
        }
        #endregion

        #region "Property: CaptionButtonForeColor"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("Foreground color of the button on the caption.")]
        public Color CaptionButtonForeColor
        {
            get
            {
                return _CaptionButtonForeColor;
            }
            set
            {
                _CaptionButtonForeColor = value;
                Invalidate();
            }
        }

        public virtual void ResetCaptionButtonForeColor()
        {
            CaptionButtonForeColor = _DEFAULT_VALUES.CAPTION_BUTTON_FORECOLOR;
        }

        private bool ShouldSerializeCaptionButtonForeColor()
        {
            return (!_DEFAULT_VALUES.CAPTION_BUTTON_FORECOLOR.Equals(CaptionButtonForeColor));
        }
        #endregion

        #region "Property: CaptionButtonHighlightForeColor"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("Foreground color of the button on the caption when being highlighted.")]
        public Color CaptionButtonHighlightForeColor
        {
            get
            {
                return _CaptionButtonHighlightForeColor;
            }
            set
            {
                _CaptionButtonHighlightForeColor = value;
                Invalidate();
            }
        }

        public virtual void ResetCaptionButtonHighlightForeColor()
        {
            CaptionButtonHighlightForeColor = _DEFAULT_VALUES.CAPTION_BUTTON_HIGHLIGHT_FORECOLOR;
        }

        private bool ShouldSerializeCaptionButtonHighlightForeColor()
        {
            return (!_DEFAULT_VALUES.CAPTION_BUTTON_HIGHLIGHT_FORECOLOR.Equals(CaptionButtonHighlightForeColor));
        }
        #endregion

        #region "Property: CaptionCurveRadius"
        /// <summary>
        /// There is no Reset or ShouldSerialize pair here; the DefaultValue attribute tells the
        /// designer that 7 is the default. OnPaint uses the radius for both top corners: with
        /// radius 7, each corner is a quarter arc of a 14 by 14 ellipse.
        /// </summary>
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [DefaultValue(_DEFAULT_VALUES.CAPTION_CURVE_RADIUS)]
        [Description("Determines the radius of the curves at the top-left and top-right of the control caption.")]
        public int CaptionCurveRadius
        {
            get
            {
                return _i32CaptionCurveRadius;
            }
            set
            {
                _i32CaptionCurveRadius = value;
                Invalidate();
            }
        }
        #endregion

        #region "Property: CaptionFont"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("Font and style of the caption text.")]
        public Font CaptionFont
        {
            get
            {
                return _CaptionFont;
            }
            set
            {
                // A null font falls back to a new default caption font, so OnPaint never receives
                // a null font.
                if (value == null)
                {
                    _CaptionFont = _DEFAULT_VALUES.CAPTION_FONT;
                }
                else
                {
                    _CaptionFont = value;
                }
                Invalidate();
            }
        }

        public virtual void ResetCaptionFont()
        {
            CaptionFont = _DEFAULT_VALUES.CAPTION_FONT;
        }

        /// <summary>
        /// Font.Equals compares font attributes rather than identity. A freshly built default font
        /// can therefore match, and the property is then left out of the designer code.
        /// </summary>
        private bool ShouldSerializeCaptionFont()
        {
            return (!_DEFAULT_VALUES.CAPTION_FONT.Equals(CaptionFont));
        }
        #endregion

        #region "Property: CaptionForeColor"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("Foreground color of the caption.")]
        public Color CaptionForeColor
        {
            get
            {
                return _CaptionForeColor;
            }
            set
            {
                _CaptionForeColor = value;
                Invalidate();
            }
        }

        public virtual void ResetCaptionForeColor()
        {
            CaptionForeColor = _DEFAULT_VALUES.CAPTION_FORECOLOR;
        }

        private bool ShouldSerializeCaptionForeColor()
        {
            return (!_DEFAULT_VALUES.CAPTION_FORECOLOR.Equals(CaptionForeColor));
        }
        #endregion

        #region "Property: CaptionHeight"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [DefaultValue(_DEFAULT_VALUES.CAPTION_HEIGHT)]
        [Description("Determines the height of the caption.")]
        public int CaptionHeight
        {
            get
            {
                return _i32CaptionHeight;
            }
            set
            {
                // Negative heights are clamped to 0. At height 0, OnPaint skips the whole caption
                // block, including the text, image and expand button.
                if (value < 0)
                {
                    // Don't allow negative value
                    _i32CaptionHeight = 0;
                }
                else
                {
                    _i32CaptionHeight = value;
                }
                Invalidate();
            }
        }
        #endregion

        #region "Property: CaptionHighlightFont"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("Font and style of the caption text when being highlighted.")]
        public Font CaptionHighlightFont
        {
            get
            {
                return _CaptionHighlightFont;
            }
            set
            {
                if (value == null)
                {
                    _CaptionHighlightFont = _DEFAULT_VALUES.CAPTION_HIGHLIGHT_FONT;
                }
                else
                {
                    _CaptionHighlightFont = value;
                }
                Invalidate();
            }
        }

        public virtual void ResetCaptionHighlightFont()
        {
            CaptionHighlightFont = _DEFAULT_VALUES.CAPTION_HIGHLIGHT_FONT;
        }

        private bool ShouldSerializeCaptionHighlightFont()
        {
            return (!_DEFAULT_VALUES.CAPTION_HIGHLIGHT_FONT.Equals(CaptionHighlightFont));
        }
        #endregion

        #region "Property: CaptionHighlightForeColor"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("Foreground color of the caption when being highlighted.")]
        public Color CaptionHighlightForeColor
        {
            get
            {
                return _CaptionHighlightForeColor;
            }
            set
            {
                _CaptionHighlightForeColor = value;
                Invalidate();
            }
        }

        public virtual void ResetCaptionHighlightForeColor()
        {
            CaptionHighlightForeColor = _DEFAULT_VALUES.CAPTION_HIGHLIGHT_FORECOLOR;
        }

        private bool ShouldSerializeCaptionHighlightForeColor()
        {
            return (!_DEFAULT_VALUES.CAPTION_HIGHLIGHT_FORECOLOR.Equals(CaptionHighlightForeColor));
        }
        #endregion

        #region "Property: CaptionImage"
        /// <summary>
        /// The stored image is not drawn directly. OnPaint copies it, resizing the copy to
        /// CaptionImageSize when needed, and disposes the copy after drawing.
        /// </summary>
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [DefaultValue(_DEFAULT_VALUES.CAPTION_IMAGE)]
        [Description("The image displayed in the caption.")]
        public Image CaptionImage
        {
            get
            {
                return _CaptionImage;
            }
            set
            {
                _CaptionImage = value;
                Invalidate();
            }
        }
        public virtual void ResetCaptionImage()
        {
            CaptionImage = _DEFAULT_VALUES.CAPTION_IMAGE;
        }
        private bool ShouldSerializeCaptionImage()
        {
            return !(CaptionImage == null);
        }
        #endregion

        #region "Property: CaptionImagePadding"
        /// <summary>
        /// Offsets the caption image from the caption's top-left corner. The horizontal total also
        /// shifts the caption text right and adds to MinimumSize.Width.
        /// </summary>
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("The padding of the image displayed in the caption.")]
        public Padding CaptionImagePadding
        {
            get
            {
                return _CaptionImagePadding;
            }
            set
            {
                _CaptionImagePadding = value;
                Invalidate();
            }
        }

        public virtual void ResetCaptionImagePadding()
        {
            CaptionImagePadding = _DEFAULT_VALUES.CAPTION_IMAGE_PADDING;
        }

        private bool ShouldSerializeCaptionImagePadding()
        {
            return (!_DEFAULT_VALUES.CAPTION_IMAGE_PADDING.Equals(CaptionImagePadding));
        }
        #endregion

        #region "Property: CaptionImageSize"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("The size of the image displayed in the caption.")]
        public Size CaptionImageSize
        {
            get
            {
                return _CaptionImageSize;
            }
            set
            {
                _CaptionImageSize = value;
                Invalidate();
            }
        }

        public virtual void ResetCaptionImageSize()
        {
            CaptionImageSize = _DEFAULT_VALUES.CAPTION_IMAGE_SIZE;
        }

        private bool ShouldSerializeCaptionImageSize()
        {
            return (!_DEFAULT_VALUES.CAPTION_IMAGE_SIZE.Equals(CaptionImageSize));
        }
        #endregion

        #region "Property: CaptionLeftBackColor"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("Left background color of the caption.")]
        public Color CaptionLeftBackColor
        {
            get
            {
                return _CaptionLeftBackColor;
            }
            set
            {
                _CaptionLeftBackColor = value;
                Invalidate();
            }
        }

        public virtual void ResetCaptionLeftBackColor()
        {
            CaptionLeftBackColor = _DEFAULT_VALUES.CAPTION_LEFT_BACKCOLOR;
        }

        private bool ShouldSerializeCaptionLeftBackColor()
        {
            return (!_DEFAULT_VALUES.CAPTION_LEFT_BACKCOLOR.Equals(CaptionLeftBackColor));
        }
        #endregion

        #region "Property: CaptionRightBackColor"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [Description("Right background color of the caption.")]
        public Color CaptionRightBackColor
        {
            get
            {
                return _CaptionRightBackColor;
            }
            set
            {
                _CaptionRightBackColor = value;
                Invalidate();
            }
        }

        public virtual void ResetCaptionRightBackColor()
        {
            CaptionRightBackColor = _DEFAULT_VALUES.CAPTION_RIGHT_BACKCOLOR;
        }

        private bool ShouldSerializeCaptionRightBackColor()
        {
            return (!_DEFAULT_VALUES.CAPTION_RIGHT_BACKCOLOR.Equals(CaptionRightBackColor));
        }
        #endregion

        #region "Property: CaptionText"
        [Category(_CAPTION_DESIGNER_CATEGORY)]
        [DefaultValue(_DEFAULT_VALUES.CAPTION_TEXT)]
        [Description("The text contained in the caption.")]
        public string CaptionText
        {
            get
            {
                return _strCaptionText;
            }
            set
            {
                // Null is normalized to an empty string, matching the const default used by the
                // DefaultValue attribute.
                if (string.IsNullOrEmpty(value))
                {
                    _strCaptionText = string.Empty;
                }
                else
                {
                    _strCaptionText = value;
                }
                Invalidate();
            }
        }
        #endregion

        #region "Property: ExpandButtonVisible"
        [Category(_EXPANDABLE_MENU_DESIGNER_CATEGORY)]
        [Description("Determines whether the expand/collapse button is displayed or not.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(_DEFAULT_VALUES.EXPAND_BUTTON_VISIBLE)]
        public bool ExpandButtonVisible
        {
            get
            {
                return _bExpandButtonVisible;
            }
            // Hiding the button stops OnPaint from drawing it and from recomputing its hit
            // rectangle.
            set
            {
                _bExpandButtonVisible = value;
                Invalidate();
                /* In design mode, Repaint property doesn't do the trick so call
                   Refresh instead */
                if (DesignMode)
                {
                    Refresh();
                }
            }
        }
        #endregion

        #region "Property: Expanded"
        [Category(_EXPANDABLE_MENU_DESIGNER_CATEGORY)]
        [Description("Determines whether the menu is expanded or collapsed.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(_DEFAULT_VALUES.EXPANDED)]
        public bool Expanded
        {
            get
            {
                return _bExpanded;
            }
            // Also set by MouseUp when the expand button is clicked. OnPaint reads the backing
            // field to decide between drawing the pane and drawing only a separator line.
            set
            {
                _bExpanded = value;
                Invalidate();
                /* In design mode, Repaint property doesn't do the trick so call
                   Refresh instead */
                if (DesignMode)
                {
                    Refresh();
                }
            }
        }
        #endregion

        #region "Property: MinimumSize"
        /// <summary>
        /// The minimum is computed rather than stored. With the default Padding (0,12,0,0), a
        /// 32-pixel caption image, image padding with zero horizontal total, and a 14-pixel button
        /// plus 5 pixels of padding, the width is 0+32+0+14+5 = 51 and the height is 12+24 = 36.
        /// OnPaint also uses the width to decide whether there is room for caption text.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                return new Size(Padding.Horizontal + _CaptionImageSize.Width + _CaptionImagePadding.Horizontal + _DEFAULT_VALUES.EXPAND_BUTTON_DIAMETER + _DEFAULT_VALUES.EXPAND_BUTTON_PADDING, Padding.Vertical + _i32CaptionHeight);
            }
            // Assignments, including the one in InitializeComponent, are discarded so the value
            // stays derived from the settings above.
            set
            {
            }
        }
        /// <summary>
        /// The designer should never write MinimumSize, because it is recomputed from other
        /// properties.
        /// </summary>
        private bool ShouldSerializeMinimumSize()
        {
            return false;
        }
        #endregion

        #region "Property: Padding"
        /// <summary>
        /// Hides the base Padding only to add Invalidate. OnPaint uses Padding to offset the
        /// caption, the pane, the button and the final Height.
        /// </summary>
        public new Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
                base.Padding = value;
                Invalidate();
            }
        }

        public virtual void ResetPadding()
        {
            Padding = _DEFAULT_VALUES.PADDING;
        }

        private bool ShouldSerializePadding()
        {
            return (!_DEFAULT_VALUES.PADDING.Equals(Padding));
        }
        #endregion

        #endregion
        #region "Category: Items"

        #region "Property: Items"
        /// <summary>
        /// The items shown in the pane. The designer edits them through this array property, while
        /// the control keeps them in a List internally.
        /// </summary>
        [Category(_ITEMS_DESIGNER_CATEGORY)]
        [Description("List of the menu's items handled by this control.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Item[] Items
        {
            get
            {
                // Returns a new array, so replacing elements of the returned array does not change
                // the menu. The Item objects themselves are shared, however.
                return _lItems.ToArray();
            }
            set
            {
                // Null clears the menu. Any other array is copied into a new list, so later
                // changes to the caller's array do not reach the control.
                if (value == null)
                {
                    _lItems = new List<Item>();
                }
                else
                {
                    _lItems = new List<Item>(value);
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Swaps in a fresh empty list from the defaults. Unlike the other setters, this method
        /// does not call Invalidate.
        /// </summary>
        public virtual void ResetItems()
        {
            _lItems = _DEFAULT_VALUES.ITEMS;
        }

        /// <summary>
        /// Items are serialized only when the menu has at least one.
        /// </summary>
        private bool ShouldSerializeItems()
        {
            return _lItems.Count > 0;
        }
        #endregion

        #region "Property: ItemsFont"
        [Category(_ITEMS_DESIGNER_CATEGORY)]
        [Description("Font used to draw the menu's items.")]
        public Font ItemsFont
        {
            get
            {
                return _ItemsFont;
            }
            set
            {
                if (value == null)
                {
                    _ItemsFont = _DEFAULT_VALUES.ITEMS_FONT;
                }
                else
                {
                    _ItemsFont = value;
                }
                Invalidate();
            }
        }

        public virtual void ResetItemsFont()
        {
            ItemsFont = _DEFAULT_VALUES.ITEMS_FONT;
        }

        private bool ShouldSerializeItemsFont()
        {
            return (!_DEFAULT_VALUES.ITEMS_FONT.Equals(ItemsFont));
        }
        #endregion

        #region "Property: ItemsForeColor"
        [Category(_ITEMS_DESIGNER_CATEGORY)]
        [Description("Foreground color of the menu's items.")]
        public Color ItemsForeColor
        {
            get
            {
                return _ItemsForeColor;
            }
            set
            {
                _ItemsForeColor = value;
                Invalidate();
            }
        }

        public virtual void ResetItemsForeColor()
        {
            ItemsForeColor = _DEFAULT_VALUES.ITEMS_FORECOLOR;
        }

        private bool ShouldSerializeItemsForeColor()
        {
            return (!_DEFAULT_VALUES.ITEMS_FORECOLOR.Equals(ItemsForeColor));
        }
        #endregion

        #region "Property: ItemsHighlightForeColor"
        [Category(_ITEMS_DESIGNER_CATEGORY)]
        [Description("Foreground color of the menu's items when being highlighted.")]
        public Color ItemsHighlightForeColor
        {
            get
            {
                return _ItemsHighlightForeColor;
            }
            set
            {
                _ItemsHighlightForeColor = value;
                Invalidate();
            }
        }

        public virtual void ResetItemsHighlightForeColor()
        {
            ItemsHighlightForeColor = _DEFAULT_VALUES.ITEMS_HIGHLIGHT_FORECOLOR;
        }

        private bool ShouldSerializeItemsHighlightForeColor()
        {
            return (!_DEFAULT_VALUES.ITEMS_HIGHLIGHT_FORECOLOR.Equals(ItemsHighlightForeColor));
        }
        #endregion

        #region "Property: ItemsImagePadding"
        [Category(_ITEMS_DESIGNER_CATEGORY)]
        [Description("Padding of the menu's items' image.")]
        public Padding ItemsImagePadding
        {
            get
            {
                return _ItemsImagePadding;
            }
            set
            {
                _ItemsImagePadding = value;
                Invalidate();
            }
        }

        public virtual void ResetItemsImagePadding()
        {
            ItemsImagePadding = _DEFAULT_VALUES.ITEMS_IMAGE_PADDING;
        }

        private bool ShouldSerializeItemsImagePadding()
        {
            return (!_DEFAULT_VALUES.ITEMS_IMAGE_PADDING.Equals(ItemsImagePadding));
        }
        #endregion

        #region "Property: ItemsImageSize"
        [Category(_ITEMS_DESIGNER_CATEGORY)]
        [Description("Size of the menu's items' image.")]
        public Size ItemsImageSize
        {
            get
            {
                return _ItemsImageSize;
            }
            set
            {
                _ItemsImageSize = value;
                Invalidate();
            }
        }

        public virtual void ResetItemsImageSize()
        {
            ItemsImageSize = _DEFAULT_VALUES.ITEMS_IMAGE_SIZE;
        }

        private bool ShouldSerializeItemsImageSize()
        {
            return (!_DEFAULT_VALUES.ITEMS_IMAGE_SIZE.Equals(ItemsImageSize));
        }
        #endregion

        #region "Property: ItemsPadding"
        [Category(_ITEMS_DESIGNER_CATEGORY)]
        [Description("Padding of a menu's item.")]
        public Padding ItemsPadding
        {
            get
            {
                return _ItemsPadding;
            }
            set
            {
                _ItemsPadding = value;
                Invalidate();
            }
        }

        public virtual void ResetItemsPadding()
        {
            ItemsPadding = _DEFAULT_VALUES.ITEMS_PADDING;
        }

        private bool ShouldSerializeItemsPadding()
        {
            return (!_DEFAULT_VALUES.ITEMS_PADDING.Equals(ItemsPadding));
        }
        #endregion

        #endregion
        #region "Category: Pane"

        #region "Property: PaneBackColor(Linear Gradient Mode)"
        [Category(_PANE_DESIGNER_CATEGORY)]
        [Description("Determines the way how the pane's background color is filled.")]
        [DefaultValue(_DEFAULT_VALUES.PANE_BACKCOLOR_LINEAR_GRADIENT_MODE)]
        public LinearGradientMode PaneBackColorLinearGradientMode
        {
            get
            {
                return _PaneBackColorLinearGradientMode;
            }
            set
            {
                _PaneBackColorLinearGradientMode = value;
                Invalidate();
            }
        }

        public virtual void ResetPaneBackColorLinearGradientMode()
        {
            PaneBackColorLinearGradientMode = _DEFAULT_VALUES.PANE_BACKCOLOR_LINEAR_GRADIENT_MODE;
        }

        private bool ShouldSerializePaneBackColorLinearGradientMode()
        {
            return (!_DEFAULT_VALUES.PANE_BACKCOLOR_LINEAR_GRADIENT_MODE.Equals(PaneBackColorLinearGradientMode));
        }
        #endregion

        #region "Property: PaneBorderColor"
        [Category(_PANE_DESIGNER_CATEGORY)]
        [Description("Color of the border of the pane.")]
        public Color PaneBorderColor
        {
            get
            {
                return _PaneBorderColor;
            }
            set
            {
                _PaneBorderColor = value;
                Invalidate();
            }
        }

        public virtual void ResetPaneBorderColor()
        {
            PaneBorderColor = _DEFAULT_VALUES.PANE_BORDER_COLOR;
        }

        private bool ShouldSerializePaneBorderColor()
        {
            return (!_DEFAULT_VALUES.PANE_BORDER_COLOR.Equals(PaneBorderColor));
        }
        #endregion

        #region "Property: PaneBottomRightBackColor"
        [Category(_PANE_DESIGNER_CATEGORY)]
        [Description("Bottom-right background color of the pane.")]
        public Color PaneBottomRightBackColor
        {
            get
            {
                return _PaneBottomRightBackColor;
            }
            set
            {
                _PaneBottomRightBackColor = value;
                Invalidate();
            }
        }

        public virtual void ResetPaneBottomRightBackColor()
        {
            PaneBottomRightBackColor = _DEFAULT_VALUES.PANE_BOTTOM_RIGHT_BACKCOLOR;
        }

        private bool ShouldSerializePaneBottomRightBackColor()
        {
            return (!_DEFAULT_VALUES.PANE_BOTTOM_RIGHT_BACKCOLOR.Equals(PaneBottomRightBackColor));
        }
        #endregion

        #region "Property: PanePadding"
        [Category(_PANE_DESIGNER_CATEGORY)]
        [Description("Padding of the pane.")]
        public Padding PanePadding
        {
            get
            {
                return _PanePadding;
            }
            set
            {
                _PanePadding = value;
                Invalidate();
            }
        }

        public virtual void ResetPanePadding()
        {
            PanePadding = _DEFAULT_VALUES.PANE_PADDING;
        }

        private bool ShouldSerializePanePadding()
        {
            return (!_DEFAULT_VALUES.PANE_PADDING.Equals(PanePadding));
        }
        #endregion

        #region "Property: PaneTopLeftBackColor"
        [Category(_PANE_DESIGNER_CATEGORY)]
        [Description("Top-left background color of the pane.")]
        public Color PaneTopLeftBackColor
        {
            get
            {
                return _PaneTopLeftBackColor;
            }
            set
            {
                _PaneTopLeftBackColor = value;
                Invalidate();
            }
        }

        public virtual void ResetPaneTopLeftBackColor()
        {
            PaneTopLeftBackColor = _DEFAULT_VALUES.PANE_TOP_LEFT_BACKCOLOR;
        }

        private bool ShouldSerializePaneTopLeftBackColor()
        {
            return (!_DEFAULT_VALUES.PANE_TOP_LEFT_BACKCOLOR.Equals(PaneTopLeftBackColor));
        }
        #endregion
        #endregion
        #endregion

        #region "REGION: Private Methods"

        /// <summary>
        /// Draws one three-point chevron 2*|offset| wide, centered on x+|offset|. The middle point
        /// sits at y-offset, so a positive offset makes a point that faces up on screen and a
        /// negative offset one that faces down.
        /// </summary>
        private void _DrawChevron(Graphics g, int x, int y, int offset, Pen pen)
        {
            Point[] points = new Point[3]{
            new Point(x, y),
            new Point(x + System.Math.Abs(offset), y - offset),
            new Point(x + 2 * System.Math.Abs(offset), y)};

            g.DrawLines(pen, points);
        }

        /// <summary>
        /// Stacks two chevrons offset pixels apart, both starting offset+1 pixels in from x. For a
        /// 14-pixel button, offset is 3. Expanded, with x=359 and y=18, it draws down-pointing
        /// chevrons starting at (363,21) and (363,24). Collapsed, it draws up-pointing ones
        /// starting at (363,24) and (363,27).
        /// </summary>
        private void _DrawChevrons(Graphics g, int x, int y, int offset, Pen pen)
        {
            if (_bExpanded)
            {
                _DrawChevron(g, x + offset + 1, y + offset, -offset, pen);
                _DrawChevron(g, x + offset + 1, y + 2 * offset, -offset, pen);
            }
            else
            {
                _DrawChevron(g, x + offset + 1, y + 2 * offset, offset, pen);
                _DrawChevron(g, x + offset + 1, y + 3 * offset, offset, pen);
            }
        }
        /// <summary>
        /// Returns the gray-scale equivalent of the given color.
        /// </summary>
        /// <remarks>
        /// To achieve a grayscale equivalent, each color component is 
        /// averaged from the component originally in the color.
        /// </remarks>
        /// <param name="pColor">The color for which we want a gray-scale equivalent.</param>
        /// <returns>The converted color.</returns>
        private static Color _GrayedColor(Color pColor)
        {
            // The components are bytes promoted to int, so the sum cannot overflow. For example,
            // (100,150,200) averages to 450/3 = 150, and the original alpha is kept.
            int calc = (int) (pColor.R + pColor.G + pColor.B) / 3; // Average the color components.
            return Color.FromArgb(pColor.A, calc, calc, calc); // Return the gray-scaled result.
        }
        #endregion

        #region "REGION: Overridden Methods"
        /// <summary>
        /// Releases the designer container when disposing explicitly, then lets the base class
        /// release the window and its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Computes the layout, draws the caption, button and pane, and rebuilds the hit rectangles
        /// that MouseUp reads. It also chooses the cursor and resizes the control to fit. A new
        /// Height triggers one more paint through ResizeRedraw, and that pass computes the same
        /// height, so the size settles.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Starts as the arrow cursor and is upgraded to Hand or No as hover tests below
            // succeed. It is applied once at the end.
            Cursor currentCursor = Cursors.Arrow;

            // Calculate height for each item of the menu
            int itemHeight = (int) System.Math.Ceiling(g.MeasureString("A", _ItemsFont).Height), itemRowHeight = System.Math.Max(_ItemsImageSize.Height + _ItemsImagePadding.Vertical, itemHeight) + _ItemsPadding.Vertical, itemsHeight = _lItems.Count * itemRowHeight + _PanePadding.Vertical;

            // Above, itemRowHeight is the larger of the image-plus-padding height and the text
            // height, plus the item padding. If "A" measures 13 pixels high with the defaults, a
            // row is max(16+0, 13)+8 = 24, and three items give itemsHeight = 3*24 + 12 = 84.
            Rectangle paneRect = default(Rectangle);
            // A zero-size rectangle contains no point, so when the pane is hidden, hovering it
            // cannot trigger the caption highlight.
            if (_bExpanded && _lItems.Count > 0)
            {
                // Width and height are reduced by one because DrawRectangle's border covers one
                // pixel more to the right and bottom than the rectangle's size. Without the
                // reduction, the border would fall outside the area it frames.
                paneRect = new Rectangle(Padding.Left, Padding.Top + _i32CaptionHeight, Width - Padding.Horizontal - 1, itemsHeight - 1);
            }
            else
            {
                paneRect = new Rectangle(0, 0, 0, 0);
            }

            // A zero caption height skips this whole block, so neither the caption nor the expand
            // button is drawn or hit-tested anew.
            if (_i32CaptionHeight > 0)
            {
                // If caption height is positive then we show the whole thing
                Rectangle captionRect = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, _i32CaptionHeight);
                LinearGradientBrush captionBackBrush = null;
                if (Enabled)
                {
                    captionBackBrush = new LinearGradientBrush(captionRect, CaptionLeftBackColor, CaptionRightBackColor, CaptionBackColorLinearGradientMode);
                }
                else
                {
                    // A disabled control paints the same gradient with each color averaged to
                    // gray. The same approach is used for every color below.
                    captionBackBrush = new LinearGradientBrush(captionRect, _GrayedColor(CaptionLeftBackColor), _GrayedColor(CaptionRightBackColor), CaptionBackColorLinearGradientMode);
                }
                GraphicsPath captionBorderPath = new GraphicsPath();

                // Traces the caption outline clockwise with rounded top corners and square bottom
                // corners. With Width 378, Padding (0,12,0,0) and radius 7, it runs from (7,12) to
                // (370,12), arcs within (363,12,14,14), goes down the right side from (377,19) to
                // (377,36), across the bottom to (0,36), up to (0,19), and arcs within
                // (0,12,14,14).
                captionBorderPath.AddLine(_i32CaptionCurveRadius + Padding.Left, Padding.Top, Width - _i32CaptionCurveRadius - Padding.Horizontal - 1, Padding.Top);
                captionBorderPath.AddArc(Width - _i32CaptionCurveRadius * 2 - Padding.Right - 1, Padding.Top, _i32CaptionCurveRadius * 2, _i32CaptionCurveRadius * 2, 270, 90);

                captionBorderPath.AddLine(Width - Padding.Right - 1, _i32CaptionCurveRadius + Padding.Top, Width - Padding.Right - 1, _i32CaptionHeight + Padding.Top);
                captionBorderPath.AddLine(Width - Padding.Right - 1, _i32CaptionHeight + Padding.Top, Padding.Left, _i32CaptionHeight + Padding.Top);
                captionBorderPath.AddLine(Padding.Left, _i32CaptionHeight + Padding.Top, Padding.Left, _i32CaptionCurveRadius + Padding.Top);

                captionBorderPath.AddArc(Padding.Left, Padding.Top, _i32CaptionCurveRadius * 2, _i32CaptionCurveRadius * 2, 180, 90);

                // Caption background
                g.SmoothingMode = SmoothingMode.None;
                // Fills with smoothing off, then strokes the same path with a pen made from the
                // gradient brush, so the outline pixels also get the gradient before any border
                // color is drawn over them.
                g.FillPath(captionBackBrush, captionBorderPath);
                g.DrawPath(new Pen(captionBackBrush), captionBorderPath);
                captionBackBrush.Dispose();

                // Caption border
                if (CaptionBorderColor != Color.Transparent)
                {
                    g.DrawPath(new Pen(Enabled ? CaptionBorderColor : _GrayedColor(CaptionBorderColor)), captionBorderPath);
                }

                // Caption image
                if (_CaptionImage != null)
                {
                    Image currentImage = null;
                    // Draws from a copy, scaled to CaptionImageSize when the sizes differ, so a 48
                    // by 48 source becomes 32 by 32. The copy is disposed after drawing and the
                    // source image is left unchanged.
                    if (_CaptionImage.Size == _CaptionImageSize)
                    {
                        currentImage = new Bitmap(_CaptionImage);
                    }
                    else
                    {
                        currentImage = new Bitmap(_CaptionImage, _CaptionImageSize);
                    }
                    if (Enabled)
                    {
                        // Positioned relative to the padded top-left, not the caption rectangle.
                        // With the defaults this is (0, 12-12) = (0, 0).
                        g.DrawImage(currentImage, Padding.Left + _CaptionImagePadding.Left, Padding.Top + _CaptionImagePadding.Top);
                    }
                    else
                    {
                        ControlPaint.DrawImageDisabled(g, currentImage, Padding.Left + _CaptionImagePadding.Left, Padding.Top + _CaptionImagePadding.Top, Color.Transparent);
                    }
                    currentImage.Dispose();
                }

                Font textFont = null;
                Color textColor = default(Color);
                // A disabled control uses the normal font in gray. Otherwise the highlight font
                // and color apply while the pointer is anywhere over the caption or the visible
                // pane.
                if (!Enabled)
                {
                    textFont = _CaptionFont;
                    textColor = _GrayedColor(CaptionForeColor);
                }
                else if (captionRect.Contains(_MousePos) || paneRect.Contains(_MousePos))
                {
                    textFont = CaptionHighlightFont;
                    textColor = CaptionHighlightForeColor;
                }
                else
                {
                    textFont = _CaptionFont;
                    textColor = CaptionForeColor;
                }
                // The height of one line of text in the chosen font, used to center the text
                // vertically in the caption.
                int textHeight = (int) System.Math.Ceiling(g.MeasureString("A", textFont).Height);

                // Text is drawn only when the control is wider than its computed minimum. The text
                // box starts after the caption image: x = 0+0+32 = 32 with the defaults. It is
                // Width minus the minimum wide, 378-51 = 327, and is vertically centered by
                // halving the leftover height with a right shift.
                if (Width > MinimumSize.Width)
                {
                    g.DrawString(_strCaptionText, textFont, new SolidBrush(textColor), new Rectangle(Padding.Left + _CaptionImagePadding.Horizontal + _CaptionImageSize.Width, Padding.Top + ((_i32CaptionHeight - textHeight) >> 1), Width - MinimumSize.Width, textHeight));
                }

                if (_bExpandButtonVisible)
                {
                    // Expand button(circle with chevron)
                    _buttonRect = new Rectangle(Width - _DEFAULT_VALUES.EXPAND_BUTTON_DIAMETER - _DEFAULT_VALUES.EXPAND_BUTTON_PADDING - Padding.Right, _DEFAULT_VALUES.EXPAND_BUTTON_PADDING + Padding.Top, _DEFAULT_VALUES.EXPAND_BUTTON_DIAMETER, _DEFAULT_VALUES.EXPAND_BUTTON_DIAMETER);

                    Pen penButton = null;
                    if (!Enabled)
                    {
                        penButton = new Pen(_GrayedColor(CaptionButtonForeColor));
                    }
                    else if (_buttonRect.Contains(_MousePos))
                    {
                        penButton = new Pen(CaptionButtonHighlightForeColor);
                        // Hovering the button on an enabled control shows the hand cursor and the
                        // highlight color.
                        currentCursor = Cursors.Hand;
                    }
                    else
                    {
                        penButton = new Pen(CaptionButtonForeColor);
                    }
                    g.DrawEllipse(penButton, _buttonRect);
                    // The chevron offset is a quarter of the diameter, 14 >> 2 = 3. The chevrons
                    // start one pixel below the button's top.
                    _DrawChevrons(g, _buttonRect.X, _buttonRect.Y + 1, _buttonRect.Width >> 2, penButton);
                }
            }

            // Both lists are cleared on every paint, including collapsed ones. Nothing is added
            // when the pane is hidden, so MouseUp then finds no item to hit.
            _menuItemImagesRect.Clear();
            _menuItemLinksRect.Clear();
            if (_bExpanded && _lItems.Count > 0)
            {
                LinearGradientBrush paneBackBrush = null;
                if (Enabled)
                {
                    paneBackBrush = new LinearGradientBrush(paneRect, PaneTopLeftBackColor, PaneBottomRightBackColor, PaneBackColorLinearGradientMode);
                }
                else
                {
                    paneBackBrush = new LinearGradientBrush(paneRect, _GrayedColor(PaneTopLeftBackColor), _GrayedColor(PaneBottomRightBackColor), PaneBackColorLinearGradientMode);
                }

                // Smoothing is off for the caption path but on for the pane and its items.
                g.SmoothingMode = SmoothingMode.AntiAlias;

                g.FillRectangle(paneBackBrush, paneRect);
                paneBackBrush.Dispose();

                // Draw Pane border
                if (PaneBorderColor != Color.Transparent)
                {
                    g.DrawRectangle(new Pen(Enabled ? PaneBorderColor : _GrayedColor(PaneBorderColor)), paneRect);
                    // When a border is drawn, later drawing is clipped to the pane rectangle, so
                    // item images and text cannot spill past it.
                    g.SetClip(paneRect);
                }

                // Panes items drawing
                int itemContentX = paneRect.Left + _PanePadding.Left + _ItemsPadding.Left, itemContentY = paneRect.Top + _PanePadding.Top + _ItemsPadding.Top;
                // itemContentX and itemContentY above mark the first row's content corner. With
                // the defaults, they are 0+0+48 = 48 and 36+4+4 = 44. Rows are drawn only when the
                // pane is wider than the combined horizontal paddings, 48+4+0 = 52 with the
                // defaults.
                if (paneRect.Width > (_ItemsPadding.Horizontal + _ItemsImagePadding.Horizontal + _PanePadding.Horizontal))
                {
                    foreach (Item item in _lItems)
                    {
                        // Each item adds exactly one entry to the image rectangle list, so its
                        // index matches the item's index in _lItems.
                        if (item.Image != null)
                        {
                            Image renderedImage = null;
                            // Same copy-and-scale step as the caption image, using ItemsImageSize.
                            // An item is drawn grayed when either it or the control is disabled.
                            if (item.Image.Size == _ItemsImageSize)
                            {
                                renderedImage = new Bitmap(item.Image);
                            }
                            else
                            {
                                renderedImage = new Bitmap(item.Image, _ItemsImageSize);
                            }
                            if (Enabled && item.Enabled)
                            {
                                g.DrawImage(renderedImage, itemContentX + _ItemsImagePadding.Left, itemContentY + _ItemsImagePadding.Top);
                            }
                            else
                            {
                                ControlPaint.DrawImageDisabled(g, renderedImage, itemContentX + _ItemsImagePadding.Left, itemContentY + _ItemsImagePadding.Top, Color.Transparent);
                            }
                            renderedImage.Dispose();
                            Rectangle imageRect = new Rectangle(new Point(itemContentX + _ItemsImagePadding.Left, itemContentY + _ItemsImagePadding.Top), _ItemsImageSize);
                            _menuItemImagesRect.Add(imageRect);
                            // The hand cursor appears only over images of items that are enabled
                            // on an enabled control.
                            if (imageRect.Contains(_MousePos) && Enabled && item.Enabled)
                            {
                                currentCursor = Cursors.Hand;
                            }
                        }
                        else
                        {
                            // An empty rectangle placeholder keeps the indexes aligned and never
                            // contains a click point.
                            _menuItemImagesRect.Add(new Rectangle());
                        }

                        //If there is enough place for the link then draw it
                        int linkWidth = paneRect.Width - (_ItemsPadding.Horizontal + _ItemsImagePadding.Horizontal + _ItemsImageSize.Width + _PanePadding.Horizontal);
                        // linkWidth is the space left for text after the paddings and the image.
                        // With a pane 377 pixels wide and the defaults, it is 377 - (48+4+16+0) =
                        // 309. When it is not positive, the row draws no text and records no link
                        // rectangle.
                        if (linkWidth > 0)
                        {
                            // The link starts after the image and its padding: 48+4+16 = 68. It is
                            // centered vertically in the row: with a 24-pixel row, 8 pixels of
                            // padding and 13-pixel text, the offset is (24-8-13) >> 1 = 1.
                            int linkStartX = itemContentX + _ItemsImagePadding.Horizontal + _ItemsImageSize.Width, itemHeightOffset = (itemRowHeight - _ItemsPadding.Vertical - itemHeight) >> 1;
                            Rectangle linkRect = new Rectangle(linkStartX, itemContentY + itemHeightOffset, linkWidth, itemHeight);

                            // The clickable and hover area covers only the measured text, less 4
                            // pixels, not the full linkRect. Blank space to the right of a short
                            // label therefore neither highlights nor clicks.
                            int linkHighlightWidth = (int) System.Math.Ceiling(g.MeasureString(item.Text, _ItemsFont).Width) - 4;
                            Rectangle linkHighlightRect = new Rectangle(linkRect.Left, linkRect.Top, linkHighlightWidth, itemHeight);
                            _menuItemLinksRect.Add(linkHighlightRect);

                            Color textColor = default(Color);
                            // Over a disabled item's text, the No cursor is shown. Over an enabled
                            // item's text, the highlight color and the hand cursor are used.
                            if (!Enabled || !item.Enabled)
                            {
                                textColor = _GrayedColor(ItemsForeColor);
                                if (linkHighlightRect.Contains(_MousePos))
                                {
                                    currentCursor = Cursors.No;
                                }
                            }
                            else if (linkHighlightRect.Contains(_MousePos))
                            {
                                textColor = ItemsHighlightForeColor;
                                currentCursor = Cursors.Hand;
                            }
                            else
                            {
                                textColor = ItemsForeColor;
                            }
                            // Draw link
                            g.DrawString(item.Text, _ItemsFont, new SolidBrush(textColor), linkRect);
                        }
                        // Moves down one full row whether or not the item had an image or room for
                        // text, so the rows stay evenly spaced.
                        itemContentY += itemRowHeight;
                    }
                }

                // Resizes the control to fit the caption, all rows and the padding. With the
                // default settings and three 24-pixel rows, this is 24 + 84 + 12 = 120.
                Height = _i32CaptionHeight + itemsHeight + Padding.Vertical;
            }
            else
            {
                // When collapsed, or when there are no items, a single line in the pane border
                // color is drawn under the caption, and the control shrinks to the caption plus
                // padding: 24 + 12 = 36 by default.
                g.DrawLine(new Pen(Enabled ? PaneBorderColor : _GrayedColor(PaneBorderColor)), Padding.Left, Padding.Top + _i32CaptionHeight, Width - Padding.Right, Padding.Top + _i32CaptionHeight);
                Height = _i32CaptionHeight + Padding.Vertical;
            }
            // The cursor chosen during painting takes effect only now. A disabled control shows
            // the No cursor everywhere.
            Cursor = (Enabled ? currentCursor : Cursors.No);
        }
        #endregion
    }
}
