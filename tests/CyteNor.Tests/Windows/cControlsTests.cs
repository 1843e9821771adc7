/*
 * Exercises the library's WinForms controls on a shown host form, the way user input would.
 * Designer fields are reached with Get, and protected or private handlers are raised with Call.
 * The tests then check the public properties and events that result. Each test builds fresh
 * controls through Host, so no control state carries over. The assembly runs them one after
 * another under the French culture set for the whole run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CyteNor.Common.Windows.Controls;
using Xunit;

namespace CyteNor.Tests.Windows
{
    public class cControlsTests : cWinTest
    {
        [Fact]
        public void RtfEditorSetsBoldAlignmentAndZoom()
        {
            // The editor is hosted before use. Its inner RicherTextBox is read from the designer
            // field, and all its text is selected so the toolbar buttons act on the whole of it.
            RtfEditor ed = Host(new RtfEditor());
            ed.Text = "Bonjour";
            RicherTextBox rtb = Get<RicherTextBox>(ed, "rtbRTF");
            rtb.SelectAll();
            // The handler is attached after Text is set, so that assignment is not counted. Of the
            // bold, justify and centre changes that follow, the test expects exactly two
            // TextChanged events.
            int i32Changes = 0;
            ed.TextChanged += delegate { i32Changes++; };

            Get<ToolStripButton>(ed, "tsbBold").PerformClick();
            Assert.True(rtb.SelectionFont.Bold);
            // RTF returns the raw Rich Text, which must now hold the \b control word.
            Assert.Contains("\\b", ed.RTF);

            Get<ToolStripButton>(ed, "tsbJustifyText").PerformClick();
            Assert.Equal(TextAlign.Justify, ed.SelectionAlignment);
            Assert.True(Get<ToolStripButton>(ed, "tsbJustifyText").Checked);
            // Alignment set from code must reach the inner box and uncheck the Justify button, so
            // the toolbar follows the selection whatever changed it.
            ed.SelectionAlignment = TextAlign.Center;
            Assert.Equal(TextAlign.Center, rtb.SelectionAlignment);
            Assert.False(Get<ToolStripButton>(ed, "tsbJustifyText").Checked);
            Assert.Equal(2, i32Changes);

            // The Ctrl+Up shortcut zooms one step, like the toolbar button.
            Assert.Equal(RtfEditor.DefaultZoom, ed.Zoom);
            // The menu item's protected OnClick is raised directly. Zoom must rise by exactly one
            // step from DefaultZoom.
            Call(Get<ToolStripMenuItem>(ed, "tsmZoomPlus"), "OnClick", EventArgs.Empty);
            Assert.Equal(RtfEditor.DefaultZoom + 1, ed.Zoom);
            // Out-of-range zoom is clamped: 99 reads back as 15, and at that top value the
            // zoom-plus button is disabled.
            ed.Zoom = 99;
            Assert.Equal(15, ed.Zoom);
            Assert.False(Get<ToolStripButton>(ed, "tsbZoomPlus").Enabled);
        }

        [Fact]
        public void SizeFractionAndNumberBoxesReadTheirValues()
        {
            FontSizeSelector fs = Host(new FontSizeSelector());
            int i32Changes = 0;
            fs.SelectedSizeChanged += delegate { i32Changes++; };
            // SelectedIndex picks its size from PredefinedSizes at that index.
            fs.SelectedIndex = 2;
            Assert.Equal(fs.PredefinedSizes[2], fs.SelectedSize);
            fs.SelectedSize = 10.5f;
            // Leave is run twice with no edit between. Across these four steps the test expects
            // two SelectedSizeChanged events in all and the 10.5 value kept.
            Call(fs, "cmbSize_Leave", fs, EventArgs.Empty);
            Call(fs, "cmbSize_Leave", fs, EventArgs.Empty);
            Assert.Equal(10.5f, fs.SelectedSize);
            Assert.Equal(2, i32Changes);

            FractionBox fb = Host(new FractionBox());
            // Spacing around the slash is normalised: "3/ 4" reads back as "3 / 4".
            fb.Text = "3/ 4";
            Assert.Equal("3 / 4", fb.Text);
            // The minus sign of the denominator moves to the numerator: 3 over -8 formats as -3 /
            // 8.
            fb.Denominator = -8;
            Assert.Equal("-3 / 8", fb.ToString());
            // A zero denominator is refused: the fraction is incomplete again.
            fb.Denominator = 0;
            Assert.Null(fb.Denominator);
            Assert.Equal("", fb.ToString());

            CustomizedNumericUpDown nud = Host(new CustomizedNumericUpDown());
            // IntegerValue gives 2 for 2.5. A decimal above the int range, 3 000 000 000, comes
            // back as int.MaxValue.
            nud.DecimalValue = 2.5m;
            Assert.Equal(2, nud.IntegerValue);
            nud.DecimalValue = 3000000000m;
            Assert.Equal(int.MaxValue, nud.IntegerValue);
            // With Maximum lowered to 10, setting 50 through the nullable property is clamped to
            // 10.
            nud.Maximum = 10;
            nud.NullableDecimalValue = 50;
            Assert.Equal(10, nud.NullableIntegerValue);
        }

        [Theory]
        [InlineData(typeof(CyteNor.Common.Windows.Controls.CancelButton))]
        [InlineData(typeof(CloseButton))]
        [InlineData(typeof(DeleteButton))]
        [InlineData(typeof(PrintButton))]
        [InlineData(typeof(SaveButton))]
        [InlineData(typeof(ValidateButton))]
        public void FixedLookButtonsKeepTheirCaptionAndSize(Type pType)
        {
            Button bt = Host((Button)Activator.CreateInstance(pType));
            string strText = bt.Text;
            Size size = bt.Size;
            // DeclaredOnly finds only properties the button type itself declares, so each type
            // must redeclare Text and Size, or GetProperty returns null and SetValue throws. The
            // asserts show both setters ignore the new values and the caption keeps its leading &
            // mnemonic.
            pType.GetProperty("Text", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).SetValue(bt, "Autre");
            pType.GetProperty("Size", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).SetValue(bt, new Size(300, 80));
            Assert.StartsWith("&", strText);
            Assert.Equal(strText, bt.Text);
            Assert.Equal(size, bt.Size);
            // The fixed look must not block clicks: PerformClick still raises Click once.
            int i32Clicks = 0;
            bt.Click += delegate { i32Clicks++; };
            bt.PerformClick();
            Assert.Equal(1, i32Clicks);
        }

        [Fact]
        public void ExpandableMenuReportsTheClickedItem()
        {
            ExpandableMenu menu = Host(new ExpandableMenu());
            ExpandableMenu.Item itOpen = new ExpandableMenu.Item { Text = "Ouvrir" };
            // The second item is disabled. Clicks are recorded in order to see which ones raise
            // ItemClicked.
            menu.Items = new[] { itOpen, new ExpandableMenu.Item { Text = "Supprimer", Enabled = false } };
            List<ExpandableMenu.Item> lstClicked = new List<ExpandableMenu.Item>();
            menu.ItemClicked += (s, e) => lstClicked.Add(e);
            int i32Expand = 0;
            menu.ExpandButtonClicked += delegate { i32Expand++; };

            // The menu is painted once onto an off-screen bitmap 300 pixels high before its
            // private link and button rectangles are read for the clicks below.
            using (Bitmap bmp = new Bitmap(menu.Width, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Call(menu, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, bmp.Width, bmp.Height)));
            }
            List<Rectangle> lstLinks = Get<List<Rectangle>>(menu, "_menuItemLinksRect");
            foreach (Rectangle rect in new[] { lstLinks[0], lstLinks[1], Get<Rectangle>(menu, "_buttonRect") })
            {
                // Each click lands 2 pixels in from the left edge at mid-height. For example, a
                // rectangle at (10, 40) sized 100×20 is hit at (12, 50).
                Point pt = new Point(rect.X + 2, rect.Y + rect.Height / 2);
                Call(menu, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0));
            }
            // The disabled item raises nothing; the round button collapses the menu.
            Assert.Equal(new[] { itOpen }, lstClicked);
            Assert.Equal(1, i32Expand);
            Assert.False(menu.Expanded);
        }

        [Fact]
        public void HeadersOpenAndClosePanelsThatShareTheManagerHeight()
        {
            ButtonDisplayHeader h1 = Host(new ButtonDisplayHeader());
            ButtonDisplayHeader h2 = Host(new ButtonDisplayHeader());
            Panel p1 = Host(new Panel { Height = 100 });
            Panel p2 = Host(new Panel { Height = 100 });
            h1.PanelVisible = h2.PanelVisible = true;
            h1.LinkedPanel = p1;
            h2.LinkedPanel = p2;
            ButtonDisplayManager mgr = Host(new ButtonDisplayManager());
            mgr.AddButtonDiplayInList(h1);
            mgr.AddButtonDiplayInList(h2);
            // Two open 100-pixel panels give the manager a global height of 200.
            Assert.Equal(200, mgr.IntGlobalHeight);

            // A click on the toggle closes the panel down to one pixel; the other takes the space.
            ButtonDisplay bt = Get<ButtonDisplay>(h2, "buttonDisplay1");
            Call(bt, "OnClick", EventArgs.Empty);
            Assert.False(h2.PanelVisible);
            Assert.Equal(1, p2.Height);
            // The manager is told of the collapse separately. The remaining open panel, p1, then
            // takes the full 200.
            mgr.CollapseButton(h2);
            Assert.Equal(200, p1.Height);

            // The second click reopens p2 at its previous 100 pixels. ExpandButton then shares the
            // 200 between the two open panels, 100 each.
            Call(bt, "OnClick", EventArgs.Empty);
            Assert.True(h2.PanelVisible);
            Assert.Equal(100, p2.Height);
            mgr.ExpandButton(h2);
            Assert.Equal(100, p1.Height);
            Assert.Equal(100, p2.Height);

            // Setting the state from code moves the panel too.
            h1.PanelVisible = false;
            // No manager call is made here: the header alone shrinks the panel to one pixel and
            // restores its 100.
            Assert.Equal(1, p1.Height);
            h1.PanelVisible = true;
            Assert.Equal(100, p1.Height);
        }
    }
}
