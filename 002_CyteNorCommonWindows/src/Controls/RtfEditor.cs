/*
 * A rich-text editing user control that wraps a RicherTextBox under small toolstrips for style,
 * alignment and zoom. Property setters and button handlers push changes into the inner box.
 * _RefreshControls then reads the current selection back to enable and check the buttons. A shared
 * counter, _iRefreshingData, marks an update in progress: nested setters, refreshes and
 * text-change forwarding return early while it is above zero. Zoom is a position in a fixed table
 * kept by the nested _cZoomFactorManager, which clamps every index it is given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using CyteNor.Common.Windows.BAL;

namespace CyteNor.Common.Windows.Controls
{
   public class RtfEditor : UserControl
   {

      #region Attributes and constants #################################################################################
   
      private const string _cstStrCYTENOR = "CyteNor";

      private const TextAlign _DEFAULT_SELECTION_ALIGNMENT = TextAlign.Left;

      /// <summary>
      /// Created in the constructor after InitializeComponent; its index decides both
      /// rtbRTF.ZoomFactor and which zoom buttons are enabled.
      /// </summary>
      private _cZoomFactorManager _ZoomFactorManager;

      /// <summary>
      /// Re-entrancy counter: every increment is paired with a decrement in the same method, so it
      /// returns to zero once the outermost update ends.
      /// </summary>
      private int _iRefreshingData = 0;
   
      #endregion

      #region Public properties and methods ############################################################################

      #region ..........................................................................SelectionAlignment
      [Description("Horizontal alignment of the selected text.")]
      [Category(_cstStrCYTENOR)]
      [DefaultValue(_DEFAULT_SELECTION_ALIGNMENT)]
      public TextAlign SelectionAlignment
      {
         get { return rtbRTF.SelectionAlignment; }
         set
         {
            // A call that arrives while another update is running is dropped rather than applied.
            if (_iRefreshingData > 0) return;

            _iRefreshingData++;
            
            rtbRTF.SelectionAlignment = value;
            // The button matching value is checked and the other three are cleared, so the toolbar
            // mirrors the alignment just set.
            tsbCenterText.Checked     = (value == TextAlign.Center);
            tsbJustifyText.Checked    = (value == TextAlign.Justify);
            tsbLeftAlign.Checked      = (value == TextAlign.Left);
            tsbRightAlign.Checked     = (value == TextAlign.Right);

            _iRefreshingData--;
         }
      }

      public void ResetSelectionAlignment()
      { SelectionAlignment = _DEFAULT_SELECTION_ALIGNMENT; }
      /// <summary>
      /// Designer convention: the value is written to generated code only when it differs from
      /// Left, and Reset restores Left.
      /// </summary>
      private bool ShouldSerializeSelectionAlignment()
      { return !(_DEFAULT_SELECTION_ALIGNMENT.Equals(SelectionAlignment)); }
      #endregion

      #region ..........................................................................RTF
      [DefaultValue("")]
      [Description("Rich text data edited by the control.")]
      [Category(_cstStrCYTENOR)]
      public string RTF
      {
         get { return rtbRTF.Rtf; }
         set { rtbRTF.Rtf = value; }
      }
      #endregion

      #region ..........................................................................Text
      [Category(_cstStrCYTENOR)]
      [Description("ASCII data edited by the control.")]
      [DefaultValue("")]
      public string Text
      {
         get { return rtbRTF.Text; }
         set { rtbRTF.Text = value; }
      }
      #endregion

      #region ..........................................................................SelectionFont
      /// <summary>
      /// Builds a new 10-point font on each read. ShouldSerializeSelectionFont relies on
      /// Font.Equals comparing font properties rather than references.
      /// </summary>
      private static Font _DEFAULT_SELECTION_FONT
      { get { return new Font(Control.DefaultFont.FontFamily, 10f); } }

      [Category(_cstStrCYTENOR)]
      [Description("Font used to draw the richtextbox.")]
      public Font SelectionFont
      {
         get { return rtbRTF.SelectionFont; }
         set
         {
            if (_iRefreshingData > 0) return;

            _iRefreshingData++;
            
            // A null value falls back to the default font. Both Font and SelectionFont are set, so
            // the current selection and the box's base font match.
            if (value == null)
            {
               rtbRTF.Font          = _DEFAULT_SELECTION_FONT;
               rtbRTF.SelectionFont = _DEFAULT_SELECTION_FONT;
            }
            else
            {
               rtbRTF.Font          = value;
               rtbRTF.SelectionFont = value;
            }

            // The counter is released before the refresh, because _RefreshControls returns at once
            // while it is above zero.
            _iRefreshingData--;

            _RefreshControls();
         }
      }
      public void ResetSelectionFont()
      { SelectionFont = _DEFAULT_SELECTION_FONT; }
      private bool ShouldSerializeSelectionFont()
      { return !(_DEFAULT_SELECTION_FONT.Equals(SelectionFont)); }
      #endregion

      #region ..........................................................................Zoom
      /// <summary>
      /// Index 2 in the zoom table, which is the factor 1f.
      /// </summary>
      public static int DefaultZoom { get{ return _cZoomFactorManager.DefaultIndex; } }

      public int Zoom
      {
         get { return _ZoomFactorManager.Index; }
         // The manager clamps out-of-range values. For example, Zoom = 20 stores index 15 (factor
         // 8f) and Zoom = -3 stores index 0 (factor 0.5f); the refresh then updates the zoom
         // buttons.
         set
         {
            _ZoomFactorManager.Index = value;
            rtbRTF.ZoomFactor        = _ZoomFactorManager.ZoomFactor;
            _RefreshControls();
         }
      }
      #endregion
      #region ..........................................................................ToolbarDoubleClicked
      [Category(_cstStrCYTENOR)]
      [Description("Occurs when the user double clicks on the toolbar.")]
      public event EventHandler ToolbarDoubleClicked;
      #endregion
      #region ..........................................................................TextChanged
      [Description("Occurs when the user modifies the text.")]
      [Category(_cstStrCYTENOR)]
      public event EventHandler TextChanged;
      #endregion

      #endregion

      #region Hidden properties and methods ############################################################################

      #region ..........................................................................RtfEditor
      /// <summary>
      /// InitializeComponent must run first because it creates rtbRTF and the buttons that the next
      /// lines touch. The box then starts at factor 1f.
      /// </summary>
      public RtfEditor()
      {
         this.InitializeComponent();

         _ZoomFactorManager = new _cZoomFactorManager();
         rtbRTF.ZoomFactor  = _ZoomFactorManager.ZoomFactor;

         _RefreshControls();
      }

      /// <summary>
      /// RichTextBox.SelectionFont returns null when the selection mixes fonts. In that case every
      /// style and alignment button is disabled and unchecked. Otherwise each style button is
      /// enabled only if the font family supports that style, and the alignment buttons reflect
      /// rtbRTF.SelectionAlignment. The zoom buttons are updated in both cases.
      /// </summary>
      private void _RefreshControls()
      {
         if (_iRefreshingData > 0) return;
         _iRefreshingData++;

         Font lFont = rtbRTF.SelectionFont;
         if (lFont == null)
         {
            tsbBold.Enabled = false;
            tsbBold.Checked = false;
            tsbItalic.Enabled = false;
            tsbItalic.Checked = false;
            tsbStrikeout.Enabled = false;
            tsbStrikeout.Checked = false;
            tsbUnderline.Enabled = false;
            tsbUnderline.Checked = false;
            tsbCenterText.Enabled = false;
            tsbCenterText.Checked = false;
            tsbJustifyText.Enabled = false;
            tsbJustifyText.Checked = false;
            tsbLeftAlign.Enabled = false;
            tsbLeftAlign.Checked = false;
            tsbRightAlign.Enabled = false;
            tsbRightAlign.Checked = false;
         }
         else
         {
            tsbBold.Enabled = lFont.FontFamily.IsStyleAvailable(FontStyle.Bold);
            tsbBold.Checked = lFont.Bold;
            tsbItalic.Enabled = lFont.FontFamily.IsStyleAvailable(FontStyle.Italic);
            tsbItalic.Checked = lFont.Italic;
            tsbStrikeout.Enabled = lFont.FontFamily.IsStyleAvailable(FontStyle.Strikeout);
            tsbStrikeout.Checked = lFont.Strikeout;
            tsbUnderline.Enabled = lFont.FontFamily.IsStyleAvailable(FontStyle.Underline);
            tsbUnderline.Checked = lFont.Underline;

            tsbCenterText.Enabled = true;
            tsbCenterText.Checked = (rtbRTF.SelectionAlignment == TextAlign.Center);
            tsbJustifyText.Enabled = true;
            tsbJustifyText.Checked = (rtbRTF.SelectionAlignment == TextAlign.Justify);
            tsbLeftAlign.Enabled = true;
            tsbLeftAlign.Checked = (rtbRTF.SelectionAlignment == TextAlign.Left);
            tsbRightAlign.Enabled = true;
            tsbRightAlign.Checked = (rtbRTF.SelectionAlignment == TextAlign.Right);
         }

         tsbZoomMinus.Enabled = _ZoomFactorManager.CanDecrease;
         tsbZoomPlus.Enabled  = _ZoomFactorManager.CanIncrease;

         _iRefreshingData--;
      }
      #endregion

      #region ..........................................................................rtbRTF_SelectionChanged
      /// <summary>
      /// Moving the caret or selection resynchronises the toolbar with the text under it.
      /// </summary>
      private void rtbRTF_SelectionChanged(object sender, EventArgs e)
      { _RefreshControls(); }
      #endregion
      #region ..........................................................................rtbRTF_TextChanged
      private void rtbRTF_TextChanged(object sender, EventArgs e)
      {
         // Forwarding is suppressed while an update holds the counter.
         if (_iRefreshingData > 0) return;

         if (TextChanged != null)
         { TextChanged(this, e); }
      }
      #endregion
      #region ..........................................................................tsFont_DoubleClick
      private void tsFont_DoubleClick(object sender, EventArgs e)
      {
         if (ToolbarDoubleClicked != null)
         { ToolbarDoubleClicked(this, e); }
      }
      #endregion
      #region ..........................................................................tsbCenterText_Click
      private void tsbCenterText_Click(object sender, EventArgs e)
      {
         // TextChanged is raised here even if the setter returned early because an update was in
         // progress.
         SelectionAlignment = TextAlign.Center;
         if (TextChanged != null)
         { TextChanged(this, e); }
      }
      #endregion
      #region ..........................................................................tsbJustifyText_Click
      private void tsbJustifyText_Click(object sender, EventArgs e)
      {
         SelectionAlignment = TextAlign.Justify;
         if (TextChanged != null)
         { TextChanged(this, e); }
      }
      #endregion
      #region ..........................................................................tsbLeftAlign_Click
      private void tsbLeftAlign_Click(object sender, EventArgs e)
      {
         SelectionAlignment = TextAlign.Left;
         if (TextChanged != null)
         { TextChanged(this, e); }
      }
      #endregion
      #region ..........................................................................tsbRightAlign_Click
      private void tsbRightAlign_Click(object sender, EventArgs e)
      {
         SelectionAlignment = TextAlign.Right;
         if (TextChanged != null)
         { TextChanged(this, e); }
      }
      #endregion
      #region ..........................................................................tsbBold_Click
      private void tsbBold_Click(object sender, EventArgs e)
      {
         // The toggle happens inside the guard, and the new checked state, not the font's current
         // one, is then applied to the selection.
         _iRefreshingData++;
         tsbBold.Checked = !(tsbBold.Checked);
         _iRefreshingData--;
         rtbRTF.SetSelectionBold(tsbBold.Checked);

         if (TextChanged != null)
         { TextChanged(this, e); }
      }
      #endregion
      #region ..........................................................................tsbItalic_Click
      private void tsbItalic_Click(object sender, EventArgs e)
      {
         _iRefreshingData++;
         tsbItalic.Checked = !(tsbItalic.Checked);
         _iRefreshingData--;
         rtbRTF.SetSelectionItalic(tsbItalic.Checked);

         if (TextChanged != null)
         { TextChanged(this, e); }
      }
      #endregion
      #region ..........................................................................tsbStrikeout_Click
      private void tsbStrikeout_Click(object sender, EventArgs e)
      {
         _iRefreshingData++;
         tsbStrikeout.Checked = !(tsbStrikeout.Checked);
         _iRefreshingData--;
         rtbRTF.SetSelectionStrikeout(tsbStrikeout.Checked);

         if (TextChanged != null)
         { TextChanged(this, e); }
      }
      #endregion
      #region ..........................................................................tsbUnderline_Click
      private void tsbUnderline_Click(object sender, EventArgs e)
      {
         _iRefreshingData++;
         tsbUnderline.Checked = !(tsbUnderline.Checked);
         _iRefreshingData--;
         rtbRTF.SetSelectionUnderline(tsbUnderline.Checked);

         if (TextChanged != null)
         { TextChanged(this, e); }
      }
      #endregion
      #region ..........................................................................tsbZoomMinus_Click
      private void tsbZoomMinus_Click(object sender, EventArgs e)
      {
         // The decrement operator changes the existing manager and returns it, so the field keeps
         // the same object; at index 0 nothing changes.
         _ZoomFactorManager--;
         rtbRTF.ZoomFactor = _ZoomFactorManager.ZoomFactor;
         _RefreshControls();
      }
      #endregion
      #region ..........................................................................tsmZoomMinus_Click
      /// <summary>
      /// The hidden context-menu item bound to Ctrl+Down reuses the button handler.
      /// </summary>
      private void tsmZoomMinus_Click(object sender, EventArgs e)
      { tsbZoomMinus_Click(sender, e); }
      #endregion
      #region ..........................................................................tsbZoomPlus_Click
      private void tsbZoomPlus_Click(object sender, EventArgs e)
      {
         // At the last index (15, factor 8f) the increment is ignored, and the refresh then
         // disables the plus button.
         _ZoomFactorManager++;
         rtbRTF.ZoomFactor = _ZoomFactorManager.ZoomFactor;
         _RefreshControls();
      }
      #endregion
      #region ..........................................................................tsmZoomPlus_Click
      /// <summary>
      /// The hidden context-menu item bound to Ctrl+Up reuses the button handler.
      /// </summary>
      private void tsmZoomPlus_Click(object sender, EventArgs e)
      { tsbZoomPlus_Click(sender, e); }
      #endregion

      #endregion

      #region Inner classes ############################################################################################

      #region ..........................................................................cZoomFactorManager
      /// <summary>
      /// Keeps the zoom as an index into a fixed ascending table. Each path that sets the index
      /// clamps or guards it, so ZoomFactor never reads outside the array.
      /// </summary>
      internal class _cZoomFactorManager
      {
         /// <summary>
         /// Index 2 holds 1f in the table below, so the default zoom leaves text at normal size.
         /// </summary>
         public const int DefaultIndex = 2;

         private int _iIndex;

         /// <summary>
         /// The table is sorted ascending, so lowering the index always lowers the zoom factor.
         /// </summary>
         private static float[] _PredefinedZoomFactors = new float[]
            { 0.5f, 0.75f, 1f, 1.5f, 2f, 2.5f, 3f, 3.5f, 4.5f, 5f, 5.5f, 6f, 6.5f, 7f, 7.5f, 8f };

         public _cZoomFactorManager()
            : this(DefaultIndex)
         {}
         /// <summary>
         /// Out-of-range start values are clamped. For example, -1 becomes 0, and 99 becomes 15
         /// because the table has 16 entries.
         /// </summary>
         public _cZoomFactorManager(int piInitialIndex)
         {
            if (piInitialIndex < 0) { piInitialIndex = 0; }
            else if ( ! (piInitialIndex < _PredefinedZoomFactors.Length) ) { piInitialIndex = _PredefinedZoomFactors.Length - 1; }
            _iIndex = piInitialIndex;
         }

         /// <summary>
         /// Both operators move by one step only when the matching Can... check allows it, and they
         /// return the same instance.
         /// </summary>
         public static _cZoomFactorManager operator --(_cZoomFactorManager pZoomFactorManager)
         {
            if (pZoomFactorManager.CanDecrease) { pZoomFactorManager._iIndex--; }
            return pZoomFactorManager;
         }
         public static _cZoomFactorManager operator ++(_cZoomFactorManager pZoomFactorManager)
         {
            if (pZoomFactorManager.CanIncrease) { pZoomFactorManager._iIndex++; }
            return pZoomFactorManager;
         }

         public bool CanDecrease { get { return (_iIndex > 0); } }
         /// <summary>
         /// True for indexes 0 through 14; false at 15, the last table entry.
         /// </summary>
         public bool CanIncrease { get { return (_iIndex < _PredefinedZoomFactors.Length - 1); } }

         public int Index
         {
            get { return _iIndex; }
            // Uses the same clamping as the constructor, so any int can be assigned.
            set
            {
               if (value < 0) { _iIndex = 0; }
               else if ( ! (value < _PredefinedZoomFactors.Length) ) { _iIndex = _PredefinedZoomFactors.Length - 1; }
               else { _iIndex = value; }
            }
         }
         public float ZoomFactor { get { return _PredefinedZoomFactors[_iIndex]; } }
      }
      #endregion

      #endregion

      #region Component Designer generated code ########################################################################

      /// <summary>
      /// Owns the context menu so that it is disposed along with the control.
      /// </summary>
      private IContainer components = null;

      private ToolStrip tsStyles;
      private ToolStrip tsAlignment;
      private ToolStrip tsFont;
      private ToolStripButton tsbBold;
      private ToolStripButton tsbItalic;
      private ToolStripButton tsbUnderline;
      private ToolStripButton tsbStrikeout;
      private ToolStripButton tsbLeftAlign;
      private ToolStripButton tsbCenterText;
      private ToolStripButton tsbRightAlign;
      private RicherTextBox rtbRTF;
      private ToolStrip tsZoom;
      private ToolStripButton tsbZoomMinus;
      private ToolStripButton tsbZoomPlus;
      private ContextMenuStrip msShortcuts;
      private ToolStripMenuItem tsmZoomMinus;
      private ToolStripMenuItem tsmZoomPlus;
      private ToolStripButton tsbJustifyText;

      /// <summary>
      /// Disposes the designer container only on an explicit dispose; the child controls are
      /// disposed through the base.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         { components.Dispose(); }
         base.Dispose(disposing);
      }

      /// <summary>
      /// tsFont is added last, so it is lowest in z-order and spans the full width behind the three
      /// smaller strips; its DoubleClick raises ToolbarDoubleClicked. rtbRTF sits below at y = 24
      /// and is anchored on all sides, so it grows with the control. msShortcuts becomes the
      /// control's context menu, and its hidden items carry the Ctrl+Up and Ctrl+Down zoom
      /// shortcuts.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new Container();
         this.tsStyles = new ToolStrip();
         this.tsbBold = new ToolStripButton();
         this.tsbItalic = new ToolStripButton();
         this.tsbUnderline = new ToolStripButton();
         this.tsbStrikeout = new ToolStripButton();
         this.tsAlignment = new ToolStrip();
         this.tsbLeftAlign = new ToolStripButton();
         this.tsbCenterText = new ToolStripButton();
         this.tsbRightAlign = new ToolStripButton();
         this.tsFont = new ToolStrip();
         this.tsZoom = new ToolStrip();
         this.tsbZoomMinus = new ToolStripButton();
         this.tsbZoomPlus = new ToolStripButton();
         this.msShortcuts = new ContextMenuStrip(this.components);
         this.tsmZoomMinus = new ToolStripMenuItem();
         this.tsmZoomPlus = new ToolStripMenuItem();
         this.rtbRTF = new RicherTextBox();
         this.tsbJustifyText = new ToolStripButton();
         this.tsStyles.SuspendLayout();
         this.tsAlignment.SuspendLayout();
         this.tsZoom.SuspendLayout();
         this.msShortcuts.SuspendLayout();
         this.SuspendLayout();
         // 
         // tsStyles
         // 
         this.tsStyles.Dock = DockStyle.None;
         this.tsStyles.GripStyle = ToolStripGripStyle.Hidden;
         this.tsStyles.Items.AddRange(new ToolStripItem[] {
            this.tsbBold,
            this.tsbItalic,
            this.tsbUnderline,
            this.tsbStrikeout});
         this.tsStyles.Location = new Point(0, 0);
         this.tsStyles.Name = "tsStyles";
         this.tsStyles.Size = new Size(95, 25);
         this.tsStyles.TabIndex = 1;
         // 
         // tsbBold
         // 
         this.tsbBold.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.tsbBold.Font = new Font("Calisto MT", 9F, FontStyle.Bold);
         this.tsbBold.ImageScaling = ToolStripItemImageScaling.None;
         this.tsbBold.ImageTransparentColor = Color.Magenta;
         this.tsbBold.Name = "tsbBold";
         this.tsbBold.Size = new Size(23, 22);
         this.tsbBold.Text = "G";
         this.tsbBold.ToolTipText = "Gras";
         this.tsbBold.Click += new EventHandler(this.tsbBold_Click);
         // 
         // tsbItalic
         // 
         this.tsbItalic.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.tsbItalic.Font = new Font("Calisto MT", 9F, FontStyle.Italic);
         this.tsbItalic.ImageScaling = ToolStripItemImageScaling.None;
         this.tsbItalic.ImageTransparentColor = Color.Magenta;
         this.tsbItalic.Name = "tsbItalic";
         this.tsbItalic.Size = new Size(23, 22);
         this.tsbItalic.Text = "I";
         this.tsbItalic.ToolTipText = "Italique";
         this.tsbItalic.Click += new EventHandler(this.tsbItalic_Click);
         // 
         // tsbUnderline
         // 
         this.tsbUnderline.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.tsbUnderline.Font = new Font("Calisto MT", 9F, FontStyle.Underline);
         this.tsbUnderline.ImageScaling = ToolStripItemImageScaling.None;
         this.tsbUnderline.ImageTransparentColor = Color.Magenta;
         this.tsbUnderline.Name = "tsbUnderline";
         this.tsbUnderline.Size = new Size(23, 22);
         this.tsbUnderline.Text = "S";
         this.tsbUnderline.ToolTipText = "Souligné";
         this.tsbUnderline.Click += new EventHandler(this.tsbUnderline_Click);
         // 
         // tsbStrikeout
         // 
         this.tsbStrikeout.DisplayStyle = ToolStripItemDisplayStyle.Text;
         this.tsbStrikeout.Font = new Font("Calisto MT", 9F, FontStyle.Strikeout);
         this.tsbStrikeout.ImageScaling = ToolStripItemImageScaling.None;
         this.tsbStrikeout.ImageTransparentColor = Color.Magenta;
         this.tsbStrikeout.Name = "tsbStrikeout";
         this.tsbStrikeout.Size = new Size(23, 22);
         this.tsbStrikeout.Text = "B";
         this.tsbStrikeout.ToolTipText = "Barré";
         this.tsbStrikeout.Click += new EventHandler(this.tsbStrikeout_Click);
         // 
         // tsAlignment
         // 
         this.tsAlignment.Dock = DockStyle.None;
         this.tsAlignment.GripStyle = ToolStripGripStyle.Hidden;
         this.tsAlignment.Items.AddRange(new ToolStripItem[] {
            this.tsbLeftAlign,
            this.tsbCenterText,
            this.tsbRightAlign,
            this.tsbJustifyText});
         this.tsAlignment.Location = new Point(97, 0);
         this.tsAlignment.Name = "tsAlignment";
         this.tsAlignment.Padding = new Padding(0);
         this.tsAlignment.Size = new Size(125, 25);
         this.tsAlignment.TabIndex = 2;
         // 
         // tsbLeftAlign
         // 
         this.tsbLeftAlign.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.tsbLeftAlign.Image = CyteNor.Common.Windows.Properties.Resources.LeftAlign_16x16;
         this.tsbLeftAlign.ImageScaling = ToolStripItemImageScaling.None;
         this.tsbLeftAlign.ImageTransparentColor = Color.Magenta;
         this.tsbLeftAlign.Name = "tsbLeftAlign";
         this.tsbLeftAlign.Size = new Size(23, 22);
         this.tsbLeftAlign.Text = "Aligner le texte à gauche";
         this.tsbLeftAlign.Click += new EventHandler(this.tsbLeftAlign_Click);
         // 
         // tsbCenterText
         // 
         this.tsbCenterText.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.tsbCenterText.Image = CyteNor.Common.Windows.Properties.Resources.CenterText_16x16;
         this.tsbCenterText.ImageScaling = ToolStripItemImageScaling.None;
         this.tsbCenterText.ImageTransparentColor = Color.Magenta;
         this.tsbCenterText.Name = "tsbCenterText";
         this.tsbCenterText.Size = new Size(23, 22);
         this.tsbCenterText.Text = "Centrer le texte";
         this.tsbCenterText.Click += new EventHandler(this.tsbCenterText_Click);
         // 
         // tsbRightAlign
         // 
         this.tsbRightAlign.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.tsbRightAlign.Image = CyteNor.Common.Windows.Properties.Resources.RightAlign_16x16;
         this.tsbRightAlign.ImageScaling = ToolStripItemImageScaling.None;
         this.tsbRightAlign.ImageTransparentColor = Color.Magenta;
         this.tsbRightAlign.Name = "tsbRightAlign";
         this.tsbRightAlign.Size = new Size(23, 22);
         this.tsbRightAlign.Text = "Aligner le texte à droite";
         this.tsbRightAlign.Click += new EventHandler(this.tsbRightAlign_Click);
         // 
         // tsbJustifyText
         // 
         this.tsbJustifyText.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.tsbJustifyText.Image = CyteNor.Common.Windows.Properties.Resources.JustifyText_16x16;
         this.tsbJustifyText.ImageScaling = ToolStripItemImageScaling.None;
         this.tsbJustifyText.ImageTransparentColor = Color.Magenta;
         this.tsbJustifyText.Name = "tsbJustifyText";
         this.tsbJustifyText.Size = new Size(23, 22);
         this.tsbJustifyText.Text = "Justifier le texte";
         this.tsbJustifyText.Click += new EventHandler(this.tsbJustifyText_Click);
         // 
         // tsFont
         // 
         this.tsFont.AutoSize = false;
         this.tsFont.GripStyle = ToolStripGripStyle.Hidden;
         this.tsFont.Location = new Point(0, 0);
         this.tsFont.Name = "tsFont";
         this.tsFont.Padding = new Padding(0);
         this.tsFont.Size = new Size(663, 25);
         this.tsFont.TabIndex = 5;
         this.tsFont.DoubleClick += new EventHandler(this.tsFont_DoubleClick);
         // 
         // tsZoom
         // 
         this.tsZoom.Dock = DockStyle.None;
         this.tsZoom.GripStyle = ToolStripGripStyle.Hidden;
         this.tsZoom.Items.AddRange(new ToolStripItem[] {
            this.tsbZoomMinus,
            this.tsbZoomPlus});
         this.tsZoom.Location = new Point(191, 0);
         this.tsZoom.Name = "tsZoom";
         this.tsZoom.Size = new Size(49, 25);
         this.tsZoom.TabIndex = 3;
         this.tsZoom.Text = "toolStrip1";
         // 
         // tsbZoomMinus
         // 
         this.tsbZoomMinus.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.tsbZoomMinus.Image = CyteNor.Common.Windows.Properties.Resources.MagnifyingGlassMinus_16x16;
         this.tsbZoomMinus.ImageScaling = ToolStripItemImageScaling.None;
         this.tsbZoomMinus.ImageTransparentColor = Color.Magenta;
         this.tsbZoomMinus.Name = "tsbZoomMinus";
         this.tsbZoomMinus.Size = new Size(23, 22);
         this.tsbZoomMinus.ToolTipText = "Diminuer la taille de la police de caractères";
         this.tsbZoomMinus.Click += new EventHandler(this.tsbZoomMinus_Click);
         // 
         // tsbZoomPlus
         // 
         this.tsbZoomPlus.DisplayStyle = ToolStripItemDisplayStyle.Image;
         this.tsbZoomPlus.Image = CyteNor.Common.Windows.Properties.Resources.MagnifyingGlassPlus_16x16;
         this.tsbZoomPlus.ImageScaling = ToolStripItemImageScaling.None;
         this.tsbZoomPlus.ImageTransparentColor = Color.Magenta;
         this.tsbZoomPlus.Name = "tsbZoomPlus";
         this.tsbZoomPlus.Size = new Size(23, 22);
         this.tsbZoomPlus.ToolTipText = "Augmenter la taille de la police de caractères";
         this.tsbZoomPlus.Click += new EventHandler(this.tsbZoomPlus_Click);
         // 
         // msShortcuts
         // 
         this.msShortcuts.Items.AddRange(new ToolStripItem[] {
            this.tsmZoomMinus,
            this.tsmZoomPlus});
         this.msShortcuts.Name = "msShortcuts";
         this.msShortcuts.Size = new Size(138, 48);
         this.msShortcuts.Text = "Shortcuts";
         // 
         // tsmZoomMinus
         // 
         this.tsmZoomMinus.Name = "tsmZoomMinus";
         this.tsmZoomMinus.ShortcutKeys = Keys.Control | Keys.Down;
         this.tsmZoomMinus.Size = new Size(137, 22);
         this.tsmZoomMinus.Visible = false;
         this.tsmZoomMinus.Click += new EventHandler(this.tsmZoomMinus_Click);
         // 
         // tsmZoomPlus
         // 
         this.tsmZoomPlus.Name = "tsmZoomPlus";
         this.tsmZoomPlus.ShortcutKeys = Keys.Control | Keys.Up;
         this.tsmZoomPlus.Size = new Size(137, 22);
         this.tsmZoomPlus.Visible = false;
         this.tsmZoomPlus.Click += new EventHandler(this.tsmZoomPlus_Click);
         // 
         // rtbRTF
         // 
         this.rtbRTF.AcceptsTab = true;
         this.rtbRTF.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.rtbRTF.BorderStyle = BorderStyle.FixedSingle;
         this.rtbRTF.Font = new Font("Times New Roman", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         this.rtbRTF.HideSelection = false;
         this.rtbRTF.Location = new Point(0, 24);
         this.rtbRTF.Name = "rtbRTF";
         this.rtbRTF.Size = new Size(664, 477);
         this.rtbRTF.TabIndex = 0;
         this.rtbRTF.Text = "";
         this.rtbRTF.SelectionChanged += new EventHandler(this.rtbRTF_SelectionChanged);
         this.rtbRTF.TextChanged += new EventHandler(this.rtbRTF_TextChanged);
         // 
         // RtfEditor
         // 
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.BackColor = SystemColors.Window;
         this.ContextMenuStrip = this.msShortcuts;
         this.Controls.Add(this.rtbRTF);
         this.Controls.Add(this.tsZoom);
         this.Controls.Add(this.tsAlignment);
         this.Controls.Add(this.tsStyles);
         this.Controls.Add(this.tsFont);
         this.Name = "RtfEditor";
         this.Size = new Size(663, 500);
         this.tsStyles.ResumeLayout(false);
         this.tsStyles.PerformLayout();
         this.tsAlignment.ResumeLayout(false);
         this.tsAlignment.PerformLayout();
         this.tsZoom.ResumeLayout(false);
         this.tsZoom.PerformLayout();
         this.msShortcuts.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

   }
}
