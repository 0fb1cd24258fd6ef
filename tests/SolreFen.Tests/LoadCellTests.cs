/*
 * Covers coefficient file editing in both panels, with no meter attached. New clears the boxes to
 * six zeros and unlocks them. Save writes the unit line, then one compression,tension pair per
 * line, through a save dialog that the Gui answers with SaveAs. Edit unlocks a file chosen from
 * the list and Discard restores it. Panel suffixes "" and "2" address the same controls on each
 * side.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolreFen.Tests
{
    public class LoadCellTests
    {
        [Fact]
        public void NewThenSaveWritesTheFileAndListsItInEitherPanel()
        {
            using (Gui gui = new Gui(false))
            {
                foreach (string panel in new[] { "", "2" })
                {
                    TextBox compression = gui.Get<TextBox>("textBox_compressionCoeffs" + panel);
                    TextBox tension = gui.Get<TextBox>("textBox_tensionCoeffs" + panel);
                    gui.Click("button_newLoadCell" + panel);
                    Assert.Equal("0\n0\n0\n0\n0\n0", compression.Text);
                    Assert.True(compression.Enabled && !compression.ReadOnly && tension.Enabled);
                    Assert.True(gui.Get<ComboBox>("comboBox_coeffForceUnits" + panel).Enabled);

                    gui.Get<ComboBox>("comboBox_coeffForceUnits" + panel).SelectedItem = "kg";
                    compression.Text = "1\n2\n0\n0\n0\n0";
                    tension.Text = "3\n4\n0\n0\n0\n0";
                    // The file goes into the Coefficient Files folder, and the test expects its
                    // name, without the extension, to appear in that panel's list afterwards.
                    string file = Path.Combine(gui.Folder, "Load Cells", "Coefficient Files", "new" + panel + ".mhcoeff");
                    gui.SaveAs = file;
                    gui.Click("button_saveCoeffs" + panel);

                    // Line i pairs compression value i with tension value i: 1,3 then 2,4, after
                    // the kg unit line.
                    Assert.Equal("kg\n1,3\n2,4\n0,0\n0,0\n0,0\n0,0\n", File.ReadAllText(file).Replace("\r", ""));
                    Assert.Contains("new" + panel, gui.Get<ComboBox>("comboBox_loadCellSelect" + panel).Items.Cast<string>());
                    // After a save, the boxes and the save button lock again.
                    Assert.False(compression.Enabled);
                    Assert.False(gui.Get<Button>("button_saveCoeffs" + panel).Enabled);
                }

                // Boxes of unequal length: the shorter side of each extra line is left empty.
                gui.Click("button_coeffUpdate");
                // These saves reuse kg, because each panel's unit box keeps it from the first
                // save; they go to the folder root, outside the listed files.
                gui.Get<TextBox>("textBox_compressionCoeffs").Text = "1\n2";
                gui.Get<TextBox>("textBox_tensionCoeffs").Text = "3";
                gui.SaveAs = Path.Combine(gui.Folder, "uneven.mhcoeff");
                gui.Click("button_saveCoeffs");
                gui.Click("button_coeffUpdate2");
                gui.Get<TextBox>("textBox_compressionCoeffs2").Text = "1";
                gui.Get<TextBox>("textBox_tensionCoeffs2").Text = "3\n4";
                gui.SaveAs = Path.Combine(gui.Folder, "uneven2.mhcoeff");
                gui.Click("button_saveCoeffs2");
                // There are only as many lines as the longer box: compression 1,2 with tension 3
                // gives 1,3 then 2, with the tension side left empty.
                Assert.Equal("kg\n1,3\n2,\n", File.ReadAllText(Path.Combine(gui.Folder, "uneven.mhcoeff")).Replace("\r", ""));
                Assert.Equal("kg\n1,3\n,4\n", File.ReadAllText(Path.Combine(gui.Folder, "uneven2.mhcoeff")).Replace("\r", ""));
            }
        }

        [Fact]
        public void ChoosingAFileLoadsItThenEditUnlocksAndDiscardReloads()
        {
            using (Gui gui = new Gui(false, "N\n1,2\n0.5,0.25\n0,0\n0,0\n0,0\n0,0\n"))
            {
                foreach (string panel in new[] { "", "2" })
                {
                    TextBox compression = gui.Get<TextBox>("textBox_compressionCoeffs" + panel);
                    gui.Get<ComboBox>("comboBox_loadCellSelect" + panel).SelectedItem = "cell";
                    Assert.Equal("N", gui.Get<ComboBox>("comboBox_coeffForceUnits" + panel).Text);
                    // A loaded file ends each column with a newline, unlike New's six zeros.
                    Assert.Equal("1\n0.5\n0\n0\n0\n0\n", compression.Text);
                    Assert.Equal("2\n0.25\n0\n0\n0\n0\n", gui.Get<TextBox>("textBox_tensionCoeffs" + panel).Text);
                    Assert.EndsWith("cell.mhcoeff", gui.Get<TextBox>("textBox_coeffFile" + panel).Text);

                    gui.Click("button_coeffUpdate" + panel);
                    Assert.True(compression.Enabled && !compression.ReadOnly);
                    Assert.False(gui.Get<ComboBox>("comboBox_loadCellSelect" + panel).Enabled);
                    compression.Text = "9\n9";
                    gui.Click("button_discardCoeffs" + panel);
                    Assert.False(compression.Enabled);
                    // Discard reloads the file from disk, so the typed 9,9 is gone.
                    Assert.Equal("1\n0.5\n0\n0\n0\n0\n", compression.Text);
                }
            }
        }

        [Fact]
        public void SaveWithoutAUnitSaysSoAndWritesNothing()
        {
            using (Gui gui = new Gui(false))
            {
                gui.Click("button_newLoadCell");
                // New leaves the unit box empty, so Save stops with a message box and writes no
                // file.
                gui.Click("button_saveCoeffs");
                Assert.Equal("Force units not specified for coefficients.", gui.Boxes.Last());
                Assert.Empty(Directory.GetFiles(Path.Combine(gui.Folder, "Load Cells", "Coefficient Files")));
            }
        }

        [Fact]
        public void LiveReadingPadsEachCoefficientSetToSix()
        {
            using (Gui gui = new Gui(false))
            {
                gui.Click("button_newLoadCell");
                gui.Get<TextBox>("textBox_compressionCoeffs").Text = "1\n2";
                gui.Get<TextBox>("textBox_tensionCoeffs").Text = "1\n2\n3\n4\n5\n6\n7";
                gui.LiveReading();
                // These are taken in on the tab change: two compression values are padded with "0"
                // to six and seven tension values are cut to six, while panel 2, untouched, still
                // holds six.
                Assert.Equal(new[] { "1", "2", "0", "0", "0", "0" }, (string[])gui.Field("compression_Coeffs"));
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, (string[])gui.Field("tension_Coeffs"));
                Assert.Equal(6, ((string[])gui.Field("compression_Coeffs2")).Length);
            }
        }
    }
}
