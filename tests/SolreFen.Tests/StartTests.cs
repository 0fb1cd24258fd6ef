/*
 * Opens the application's form inside a test harness, then checks the startup notice about missing
 * coefficient files and that both live-reading grids are sized from the two trackbar values.
 */
using System.Windows.Forms;
using Xunit;

namespace SolreFen.Tests
{
    public class StartTests
    {
        [Fact]
        public void OpensWithLiveGridsBuiltFromTheTrackbars()
        {
            using (Gui gui = new Gui())
            {
                Assert.Contains("No load cell coefficient files found. Please use the \"New\" button to create one.", gui.Boxes);
                int points = gui.Get<TrackBar>("trackBar_dataPoints").Value;
                int runs = gui.Get<TrackBar>("trackBar_numberRuns").Value;
                foreach (string name in new[] { "dataGridView_liveReading", "dataGridView_liveReading2" })
                {
                    DataGridView grid = gui.Get<DataGridView>(name);
                    Assert.Equal(points, grid.Rows.Count);
                    // Column 0 holds Load, followed by one column per run, so 3 runs gives 4
                    // columns.
                    Assert.Equal(runs + 1, grid.Columns.Count);
                    Assert.Equal("Load", grid.Columns[0].HeaderText);
                    // Because Load takes index 0, the last run's column sits at index runs.
                    Assert.Equal("Run " + runs, grid.Columns[runs].HeaderText);
                }
            }
        }
    }
}
