using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO.Ports;
using System.IO;
using System.Diagnostics;
using System.Media;


namespace SolreFen
{
    public partial class MainForm : Form
    {
        // ~~~~~~~~~~~~~~~~~~~~~~~~~~ Initialization and Coefficient Utilization ~~~~~~~~~~~~~~~~~~~~~~ 
        public MainForm()
        {
            InitializeComponent();
            Reassign_Event_Handlers();
        }

        private void Test_USB_Meter()
        {
        }

        /// <summary>
        /// Each handler is removed before it is added, so calling this more than once leaves
        /// exactly one subscription per event. A handler that was never attached is removed without
        /// error. Removal matches on the target object and method, so the new delegate instances
        /// still detach the earlier ones.
        /// </summary>
        private void Reassign_Event_Handlers()
        {
            this.menuItem_Exit.Click -= new EventHandler(Exit_Program);
            this.menuItem_aboutSyrevia.Click -= new EventHandler(this.menuItem_aboutSyrevia_Click);
            this.trackBar_dataPoints.ValueChanged -= new EventHandler(this.trackBar_dataPoints_Scroll);
            this.trackBar_dataPoints.Scroll -= new EventHandler(this.trackBar_dataPoints_Scroll);
            this.trackBar_decimalPrecision.Scroll -= new EventHandler(this.trackBar_decimalPrecision_Scroll);
            this.trackBar_numberRuns.Scroll -= new EventHandler(this.trackBar_numberRuns_Scroll);
            this.trackBar_refreshSpeed.Scroll -= new EventHandler(this.trackBar_refreshSpeed_Scroll);
            this.comboBox_loadCellSelect.SelectedIndexChanged -= new EventHandler(this.comboBox_loadCellSelect_SelectedIndexChanged);
            this.tabControl.SelectedIndexChanged -= new EventHandler(this.tabControl_SelectedIndexChanged);
            this.button_discardCoeffs.Click -= new EventHandler(this.button_discardCoeffs_Click);
            this.button_discardCoeffs2.Click -= new EventHandler(this.button_discardCoeffs_Click2);
            this.button_saveCoeffs.Click -= new EventHandler(this.button_saveCoeffs_Click);
            this.button_saveCoeffs2.Click -= new EventHandler(this.button_saveCoeffs_Click2);
            this.button_refreshPorts.Click -= new EventHandler(this.button_refreshPorts_Click);
            this.textBox_coeffFile.TextChanged -= new EventHandler(this.textBox_coeffFile_TextChanged);
            this.button_coeffUpdate.Click -= new EventHandler(this.button_coeffUpdate_Click);
            this.button_coeffUpdate2.Click -= new EventHandler(this.button_coeffUpdate_Click2);
            this.button_newLoadCell.Click -= new EventHandler(this.button_new_Click);
            this.button_newLoadCell2.Click -= new EventHandler(this.button_new_Click2);
            this.button_liveReading.Click -= new EventHandler(this.button_liveReading_Click);
            this.comboBox_meterSelect.SelectedIndexChanged -= new EventHandler(this.comboBox_meterSelect_SelectedIndexChanged);
            this.button_clearData.Click -= new EventHandler(this.button_clearData_Click);
            this.button_sendReport.Click -= new EventHandler(this.button_sendReport_Click);
            this.selectAllToolStripMenuItem.Click -= new EventHandler(this.selectAllToolStripMenuItem_Click);
            this.copyToolStripMenuItem.Click -= new EventHandler(this.copyToolStripMenuItem_Click);
            this.recaptureSelectedPointToolStripMenuItem.Click -= new EventHandler(this.recaptureSelectedPointToolStripMenuItem_Click);
            this.clearSelectedToolStripMenuItem.Click -= new EventHandler(this.clearSelectedToolStripMenuItem_Click);
            this.comboBox_forceUnits.SelectedIndexChanged -= new EventHandler(this.comboBox_forceUnits_SelectedIndexChanged);
            this.button_captureData.Click -= new EventHandler(this.button_captureData_Click);
            this.button_holdRead.Click -= new EventHandler(this.disable_read_Click);
            this.button_enableRead.Click -= new EventHandler(this.enable_read_Click);
            this.button_Tare.Click -= new EventHandler(this.enable_Tare_click);
            this.checkBox_incError.CheckedChanged -= new EventHandler(this.checkBox_incError_CheckedChanged);
            this.button_exportData.Click -= new EventHandler(this.button_exportData_Click);
            this.selectAllTensionToolStripMenuItem.Click -= new EventHandler(this.selectAllTension_Click);
            this.copyTensionToolStripMenuItem.Click -= new EventHandler(this.copyTension_Click);
            this.selectAllCompressionToolStripMenuItem.Click -= new EventHandler(this.selectAllCompression_Click);
            this.copyCompressionToolStripMenuItem.Click -= new EventHandler(this.copyCompression_Click);
            this.timer_readSerial.Tick -= new EventHandler(this.serial_readline_Tick);
            this.timer_systemTime.Tick -= new EventHandler(this.timer_systemTime_Tick);
            this.timer_flashDetectDevice.Tick -= new EventHandler(this.timer_flashDetectDevice_Tick);
            this.Load -= new EventHandler(this.MainForm_Load);
            this.SizeChanged -= new EventHandler(this.MainForm_SizeChanged);
            this.menuItem_Exit.Click += new EventHandler(Exit_Program);
            this.menuItem_aboutSyrevia.Click += new EventHandler(this.menuItem_aboutSyrevia_Click);
            this.trackBar_dataPoints.ValueChanged += new EventHandler(this.trackBar_dataPoints_Scroll);
            this.trackBar_dataPoints.Scroll += new EventHandler(this.trackBar_dataPoints_Scroll);
            this.trackBar_decimalPrecision.Scroll += new EventHandler(this.trackBar_decimalPrecision_Scroll);
            this.trackBar_numberRuns.Scroll += new EventHandler(this.trackBar_numberRuns_Scroll);
            this.trackBar_refreshSpeed.Scroll += new EventHandler(this.trackBar_refreshSpeed_Scroll);
            this.comboBox_loadCellSelect.SelectedIndexChanged += new EventHandler(this.comboBox_loadCellSelect_SelectedIndexChanged);
            this.tabControl.SelectedIndexChanged += new EventHandler(this.tabControl_SelectedIndexChanged);
            this.button_discardCoeffs.Click += new EventHandler(this.button_discardCoeffs_Click);
            this.button_discardCoeffs2.Click += new EventHandler(this.button_discardCoeffs_Click2);
            this.button_saveCoeffs.Click += new EventHandler(this.button_saveCoeffs_Click);
            this.button_saveCoeffs2.Click += new EventHandler(this.button_saveCoeffs_Click2);
            this.button_refreshPorts.Click += new EventHandler(this.button_refreshPorts_Click);
            this.textBox_coeffFile.TextChanged += new EventHandler(this.textBox_coeffFile_TextChanged);
            this.button_coeffUpdate.Click += new EventHandler(this.button_coeffUpdate_Click);
            this.button_coeffUpdate2.Click += new EventHandler(this.button_coeffUpdate_Click2);
            this.button_newLoadCell.Click += new EventHandler(this.button_new_Click);
            this.button_newLoadCell2.Click += new EventHandler(this.button_new_Click2);
            this.button_liveReading.Click += new EventHandler(this.button_liveReading_Click);
            this.comboBox_meterSelect.SelectedIndexChanged += new EventHandler(this.comboBox_meterSelect_SelectedIndexChanged);
            this.button_clearData.Click += new EventHandler(this.button_clearData_Click);
            this.button_sendReport.Click += new EventHandler(this.button_sendReport_Click);
            this.selectAllToolStripMenuItem.Click += new EventHandler(this.selectAllToolStripMenuItem_Click);
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            this.recaptureSelectedPointToolStripMenuItem.Click += new EventHandler(this.recaptureSelectedPointToolStripMenuItem_Click);
            this.clearSelectedToolStripMenuItem.Click += new EventHandler(this.clearSelectedToolStripMenuItem_Click);
            this.comboBox_forceUnits.SelectedIndexChanged += new EventHandler(this.comboBox_forceUnits_SelectedIndexChanged);
            this.button_captureData.Click += new EventHandler(this.button_captureData_Click);
            this.button_holdRead.Click += new EventHandler(this.disable_read_Click);
            this.button_enableRead.Click += new EventHandler(this.enable_read_Click);
            this.button_Tare.Click += new EventHandler(this.enable_Tare_click);
            this.checkBox_incError.CheckedChanged += new EventHandler(this.checkBox_incError_CheckedChanged);
            this.button_exportData.Click += new EventHandler(this.button_exportData_Click);
            this.selectAllTensionToolStripMenuItem.Click += new EventHandler(this.selectAllTension_Click);
            this.copyTensionToolStripMenuItem.Click += new EventHandler(this.copyTension_Click);
            this.selectAllCompressionToolStripMenuItem.Click += new EventHandler(this.selectAllCompression_Click);
            this.copyCompressionToolStripMenuItem.Click += new EventHandler(this.copyCompression_Click);
            this.timer_readSerial.Tick += new EventHandler(this.serial_readline_Tick);
            this.timer_systemTime.Tick += new EventHandler(this.timer_systemTime_Tick);
            this.timer_flashDetectDevice.Tick += new EventHandler(this.timer_flashDetectDevice_Tick);
            this.Load += new EventHandler(this.MainForm_Load);
            this.SizeChanged += new EventHandler(this.MainForm_SizeChanged);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Initialize_LoadCells("");
            Initialize_LoadCells2("");
            //Build the live grids: the run columns first, then the rows
            trackBar_numberRuns_Scroll(null, null);
            trackBar_dataPoints_Scroll(null, null);
            comboBox_captureMode.SelectedIndex = 0;
            comboBox_captureMode2.SelectedIndex = 0;
            comboBox_rangeType.SelectedIndex = 0;
            Set_ToolTips();
            //Meters are discovered automatically at start
            Get_COM_Ports();
        }

        private void Initialize_LoadCells(string startingCell)
        {
            int i;
            String[] load_cell_array;
            String path;
            path = null;
            load_cell_array = null;

            //Grab your path
            path = Directory.GetCurrentDirectory();

            // The folder is created first, because GetFiles throws DirectoryNotFoundException if
            // the directory is missing. After this, an empty folder simply produces the warning.
            if (!Directory.Exists(path + "\\Load Cells\\Coefficient Files\\"))
            {
                Directory.CreateDirectory(path + "\\Load Cells\\Coefficient Files\\");
            }

            comboBox_loadCellSelect.Items.Clear();
            // Only *.mhcoeff files are listed. Each combo entry is a file name without its folder
            // or extension.
            load_cell_array = Directory.GetFiles(path + "\\Load Cells\\Coefficient Files\\", "*.mhcoeff");
            if (load_cell_array.Length == 0)
            {
                MessageBox.Show("No load cell coefficient files found. Please use the \"New\" button to create one.", "No Load Cells", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The mode and unit defaults are set only when at least one load cell exists.
                comboBox_forceMode.SelectedIndex = 0;
                comboBox_forceUnits.SelectedIndex = 0;
                for (i = 0; i < load_cell_array.Length; i++)
                {
                    comboBox_loadCellSelect.Items.Add(Path.GetFileNameWithoutExtension(load_cell_array[i]));
                }
                
                // startingCell may be a full path or a file name, because its extension is
                // stripped either way. If the name is not in the list, the selection is left
                // unchanged.
                comboBox_loadCellSelect.SelectedItem = Path.GetFileNameWithoutExtension(startingCell);
            }
        }

        private void Initialize_LoadCells2(string startingCell)
        {
            int i;
            String[] load_cell_array;
            String path;
            path = null;
            load_cell_array = null;

            //Grab your path
            path = Directory.GetCurrentDirectory();

            // This makes the same directory guarantee for the second meter's list.
            if (!Directory.Exists(path + "\\Load Cells\\Coefficient Files\\"))
            {
                Directory.CreateDirectory(path + "\\Load Cells\\Coefficient Files\\");
            }

            comboBox_loadCellSelect2.Items.Clear();
            load_cell_array = Directory.GetFiles(path + "\\Load Cells\\Coefficient Files\\", "*.mhcoeff");
            if (load_cell_array.Length == 0)
            {
                MessageBox.Show("No load cell coefficient files found. Please use the \"New\" button to create one.", "No Load Cells", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                comboBox_forceMode2.SelectedIndex = 0;
                comboBox_forceUnits2.SelectedIndex = 0;
                for (i = 0; i < load_cell_array.Length; i++)
                {
                    comboBox_loadCellSelect2.Items.Add(Path.GetFileNameWithoutExtension(load_cell_array[i]));
                }
                
                // The second meter's starting cell is chosen in the same way. A name that is not
                // in the list leaves the selection unchanged.
                comboBox_loadCellSelect2.SelectedItem = Path.GetFileNameWithoutExtension(startingCell);
            }
        }

        // ~~~~~~~~~~~~~~~~ FUNCTIONS ~~~~~~~~~~~~~~~~~

        private void Exit_Program(object sender, EventArgs e)
        {
            Application.Exit();
        }
       
        private string convert_culture_string(string number)
        {
            string number_a;
            if (Convert.ToDouble("1.23e-1") != 0.123) //Apparently Convert.ToDouble() interprets commas and decimals. So let's see if we're getting decimal format.
            {
                number_a = number.Replace(".", ",");
            }
            else number_a = number;


            return number_a;

        }
       
        /// <summary>
        /// This is the population standard deviation: it divides by N, not N-1, and is rounded to 5
        /// decimal places. For example, the values 1, 2 and 3 have a mean of 2 and a
        /// squared-deviation sum of 2, giving 2/3 and a result of 0.8165. An empty list gives 0/0,
        /// which is NaN.
        /// </summary>
        private double get_std_dev()
        {
            double sum;
            double[] temp_array = null;
            double mean;
            double StdDev;
            sum = 0.0;
            mean = 0.0;
            StdDev = 0.0;

            //Resize the array
            temp_array = new double[deviation_list.Count];
            sum = 0;
            mean = 0;
            deviation_list.CopyTo(temp_array, 0);

            //We need to loop through it and get the mean to start with

            foreach (double i in temp_array)
            {
                sum = sum + i;
            }

            mean = sum / (temp_array.Length);
            foreach (double j in temp_array)
            {
                StdDev = StdDev + (j - mean) * (j - mean);
            }
            //Don't forget to take the mean for std_dv.
            StdDev = StdDev / temp_array.Length;
            //Finally take the square root of the std_dv

            StdDev = Math.Round(Math.Sqrt(StdDev), 5);

            return StdDev;
        }
   
        /// <summary>
        /// Both bounds are inclusive. In absolute mode, a target of 100 with a range of 2 accepts
        /// 98 to 102. In percent mode, the band is a percentage of the target, so 100 with 2% also
        /// accepts 98 to 102.
        /// </summary>
        private bool Is_In_Range(double reading, double targetReading, float range_value)
        {
            /*
                * We're going to use a switch to find what format this property is based upon... probably easiest that way.
            */

            switch (comboBox_rangeType.SelectedIndex)//Sets up the specifier for our range option to be used, see the Switch/case below for more details
            {
                case 0:
                    //Absolute, we'll use this one so we just set the reading, and the target reading as the reading + or - the test tolerance.
                    if (reading >= targetReading - range_value && reading <= targetReading + range_value)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 1:
                    double Percent_range;
                    // The band is scaled by the target's size, so a negative (compression) target
                    // gets the same width as a positive one, and a target of 0 gives a zero-width
                    // band where only an exact match passes.
                    Percent_range = (Math.Abs(targetReading) * (range_value / 100d));

                    //Percent, this was the other that we used, we need to find the reading and target reading.
                    if (reading >= targetReading - Percent_range && reading <= targetReading + Percent_range)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                // Index 2, and any unlisted index, always report a reading as out of range.
                case 2:
                    return false;
                default:
                    return false;
            }
        }

        private void serial_readline_Tick(Object sender, EventArgs e)
        {
            double real = 0;
            string precision_step;
            string reply;
            char[] direc_serial = null;
            char[] separator = null;
            string Dataread = null;

            if (label_disableMeters.Visible)
            {
                label_disableMeters.Visible = false;

            }
            else
            {
                label_disableMeters.Visible = true;
            }

            //This is the precision bit

            switch (trackBar_decimalPrecision.Value)
            {
                case 0:
                    precision_step = "10000.0";
                    break;
                case 1:
                    precision_step = "1000.0";
                    break;
                case 2:
                    precision_step = "100.0";
                    break;
                case 3:
                    precision_step = "10.0";
                    break;
                case 4:
                    precision_step = "1.0";
                    break;
                case 5:
                    precision_step = ".1";
                    break;
                case 6:
                    precision_step = ".01";
                    break;
                case 7:
                    precision_step = ".001";
                    break;
                case 8:
                    precision_step = ".0001";
                    break;
                case 9:
                    precision_step = ".00001";
                    break;
                default:
                    precision_step = "1.0";
                    break;
            }

            if (comboBox_meterSelect.Text == "HADI")
            {
                try
                {
                    //Just in case we had an issue, hopefully this 'weird' line of code will fix it.
                    serialPort.Write("GN\r");
                    //This reads only until we reach the "\r" character.

                    Dataread = serialPort.ReadTo("\r");
                }
                catch (Exception ex)
                {
                    // A meter that is unplugged, or silent past the read timeout, stops the reading
                    // with the port's error instead of failing again on every tick.
                    disable_read_Click(null, null);
                    MessageBox.Show(ex.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //Then we need to get a substring. Because the hadi outputs b??? require a substring.
                textBox_direcMeterReading.Text = Dataread.Substring(1, Dataread.Length - 1);
                if (mvvOutput == true)
                {
                    textBox_meterReadingEngingeeringUnits.Text = textBox_direcMeterReading.Text;
                    return;
                }
                else
                {
                    try
                    {
                        real = Convert.ToDouble(convert_culture_string(textBox_direcMeterReading.Text));
                    }
                    catch (Exception)
                    {
                        real = 0;
                    }
                }
            }

            if (comboBox_meterSelect.Text == "M4215")
            {
                //We can just read a line because \r is the delimiter on this output, right?
                separator = new char[1];
                separator[0] = ' ';//Hopefully our option is a space.
                try
                {
                    if (comboBox_meterSerial.Text.Split(separator)[2] == "B")//On the off chance we're measuring cylinders and not loadcells, it throws an off set since the meter isnt tared.
                    {
                        serialPort.Write("@001V03081\r");
                    }
                    else
                    {
                        serialPort.Write("@001V00081\r");
                    }
                    Dataread = serialPort.ReadLine();
                }
                catch (Exception ex)
                {
                    disable_read_Click(null, null);
                    MessageBox.Show(ex.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //We grant 13 spaces in our serial output for the value, plus a null character.
                textBox_direcMeterReading.Text = Dataread.Substring(Dataread.Length - 13);

                //And then we remove the stray characters from the output.
                textBox_direcMeterReading.Text = textBox_direcMeterReading.Text.Remove(textBox_direcMeterReading.Text.Length - 4);

                //Same as above.
                if (mvvOutput == true)
                {
                    textBox_meterReadingEngingeeringUnits.Text = textBox_direcMeterReading.Text;
                    return;
                }
                else
                {
                    try
                    {
                        real = Convert.ToDouble(convert_culture_string(textBox_direcMeterReading.Text));
                    }
                    catch (Exception)
                    {
                        real = 0;
                    }
                }
            }
            
            if (comboBox_meterSelect.Text == "DSC")
            {
                Array.Resize(ref direc_serial, 12);
                try
                {
                    //Lets spell this out for someone who's unfamiliar with the DSC serial command structure for reading raw values.
                    serialPort.Write("!001:SYS?\r");
                
                    serialPort.Read(direc_serial, 0, 9);
                }
                catch (Exception ex)
                {
                    disable_read_Click(null, null);
                    MessageBox.Show(ex.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                reply = new string(direc_serial);

                Dataread = reply.Substring(0, 8);

                textBox_direcMeterReading.Text = Dataread;
                if (mvvOutput == true)
                {
                    textBox_meterReadingEngingeeringUnits.Text = textBox_direcMeterReading.Text;
                    return;
                }
                else
                {
                    try
                    {
                        real = Convert.ToDouble(reply);
                    }
                    catch (Exception)
                    {
                        real = 0;
                    }
                }
            }

                if (comboBox_forceMode.SelectedIndex == 0)
                {
                string force;
                force = Convert.ToString(Convert.ToDouble(convert_culture_string(precision_step)) * (long)Math.Round(conversion * (Convert.ToDouble(convert_culture_string(compression_Coeffs[0])) + Convert.ToDouble(convert_culture_string(compression_Coeffs[1])) * real + Convert.ToDouble(convert_culture_string(compression_Coeffs[2])) * Math.Pow(real, 2) + Convert.ToDouble(convert_culture_string(compression_Coeffs[3])) * Math.Pow(real, 3) + Convert.ToDouble(convert_culture_string(compression_Coeffs[4])) * Math.Pow(real, 4) + Convert.ToDouble(convert_culture_string(compression_Coeffs[5])) * Math.Pow(real, 5)) / Convert.ToDouble(convert_culture_string(precision_step)), MidpointRounding.AwayFromZero))+" ";
                textBox_meterReadingEngingeeringUnits.Text = force + comboBox_forceUnits.Text;
            }
                else 
                {
                string force;
                force = Convert.ToString(Convert.ToDouble(convert_culture_string(precision_step)) * (long)Math.Round(conversion * (Convert.ToDouble(convert_culture_string(tension_Coeffs[0])) + Convert.ToDouble(convert_culture_string(tension_Coeffs[1])) * real + Convert.ToDouble(convert_culture_string(tension_Coeffs[2])) * Math.Pow(real, 2) + Convert.ToDouble(convert_culture_string(tension_Coeffs[3])) * Math.Pow(real, 3) + Convert.ToDouble(convert_culture_string(tension_Coeffs[4])) * Math.Pow(real, 4) + Convert.ToDouble(convert_culture_string(tension_Coeffs[5])) * Math.Pow(real, 5)) / Convert.ToDouble(convert_culture_string(precision_step)), MidpointRounding.AwayFromZero))+" ";
                textBox_meterReadingEngingeeringUnits.Text = force + comboBox_forceUnits.Text;
                }
        
    }

        private void serial_readline_Tick2(Object sender, EventArgs e)
        {
            double real = 0;
            string precision_step;
            string reply;
            char[] direc_serial = null;
            char[] separator = null;
            string Dataread = null;

            // The label's visibility is flipped on every tick, so it blinks at the timer's rate.
            if (label_disableMeters.Visible)
            {
                label_disableMeters.Visible = false;

            }
            else
            {
                label_disableMeters.Visible = true;
            }

            //This is the precision bit

            switch (trackBar_decimalPrecision.Value)
            {
                case 0:
                    precision_step = "10000.0";
                    break;
                case 1:
                    precision_step = "1000.0";
                    break;
                case 2:
                    precision_step = "100.0";
                    break;
                case 3:
                    precision_step = "10.0";
                    break;
                case 4:
                    precision_step = "1.0";
                    break;
                case 5:
                    precision_step = ".1";
                    break;
                case 6:
                    precision_step = ".01";
                    break;
                case 7:
                    precision_step = ".001";
                    break;
                case 8:
                    precision_step = ".0001";
                    break;
                case 9:
                    precision_step = ".00001";
                    break;
                default:
                    precision_step = "1.0";
                    break;
            }

            if (comboBox_meterSelect2.Text == "HADI")
            {
                try
                {
                    //Just in case we had an issue, hopefully this 'weird' line of code will fix it.
                    serialPort2.Write("GN\r");
                    //This reads only until we reach the "\r" character.

                    Dataread = serialPort2.ReadTo("\r");
                }
                catch (Exception ex)
                {
                    // A meter that is unplugged, or silent past the read timeout, stops the reading
                    // with the port's error instead of failing again on every tick.
                    disable_read_Click2(null, null);
                    MessageBox.Show(ex.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //Then we need to get a substring. Because the hadi outputs b??? require a substring.
                textBox_direcMeterReading2.Text = Dataread.Substring(1, Dataread.Length - 1);
                if (mvvOutput2 == true)
                {
                    textBox_meterReadingEngingeeringUnits2.Text = textBox_direcMeterReading2.Text;
                    // In mV/V output mode, the raw text is shown unchanged and no force conversion
                    // or overload check runs.
                    return;
                }
                else
                {
                    try
                    {
                        real = Convert.ToDouble(convert_culture_string(textBox_direcMeterReading2.Text));
                    }
                    catch (Exception)
                    {
                        // A reply that cannot be parsed is treated as a raw reading of 0. The
                        // force then shown is the polynomial's constant term.
                        real = 0;
                    }
                }
            }

            if (comboBox_meterSelect2.Text == "M4215")
            {
                //We can just read a line because \r is the delimiter on this output, right?
                separator = new char[1];
                separator[0] = ' ';//Hopefully our option is a space.
                try
                {
                    // Token 2 of the space-separated meter serial text chooses the read command. "B"
                    // selects a different command from the other values. If the text has fewer than
                    // three tokens, this index throws and the reading stops as below.
                    if (comboBox_meterSerial2.Text.Split(separator)[2] == "B")//On the off chance we're measuring cylinders and not loadcells, it throws an off set since the meter isnt tared.
                    {
                        serialPort2.Write("@001V03081\r");
                    }
                    else
                    {
                        serialPort2.Write("@001V00081\r");
                    }
                    Dataread = serialPort2.ReadLine();
                }
                catch (Exception ex)
                {
                    disable_read_Click2(null, null);
                    MessageBox.Show(ex.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //We grant 13 spaces in our serial output for the value, plus a null character.
                textBox_direcMeterReading2.Text = Dataread.Substring(Dataread.Length - 13);

                //And then we remove the stray characters from the output.
                textBox_direcMeterReading2.Text = textBox_direcMeterReading2.Text.Remove(textBox_direcMeterReading2.Text.Length - 4);

                //Same as above.
                if (mvvOutput2 == true)
                {
                    textBox_meterReadingEngingeeringUnits2.Text = textBox_direcMeterReading2.Text;
                    return;
                }
                else
                {
                    try
                    {
                        real = Convert.ToDouble(convert_culture_string(textBox_direcMeterReading2.Text));
                    }
                    catch (Exception)
                    {
                        real = 0;
                    }
                }
            }
            
            if (comboBox_meterSelect2.Text == "DSC")
            {
                // The buffer holds 12 characters, but only 9 are read. The string built from it
                // therefore carries trailing NUL characters, and only the first 8 characters are
                // shown.
                Array.Resize(ref direc_serial, 12);
                try
                {
                    //Lets spell this out for someone who's unfamiliar with the DSC serial command structure for reading raw values.
                    serialPort2.Write("!001:SYS?\r");
                
                    serialPort2.Read(direc_serial, 0, 9);
                }
                catch (Exception ex)
                {
                    disable_read_Click2(null, null);
                    MessageBox.Show(ex.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                reply = new string(direc_serial);

                Dataread = reply.Substring(0, 8);

                textBox_direcMeterReading2.Text = Dataread;
                if (mvvOutput2 == true)
                {
                    textBox_meterReadingEngingeeringUnits2.Text = textBox_direcMeterReading2.Text;
                    return;
                }
                else
                {
                    try
                    {
                        // This parses the full buffer string, not the 8-character substring shown
                        // above. A parse failure falls back to a reading of 0.
                        real = Convert.ToDouble(reply);
                    }
                    catch (Exception)
                    {
                        real = 0;
                    }
                }
            }

                if (comboBox_forceMode2.SelectedIndex == 0)
                {
                string force;
                // Converts the raw reading to force with a fifth-order polynomial, c0 + c1*r + ...
                // + c5*r^5. The result is multiplied by conversion and then snapped to the
                // precision_step. For example, a result of 123.456 with a step of
                // ".01" gives 12345.6, which rounds to 12346 and becomes 123.46. With a step of
                // "100.0" the same value becomes 100. MidpointRounding.AwayFromZero rounds a value
                // like 12.5 up to 13 and -12.5 down to -13, instead of using banker's rounding.
                // The trailing space is required: the overload check below splits on it to
                // separate the number from the unit text.
                force = Convert.ToString(Convert.ToDouble(convert_culture_string(precision_step)) * (long)Math.Round(conversion2 * (Convert.ToDouble(convert_culture_string(compression_Coeffs2[0])) + Convert.ToDouble(convert_culture_string(compression_Coeffs2[1])) * real + Convert.ToDouble(convert_culture_string(compression_Coeffs2[2])) * Math.Pow(real, 2) + Convert.ToDouble(convert_culture_string(compression_Coeffs2[3])) * Math.Pow(real, 3) + Convert.ToDouble(convert_culture_string(compression_Coeffs2[4])) * Math.Pow(real, 4) + Convert.ToDouble(convert_culture_string(compression_Coeffs2[5])) * Math.Pow(real, 5)) / Convert.ToDouble(convert_culture_string(precision_step)), MidpointRounding.AwayFromZero))+" ";
                textBox_meterReadingEngingeeringUnits2.Text = force + comboBox_forceUnits2.Text;
                int max_capacity;
                
                // The overload limit in textBox_maxCapacity must be an integer. If it does not parse, the
                // colours and the warning label are left as they were from the previous tick.
                if (int.TryParse(textBox_maxCapacity.Text, out max_capacity))
                {
                    separator = new char[1];
                    separator[0] = ' ';
                    // The displayed value is the number, a space, and then the unit, so token 0 is
                    // the force that gets compared. A value exactly equal to the limit is not
                    // treated as an overload.
                    if (Convert.ToDouble(textBox_meterReadingEngingeeringUnits2.Text.Split(separator)[0]) > max_capacity)
                    {
                        textBox_meterReadingEngingeeringUnits2.BackColor = Color.Red;
                        label_unitUnderTest.ForeColor = Color.Red;
                        label_unitUnderTest.Text = "Unit Under Test  -  OVERLOAD WARNING!!";
                    }
                    else
                    {
                        textBox_meterReadingEngingeeringUnits2.BackColor = Color.ForestGreen;
                        label_unitUnderTest.ForeColor = Color.ForestGreen;
                        label_unitUnderTest.Text = "Unit Under Test";
                    }
                }
            }
                else 
                {
                string force;
                // This is the same polynomial and rounding as the compression branch, but it uses
                // the tension coefficients. It is taken for every force mode other than index 0.
                force = Convert.ToString(Convert.ToDouble(convert_culture_string(precision_step)) * (long)Math.Round(conversion2 * (Convert.ToDouble(convert_culture_string(tension_Coeffs2[0])) + Convert.ToDouble(convert_culture_string(tension_Coeffs2[1])) * real + Convert.ToDouble(convert_culture_string(tension_Coeffs2[2])) * Math.Pow(real, 2) + Convert.ToDouble(convert_culture_string(tension_Coeffs2[3])) * Math.Pow(real, 3) + Convert.ToDouble(convert_culture_string(tension_Coeffs2[4])) * Math.Pow(real, 4) + Convert.ToDouble(convert_culture_string(tension_Coeffs2[5])) * Math.Pow(real, 5)) / Convert.ToDouble(convert_culture_string(precision_step)), MidpointRounding.AwayFromZero))+" ";
                textBox_meterReadingEngingeeringUnits2.Text = force + comboBox_forceUnits2.Text;
                int max_capacity;

                if (int.TryParse(textBox_maxCapacity.Text, out max_capacity))
                {
                    separator = new char[1];
                    separator[0] = ' ';
                    if (Convert.ToDouble(textBox_meterReadingEngingeeringUnits2.Text.Split(separator)[0]) > max_capacity)
                    {
                        textBox_meterReadingEngingeeringUnits2.BackColor = Color.Red;
                        label_unitUnderTest.ForeColor = Color.Red;
                        label_unitUnderTest.Text = "Unit Under Test  -  OVERLOAD WARNING!!";
                    }
                    else
                    {
                        textBox_meterReadingEngingeeringUnits2.BackColor = Color.ForestGreen;
                        label_unitUnderTest.ForeColor = Color.ForestGreen;
                        label_unitUnderTest.Text = "Unit Under Test";
                    }
                }
                }
        
    }

        private void enable_Tare_click(Object sender, EventArgs e)
        {
            char[] serialtare = null;
            string raw_value;
            string tare_command;
            
                // If the port was closed, it is opened just for the tare and closed again
                // afterwards, so the port's open state is the same before and after a click.
                if (!serialPort.IsOpen)
                {
                    // The port takes the chosen meter's baud rate and the reading's timeout, as
                    // Enable Reading sets them, so a tare before any reading talks at the right
                    // speed and gives up on a silent meter.
                    serialPort.BaudRate = Convert.ToInt32(comboBox_baudRate.Text);
                    serialPort.ReadTimeout = 3000;
                    serialPort.Open();
                    try
                    {
                        if (comboBox_meterSelect.Text == "HADI")
                        {

                            // HADI tares with SZ. After a 50 ms wait, both buffers are discarded, so
                            // the meter's reply to the tare is not left for the next reading to pick
                            // up.
                            serialPort.Write("SZ\r");
                        
                            Thread.Sleep(50);
                            serialPort.DiscardInBuffer();
                            serialPort.DiscardOutBuffer();
                        }
                        else if (comboBox_meterSelect.Text == "M4215")
                        {
                        
                            // For the M4215, the reply is read off the port so that it is not mistaken
                            // for a reading later. The value itself is not used.
                            serialPort.Write("@001R1000000\r");
                            serialPort.ReadLine();

                        }
                        else if (comboBox_meterSelect.Text == "DSC")
                        {
                            Array.Resize(ref serialtare, 9);
                            //Lets spell this out for someone who's unfamiliar with the DSC serial command structure for reading raw values.
                            serialPort.Write("!001:SRAW?\r");

                            //Just in case the port didnt close silently last time
                            Thread.Sleep(40);
                            // For the DSC, the current raw value (9 characters) is read back and then
                            // sent as the zero point with SZ=. The 40 ms sleeps give the meter time to
                            // answer before Read, which returns only what has already arrived.
                            serialPort.Read(serialtare, 0, 9);

                            raw_value = new string(serialtare);

                            tare_command = "!001:SZ=" + raw_value + "\r";

                            serialPort.Write(tare_command);

                            Thread.Sleep(40);

                            // This reads the acknowledgement to the SZ command before the port is
                            // closed. The text is not inspected.
                            serialPort.Read(serialtare, 0, 9);
                        }
                    }
                    finally
                    {
                        // The port opened for the tare is closed even when the meter does not answer,
                        // so that a later Enable Reading can open it again.
                        serialPort.Close();
                    }
                }
                else
                {
                    if (comboBox_meterSelect.Text == "HADI")
                    {

                        serialPort.Write("SZ\r");
                        
                        Thread.Sleep(50);
                        serialPort.DiscardInBuffer();
                        serialPort.DiscardOutBuffer();
                    }
                    else if (comboBox_meterSelect.Text == "M4215")
                    {
                        
                        serialPort.Write("@001R1000000\r");
                        serialPort.ReadLine();

                    }
                    else if (comboBox_meterSelect.Text == "DSC")
                    {
                        // On an open port, stale bytes are cleared first, because the timer's
                        // reads may have left data in the buffer that would corrupt the
                        // 9-character raw value.
                        serialPort.DiscardOutBuffer();
                        serialPort.DiscardInBuffer();
                        Array.Resize(ref serialtare, 9);
                        //Lets spell this out for someone who's unfamiliar with the DSC serial command structure for reading raw values.
                        serialPort.Write("!001:SRAW?\r");

                        //Just in case the port didnt close silently last time
                        Thread.Sleep(40);
                        serialPort.Read(serialtare, 0, 9);

                        raw_value = new string(serialtare);

                        tare_command = "!001:SZ=" + raw_value + "\r";

                        serialPort.Write(tare_command);

                        Thread.Sleep(40);

                        // The acknowledgement is read here too, so the next reading does not take it
                        // for the raw value.
                        serialPort.Read(serialtare, 0, 9);
                    }
                }
            
        }
        
        private void enable_Tare_click2(Object sender, EventArgs e)
        {
            
            char[] serialtare = null;
            string raw_value;
            string tare_command;
            

            // This follows the same open-tare-close rule as the first meter, but for serialPort2
            // and the second meter's selection.
            if (!serialPort2.IsOpen)
            {
                
                serialPort2.BaudRate = Convert.ToInt32(comboBox_baudRate2.Text);
                serialPort2.ReadTimeout = 3000;
                serialPort2.Open();
                try
                {
                    if (comboBox_meterSelect2.Text == "HADI")
                    {

                        serialPort2.Write("SZ\r");
                    
                        Thread.Sleep(50);
                        serialPort2.DiscardInBuffer();
                        serialPort2.DiscardOutBuffer();
                    }
                    else if (comboBox_meterSelect2.Text == "M4215")
                    {
                    
                        serialPort2.Write("@001R1000000\r");
                        serialPort2.ReadLine();

                    }
                    else if (comboBox_meterSelect2.Text == "DSC")
                    {
                        Array.Resize(ref serialtare, 9);
                        //Lets spell this out for someone who's unfamiliar with the DSC serial command structure for reading raw values.
                        serialPort2.Write("!001:SRAW?\r");

                        //Just in case the port didnt close silently last time
                        Thread.Sleep(40);
                        serialPort2.Read(serialtare, 0, 9);

                        raw_value = new string(serialtare);

                        tare_command = "!001:SZ=" + raw_value + "\r";

                        serialPort2.Write(tare_command);

                        Thread.Sleep(40);

                        serialPort2.Read(serialtare, 0, 9);
                    }
                }
                finally
                {
                    // The port opened for the tare is closed even when the meter does not answer,
                    // so that a later Enable Reading can open it again.
                    serialPort2.Close();
                }
            }
            else
            {
                if (comboBox_meterSelect2.Text == "HADI")
                {

                    serialPort2.Write("SZ\r");
                    
                    Thread.Sleep(50);
                    serialPort2.DiscardInBuffer();
                    serialPort2.DiscardOutBuffer();
                }
                else if (comboBox_meterSelect2.Text == "M4215")
                {
                    
                    serialPort2.Write("@001R1000000\r");
                    serialPort2.ReadLine();

                }
                else if (comboBox_meterSelect2.Text == "DSC")
                {
                    // Stale bytes from the second meter's timer reads are cleared before the raw
                    // value is requested.
                    serialPort2.DiscardOutBuffer();
                    serialPort2.DiscardInBuffer();
                    Array.Resize(ref serialtare, 9);
                    //Lets spell this out for someone who's unfamiliar with the DSC serial command structure for reading raw values.
                    serialPort2.Write("!001:SRAW?\r");

                    //Just in case the port didnt close silently last time
                    Thread.Sleep(40);
                    serialPort2.Read(serialtare, 0, 9);

                    raw_value = new string(serialtare);

                    tare_command = "!001:SZ=" + raw_value + "\r";

                    serialPort2.Write(tare_command);

                    Thread.Sleep(40);

                    // The acknowledgement is read here too, so the next reading does not take it
                    // for the raw value.
                    serialPort2.Read(serialtare, 0, 9);
                }
            }
        }

        private void enable_read_Click(Object sender, EventArgs e)
        {
            try
            {
                stopWatch = new Stopwatch();
                stopWatch.Start();

                serialPort.BaudRate = Convert.ToInt32(comboBox_baudRate.Text);
                // ReadLine and ReadTo on this port throw TimeoutException after 3 seconds without
                // a reply.
                serialPort.ReadTimeout = 3000;
                // A COM port can be opened by only one SerialPort object at a time. When both
                // meters share a name, this port is opened only if the other object does not
                // already hold it.
                if (serialPort.PortName == serialPort2.PortName)//If both of our meters are on the same port, only open one of them. Leave the other closed.
                {
                      if(!serialPort2.IsOpen)
                    {
                        serialPort.Open();
                    }
                }
                else 
                {
                    serialPort.Open();
                   
                }
                if (comboBox_meterSelect.Text == "DSC")
                {
                    //We need to check for a USB connection if we use DSC
                    Condition_USB_Meter();
                }
                // The read timer is started only after the port has opened. If Open throws,
                // execution jumps to the catch, and the timer and the UI lock stay unchanged.
                first_time_enabled = true;
                timer_readSerial.Enabled = true;
                // The meter settings tab is disabled while reading, so port and baud settings
                // cannot change under an open port.
                tabPage_Meters.Enabled = false;
                label_metersLocked.Visible = true;
                label_holdToStop.Visible = true;
                label_disableMeters.Visible = true;
                label_disableMeters.Enabled = true;
                pictureBox_mainLogo.Enabled = false;
          
            }
            catch (Exception ex)
            {
      
                MessageBox.Show(ex.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void enable_read_Click2(Object sender, EventArgs e)
        {
            try
            {
                serialPort2.BaudRate = Convert.ToInt32(comboBox_baudRate2.Text);
                serialPort2.ReadTimeout = 3000;
                // This applies the same sharing rule as the first meter: serialPort2 opens only if
                // serialPort does not already hold the shared port.
                if (serialPort.PortName == serialPort2.PortName)//If both of our meters are on the same port, only open one of them. Leave the other closed.
                {
                    if (!serialPort.IsOpen)
                    {
                        serialPort2.Open();
                    }
                }
                else
                {
                    serialPort2.Open();

                }
                first_time_enabled = true;
                timer_readSerial2.Enabled = true;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Condition_USB_Meter()
        {
        }

        private void disable_read_Click(object sender, EventArgs e)
        {
            // Holding when not reading does nothing, so stopWatch is only touched after
            // enable_read_Click has created it.
            if (!timer_readSerial.Enabled)
            {
            }
            else
            {
                stopWatch.Stop();
                timer_readSerial.Enabled = false;
                // Only the first meter's port is closed here. The second meter is stopped by its
                // own handler.
                serialPort.Close();
                tabPage_Meters.Enabled = true;
                label_metersLocked.Visible = false;
                label_holdToStop.Visible = false;
                label_disableMeters.Visible = false;
                label_disableMeters.Enabled = false;
                pictureBox_mainLogo.Enabled = true;
            }
        }

        private void disable_read_Click2(Object sender, EventArgs e)
        {
            if (!timer_readSerial2.Enabled)
            {

            }
            else
            {
                
                timer_readSerial2.Enabled = false;
                serialPort2.Close();
            }
        }
        
        private void trackBar_refreshSpeed_Scroll(Object sender, EventArgs e)
        {
            toolTips.SetToolTip(this.trackBar_refreshSpeed, trackBar_refreshSpeed.Value.ToString());
            timer_readSerial.Interval = trackBar_refreshSpeed.Value;
            // The second timer runs 50 ms slower than the first. Each tick blocks the UI thread
            // while it waits for a serial reply, so the gap spaces the two meters' reads apart.
            timer_readSerial2.Interval = trackBar_refreshSpeed.Value + 50; //Adding this to allow a small delay for the next port enable as it blocks up this thread for 250ms/timer specifier
        }
        
        private void Set_ToolTips()
        {
            toolTips.SetToolTip(this.comboBox_loadCellSelect, comboBox_loadCellSelect.Text);
            toolTips.SetToolTip(this.textBox_coeffFile, textBox_coeffFile.Text);
        }
        
        private void button_captureData_Click(Object sender, EventArgs e)
        {
            int selected_column;
            int selected_row;
            try
            {
                selected_column = this.dataGridView_liveReading.SelectedCells[0].ColumnIndex;
                selected_row = this.dataGridView_liveReading.SelectedCells[0].RowIndex;

                    // The mode picks what is stored in the cell: force with a trailing space, the
                    // raw reading with a trailing space, or both as "force / raw".
                    if (comboBox_captureMode.SelectedIndex == 0)
                    {
                        this.dataGridView_liveReading.SelectedCells[0].Value = this.textBox_meterReadingEngingeeringUnits.Text+" ";
                    }
                    if (comboBox_captureMode.SelectedIndex == 1)
                    {
                        this.dataGridView_liveReading.SelectedCells[0].Value = this.textBox_direcMeterReading.Text + " ";
                    }
                    if (comboBox_captureMode.SelectedIndex == 2)
                    {
                        this.dataGridView_liveReading.SelectedCells[0].Value = this.textBox_meterReadingEngingeeringUnits.Text + " / " + this.textBox_direcMeterReading.Text;
                    }

                //If the selected row is equal to the trackbar periodRuns minus 1, we want to go up to the next column, and set selected row to 0.
                if (selected_row == this.trackBar_dataPoints.Value - 1)
                {
                    // Stepping past the last column, or having no selected cell, throws. The catch
                    // reports that this means all points have been captured.
                    this.dataGridView_liveReading.CurrentCell = this.dataGridView_liveReading[selected_column + 1, 0];
                }
                else
                {
                    this.dataGridView_liveReading.CurrentCell = this.dataGridView_liveReading[selected_column, selected_row + 1];
                }
            }
            catch (Exception)
            {
                MessageBox.Show("No more points to be captured.", "Runs Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void button_captureData_Click2(Object sender, EventArgs e)
        {
            int selected_column;
            int selected_row;
            try
            {
                selected_column = this.dataGridView_liveReading2.SelectedCells[0].ColumnIndex;
                selected_row = this.dataGridView_liveReading2.SelectedCells[0].RowIndex;

                if (comboBox_captureMode2.SelectedIndex == 0)
                {
                    this.dataGridView_liveReading2.SelectedCells[0].Value = this.textBox_meterReadingEngingeeringUnits2.Text + " ";
                }
                if (comboBox_captureMode2.SelectedIndex == 1)
                {
                    this.dataGridView_liveReading2.SelectedCells[0].Value = this.textBox_direcMeterReading2.Text + " ";
                }
                if (comboBox_captureMode2.SelectedIndex == 2)
                {
                    this.dataGridView_liveReading2.SelectedCells[0].Value = this.textBox_meterReadingEngingeeringUnits2.Text + " / " + this.textBox_direcMeterReading2.Text;
                }
                //If the selected row is equal to the trackbar periodRuns minus 1, we want to go up to the next column, and set selected row to 0.
                if (selected_row == this.trackBar_dataPoints.Value - 1)
                {
                    this.dataGridView_liveReading2.CurrentCell = this.dataGridView_liveReading2[selected_column + 1, 0];
                }
                else
                {
                    this.dataGridView_liveReading2.CurrentCell = this.dataGridView_liveReading2[selected_column, selected_row + 1];
                }
            }
            catch (Exception)
            {
                MessageBox.Show("No more points to be captured.", "Runs Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// This function is used to change the previous text of the text boxes so when loading coefficients they are not initally empty.
        /// </summary>
        private void timer_systemTime_Tick(Object sender, EventArgs e)
        {
            // The current trackbar values are stored on every tick, so they are ready as the
            // previous values when coefficients are loaded.
            previousDataPoints = this.trackBar_dataPoints.Value;
            previousRuns = this.trackBar_numberRuns.Value;
            //If the label is too long, lets shorten it back to "Resetting Meter"
            if (label_resetMeter.Text.Length == 21)
                label_resetMeter.Text = "Resetting Meter";
            label_resetMeter.Text += ".";
        }

        private void button_portFree_Click(Object sender, EventArgs e)
        {
            
            SerialPort sp = null;

            try
            {
                // Convert.ToInt32 throws on baud text that is not numeric. That error, and any
                // port that does not open, is shown through the catch below.
                sp = new SerialPort(comboBox_comPort.Text, Convert.ToInt32(comboBox_baudRate.Text));
                // Only opening the port tells: Open throws when the port is missing or held by
                // another program, and a port that opens is closed again at once.
                sp.Open();
                if (sp.IsOpen == true)
                {
                    sp.Close();
                    MessageBox.Show("Port " + comboBox_comPort.Text + " is available for communication.", "Serial", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Port " + comboBox_comPort.Text + " is already open or unavailable.", "Serial", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

    }
}
