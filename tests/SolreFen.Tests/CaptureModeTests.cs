/*
 * Drives the main form through a Gui wrapper to check the capture-mode panel. It covers which load
 * and stability controls each mode enables, how Define Loads and Clear Loads fill and empty the
 * shared MainForm.loads list, how the stability boxes validate, an automatic capture against two
 * Meter objects, and the help and About entries. The Mode helper is the only way these tests
 * change mode, and Gui.Pump follows each click before anything is asserted.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SolreFen.Tests
{
    public class CaptureModeTests
    {
        /// <summary>
        /// These are the controls expected to be disabled in Manual and enabled in both other
        /// modes; a control added to that panel is only checked if it is listed here.
        /// </summary>
        private static readonly string[] ModeControls = { "linkLabel_nextLoad", "linkLabel_loads", "linkLabel_captureConditions", "linkLabel_conditionsHelp", "linkLabel_captureModesPdf", "label_nextLoadValue", "label_loadsSource", "label_loadsHint", "label_loadTolerance",
                                                          "textBox_initThreshold", "textBox_stabilityRange", "textBox_stabilityWindow", "textBox_loadTolerance", "comboBox_rangeType", "button_defineLoads", "button_clearLoads", "pictureBox_captureMode" };

        private static void Mode(Gui gui, string text)
        {
            gui.LiveReading();
            // Single throws unless exactly one radio button in groupBox_captureMode has this text,
            // so a renamed mode fails here instead of clicking nothing.
            gui.Form.Controls.Find("groupBox_captureMode", true)[0].Controls.OfType<RadioButton>().Single(r => r.Text == text).PerformClick();
            Gui.Pump(50);
        }

        [Fact]
        public void ModesEnableTheLoadAndConditionControlsWhicheverModeTheyComeFrom()
        {
            using (Gui gui = new Gui(false))
            {
                Assert.All(ModeControls, n => Assert.False(gui.Get<Control>(n).Enabled, n));
                // Each pair goes from an enabled mode to a second mode, and every pass ends in
                // Manual, so each path starts from the disabled state. The three pairs cover
                // leaving each enabled mode for Manual and switching between the two enabled
                // modes.
                foreach (string[] path in new[] { new[] { "Semi-Automatic", "Manual" }, new[] { "Automatic", "Manual" }, new[] { "Semi-Automatic", "Automatic" } })
                {
                    Mode(gui, path[0]);
                    Assert.All(ModeControls, n => Assert.True(gui.Get<Control>(n).Enabled, path[0] + " " + n));
                    Mode(gui, path[1]);
                    Assert.All(ModeControls, n => Assert.Equal(path[1] != "Manual", gui.Get<Control>(n).Enabled));
                    Mode(gui, "Manual");
                }
            }
        }

        [Fact]
        public void DefineLoadsTakesTheNonZeroLoadsAndClearForgetsThem()
        {
            using (Gui gui = new Gui(false))
            {
                DataGridView grid = gui.Get<DataGridView>("dataGridView_liveReading");
                DataGridView grid2 = gui.Get<DataGridView>("dataGridView_liveReading2");
                Mode(gui, "Semi-Automatic");
                gui.Click("button_defineLoads");
                Assert.Equal("There are no applicable loads in the grid.", gui.Boxes.Last());

                gui.Get<TextBox>("textBox_maxCapacity").Text = "1000";
                gui.Click("button_fillLoads");
                // A reading in Run 1 row 0 makes Define Loads start at Run 2, so the current cell
                // of both grids is expected on column 2, row 0.
                grid[1, 0].Value = "0 lbs ";
                gui.Click("button_defineLoads");
                Assert.Equal("100", gui.Get<Label>("label_nextLoadValue").Text);
                // Worked example: Fill Loads with 1000 gives 0, 100 … 1000, 400, 0 in the load
                // column. The two zero rows are dropped, leaving eleven loads with 100 first,
                // which is what label_nextLoadValue shows.
                Assert.Equal(new[] { 100.0, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 400 }, SolreFen.MainForm.loads);
                Assert.Equal(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value), grid2.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(grid[2, 0], grid.CurrentCell);
                Assert.Equal(grid2[2, 0], grid2.CurrentCell);

                gui.Click("button_clearLoads");
                Assert.Equal("No more loads.", gui.Get<Label>("label_nextLoadValue").Text);
                // MainForm.loads is read through the type, so one list is shared by every form
                // instance.
                Assert.Empty(SolreFen.MainForm.loads);

                // With Run 1 already holding a reading, readings in Run 2 and Run 3 leave no free
                // run of the three, so Define Loads refuses.
                grid[2, 0].Value = "1";
                grid[3, 0].Value = "1";
                gui.Click("button_defineLoads");
                Assert.Equal("Acquired data has exceeded amount of runs selected.", gui.Boxes.Last());

                // Emptying Run 3 frees a run again, so the check reached next is the text in the
                // load column at row index 2, which the message counts from one as row 3.
                grid[3, 0].Value = null;
                grid[0, 2].Value = "heavy";
                gui.Click("button_defineLoads");
                Assert.Equal("The load in row 3 is not a number.", gui.Boxes.Last());
            }
        }

        [Fact]
        public void StabilityInputsRefuseTextAndStoreNumbers()
        {
            using (Gui gui = new Gui(false))
            {
                Mode(gui, "Semi-Automatic");
                // Each pass resets all three boxes to valid values and spoils only one. The
                // expected message is the same for every box.
                foreach (string box in new[] { "textBox_initThreshold", "textBox_stabilityRange", "textBox_stabilityWindow" })
                {
                    gui.Get<TextBox>("textBox_initThreshold").Text = "1";
                    gui.Get<TextBox>("textBox_stabilityRange").Text = "0.5";
                    gui.Get<TextBox>("textBox_stabilityWindow").Text = "1";
                    gui.Get<TextBox>(box).Text = "steady";
                    // Counting the messages first lets Single prove that this ValidateChildren
                    // call added exactly one.
                    int before = gui.Boxes.Count;
                    Assert.False(gui.Form.ValidateChildren());
                    Assert.Equal("Input for Stability Window invalid. Enter a positive number.", gui.Boxes.Skip(before).Single());
                }
                gui.Get<TextBox>("textBox_initThreshold").Text = "2.5";
                gui.Get<TextBox>("textBox_stabilityWindow").Text = "4";
                Assert.True(gui.Form.ValidateChildren());
                // After valid input, the form's private fields hold the parsed floats: 2.5, the
                // 0.5 left over from the loop, and 4.
                Assert.Equal(new[] { 2.5f, 0.5f, 4f }, new[] { "init_threshold", "stability_range", "stability_window" }.Select(f => (float)gui.Field(f)));
            }
        }

        [Fact]
        public void AutomaticCaptureDefinesLoadsReadsTaresAndCapturesBothMeters()
        {
            using (new Meter("HADI", 20, "104857", 0.5))
            using (new Meter("DSC", 21, "196708", 1.25, 19200))
            using (Gui gui = new Gui())
            {
                ComboBox meters2 = gui.Get<ComboBox>("comboBox_meterSelect2");
                meters2.SelectedIndex = meters2.Items.IndexOf("DSC");
                ComboBox meters = gui.Get<ComboBox>("comboBox_meterSelect");
                meters.SelectedIndex = meters.Items.IndexOf("HADI");
                gui.Get<TextBox>("textBox_maxCapacity").Text = "1000";
                gui.Click("button_fillLoads");
                // Capture mode index 1 stores the direct meter reading alone on each side, which
                // is why the cells below hold 0.00000 and not an engineering value.
                gui.Get<ComboBox>("comboBox_captureMode").SelectedIndex = 1;
                gui.Get<ComboBox>("comboBox_captureMode2").SelectedIndex = 1;
                Mode(gui, "Automatic");
                // The second click follows a 1.5 second pump. After it, the next load is still 100
                // and both serial timers are expected to be running.
                gui.Click("button_autoCapture");
                Gui.Pump(1500);
                gui.Click("button_autoCapture");

                Assert.Equal("100", gui.Get<Label>("label_nextLoadValue").Text);
                Assert.True(((System.Windows.Forms.Timer)gui.Field("timer_readSerial")).Enabled);
                Assert.True(((System.Windows.Forms.Timer)gui.Field("timer_readSerial2")).Enabled);
                DataGridView grid = gui.Get<DataGridView>("dataGridView_liveReading");
                DataGridView grid2 = gui.Get<DataGridView>("dataGridView_liveReading2");
                Assert.Equal("0.00000 ", grid[1, 1].Value);
                Assert.Equal("+0.00000 ", grid2[1, 1].Value);
                Assert.Equal(grid[1, 2], grid.CurrentCell);
                gui.Click("button_holdRead");
                gui.Click("button_holdRead2");
            }
        }

        [Fact]
        public void TheConditionsHelpLinkOpensTheConfusedForm()
        {
            using (Gui gui = new Gui(false))
            {
                Mode(gui, "Semi-Automatic");
                Click(gui, "linkLabel_conditionsHelp");
                // Single also requires that only one Confused form is open, so the form is closed
                // and disposed afterwards to keep that true for later tests.
                Form help = Application.OpenForms.OfType<Confused>().Single();
                Assert.Contains("Stability window", help.Controls[0].Text);
                help.Close();
                help.Dispose();
            }
        }

        /// <summary>
        /// LinkClicked cannot be raised from outside LinkLabel, so this calls the protected
        /// OnLinkClicked through reflection with the label's first link.
        /// </summary>
        private static void Click(Gui gui, string link)
        {
            LinkLabel label = gui.Get<LinkLabel>(link);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
            Gui.Pump(100);
        }

        [Fact]
        public void AboutShowsTheAboutForm()
        {
            using (Gui gui = new Gui(false))
            {
                MenuItem about = (MenuItem)gui.Field("menuItem_aboutSyrevia");
                about.PerformClick();
                Assert.Equal("About", gui.Boxes.Last());
            }
        }
    }
}
