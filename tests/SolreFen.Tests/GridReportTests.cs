/*
 * Checks how the trackbars resize the live and report grids, asking before rows or runs that hold
 * data are dropped. It also covers Fill Loads and the Clear buttons, the select, copy and clear
 * menus, Send to Report, and the export and grid-writing buttons that go through the Excel interop
 * classes. FillRuns puts known values into both live grids, so the report and export tests can
 * trace each cell into the text that Gui.Save gives back.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolreFen.Tests
{
    public class GridReportTests
    {
        /// <summary>
        /// These are the three grids the points trackbar resizes together; the load and clear tests
        /// use only the first two.
        /// </summary>
        private static readonly string[] Grids = { "dataGridView_liveReading", "dataGridView_liveReading2", "dataGridView_TensionReport" };

        [Fact]
        public void PointsTrackbarWarnsBeforeLosingRowsAndCancelRestores()
        {
            using (Gui gui = new Gui(false))
            {
                Gui.Pump(1200);
                DataGridView grid = gui.Get<DataGridView>("dataGridView_liveReading");
                // Row 12 is the last of the default 13 rows, so cutting to 10 points would drop
                // this reading and has to ask first.
                grid[1, 12].Value = "5 lbs ";
                gui.Answer("loss of data", "Cancel");
                gui.Drag("trackBar_dataPoints", 10);
                Assert.Contains("Changing the number of desired points per run will cause loss of data. Continue?", gui.Boxes);
                Assert.Equal(13, gui.Get<TrackBar>("trackBar_dataPoints").Value);
                Assert.All(Grids, g => Assert.Equal(13, gui.Get<DataGridView>(g).Rows.Count));

                gui.Answer("loss of data", "OK");
                gui.Drag("trackBar_dataPoints", 10);
                Assert.All(Grids, g => Assert.Equal(10, gui.Get<DataGridView>(g).Rows.Count));
                gui.Drag("trackBar_dataPoints", 12);
                Assert.All(Grids, g => Assert.Equal(12, gui.Get<DataGridView>(g).Rows.Count));

                // Data held only by the unit under test's grid or the tension report warns too.
                Gui.Pump(1200);
                // Skip(1) leaves the second live grid and the tension report. Row index 11 is the
                // last row at 12 points, and each cell is cleared after its check so the next grid
                // is tested alone.
                foreach (string g in Grids.Skip(1))
                {
                    gui.Get<DataGridView>(g)[0, 11].Value = "5 lbs ";
                    gui.Answer("loss of data", "Cancel");
                    gui.Drag("trackBar_dataPoints", 10);
                    Assert.Equal(12, gui.Get<DataGridView>(g).Rows.Count);
                    gui.Get<DataGridView>(g)[0, 11].Value = null;
                }
            }
        }

        [Fact]
        public void RunsTrackbarWarnsBeforeLosingRunsAndCancelRestores()
        {
            using (Gui gui = new Gui(false))
            {
                Gui.Pump(1200);
                DataGridView grid = gui.Get<DataGridView>("dataGridView_liveReading");
                DataGridView grid2 = gui.Get<DataGridView>("dataGridView_liveReading2");
                // Even an empty string in Run 3 is expected to trigger the prompt. After Cancel,
                // the grid still has 4 columns: Load plus one per run.
                grid[3, 0].Value = "";
                gui.Answer("loss of data", "Cancel");
                gui.Drag("trackBar_numberRuns", 2);
                Assert.Contains("Changing the number of runs will result in loss of data. Continue?", gui.Boxes);
                Assert.Equal(3, gui.Get<TrackBar>("trackBar_numberRuns").Value);
                Assert.Equal(4, grid.ColumnCount);

                gui.Answer("loss of data", "OK");
                gui.Drag("trackBar_numberRuns", 2);
                // Both live grids follow the run count, so 2 runs give 3 columns.
                Assert.Equal(3, grid.ColumnCount);
                Assert.Equal(3, grid2.ColumnCount);
                gui.Drag("trackBar_numberRuns", 4);
                Assert.Equal(new[] { "Load", "Run 1", "Run 2", "Run 3", "Run 4" }, grid2.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));

                Gui.Pump(1200);
                // Column 4 is Run 4 of the unit under test's grid, so a reading held there alone
                // still blocks the cut to 3 runs when the answer is Cancel.
                grid2[4, 0].Value = "5 lbs ";
                gui.Answer("loss of data", "Cancel");
                gui.Drag("trackBar_numberRuns", 3);
                Assert.Equal(5, grid2.ColumnCount);
            }
        }

        [Fact]
        public void FillLoadsFromTheMaxCapacityAndClearBothGrids()
        {
            using (Gui gui = new Gui(false))
            {
                DataGridView grid = gui.Get<DataGridView>("dataGridView_liveReading");
                gui.Get<TextBox>("textBox_maxCapacity").Text = "heavy";
                gui.Click("button_fillLoads");
                Assert.Equal("Please enter a valid integer for Max Capacity.", gui.Boxes.Last());
                gui.Get<TextBox>("textBox_maxCapacity").Text = "1000";
                gui.Click("button_fillLoads");
                // Worked example: a capacity of 1000 gives ten steps of 100 in rows 1 to 10, then
                // 400 in row 11, with an integer 0 at both ends, so the column holds mixed types.
                Assert.Equal(new object[] { 0, 100.0, 200.0, 300.0, 400.0, 500.0, 600.0, 700.0, 800.0, 900.0, 1000.0, 400.0, 0 },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

                gui.Get<DataGridView>("dataGridView_liveReading2")[1, 1].Value = "x";
                gui.Click("button_clearData");
                gui.Click("button_clearData2");
                Assert.All(Grids.Take(2), g => Assert.Equal(13, gui.Get<DataGridView>(g).Rows.Count));
                // Both Clear buttons keep 13 rows but empty the load column and Run 1, including
                // the x set in the second grid.
                Assert.All(Grids.Take(2), g => Assert.True(gui.Get<DataGridView>(g).Rows.Cast<DataGridViewRow>().All(r => r.Cells[0].Value == null && r.Cells[1].Value == null)));
            }
        }

        [Fact]
        public void GridMenusSelectCopyAndClear()
        {
            using (Gui gui = new Gui(false))
            {
                DataGridView grid = gui.Get<DataGridView>("dataGridView_liveReading");
                gui.LiveReading();
                grid[1, 0].Value = "50 lbs ";
                grid[1, 1].Value = "60 lbs ";
                gui.Menu("selectAllToolStripMenuItem");
                Assert.Equal(grid.RowCount * grid.ColumnCount, grid.SelectedCells.Count);
                gui.Menu("copyToolStripMenuItem");
                Assert.Contains("50 lbs ", Clipboard.GetText());
                grid.ClearSelection();
                // Clear Selected empties only the selected cell, leaving an empty string rather
                // than null.
                grid[1, 0].Selected = true;
                gui.Menu("clearSelectedToolStripMenuItem");
                Assert.Equal("", grid[1, 0].Value);
                Assert.Equal("60 lbs ", grid[1, 1].Value);

                foreach (string[] menu in new[] { new[] { "dataGridView_CompressionReport", "selectAllCompressionToolStripMenuItem", "copyCompressionToolStripMenuItem" },
                                                  new[] { "dataGridView_TensionReport", "selectAllTensionToolStripMenuItem", "copyTensionToolStripMenuItem" } })
                {
                    DataGridView report = gui.Get<DataGridView>(menu[0]);
                    // One column and one row are added so each report has a cell whose text can be
                    // found on the clipboard.
                    report.Columns.Add("c", "c");
                    report.Rows.Add();
                    report[0, 0].Value = menu[0];
                    gui.Menu(menu[1]);
                    Assert.Equal(report.RowCount * report.ColumnCount, report.SelectedCells.Count);
                    gui.Menu(menu[2]);
                    Assert.Contains(menu[0], Clipboard.GetText());
                }
            }
        }

        /// <summary>
        /// Sets 4 points per run and fills every run. For run r and row n, the standard's grid gets
        /// r*100+n lbs and the unit under test's grid gets r*100+n+1 kg, so Run 2 row 3 holds 203
        /// lbs and 204 kg.
        /// </summary>
        private static void FillRuns(Gui gui)
        {
            DataGridView grid = gui.Get<DataGridView>("dataGridView_liveReading");
            DataGridView grid2 = gui.Get<DataGridView>("dataGridView_liveReading2");
            gui.Get<TrackBar>("trackBar_dataPoints").Value = 4;
            for (int run = 1; run < grid.ColumnCount; run++)
            {
                for (int row = 0; row < 4; row++)
                {
                    grid[run, row].Value = (run * 100 + row) + " lbs ";
                    grid2[run, row].Value = (run * 100 + row + 1) + " kg ";
                }
            }
        }

        [Fact]
        public void SendToReportBuildsTheReportOfTheUnitUnderTestsMode()
        {
            using (Gui gui = new Gui(false))
            {
                FillRuns(gui);
                // Force mode 0 builds the compression report and switches to tab 2. Its columns
                // pair each run's force with the unit reading, so columns 2 and 3 of row 3 hold
                // Run 2's 203 lbs and 204 kg.
                gui.Get<ComboBox>("comboBox_forceMode2").SelectedIndex = 0;
                gui.Click("button_sendReport");
                Assert.Equal(2, gui.Get<TabControl>("tabControl").SelectedIndex);
                DataGridView report = gui.Get<DataGridView>("dataGridView_CompressionReport");
                Assert.Equal(new[] { "Run 1 Force Applied", "Unit Under Test Reading", "Run 2 Force Applied", "Unit Under Test Reading", "Run 3 Force Applied", "Unit Under Test Reading" },
                    report.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(new object[] { "203 lbs ", "204 kg " }, new[] { report[2, 3].Value, report[3, 3].Value });

                gui.Get<ComboBox>("comboBox_forceMode2").SelectedIndex = 1;
                gui.Click("button_sendReport");
                DataGridView tension = gui.Get<DataGridView>("dataGridView_TensionReport");
                Assert.Equal(4, tension.RowCount);
                Assert.Equal(new object[] { "100 lbs ", "101 kg " }, new[] { tension[0, 0].Value, tension[1, 0].Value });
            }
        }

        [Fact]
        public void ExportWritesEachFormatForEitherOrBothReports()
        {
            using (Gui gui = new Gui(false))
            {
                FillRuns(gui);
                gui.Get<ComboBox>("comboBox_forceMode2").SelectedIndex = 0;
                gui.Click("button_sendReport");
                // The tension report is built after cutting to 1 run, so it holds only Run 1 while
                // the compression report keeps three runs.
                gui.Answer("loss of data", "OK");
                gui.Drag("trackBar_numberRuns", 1);
                FillRuns(gui);
                gui.Get<ComboBox>("comboBox_forceMode2").SelectedIndex = 1;
                gui.Click("button_sendReport");
                ListBox format = gui.Get<ListBox>("listBox_exportData");
                CheckBox compression = gui.Get<CheckBox>("checkBox_compression");
                CheckBox tension = gui.Get<CheckBox>("checkBox_Tension");

                // Neither report box is ticked yet, so the export stops with a message.
                format.SelectedItem = "csv";
                gui.Click("button_exportData");
                Assert.Equal("No data to export selected", gui.Boxes.Last());

                compression.Checked = true;
                gui.Get<CheckBox>("checkBox_incColumnHeaders").Checked = true;
                gui.Get<CheckBox>("checkBox_incForceUnits").Checked = true;
                // With force units on, the CSV keeps the unit text, and the stub's SaveAs joins
                // the cells with commas.
                string csv = gui.Save("report.csv", "button_exportData");
                Assert.StartsWith("Run 1 Force Applied,Unit Under Test Reading,Run 2 Force Applied,", csv);
                Assert.Contains("\n100 lbs ,101 kg ,200 lbs ,201 kg ,300 lbs ,301 kg \n", csv);
                Assert.Contains(gui.Boxes, b => b.StartsWith("Exception Occured while releasing object"));

                compression.Checked = false;
                tension.Checked = true;
                gui.Get<CheckBox>("checkBox_incForceUnits").Checked = false;
                // Without force units the cells become bare numbers, and pdf, xls and txt all come
                // out as the same tab-separated text.
                foreach (string extension in new[] { "pdf", "xls", "txt" })
                {
                    format.SelectedItem = extension;
                    Assert.Equal("Run 1 Force Applied\tUnit Under Test Reading\n100\t101\n101\t102\n102\t103\n103\t104\n",
                        gui.Save("tension." + extension, "button_exportData"));
                }

                compression.Checked = true;
                gui.Get<CheckBox>("checkBox_incColumnHeaders").Checked = false;
                // The tension rows are padded to six cells because the stub writes every row out
                // to the widest column used anywhere on the sheet, here the compression report's
                // six.
                string both = gui.Save("both.txt", "button_exportData");
                string[] lines = both.Split('\n');
                // Row 1 is kept for headers, the compression rows follow, then a blank header row and the tension rows.
                Assert.Equal("\t\t\t\t\t", lines[0]);
                Assert.Equal("100\t101\t200\t201\t300\t301", lines[1]);
                Assert.Equal("\t\t\t\t\t", lines[6]);
                Assert.Equal("100\t101\t\t\t\t", lines[7]);
            }
        }

        [Fact]
        public void WriteEachLiveGridToXls()
        {
            using (Gui gui = new Gui(false))
            {
                FillRuns(gui);
                // Each live grid is written with its header row and an empty Load column, since
                // FillRuns sets no loads.
                Assert.StartsWith("Load\tRun 1\tRun 2\tRun 3\n\t100 lbs \t200 lbs \t300 lbs \n", gui.Save("grid1.xls", "button_writeGrid"));
                Assert.StartsWith("Load\tRun 1\tRun 2\tRun 3\n\t101 kg \t201 kg \t301 kg \n", gui.Save("grid2.xls", "button_writeGrid2"));

                // A folder that takes no files: the error is shown and nothing escapes.
                foreach (string button in new[] { "button_writeGrid", "button_writeGrid2" })
                {
                    int before = gui.Boxes.Count;
                    gui.SaveAs = "/proc/grid.xls";
                    gui.Click(button);
                    // Until waits for the SaveAs path to be taken back to null, and only the
                    // messages added since then are searched for the path.
                    Gui.Until(() => gui.SaveAs == null, 10);
                    Gui.Pump(200);
                    Assert.Contains(gui.Boxes.Skip(before), b => b.Contains("/proc/grid.xls"));
                }
            }
        }
    }
}
