/*
 * Checks meter discovery, meter selection, port checks and the hidden reset keys against Meter
 * processes on /dev/ttyUSB20 to 22, each family at its own baud. By default Gui waits for
 * discovery, whose scan timer must stop before any assertion. Its answerer closes the Devices
 * FOUND summary and every other box with its last button and records their texts in Boxes, which
 * many asserts read through Last. Items flattens a combo box's entries to strings. Choose picks a
 * family by its list text, then pumps so the selection handlers run.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolreFen.Tests
{
    public class MeterTests
    {
        private static string[] Items(Gui gui, string name)
        {
            return gui.Get<ComboBox>(name).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        private static void Choose(Gui gui, string panel, string family)
        {
            ComboBox meters = gui.Get<ComboBox>("comboBox_meterSelect" + panel);
            // IndexOf gives -1 for a family that is not listed, which clears the selection instead
            // of choosing another meter.
            meters.SelectedIndex = meters.Items.IndexOf(family);
            Gui.Pump(50);
        }

        [Fact]
        public void DiscoveryFindsEveryFamilyWithItsSerialAndBaudInBothPanels()
        {
            using (new Meter("HADI", 20, "104857", 0.5))
            using (new Meter("DSC", 21, "196708", 1.25, 19200))
            using (new Meter("M4215", 22, "555123", -0.75, 38400))
            using (Gui gui = new Gui())
            {
                foreach (string panel in new[] { "", "2" })
                {
                    // The four lists in a panel are parallel, with one shared index per found
                    // meter, which Found relies on.
                    string[] types = Items(gui, "comboBox_meterSelect" + panel);
                    string[] ports = Items(gui, "comboBox_comPort" + panel);
                    string[] bauds = Items(gui, "comboBox_baudRate" + panel);
                    string[] serials = Items(gui, "comboBox_meterSerial" + panel);
                    Assert.Equal(new[] { "/dev/ttyUSB21", "19200", "#196708" }, Found(types, ports, bauds, serials, "DSC"));
                    Assert.Equal(new[] { "/dev/ttyUSB20", "9600", "#104857" }, Found(types, ports, bauds, serials, "HADI"));
                    // The M4215 serial entry carries the text Load A after the number, while the
                    // other families show only the number.
                    Assert.Equal(new[] { "/dev/ttyUSB22", "38400", "#555123 Load A" }, Found(types, ports, bauds, serials, "M4215"));
                }
            }
        }

        private static string[] Found(string[] types, string[] ports, string[] bauds, string[] serials, string family)
        {
            // A family missing from types gives -1, and the array reads then throw
            // IndexOutOfRangeException.
            int i = Array.IndexOf(types, family);
            return new[] { ports[i], bauds[i], serials[i] };
        }

        [Fact]
        public void RefreshScansAgainAndNamesTheFoundMeters()
        {
            using (new Meter("HADI", 20, "104857", 0.5))
            using (new Meter("DSC", 21, "196708", 1.25, 19200))
            using (Gui gui = new Gui())
            {
                // Single fails if the startup scan showed the summary more than once or not at
                // all.
                string summary = gui.Boxes.Single(b => b.StartsWith("Devices FOUND!"));
                Assert.Contains("HADI (S/N: #104857) on /dev/ttyUSB20 @ 9600", summary);
                Assert.Contains("DSC (S/N: #196708) on /dev/ttyUSB21 @ 19200", summary);

                gui.Click("button_refreshPorts");
                gui.WaitForDiscovery();
                // Refresh shows the identical summary again, and panel 2 still lists two meters,
                // so a rescan replaces the lists rather than appending to them.
                Assert.Equal(2, gui.Boxes.Count(b => b == summary));
                Assert.Equal(2, gui.Get<ComboBox>("comboBox_meterSelect2").Items.Count);
            }
        }

        [Fact]
        public void NoMeterOffersRetryThenCancelHidesTheProgress()
        {
            // A port that is there but answers nothing.
            System.Diagnostics.Process.Start("ln", "-sf /dev/null /dev/ttyUSB29").WaitForExit();
            // The link must exist before the form opens so the first scan tries it; finally
            // removes it even when an assertion fails.
            try
            {
                using (Gui gui = new Gui(false))
                {
                    gui.Get<TabControl>("tabControl").SelectedIndex = 3;
                    // Queued answers are used in order: the first matching box gets Retry, which
                    // scans again, and the second gets Cancel, which ends the scan; any further
                    // box would get its last button.
                    gui.Answer("No recognized devices", "Retry");
                    gui.Answer("No recognized devices", "Cancel");
                    // Exactly two identical boxes show that the retry ran one more full scan.
                    Gui.Until(() => gui.Boxes.Count(b => b == "No recognized devices found on system") == 2, 60);
                    Gui.Pump(100);
                    // Cancel must hide both the progress bar and its label and leave the meter
                    // list empty.
                    Assert.False(gui.Get<ProgressBar>("progressBar_comDetect").Visible);
                    Assert.False(gui.Get<Label>("label_detectingDevices").Visible);
                    Assert.Empty(gui.Get<ComboBox>("comboBox_meterSelect").Items);
                }
            }
            finally
            {
                System.Diagnostics.Process.Start("rm", "-f /dev/ttyUSB29").WaitForExit();
            }
        }

        [Fact]
        public void ChoosingAMeterSetsItsPortBaudAndSerialInEitherPanel()
        {
            using (new Meter("HADI", 20, "104857", 0.5))
            using (new Meter("DSC", 21, "196708", 1.25, 19200))
            using (Gui gui = new Gui())
            {
                foreach (string panel in new[] { "", "2" })
                {
                    Choose(gui, panel, "DSC");
                    Assert.Equal("/dev/ttyUSB21", gui.Get<ComboBox>("comboBox_comPort" + panel).Text);
                    Assert.Equal("19200", gui.Get<ComboBox>("comboBox_baudRate" + panel).Text);
                    Assert.Equal("#196708", gui.Get<ComboBox>("comboBox_meterSerial" + panel).Text);
                    // Choosing a meter also points that panel's SerialPort at the meter's device.
                    Assert.Equal("/dev/ttyUSB21", ((SerialPort)gui.Field("serialPort" + panel)).PortName);
                }
            }
        }

        [Fact]
        public void PortChecksTellOpenFreeAndABadBaud()
        {
            using (new Meter("HADI", 20, "104857", 0.5))
            using (Gui gui = new Gui())
            {
                gui.Click("button_portOpen");
                // Before any reading starts, the port is closed, so the box shows the bool False.
                Assert.Equal("False", gui.Boxes.Last());

                gui.Click("button_portFree");
                Assert.Equal("Port /dev/ttyUSB20 is available for communication.", gui.Boxes.Last());
                gui.Get<ComboBox>("comboBox_comPort").Text = "/dev/ttyUSB39";
                gui.Click("button_portFree");
                // A device that does not exist yields some message other than the available one.
                Assert.DoesNotContain("available", gui.Boxes.Last());
                gui.Get<ComboBox>("comboBox_comPort").Text = "/dev/ttyUSB20";
                gui.Get<ComboBox>("comboBox_baudRate").Text = "fast";
                gui.Click("button_portFree");
                // A baud that is not a number gives a message containing the word format.
                Assert.Contains("format", gui.Boxes.Last());
            }
        }

        [Fact]
        public void CtrlShiftTResetsAHadiAndShowsItsResults()
        {
            using (new Meter("HADI", 20, "104857", 0.5))
            using (Gui gui = new Gui())
            {
                gui.Get<TabControl>("tabControl").SelectedIndex = 1;
                gui.KeyUp("tabControl", Keys.T | Keys.Control | Keys.Shift);
                // The reset ends in a box that the answerer closes; the step results stay in
                // textBox_resetMeter.
                Assert.Equal("Press OK to return", gui.Boxes.Last());
                string results = gui.Get<TextBox>("textBox_resetMeter").Text;
                foreach (string step in new[] { "factory reset", "decimal point reset", "max negative value to -999999", "zero range to 999999", "baud rate to 19200" })
                {
                    // Each reset step is followed by a line reading Result: OK.
                    Assert.Contains(step + "\nResult: OK", results);
                }
                Assert.False(gui.Get<Panel>("panel_resetMeter").Visible);

                // The meter now talks at 19200 baud.
                gui.Click("button_refreshPorts");
                gui.WaitForDiscovery();
                // Rediscovery now finds the HADI at the baud the reset set.
                Assert.Equal("19200", gui.Get<ComboBox>("comboBox_baudRate").Text);

                // A port that does not open ends the reset with its error.
                gui.Get<ComboBox>("comboBox_comPort").Text = "/dev/ttyUSB39";
                gui.KeyUp("tabControl", Keys.T | Keys.Control | Keys.Shift);
                Assert.StartsWith("Unable to resolve meter problem. Error: ", gui.Boxes.Last());
                Assert.False(gui.Get<Panel>("panel_resetMeter").Visible);
            }
        }

        [Fact]
        public void CtrlShiftRResetsADscAndFindsItAgain()
        {
            using (new Meter("DSC", 21, "196708", 1.25, 19200))
            using (Gui gui = new Gui())
            {
                gui.Get<TabControl>("tabControl").SelectedIndex = 1;
                gui.KeyUp("tabControl", Keys.R | Keys.Control | Keys.Shift);
                // The panel is already visible once the keys are handled, while the reset carries
                // on during Until's message pumping.
                Assert.True(gui.Get<Panel>("panel_resetMeter").Visible);
                Gui.Until(() => gui.Boxes.Contains("Meter Reset Successful"), 30);
                string text = gui.Get<TextBox>("textBox_resetMeter").Text;
                // The settings sections keep a \r at the end of each line while the step lines use
                // \n; " +" allows any run of padding spaces.
                Assert.Matches(@"Current Settings:\nSZ: +\+0\.00000\r\nDP: +2\r\nDPB: +0\r\nSERH: +3\r\nSERL: +100\r\nBAUD: +4\r", text);
                Assert.Contains("Resetting Meter... OK \nZeroing Meter...OK\nChecking Status...OK\nDone.", text);
                Assert.Matches(@"Settings After Reset: \n\nSZ: +\+0\.00000\r\nDP: +5\r\nDPB: +1\r\nSERH: +3\r\nSERL: +100\r\nBAUD: +7\r", text);
                Assert.False(gui.Get<Panel>("panel_resetMeter").Visible);
                // No refresh is clicked here: the reset starts a new scan itself, and that scan
                // finds the meter at 115200.
                gui.WaitForDiscovery();
                Assert.Equal("115200", gui.Get<ComboBox>("comboBox_baudRate").Text);
            }
        }

        [Fact]
        public void ResetKeysRefuseTheOtherFamily()
        {
            using (new Meter("HADI", 20, "104857", 0.5))
            using (new Meter("DSC", 21, "196708", 1.25, 19200))
            using (Gui gui = new Gui())
            {
                gui.Get<TabControl>("tabControl").SelectedIndex = 1;
                Choose(gui, "", "HADI");
                gui.KeyUp("tabControl", Keys.R | Keys.Control | Keys.Shift);
                // Ctrl+Shift+R is refused for a HADI, just as Ctrl+Shift+T is refused for a DSC
                // below.
                Assert.Equal("Cannot reset this meter type.", gui.Boxes.Last());
                Choose(gui, "", "DSC");
                int before = gui.Boxes.Count;
                gui.KeyUp("tabControl", Keys.T | Keys.Control | Keys.Shift);
                // Exactly one box is added: the refusal comes before any reset step or panel.
                Assert.Equal(before + 1, gui.Boxes.Count);
                Assert.Equal("Cannot reset this meter type.", gui.Boxes.Last());
                Assert.False(gui.Get<Panel>("panel_resetMeter").Visible);
            }
        }
    }
}
