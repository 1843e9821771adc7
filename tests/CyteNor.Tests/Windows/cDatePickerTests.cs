/*
 * Drives the date-entry controls as a user would. Text is typed into their inner txtDate box, and
 * their Leave and KeyDown handlers are run through Call. The calendar dialog is answered through
 * WhenDialogOpens, which must be armed before the click that opens the modal window. Expected
 * strings follow the French culture set for the run: day before month, slash separators. The grid
 * tests attach the editing controls to a DataGridView by hand through Grid, then check the values
 * and cell tags they give back.
 */
using System;
using System.Windows.Forms;
using CyteNor.Common.Windows;
using CyteNor.Common.Windows.Controls;
using CyteNor.Common.Windows.Controls.DataGridViewCustomCell;
using CyteNor.Common.Windows.Forms;
using Xunit;

namespace CyteNor.Tests.Windows
{
    public class cDatePickerTests : cWinTest
    {
        [Fact]
        public void DatePickerReadsTypedPartialAndBoundedDates()
        {
            DatePicker dp = Host(new DatePicker());
            TextBox txt = Get<TextBox>(dp, "txtDate");
            int i32Invalid = 0;
            dp.NonValidDate += delegate { i32Invalid++; };

            // The text is parsed day first, so 12/03/2024 is 12 March 2024.
            dp.TextValue = "12/03/2024";
            Assert.Equal(new DateTime(2024, 3, 12), dp.Value);
            Assert.Equal("12/03/2024", txt.Text);

            // Day and month only: refused unless AutoComplete adds the current year.
            txt.Text = "1203";
            Assert.False(dp.IsValueValid);
            dp.AutoComplete = true;
            txt.Text = "1203";
            // Completion happens on Leave: 1203 becomes 12 March of the current year, and the box
            // is rewritten in short-date form.
            Call(dp, "txtDate_Leave", txt, EventArgs.Empty);
            Assert.Equal(new DateTime(DateTime.Now.Year, 3, 12), dp.Value);
            Assert.Equal(dp.Value.ToShortDateString(), txt.Text);

            // Outside MinValue–MaxValue a value is not kept: IsValueValid turns false and
            // TextValue is emptied. A date on the upper bound is accepted.
            dp.MinValue = new DateTime(2020, 1, 1);
            dp.MaxValue = new DateTime(2020, 12, 31);
            dp.Value = new DateTime(2021, 1, 1);
            Assert.False(dp.IsValueValid);
            Assert.Equal("", dp.TextValue);
            dp.TextValue = "31/12/2020";
            Assert.True(dp.IsValueValid);

            // An impossible date is the null value and is reported on leaving.
            txt.Text = "31/04/2020";
            Assert.Equal(dp.NullValue, dp.Value);
            Call(dp, "txtDate_Leave", txt, EventArgs.Empty);
            // The count of 1 shows none of the earlier refusals raised NonValidDate. The typed
            // text is left in the box.
            Assert.Equal(1, i32Invalid);
            Assert.Equal("31/04/2020", txt.Text);
        }

        [Fact]
        public void DatePickerToolTipsShowTheDateOrTheGivenText()
        {
            DatePicker dp = Host(new DatePicker());
            dp.TextValue = "12/03/2024";
            // By default the tooltip shows the value in the culture's long date pattern, "D".
            Assert.Equal(new DateTime(2024, 3, 12).ToString("D"), dp.TextToolTip);

            // The date format is emptied before the given text is set, and that text then reads
            // back as is.
            dp.TextToolTipDateFormat = "";
            dp.TextToolTip = "Date de signature";
            Assert.Equal("Date de signature", dp.TextToolTip);
        }

        [Fact]
        public void CalendarOpensInThePickerRangeAndReturnsTheDay()
        {
            DatePicker dp = Host(new DatePicker());
            dp.MinValue = new DateTime(2020, 1, 1);
            dp.MaxValue = new DateTime(2020, 12, 31);
            dp.Value = new DateTime(2020, 6, 15);
            // cal is captured by the callback, so the range checks can run after the modal dialog
            // has returned.
            MonthCalendar cal = null;
            // Armed before the click, because PerformClick blocks in the modal calendar until the
            // timer callback selects a day.
            WhenDialogOpens(frm =>
            {
                cal = Get<MonthCalendar>(frm, "MonthCalendar");
                // Raises the selection of 14 July 2020, a day inside the picker's range, as a
                // click on the calendar would.
                Call(cal, "OnDateSelected", new DateRangeEventArgs(new DateTime(2020, 7, 14), new DateTime(2020, 7, 14)));
            });
            Get<Button>(dp, "btnCalendar").PerformClick();
            Assert.Equal(dp.MinValue, cal.MinDate);
            Assert.Equal(dp.MaxValue, cal.MaxDate);
            Assert.Equal(new DateTime(2020, 7, 14), dp.Value);

            // Escape closes the calendar and keeps the value.
            WhenDialogOpens(frm => Call(frm, "DateTimePickerForm_KeyDown", frm, new KeyEventArgs(Keys.Escape)));
            Get<Button>(dp, "btnCalendar").PerformClick();
            Assert.Equal(new DateTime(2020, 7, 14), dp.Value);
        }

        [Fact]
        public void BirthDatePickerKeepsAPartialDate()
        {
            cDateNaissancePicker dp = Host(new cDateNaissancePicker());
            TextBox txt = Get<TextBox>(dp, "txtDate");
            int i32Changes = 0;
            dp.ValueChanged += delegate { i32Changes++; };

            // Month and year alone are kept: 051992 shows as 05/1992, and the date read from it is
            // the first of the month.
            txt.Text = "051992";
            Call(dp, "txtDate_Leave", txt, EventArgs.Empty);
            Assert.Equal("05/1992", txt.Text);
            Assert.Equal(new DateTime(1992, 5, 1), dp.DateNaissance.GetDateValid());
            Assert.Equal(1, i32Changes);

            // strValue accepts a year-month-day string and the box shows it day first.
            dp.strValue = "1992-05-07";
            Assert.Equal("07/05/1992", txt.Text);

            // 31 February is not read: the previous date is shown again.
            txt.Text = "31/02/1992";
            Call(dp, "txtDate_Leave", txt, EventArgs.Empty);
            // strValue reads back in the displayed day/month/year form.
            Assert.Equal("07/05/1992", dp.strValue);
            Assert.Equal("07/05/1992", txt.Text);
        }

        [Fact]
        public void DateTimePickerExHoldsADateOrAYear()
        {
            CyteNorDateTimePickerEx dp = Host(new CyteNorDateTimePickerEx());
            int i32Changes = 0;
            dp.ValueChanged += delegate { i32Changes++; };

            // Eight digits with no separators are read as day, month, year: 25121998 is 25
            // December 1998, formatted back with slashes.
            dp.ValueString = "25121998";
            Assert.Equal(new DateTime(1998, 12, 25), dp.DateValue);
            Assert.Equal(CyteNorDateTimePickerEx.ResultValueType.Date, dp.TypeValue);
            Assert.Equal("25/12/1998", dp.ValueString);

            TextBox txt = Get<TextBox>(dp, "txtDate");
            // Four digits alone are a year. TypeValue turns to YearOnly, and DateValue becomes
            // NullDateValue.
            txt.Text = "1998";
            Call(dp, "txtDate_Leave", txt, EventArgs.Empty);
            Assert.Equal(1998, dp.YearValue);
            Assert.Equal(CyteNorDateTimePickerEx.ResultValueType.YearOnly, dp.TypeValue);
            Assert.Equal(CyteNorDateTimePickerEx.NullDateValue, dp.DateValue);
            Assert.Equal(2, i32Changes);

            dp.MinYearValue = 1900;
            // A year below MinYearValue is refused, and ValueString reads null.
            dp.ValueString = "1850";
            Assert.Null(dp.ValueString);

            // 31 February 2000 is impossible: the box is cleared and the change count reaches
            // three.
            dp.ValueString = "31022000";
            Assert.Equal("", txt.Text);
            Assert.Equal(3, i32Changes);

            // A six-digit date in the current year stays in this century.
            dp.ValueString = "0101" + (DateTime.Now.Year % 100).ToString("00");
            Assert.Equal(new DateTime(DateTime.Now.Year, 1, 1), dp.DateValue);
        }

        /// <summary>
        /// Mono's DataGridViewTextBoxCell puts its own text box in place of the cell's editor
        /// when editing starts, so the editors are driven here as the grid drives them.
        /// </summary>
        private static DataGridView Grid(DataGridView pGrid, DataGridViewColumn pColumn)
        {
            pGrid.Columns.Add(pColumn);
            // One row is added so that cell [0, 0] exists as the current cell for the editing
            // control.
            pGrid.Rows.Add();
            pGrid.CurrentCell = pGrid[0, 0];
            return pGrid;
        }

        [Fact]
        public void GridDateColumnEditsThroughTheDatePicker()
        {
            DataGridView grid = Grid(Host(new DataGridView()), new DataGridViewDateColumn());
            // The cells name the date-picker control as their EditType. The test then builds that
            // control itself and attaches the grid.
            Assert.Equal(typeof(DataGridViewDatePickerEditingControl), grid[0, 0].EditType);
            DataGridViewDatePickerEditingControl ctl = new DataGridViewDatePickerEditingControl();
            ctl.EditingControlDataGridView = grid;
            // Inside a grid the calendar button is hidden.
            Assert.False(ctl.ButtonVisible);
            // 1/2/2003 is 1 February 2003 in French order, and it comes back zero-padded.
            ctl.EditingControlFormattedValue = "1/2/2003";
            Assert.Equal("01/02/2003", ctl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting));

            // The changed flag is reset by hand, so the typed text alone must set it again.
            ctl.EditingControlValueChanged = false;
            Get<TextBox>(ctl, "txtDate").Text = "12/03/2024";
            Assert.True(ctl.EditingControlValueChanged);
            Assert.Equal("12/03/2024", ctl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Commit));
            // The column accepts only its own kind of cell as template: a plain text-box cell
            // throws InvalidCastException.
            Assert.Throws<InvalidCastException>(() => new DataGridViewDateColumn().CellTemplate = new DataGridViewTextBoxCell());
        }

        [Fact]
        public void GridTextBoxWithButtonColumnSearchesAndValidates()
        {
            DataGridViewTextBoxWithButtonColumn col = new DataGridViewTextBoxWithButtonColumn();
            int i32Searches = 0;
            string strSeen = null;
            // The search gets the typed text. It returns a code, here 44, with the display text
            // through the out parameter. Validation accepts values starting with 44.
            col.OnSearch += (string pStrValue, out string pStrOutput) => { i32Searches++; strSeen = pStrValue; pStrOutput = "44000 NANTES"; return 44; };
            col.OnValidate += pStrValue => pStrValue.StartsWith("44");
            DataGridView grid = Grid(Host(new DataGridView()), col);
            DataGridViewTextBoxWithButtonEditingControl ctl = new DataGridViewTextBoxWithButtonEditingControl();
            ctl.EditingControlDataGridView = grid;
            // Row 0 is the row whose cell receives the code the search returns.
            ctl.EditingControlRowIndex = 0;
            ctl.PrepareEditingControlForEdit(true);
            TextBox txt = Get<TextBox>(ctl, "textBoxControl");

            txt.Text = "nan";
            // The click handler is given a null sender. The search output becomes the formatted
            // value, its code goes into the cell Tag, and the control reports a change.
            Call(ctl, "ButtonControl_Click", null, EventArgs.Empty);
            Assert.Equal("nan", strSeen);
            Assert.Equal("44000 NANTES", ctl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Commit));
            Assert.Equal(44, grid[0, 0].Tag);
            Assert.True(ctl.EditingControlValueChanged);

            // Enter validates: a refused value opens the search, an accepted one does not.
            txt.Text = "75";
            Call(ctl, "textBoxControl_KeyDown", txt, new KeyEventArgs(Keys.Return));
            Assert.Equal(2, i32Searches);
            Assert.Equal("75", strSeen);
            // 75 failed the 44 prefix check and opened the search a second time. 44100 passes, so
            // the count stays at 2.
            txt.Text = "44100";
            Call(ctl, "textBoxControl_KeyDown", txt, new KeyEventArgs(Keys.Return));
            Assert.Equal(2, i32Searches);
        }

        [Fact]
        public void GridSearchButtonTakesTheEditedCellsColumnWhenTheWholeRowIsSelected()
        {
            DataGridViewTextBoxWithButtonColumn col = new DataGridViewTextBoxWithButtonColumn();
            int i32Searches = 0;
            col.OnSearch += (string pStrValue, out string pStrOutput) => { i32Searches++; pStrOutput = "44000 NANTES"; return 44; };
            col.OnValidate += pStrValue => pStrValue.StartsWith("44");
            GDataGridView grid = Host(new GDataGridView());
            // A plain text column comes first, so the button column is index 1 and the current
            // cell is [1, 0].
            grid.Columns.Add(new DataGridViewTextBoxColumn());
            Grid(grid, col).CurrentCell = grid[1, 0];
            DataGridViewTextBoxWithButtonEditingControl ctl = new DataGridViewTextBoxWithButtonEditingControl();
            ctl.EditingControlDataGridView = grid;
            ctl.EditingControlRowIndex = 0;
            ctl.PrepareEditingControlForEdit(true);

            Call(ctl, "ButtonControl_Click", null, EventArgs.Empty);
            // The code lands in the Tag of column 1, the edited cell, not in column 0.
            Assert.Equal(44, grid[1, 0].Tag);
            TextBox txt = Get<TextBox>(ctl, "textBoxControl");
            txt.Text = "75";
            // Tab validates like Enter: the refused 75 opens the search a second time.
            Call(ctl, "textBoxControl_KeyDown", txt, new KeyEventArgs(Keys.Tab));
            Assert.Equal(2, i32Searches);
        }
    }
}
