/*
 * Exercises live reading end to end. A Meter process serves a /dev/ttyUSB port, and Gui opens
 * MainForm after writing the given coefficient files. Load picks the file named cell and shows the
 * Live Reading tab, which takes the coefficients in, and the enable-read buttons then start
 * polling. Shows waits up to ten seconds for a text box to hold an exact string. Panel suffix ""
 * is the first meter and "2" the unit under test. Expected strings follow from the Cell file: with
 * 100 as the second compression coefficient, a reading of 0.5 gives 50 lbs.
 */
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolreFen.Tests
{
    public class LiveReadingTests
    {
        // Pounds; force = 100 x reading in compression, -100 x reading in tension.
        private const string Cell = "lbs\n0,0\n100,-100\n0,0\n0,0\n0,0\n0,0\n";

        private static void Load(Gui gui, string panel)
        {
            // Selecting by item text loads the file, and this must come before LiveReading because
            // the tab change is what takes the coefficients in.
            gui.Get<ComboBox>("comboBox_loadCellSelect" + panel).SelectedItem = "cell";
            gui.LiveReading();
        }

        private static void Shows(Gui gui, string box, string text)
        {
            // The match is exact, so any change of sign, decimals or unit suffix makes the wait
            // fail by timeout rather than by an inequality.
            Gui.Until(() => gui.Get<TextBox>(box).Text == text, 10);
        }

        [Fact]
        public void AHadiReadsConvertsUnitsAndModesTaresAndHolds()
        {
            using (Meter meter = new Meter("HADI", 20, "104857", 0.5))
            using (Gui gui = new Gui(true, Cell))
            {
                Load(gui, "");
                gui.Click("button_enableRead");
                Shows(gui, "textBox_direcMeterReading", "0.50000");
                Shows(gui, "textBox_meterReadingEngingeeringUnits", "50 lbs");
                // While reading, the Meters tab is locked; hold gives it back at the end of the
                // test.
                Assert.False(gui.Get<TabPage>("tabPage_Meters").Enabled);

                meter.Set(0.25);
                Shows(gui, "textBox_meterReadingEngingeeringUnits", "25 lbs");
                gui.Get<ComboBox>("comboBox_forceUnits").SelectedItem = "kg";
                // 25 lbs × 0.453592 = 11.3398, shown as 11.34 kg.
                Shows(gui, "textBox_meterReadingEngingeeringUnits", "11.34 kg");
                gui.Get<ComboBox>("comboBox_forceUnits").SelectedItem = "mV/V";
                // mV/V skips the coefficients and shows the raw reading.
                Shows(gui, "textBox_meterReadingEngingeeringUnits", "0.25000");
                gui.Get<ComboBox>("comboBox_forceUnits").SelectedItem = "N";
                gui.Get<ComboBox>("comboBox_forceMode").SelectedItem = "Tension";
                // Tension uses the -100 coefficient: 0.25 × -100 = -25 lbs, and × 4.44822 =
                // -111.2055, shown as -111.206 N.
                Shows(gui, "textBox_meterReadingEngingeeringUnits", "-111.206 N");
                // Value is set directly rather than through Gui.Drag, so no Scroll is raised; the
                // test expects the display to follow the value alone.
                gui.Get<TrackBar>("trackBar_decimalPrecision").Value = 4;
                Shows(gui, "textBox_meterReadingEngingeeringUnits", "-111 N");

                gui.Click("button_Tare");
                Shows(gui, "textBox_direcMeterReading", "0.00000");
                Shows(gui, "textBox_meterReadingEngingeeringUnits", "0 N");

                // Hold must close the port and enable the Meters tab again.
                gui.Click("button_holdRead");
                Assert.False(((SerialPort)gui.Field("serialPort")).IsOpen);
                Assert.True(gui.Get<TabPage>("tabPage_Meters").Enabled);
            }
        }

        [Fact]
        public void AFilesUnitIsAppliedAtOnceOnEitherMeter()
        {
            using (new Meter("HADI", 20, "104857", 1.2345))
            using (Gui gui = new Gui(true, "kg\n0,0\n100,-100\n0,0\n0,0\n0,0\n0,0\n"))
            {
                foreach (string panel in new[] { "", "2" })
                {
                    Assert.Equal("lbs", gui.Get<ComboBox>("comboBox_forceUnits" + panel).Text);
                    // Going back to tab 0 first makes the later switch to Live Reading a real
                    // change, so the second panel's coefficients are taken in too.
                    gui.Get<TabControl>("tabControl").SelectedIndex = 0;
                    Load(gui, panel);
                    gui.Click("button_enableRead" + panel);
                    // The file is in kg while the display stays in lbs: 1.2345 × 100 = 123.45 kg,
                    // and × 2.20462 = 272.16 lbs.
                    Shows(gui, "textBox_meterReadingEngingeeringUnits" + panel, "272.16 lbs");
                    gui.Click("button_holdRead" + panel);
                }
            }
        }

        [Fact]
        public void TheUnitUnderTestUsesItsOwnUnitsWarnsOfOverloadAndTares()
        {
            using (Meter meter = new Meter("DSC", 21, "196708", 1.25, 19200))
            using (Gui gui = new Gui(true, Cell))
            {
                Load(gui, "2");
                gui.Get<ComboBox>("comboBox_forceUnits2").SelectedItem = "kg";
                gui.Get<TextBox>("textBox_maxCapacity").Text = "50";
                gui.Click("button_enableRead2");
                Shows(gui, "textBox_direcMeterReading2", "+1.25000");
                // 1.25 × 100 = 125 lbs, × 0.453592 = 56.699 kg, which is above the 50 capacity, so
                // the label warns. Later 1.0 gives 45.359 kg, below 50, and the warning clears, so
                // the check works in the chosen kg.
                Shows(gui, "textBox_meterReadingEngingeeringUnits2", "56.699 kg");
                Assert.Equal("Unit Under Test  -  OVERLOAD WARNING!!", gui.Get<Label>("label_unitUnderTest").Text);

                meter.Set(1.0);
                Shows(gui, "textBox_meterReadingEngingeeringUnits2", "45.359 kg");
                Assert.Equal("Unit Under Test", gui.Get<Label>("label_unitUnderTest").Text);

                gui.Click("button_Tare2");
                Shows(gui, "textBox_direcMeterReading2", "+0.00000");
                // Waits through many reads to check that the tare keeps applying, not just to the
                // first sample after it.
                Gui.Pump(1500);
                Assert.Equal("+0.00000", gui.Get<TextBox>("textBox_direcMeterReading2").Text);

                // A meter that stops answering stops the reading with the port's error.
                meter.Signal("STOP");
                // The read timer turning itself off is the sign that the timeout was handled.
                Gui.Until(() => !((Timer)gui.Field("timer_readSerial2")).Enabled, 10);
                meter.Signal("CONT");
                Assert.False(((SerialPort)gui.Field("serialPort2")).IsOpen);
                Assert.Contains("timed out", gui.Boxes.Last());
            }
        }

        [Fact]
        public void AnM4215ReadsAndBothMetersTareAtOnce()
        {
            using (Meter m4215 = new Meter("M4215", 22, "555123", -0.75))
            using (Gui gui = new Gui(true, Cell))
            {
                Load(gui, "");
                gui.Click("button_enableRead");
                // The M4215 display carries six decimals, against the HADI's five.
                Shows(gui, "textBox_direcMeterReading", "-0.750000");
                Shows(gui, "textBox_meterReadingEngingeeringUnits", "-75 lbs");
                // Both meters are the one M4215 here: Tare Both opens it for meter 2 too.
                gui.Click("button_holdRead");
                // A tare the meter does not answer closes the port it opened.
                m4215.Signal("STOP");
                // PerformClick is called directly because the TimeoutException escapes the click
                // handler; the port the tare opened must still end up closed.
                Assert.Throws<System.TimeoutException>(() => gui.Get<Button>("button_Tare").PerformClick());
                m4215.Signal("CONT");
                Assert.False(((SerialPort)gui.Field("serialPort")).IsOpen);
                // Tare Both opens the meter, now answering again, for both panels, so the next
                // read starts from zero.
                gui.Click("button_tareBoth");
                gui.Click("button_enableRead");
                Shows(gui, "textBox_direcMeterReading", "+0.000000");
                gui.Click("button_holdRead");
            }
        }

        [Fact]
        public void TheUnitTableConvertsFromTheFilesUnit()
        {
            string[] units = { "lbs", "kg", "N", "kN" };
            // The row is the file's unit and the column the chosen display unit, each in the order
            // of units; for example, a kg file shown in N uses 9.80665.
            double[,] table =
            {
                { 1, 0.453592, 4.44822, 0.00444822 },
                { 2.20462, 1, 9.80665, 0.00980665 },
                { 0.2248089, 0.101972, 1, 0.001 },
                { 224.8089, 101.97162, 1000, 1 },
            };
            // Files cell, cell1, cell2 and cell3 each hold one unit and a single 1,1 pair; no
            // meter is needed, so discovery is not awaited.
            using (Gui gui = new Gui(false, units.Select(u => u + "\n1,1\n").ToArray()))
            {
                for (int b = 0; b < 4; b++)
                {
                    gui.Get<ComboBox>("comboBox_loadCellSelect").SelectedItem = "cell" + (b == 0 ? "" : b.ToString());
                    for (int t = 0; t < 4; t++)
                    {
                        ComboBox target = gui.Get<ComboBox>("comboBox_forceUnits");
                        // Index 4 lies past the four units and sets mvvOutput. Selecting it first
                        // makes each t a real selection change, even when t equals the previous
                        // index.
                        target.SelectedIndex = 4;
                        Assert.True((bool)gui.Field("mvvOutput"));
                        target.SelectedIndex = t;
                        Assert.False((bool)gui.Field("mvvOutput"));
                        // The comparison is exact, so the form's factors must be these very
                        // literals.
                        Assert.Equal(table[b, t], (double)gui.Field("conversion"));
                    }
                }
            }
        }
    }
}
