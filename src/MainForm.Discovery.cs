using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace SolreFen
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// /// / This meathod executes after the COMM background works has completed. 
        /// 
        /// it basically parses out the string array and stuffs the needed bits into their respecitive combo boxes for selection by the user.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void backgroundWorker_discovery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string[] comPortlist = null; //raw port list seperated by coma
            string[] comPort = null; // com-10
            string[] baudRate; // 9600
            string[] meterType; // HADI 
            string[] meterSerialNumber; // 1234567890

            // If the worker threw an exception, only its message is shown and the combo boxes are
            // left unchanged.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
            }
            else
            {
                try
                {
                    // e.Result is the array returned by Discover_Devices. It has one
                    // "port,baud,type,serial" string per detected device.
                    comPortlist = (string[])e.Result;  // take the final result from the finished backgroundworker "backgroundWorker_discovery.DoWork" event
                    comPort = new string[comPortlist.Length];
                    baudRate = new string[comPortlist.Length];
                    meterType = new string[comPortlist.Length];
                    meterSerialNumber = new string[comPortlist.Length];

                    for (int i = 0; i < comPortlist.Length; i++)
                    {
                        // Fields are read by position: 0 is the port, 1 is the baud rate, 2 is the
                        // meter type and 3 is the serial. A string with fewer than four fields
                        // throws IndexOutOfRangeException, which goes to the "No Devices" handler
                        // below.
                        string[] listParse = comPortlist[i].Split(',');
                        comPort[i] = listParse[0];
                        meterType[i] = listParse[2]; //new meter type of hadi or s-series
                        baudRate[i] = listParse[1];
                        // The "#" prefix is added only for display and the combo box. For example,
                        // serial 196708 is shown as "#196708".
                        meterSerialNumber[i] = "#" + listParse[3];
                    }

                    // A summary box is shown only for exactly one or two devices. With three or
                    // more, the combo boxes are filled without a message.
                    if (comPortlist.Length == 1)
                    {
                        MessageBox.Show("Devices FOUND!\n\n" + meterType[0] + " (S/N: " + meterSerialNumber[0] + ") on " + comPort[0] + " @ " + baudRate[0],
                                        "Success",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    }
                    if (comPortlist.Length == 2)
                    {
                        MessageBox.Show("Devices FOUND!\n\n" + meterType[0] + " (S/N: " + meterSerialNumber[0] + ") on " + comPort[0] + " @ " + baudRate[0] + "\n\n" + meterType[1] + " (S/N: " + meterSerialNumber[1] + ") on " + comPort[1] + " @ " + baudRate[1],
                                      "Success",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk);
                    }

                    // Both meter panels get the same lists in the same order, so index i in every
                    // combo box refers to the same device.
                    comboBox_comPort.Items.AddRange(comPort);
                    comboBox_meterSelect.Items.AddRange(meterType);
                    comboBox_baudRate.Items.AddRange(baudRate);
                    comboBox_meterSerial.Items.AddRange(meterSerialNumber);
                    comboBox_comPort2.Items.AddRange(comPort);
                    comboBox_meterSelect2.Items.AddRange(meterType);
                    comboBox_baudRate2.Items.AddRange(baudRate);
                    comboBox_meterSerial2.Items.AddRange(meterSerialNumber);

                    label_detectingDevices.Visible = false;
                    timer_flashDetectDevice.Enabled = false;
                    label_testString.Visible = false;
                    progressBar_comDetect.Visible = false;
                    // When the scan found nothing, the lists are empty and setting SelectedIndex
                    // to 0 throws ArgumentOutOfRangeException. That exception is what reaches the
                    // catch block and shows "No Devices". So the empty case depends on these
                    // assignments coming after AddRange.
                    comboBox_meterSelect.SelectedIndex = 0;
                    comboBox_comPort.SelectedIndex = 0;
                    comboBox_baudRate.SelectedIndex = 0;
                    comboBox_meterSerial.SelectedIndex = 0;
                    comboBox_meterSelect2.SelectedIndex = 0;
                    comboBox_comPort2.SelectedIndex = 0;
                    comboBox_baudRate2.SelectedIndex = 0;
                    comboBox_meterSerial2.SelectedIndex = 0;
                }
                catch (Exception)
                {
                            // Any exception in the parsing or filling above ends up here, not just
                            // an empty result.
                            DialogResult result = MessageBox.Show("No recognized devices found on system", "No Devices",
                                  MessageBoxButtons.RetryCancel,
                                  MessageBoxIcon.Error);
                            if (result == DialogResult.Retry)
                            {
                                // The lists are cleared before the rescan so the new results are
                                // not appended to stale entries.
                                comboBox_baudRate.Items.Clear();
                                comboBox_comPort.Items.Clear();
                                comboBox_meterSelect.Items.Clear();
                                comboBox_baudRate2.Items.Clear();
                                comboBox_comPort2.Items.Clear();
                                comboBox_meterSelect2.Items.Clear();
                                progressBar_comDetect.Value = 0;
                                label_testString.Text = null;
                                // Get_COM_Ports starts the detection again, and this handler runs
                                // again when that scan finishes.
                                Get_COM_Ports();
                            }
                            else
                            {
                                // If the user cancels, the detection indicators are hidden and the
                                // combo boxes are left empty.
                                label_detectingDevices.Visible = false;
                                timer_flashDetectDevice.Enabled = false;
                                label_testString.Visible = false;
                                progressBar_comDetect.Visible = false;
                            }
                        }
                    }
                }

        /// <summary>
        /// This meathod show what is being checked during the detection process.
        /// </summary>
        /// <param name="sender"></param>
        void backgroundWorker_discovery_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string[] comPorts = null;


            progressBar_comDetect.Value = e.ProgressPercentage; // loading bar

            // This maps the percentage back to a step index of 0..15 by dividing by 6.67. For
            // example, 6 gives 0.9, which is case 0. 50 gives 7.5, which is case 7. The final 100
            // gives exactly 15, which is "Done Discovery.".
            double num = e.ProgressPercentage / (100.0 / 15); // divide the progress by 15... which is how many time it iterates through the for loop

            // The port list is read again on each progress event, so it can differ from the list
            // the worker was given if a port appears or disappears during the scan.
            comPorts = SerialPort.GetPortNames(); // get all available comports and store them in string array

            // Cases 0-4 are HADI, 5-9 are DSC and 10-14 are M4215, each at 9600, 19200, 38400,
            // 57600 and 115200 baud. This matches the probe order in Discover_Devices. The text
            // lists the ports returned by GetPortNames now, and only when there are one to three
            // of them. With more ports the label keeps its old text.
            switch ((int)num)
            {
                case 0:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + " @ " + 9600 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 9600 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 9600 + " baud";
                    }
                    break;

                case 1:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + " @ " + 19200 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 19200 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 19200 + " baud";
                    }
                    break;

                case 2:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + " @ " + 38400 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 38400 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 38400 + " baud";
                    }
                    break;

                case 3:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + " @ " + 57600 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 57600 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 57600 + " baud";
                    }
                    break;

                case 4:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + " @ " + 115200 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 115200 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying HADI Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 115200 + " baud";
                    }
                    break;

                case 5:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + " @ " + 9600 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 9600 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 9600 + " baud";
                    }
                    break;

                case 6:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + " @ " + 19200 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 19200 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 19200 + " baud";
                    }
                    break;

                case 7:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + " @ " + 38400 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 38400 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 38400 + " baud";
                    }
                    break;

                case 8:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + " @ " + 57600 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 57600 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 57600 + " baud";
                    }
                    break;

                case 9:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + " @ " + 115200 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 115200 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying DSC Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 115200 + " baud";
                    }
                    break;

                case 10:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + " @ " + 9600 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 9600 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 9600 + " baud";
                    }
                    break;

                case 11:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + " @ " + 19200 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 19200 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 19200 + " baud";
                    }
                    break;

                case 12:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + " @ " + 38400 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 38400 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 38400 + " baud";
                    }
                    break;

                case 13:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + " @ " + 57600 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 57600 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 57600 + " baud";
                    }
                    break;

                case 14:
                    if (comPorts.Length == 1)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + " @ " + 115200 + " baud";
                    }

                    else if (comPorts.Length == 2)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + " @ " + 115200 + " baud";
                    }

                    else if (comPorts.Length == 3)
                    {
                        label_testString.Text = "Trying M4215 Disovery Protocol on " + comPorts[0] + ", " + comPorts[1] + ", " + comPorts[2] + " @ " + 115200 + " baud";
                    }
                    break;

                case 15:
                    label_testString.Text = "Done Discovery.";
                    break;
            }

        }

        private void tabPage_Meters_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This launches another thread to not hang the gui while attempting to discover and ports.
        /// </summary>
        /// <param name="comPorts"></param>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private string[] Discover_Devices(string[] comPorts, BackgroundWorker worker, DoWorkEventArgs e)
        {
            int prog = 0;
            string buffer = null;

            // Cancellation is checked here, before any port is opened, and ends the scan at once.
            // Once the loop starts, every probe runs to the end.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return null;
            }

            // The array starts empty. If no port answers, an empty array is returned, and
            // RunWorkerCompleted turns that into the "No Devices" prompt.
            string[] finalResult = new string[0];

            // Each port is probed in a fixed order: HADI, then DSC, then M4215, each from the
            // lowest baud rate to the highest. The first probe that returns a non-empty serial
            // records the port and moves to the next port. At most one entry is made per port, and
            // the later protocols and speeds are never tried on that port.
            for (int i = 0; i < comPorts.Length; i++)
            {
                //############### Check comport for A Series LDU Protocol (HADI) #################
                buffer = Try_Hello_LDU("RS\r", comPorts[i], 9600);
                // With one port each step adds 100 / 15 = 6 in integer division, so the fifteen
                // steps reach 90 and the final report jumps to 100. With two ports each step adds
                // 100 / 30 = 3, and with seven or more ports it adds 0, because 100 / 105 is 0 in
                // integers.
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);  // keep resizing the array in order to display proper info about found devices.
                    // Each entry is "port,baud,type,serial". RunWorkerCompleted splits it on
                    // commas and reads fields 0 to 3, so the serial must not contain a comma.
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",9600," + "HADI," + buffer; // comport,baud,meterType,serial

                    // This skips the remaining probes for this port. The progress bar does not
                    // advance for the skipped steps and is only filled by the final
                    // ReportProgress(100).
                    continue;
                }

                buffer = Try_Hello_LDU("RS\r", comPorts[i], 19200);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",19200," + "HADI," + buffer;

                    continue;
                }

                buffer = Try_Hello_LDU("RS\r", comPorts[i], 38400);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",38400," + "HADI," + buffer;

                    continue;
                }

                buffer = Try_Hello_LDU("RS\r", comPorts[i], 57600);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",57600," + "HADI," + buffer;

                    continue;
                }

                buffer = Try_Hello_LDU("RS\r", comPorts[i], 115200);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",115200," + "HADI," + buffer;

                    continue;
                }



                //############### Check comport for DSC Protocol (S3000) #################

                buffer = Try_Hello_DSC("!001:SERH?\r", "!001:SERL?\r", comPorts[i], 9600);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",9600," + "DSC," + buffer;

                    continue;
                }

                buffer = Try_Hello_DSC("!001:SERH?\r", "!001:SERL?\r", comPorts[i], 19200);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",19200," + "DSC," + buffer;

                    continue;
                }

                buffer = Try_Hello_DSC("!001:SERH?\r", "!001:SERL?\r", comPorts[i], 38400);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",38400," + "DSC," + buffer;

                    continue;
                }

                buffer = Try_Hello_DSC("!001:SERH?\r", "!001:SERL?\r", comPorts[i], 57600);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",57600," + "DSC," + buffer;

                    continue;
                }

                buffer = Try_Hello_DSC("!001:SERH?\r", "!001:SERL?\r", comPorts[i], 115200);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",115200," + "DSC," + buffer;

                    continue;
                }



                //############### Check comport for A Series LDU Protocol (S1400) #################

                buffer = Try_Hello_M4215("@001H\r", comPorts[i], 9600);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",9600," + "M4215," + buffer; // comport,baud,meterType,serial

                    continue;
                }

                buffer = Try_Hello_M4215("@001H\r", comPorts[i], 19200);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",19200," + "M4215," + buffer;

                    continue;
                }

                buffer = Try_Hello_M4215("@001H\r", comPorts[i], 38400);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",38400," + "M4215," + buffer;

                    continue;
                }

                buffer = Try_Hello_M4215("@001H\r", comPorts[i], 57600);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",57600," + "M4215," + buffer;

                    continue;
                }

                buffer = Try_Hello_M4215("@001H\r", comPorts[i], 115200);
                prog = prog + (100 / (comPorts.Length * 15)); // divide progress by total amount of iterations to match up to how many times the progress bar needs to loop through

                worker.ReportProgress(prog);

                if (!string.IsNullOrEmpty(buffer))
                {
                    Array.Resize<string>(ref finalResult, finalResult.Length + 1);
                    finalResult[finalResult.Length - 1] = comPorts[i] + ",115200," + "M4215," + buffer;

                    continue;
                }
            } // end for loop iteration
            // 100 maps to case 15 in ProgressChanged, which shows "Done Discovery.".
            worker.ReportProgress(100); //set bar to full since we done discovery


            return finalResult;
        }


        /// <summary>
        /// This function attempts to determine if we are using someone elses port for sensors; ie. meter A, But using meter B's sensor.
        /// </summary>
        /// <param name="hello"></param>
        /// <param name="comPort"></param>
        /// <param name="baudrate"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsSensorBActive(string hello, string comPort, int baudrate)
        {
            string response;
            string subString = null;

            serialPort.PortName = comPort;
            serialPort.BaudRate = baudrate;
            serialPort.ReadTimeout = 300; // 300ms on the read timeout

            // A failed open or a read timeout after 300 ms still reaches the caller, but the
            // shared port is closed first so that the next probe can reopen it.
            try
            {
                serialPort.Open();
                // Write a string 
                serialPort.Write(hello);

                response = serialPort.ReadLine();

                // This takes six characters starting at index 6 and compares them to "Load B". A reply
                // shorter than 12 characters throws ArgumentOutOfRangeException.
                subString = response.Substring(6, 6); // skip the 001B>  text

                if (subString == "Load B")
                {
                    serialPort.Close();
                    return true;
                }
                else
                {
                    serialPort.Close();
                    return false;
                }
            }
            catch (Exception)
            {
                serialPort.Close();
                throw;
            }
        }

        /// <summary>
        /// This meathod sends commands to the meter to identify if a M4215, M4215B or M4216 is on the port.
        /// </summary>
        /// <param name="hello"></param>
        /// <param name="comPort"></param>
        /// <param name="baudrate"></param>
        /// <returns></returns>
        private string Try_Hello_M4215(string hello, string comPort, int baudrate)
        {
            string response = null;
            int firstIndex;
            string serial_number = null;

            serialPort.PortName = comPort;
            serialPort.BaudRate = baudrate;
            serialPort.ReadTimeout = 300;

            try
            {
                serialPort.Open();
                // Write a string 
                serialPort.Write(hello);

                response = serialPort.ReadLine();
                // The +1 makes firstIndex point just past the first '#'. If there is no '#',
                // IndexOf returns -1, so firstIndex becomes 0.
                firstIndex = response.IndexOf('#') + 1; // start after the '#'
                int lastIndex = response.LastIndexOf('#');

                // The slice starts one character past firstIndex and drops 8 characters before the
                // last '#'. For example, with '#' at index 2 and the last '#' at index 20,
                // firstIndex is 3 and the slice is 9 characters from index 4. A negative length
                // throws, and the probe then returns null.
                serial_number = response.Substring(firstIndex + 1, (lastIndex - firstIndex) - 8);

                serialPort.Close();
                return (serial_number); // return the serial number of the LDU that this com port is listening to
            }
            catch (Exception)
            {
                // Any failure, including a ReadLine timeout after 300 ms or a reply that does not
                // match the layout, returns null, which Discover_Devices treats as "no M4215
                // here". The shared port is closed on both paths so the next probe can reopen it
                // with new settings.
                serialPort.Close();

                return null;
            }
        }

        /// <summary>
        /// This function opens the com port and sends the commands to the LaTah DSC meter and converts the response to a serial number
        /// </summary>
        /// <param name="serialHigh"></param>
        /// <param name="serialLow"></param>
        /// <param name="comPort"></param>
        /// <param name="baudrate"></param>
        /// <returns></returns>
        private string Try_Hello_DSC(string serialHigh, string serialLow, string comPort, int baudrate)
        {
            char[] response = null;
            string response_string;
            string response_string1;
            string converted_value;
            string serial_number = null;
            
            serialPort.PortName = comPort;
            serialPort.BaudRate = baudrate;
            serialPort.ReadTimeout = 300; // 300ms on the read timeout
            // The buffer is sized to exactly 12 chars because each Read below asks for up to 12.
            // Read may return fewer characters, and the rest of the buffer stays '\0'.
            Array.Resize<char>(ref response, 12); // ensures buffer is >= 12 

            try
            {
                serialPort.Open();
                // Write a string 
                serialPort.Write(serialHigh);
                // Let's wait a little while so the meter has time to catch up on the request. otherwise it doesnt have time to respond
                Thread.Sleep(40);
                serialPort.Read(response, 0, 12);

                response_string = new string(response);
                // The whole 12-char buffer, including any unfilled '\0' characters, must parse as
                // an integer. If it does not, a FormatException goes to the catch block and the
                // probe returns null.
                int a = System.Convert.ToInt32(response_string);
                // Cleared so that a shorter second reply leaves none of the first one behind.
                Array.Clear(response, 0, 12);

                serialPort.Write(serialLow);
                Thread.Sleep(40);
                serialPort.Read(response, 0, 12);

                response_string1 = new string(response);
                int b = System.Convert.ToInt32(response_string1);

                serialPort.Close();

                // The high word is scaled by 65536 and the low word is added. For example, a = 3
                // and b = 100 give 3 * 65536 + 100 = 196708.
                converted_value = System.Convert.ToString(((long)a * 65536) + b);

                return (converted_value); // return the serial number of the LDU
            }
            catch (Exception)
            {
                // Any failure returns null, and Discover_Devices moves on to the next baud rate or
                // protocol.
                serialPort.Close();
                return null;
            }

        }

        private string Try_Hello_LDU(string hello, string comPort, int baudrate)
        {
            // this handles the DM sensor commuincation

            string response = null;
            

            serialPort.PortName = comPort;
            serialPort.BaudRate = baudrate;
            serialPort.ReadTimeout = 300;

            try
            {
                serialPort.Open();
                // Write a string 
                serialPort.Write(hello);

                // Let's wait a little while so the meter has time to catch up on the request. otherwise it doesnt have time to respond
                Thread.Sleep(50);
                // ReadTo waits for a carriage return for up to the 300 ms ReadTimeout and then
                // throws TimeoutException. That timeout is how a silent port is rejected.
                response = serialPort.ReadTo("\r");
                // The first two characters of the reply are dropped and the rest is returned as
                // the serial. A reply of fewer than two characters throws, and the probe returns
                // null.
                response = response.Substring(2, response.Length - 2); // skip the A> 

                serialPort.Close();
                return (response); // return the serial number of the LDU
            }
            catch (Exception)
            {
                // The buffers are discarded only while the port is open, because calling these on
                // a closed SerialPort throws InvalidOperationException.
                if (serialPort.IsOpen)
                {
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();
                }
                // The shared serialPort is always closed before returning. The next probe changes
                // PortName and BaudRate, and those cannot be changed on an open port in the same
                // way.
                serialPort.Close();

                return null;
            }
        }

        /// <summary>
        ///  This meathod makes the label with the blinky lights to blink
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_flashDetectDevice_Tick(object sender, EventArgs e)
        {
            // Each timer tick flips the visibility, so the label blinks at twice the timer
            // interval.
            if (label_detectingDevices.Visible == false)
                label_detectingDevices.Visible = true;
            else
                label_detectingDevices.Visible = false;
        }



        private void tabControl_KeyUp(object sender, KeyEventArgs e)
        {
            // if ctrl shift r / ctrl shift r is hit with a dsc meter selected then reset the meter to clear data
            if (e.KeyCode == Keys.R && e.Shift == true && e.Control == true && comboBox_meterSelect.Text == "DSC")
            {
                Reset_Meter(); // basically hits the m key on the calibration page
            }
            else if (e.KeyCode == Keys.R && e.Shift == true && e.Control == true && comboBox_meterSelect.Text != "DSC")
            {
                MessageBox.Show("Cannot reset this meter type.", "No reset",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Asterisk);
            }

            // if ctrl shift t / ctrl shift t is hit with a A series meter selected then reset the meter to clear data
            if (e.KeyCode == Keys.T && e.Shift == true && e.Control == true && comboBox_meterSelect.Text == "HADI")
            {
                Reset_Meter(); // basically hits the t key on the calibration page
            }
            else if (e.KeyCode == Keys.T && e.Shift == true && e.Control == true && comboBox_meterSelect.Text != "HADI")
            {
                MessageBox.Show("Cannot reset this meter type.", "No reset",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Asterisk);
            }

            // if space bar is hit, capture the readings
            if (e.KeyCode == Keys.Space && (dataGridView_liveReading.SelectedCells.Count == 0 || !dataGridView_liveReading.SelectedCells[0].IsInEditMode))
            {
                // Focus is moved off the grid before capturing, so the key is not also handled by
                // the grid.
                splitContainer_liveReadings.Panel2.Focus(); // The datagridview (which is in splitcontainer view 1)gets focus then the user can hit the space bar to capture data
                button_captureData_Click(null, null); // run button hit
            }

            // if user hits the fwd button on a presenter, capture the data
            if (e.KeyCode == Keys.Next)
            {
                splitContainer_liveReadings.Panel2.Focus(); // The datagridview (which is in splitcontainer view 1)gets focus then the user can hit the space bar to capture data
                button_captureData_Click(null, null); // run button hit
               
            }

        }
    }
}
