/*
 * Tests the town lookup control, the search text box and the search form. Each control is built
 * over an in-memory DataTable and checked through its public properties and its private combo
 * boxes and buttons. The town lookup reads its rows from a cFakeProxy in place of
 * ILocationDataSource. The proxy's handler stores each call's arguments in _args before returning
 * the table, so tests can check the filters the control built.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CyteNor.Common.Data;
using CyteNor.Common.Windows.BAL;
using CyteNor.Common.Windows.Controls;
using CyteNor.Common.Windows.Forms;
using Xunit;

namespace CyteNor.Tests.Windows
{
    public class cLookupTests : cWinTest
    {
        /// <summary>
        /// Holds the arguments of the last location-source call. A test sets it to null to prove
        /// that no lookup is made.
        /// </summary>
        private object[] _args;

        /// <summary>
        /// Town lookup over a location source that answers with the given rows (zip code, name,
        /// INSEE code, SAGES code, mortgages office).
        /// </summary>
        private KnowledgeCodePostalCommuneSelect NewTownSelect(params string[] pStrRows)
        {
            DataTable table = new DataTable();
            // The column order is zip code, name, INSEE code, SAGES code and office. Row strings
            // must give their cells in that order.
            foreach (string strColumn in new[] { "cp", "nom", "insee", "sages", "bureau" }) table.Columns.Add(strColumn);
            // Each row is split on '|': "44000|Nantes|44109|44P|Nantes 2 bureau" fills all five
            // cells, and an empty segment gives an empty cell.
            foreach (string strRow in pStrRows) table.Rows.Add(strRow.Split('|'));
            KnowledgeCodePostalCommuneSelect sel = Host(new KnowledgeCodePostalCommuneSelect());
            sel.NameTextAutoDropDown = false;
            // Whatever method the control calls, the handler returns the same table, so the
            // lookup's result depends only on the rows given.
            sel.LocationDataSource = cFakeProxy<ILocationDataSource>.Create((m, a) => { _args = a; return table; });
            return sel;
        }

        [Fact]
        public void TownLookupFillsCodeAndNameFromTheSource()
        {
            KnowledgeCodePostalCommuneSelect sel = NewTownSelect("44000|Nantes|44109|44P|Nantes 2 bureau");
            int i32Selections = 0;
            sel.SelectionChange += delegate { i32Selections++; };

            sel.LookForCodeName(" 44000 ", null);
            // The code arrives trimmed, as "44000", with BEGINSWITH. The absent name arrives as
            // null with CONTAINS, followed by a final true.
            Assert.Equal(new object[] { FieldSelectionFilter.BEGINSWITH, "44000", FieldSelectionFilter.CONTAINS, null, true }, _args);
            Assert.Equal("44000", sel.CodeText);
            Assert.Equal("Nantes", sel.NameText);
            // The office text "Nantes 2 bureau" is split into the upper-cased name NANTES and the
            // number 2.
            Assert.Equal("NANTES", sel.SelectedCommune.strMortgagesOfficeName);
            Assert.Equal("2", sel.SelectedCommune.strMortgagesOfficeNumber);
            // A single matching row is selected at once and raises SelectionChange once.
            Assert.Equal(1, i32Selections);
        }

        [Fact]
        public void TownLookupRules()
        {
            KnowledgeCodePostalCommuneSelect sel = NewTownSelect("44600|Saint-Nazaire|44184||", "44500|Saint-Étienne|44150||");
            // The name is upper-cased and accents become the one-character wildcard.
            sel.LookForCodeName(null, " saint-é");
            // " saint-é" is trimmed and upper-cased, and "É" becomes "_", giving "SAINT-_".
            Assert.Equal("SAINT-_", _args[3]);
            // With two matching rows nothing is selected, and both names are offered in the name
            // list.
            Assert.Null(sel.SelectedCommune);
            Assert.Equal(2, Get<ComboBox>(sel, "cmbName").Items.Count);

            // Nothing found: reported, and the boxes are emptied on request.
            sel = NewTownSelect();
            sel.UnknownZipCodeCityMessage = "";
            sel.EmptyCodeAndNameIfNoResult = true;
            int i32Unknown = 0;
            sel.UnknownCodeName += delegate { i32Unknown++; };
            sel.CodeText = "99999";
            // The empty table raises UnknownCodeName once. Because EmptyCodeAndNameIfNoResult is
            // set, the code box is cleared.
            sel.LookForCodeName(sel.CodeText, null);
            Assert.Equal(1, i32Unknown);
            Assert.Equal("", sel.CodeText);

            // Blank input and foreign towns make no lookup.
            _args = null;
            // A blank code leaves _args null, so the source is never queried.
            sel.LookForCodeName("  ", null);
            sel.ForeignCountry = true;
            sel.NameText = " Genève ";
            // For a foreign country the name is taken as typed, only trimmed, without asking the
            // source.
            sel.LookForCodeName(null, sel.NameText);
            Assert.Null(_args);
            Assert.Equal("Genève", sel.SelectedCommune.strName);
        }

        [Fact]
        public void SearchTextBoxFindsByCodeOrByValue()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Code"); table.Columns.Add("Valeur"); table.Columns.Add("Autre");
            table.Rows.Add("A1", "Alpha", "x1"); table.Rows.Add("A2", "Alphabet", "x2"); table.Rows.Add("B1", "Beta", "y1");
            SearchTextBox box = Host(new SearchTextBox());
            box.DataSource = table; box.CodeMember = "Code"; box.ValueMember = "Valeur"; box.CustomMember = "Autre";
            box.CustomValueChanged += delegate { };
            ComboBox cmb = Get<ComboBox>(box, "_ValueComboBox");

            // An exact code fills the value and the custom column from the same row.
            box.Code_Text = "B1";
            Assert.Equal("Beta", box.Value_Text);
            Assert.Equal("y1", box.CustomValue_Text);

            // "A" is only a prefix: both A rows are offered, and no single row is chosen, so the
            // custom value is null.
            box.Code_Text = "A";
            Assert.Equal(new object[] { "Alpha", "Alphabet" }, cmb.Items.Cast<object>());
            Assert.Null(box.CustomValue_Text);

            // A value fragment matches inside names, so "bet" offers Alphabet and Beta and clears
            // the code.
            box.Value_Text = "bet";
            Assert.Equal(2, cmb.Items.Count);
            Assert.Equal("", box.Code_Text);
            // An exact value is matched regardless of case, and it is rewritten to the row's own
            // spelling.
            box.Value_Text = "BETA";
            Assert.Equal("B1", box.Code_Text);
            Assert.Equal("Beta", box.Value_Text);

            // A quote, a bracket and a star are escaped in the filter.
            box.Code_Text = "O'B";
            // Each of these codes matches nothing. The special characters are taken literally, so
            // neither throws nor acts as a wildcard.
            Assert.Equal(0, cmb.Items.Count);
            box.Code_Text = "A[*";
            Assert.Equal(0, cmb.Items.Count);
        }

        /// <summary>
        /// Fills both the table and the grid with two towns after the base load, so the form's
        /// colouring and choice logic have rows to act on.
        /// </summary>
        private class cTownSearch : SearchForm
        {
            protected override void loadData()
            {
                base.loadData();
                _dataTable = new DataTable();
                _dataTable.Columns.Add("Nom");
                _dataTable.Rows.Add("Nantes"); _dataTable.Rows.Add("Rezé");
                _dataGrid.Columns.Add("Nom", "Nom");
                foreach (DataRow row in _dataTable.Rows) _dataGrid.Rows.Add(row[0]);
            }
        }

        [Fact]
        public void SearchFormLoadsRowsAndReturnsTheChoice()
        {
            cTownSearch frm = new cTownSearch();
            frm.Show();
            // After a load the stop button is shown, the progress bar reads 100, and rows
            // alternate colours starting with the alternate colour at row 0.
            Get<Button>(frm, "_btnLoadData").PerformClick();
            Assert.True(Get<Button>(frm, "_btnStopQuery").Visible);
            Assert.Equal(100, Get<ProgressBar>(frm, "_dataLoadProgressBar").Value);
            Assert.Equal(cControlsManager.AlternateRowColor, frm._dataGrid.Rows[0].DefaultCellStyle.BackColor);
            Assert.Equal(SystemColors.Window, frm._dataGrid.Rows[1].DefaultCellStyle.BackColor);

            // Calls the private handler as a double-click on column 0, row 1. This accepts the
            // form with OK and hides the progress bar.
            Call(frm, "_dataGrid_CellDoubleClick", frm._dataGrid, new DataGridViewCellEventArgs(0, 1));
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.False(Get<ProgressBar>(frm, "_dataLoadProgressBar").Visible);

            // A fresh form checks that Cancel sets DialogResult.Cancel.
            frm = new cTownSearch();
            frm.Show();
            Get<Button>(frm, "_btCancel").PerformClick();
            Assert.Equal(DialogResult.Cancel, frm.DialogResult);
        }
    }
}
