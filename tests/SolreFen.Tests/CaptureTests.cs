/*
 * Checks the capture buttons on the live reading grids: what each capture mode stores in the
 * current cell, and how the cursor moves down a run and then on to the next one. It also checks
 * capture on the unit under test's grid, alone and together with the standard's.
 */
using System.Windows.Forms;
using Xunit;

namespace SolreFen.Tests
{
    public class CaptureTests
    {
        [Fact]
        public void CaptureStoresWhatTheModeAsksAndStepsDownThenOnToTheNextRun()
        {
            using (Gui gui = new Gui(false))
            {
                DataGridView grid = gui.Get<DataGridView>("dataGridView_liveReading");
                // With 4 points per run, captures at rows 0, 1, 2 and 3 of Run 1 leave the current
                // cell on row 0 of Run 2.
                gui.Get<TrackBar>("trackBar_dataPoints").Value = 4;
                gui.Get<TextBox>("textBox_meterReadingEngingeeringUnits").Text = "50 lbs";
                gui.Get<TextBox>("textBox_direcMeterReading").Text = "0.50000";
                gui.LiveReading();
                grid.CurrentCell = grid[1, 0];

                gui.Click("button_captureData");
                // Mode 0 stores the engineering text with a trailing space, mode 1 the direct
                // reading, and mode 2 both joined by a slash.
                Assert.Equal("50 lbs ", grid[1, 0].Value);
                gui.Get<ComboBox>("comboBox_captureMode").SelectedIndex = 1;
                gui.Click("button_captureData");
                Assert.Equal("0.50000 ", grid[1, 1].Value);
                gui.Get<ComboBox>("comboBox_captureMode").SelectedIndex = 2;
                gui.Click("button_captureData");
                Assert.Equal("50 lbs / 0.50000", grid[1, 2].Value);
                gui.Get<ComboBox>("comboBox_captureMode").SelectedIndex = 0;
                gui.Click("button_captureData");
                Assert.Equal(grid[2, 0], grid.CurrentCell);

                // Space and PageDown on the tab control, then Recapture, are expected to put the
                // same reading into rows 0 to 2 of Run 2.
                gui.KeyUp("tabControl", Keys.Space);
                gui.KeyUp("tabControl", Keys.PageDown);
                gui.Menu("recaptureSelectedPointToolStripMenuItem");
                Assert.Equal(new object[] { "50 lbs ", "50 lbs ", "50 lbs " }, new[] { grid[2, 0].Value, grid[2, 1].Value, grid[2, 2].Value });

                // Row 3 of Run 3 is the last point of the last run, so capturing there also brings
                // up the message that no points are left.
                grid.CurrentCell = grid[3, 3];
                gui.Click("button_captureData");
                Assert.Equal("50 lbs ", grid[3, 3].Value);
                Assert.Contains("No more points to be captured.", gui.Boxes);
                grid.ClearSelection();
                int before = gui.Boxes.Count;
                // With no cell selected, Space is expected to add exactly one message.
                gui.KeyUp("tabControl", Keys.Space);
                Assert.Equal(before + 1, gui.Boxes.Count);
            }
        }

        [Fact]
        public void TheUnitUnderTestCapturesAloneOrWithTheStandard()
        {
            using (Gui gui = new Gui(false))
            {
                DataGridView grid = gui.Get<DataGridView>("dataGridView_liveReading");
                DataGridView grid2 = gui.Get<DataGridView>("dataGridView_liveReading2");
                gui.Get<TextBox>("textBox_meterReadingEngingeeringUnits").Text = "50 lbs";
                gui.Get<TextBox>("textBox_meterReadingEngingeeringUnits2").Text = "49 lbs";
                gui.Get<TextBox>("textBox_direcMeterReading2").Text = "0.49000";
                gui.LiveReading();
                grid.CurrentCell = grid[1, 0];
                grid2.CurrentCell = grid2[1, 0];

                gui.Get<ComboBox>("comboBox_captureMode2").SelectedIndex = 2;
                gui.Click("button_captureData2");
                Assert.Equal("49 lbs / 0.49000", grid2[1, 0].Value);
                Assert.Null(grid[1, 0].Value);

                // Capture Both stores into both grids, moving the unit under test's grid on from
                // row 1 to row 2.
                gui.Click("button_captureBoth");
                Assert.Equal("50 lbs ", grid[1, 0].Value);
                Assert.Equal("49 lbs / 0.49000", grid2[1, 1].Value);
                Assert.Equal(grid2[1, 2], grid2.CurrentCell);
            }
        }
    }
}
