/*
 * Resets a serial-connected meter and handles several grid, trackbar and export events of the main
 * form. Reset_Meter opens the port named in the form's combo boxes and branches on the meter type
 * text: for "HADI" it sends its commands and reads the replies on the UI thread, and for "DSC" it
 * reads the current settings, closes the port and hands it to a BackgroundWorker. The worker's
 * DoWork calls Reset_Sequence, which reopens the port, writes new settings with fixed pauses and
 * reports progress at 0, 20, 40, 60, 80 and 100; ProgressChanged turns each report into a status
 * line. RunWorkerCompleted then opens a fresh port at 115200 baud, reads the same settings back
 * and reports the outcome. The remaining handlers keep the run columns of the two live-reading
 * grids in step with a trackbar, clear cells and rows, and dispatch an export by the selected list
 * index.
 */
using System;
using System.Web;
using System.Resources;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Configuration;

using System.Web.Services;
using System.DirectoryServices;
using System.IO.Ports;


using SolreFen;

namespace SolreFen
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// All of the HADI traffic and the DSC settings read run on the calling UI thread, so the
        /// form cannot process input during those sleeps and reads. Each ReadTo or Read can block
        /// for up to the two-second timeout.
        /// </summary>
        private void Reset_Meter()
        {
            System.IO.Ports.SerialPort port = null;
            char[] data = null;
            String data_string = null;

            // The worker is set up before the branch and started only at the end of the DSC
            // branch, which passes it the port as its argument. Its three handlers below carry the
            // DSC reset through to the read-back.
            System.ComponentModel.BackgroundWorker worker = null;
            worker = new System.ComponentModel.BackgroundWorker();
            // ReportProgress throws InvalidOperationException unless WorkerReportsProgress is
            // true, and Reset_Sequence calls it six times.
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_resetMeter_DoWork);
            worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_resetMeter_RunWorkerCompleted);
            worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker_resetMeter_ProgressChanged);
            // This one port object serves the synchronous reads here and, for DSC, the worker as
            // well. Its name and baud rate come from the combo box text at the moment of the call.
            port = new System.IO.Ports.SerialPort();
            port.PortName = comboBox_comPort.Text;
            port.BaudRate = Convert.ToInt32(comboBox_baudRate.Text);
            // A ReadTo or Read that gets nothing within 2000 ms throws TimeoutException, which the
            // branch's catch block turns into the error message box.
            port.ReadTimeout = 2000;
            
            // The panel stays up until a dialog or handler hides it. For a successful DSC run that
            // happens only in the completion handler.
            panel_resetMeter.Visible = true;
            panel_resetMeter.BringToFront();

            // The meter type is compared as exact, case-sensitive text, and the two branches are
            // separate if statements.
            if (comboBox_meterSelect.Text == "HADI")
            {
                try
                {
                    port.Open();

                    // Assigning Text replaces anything shown by an earlier run, and every later
                    // line in the branch appends to it.
                    textBox_resetMeter.Text = "Running Meter Diagnostics \n\nResetting Settings...\n\n";
                    // Each of the four passes first reads the CE value and writes it straight
                    // back, then sends one command chosen by x: factory reset, decimal point,
                    // negative limit, then zero range. After the loop, data_string still holds the
                    // value read in the last pass, and it is written back once more.
                    for (int x = 0; x < 4; x++)
                    {
                        
                        /***** SCALE SETTINGS SAVE AND RESTORE *****/
                        port.Write("CE\r");
                        System.Threading.Thread.Sleep(50);
                        data_string = port.ReadTo("\r");
                        // The reply, which ends just before the "\r", loses its first two
                        // characters. For a reply "AB12" this leaves "12", so "CE12\r" is written
                        // back. A reply shorter than two characters makes Substring throw, which
                        // ends the branch in the catch block.
                        data_string = data_string.Substring(2);
                        System.Threading.Thread.Sleep(50);
                        port.Write("CE" + data_string + "\r");
                        System.Threading.Thread.Sleep(50);

                        if(x == 0)
                        {
                            port.Write("FP 0\r");
                            System.Threading.Thread.Sleep(50);
                            // ReadTo returns the first "\r"-terminated text in the input buffer,
                            // without the "\r". Only the exact text "ERR" is reported as ERR; any
                            // other reply counts as OK.
                            if (port.ReadTo("\r") == "ERR")
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Performing factory reset\nResult: ERR\n\n";
                            }
                            else
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Performing factory reset\nResult: OK\n\n";
                            }
                        }

                        if(x == 1)
                        {
                            port.Write("DP 5\r");
                            System.Threading.Thread.Sleep(50);
                            if (port.ReadTo("\r") == "ERR")
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Performing decimal point reset\nResult: ERR\n\n";
                            }
                            else
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Performing decimal point reset\nResult: OK\n\n";
                            }
                        }


                        if (x == 2)
                        {
                            port.Write("CI -999999\r");
                            System.Threading.Thread.Sleep(50);
                            if (port.ReadTo("\r") == "ERR")
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting max negative value to -999999\nResult: ERR\n\n";
                            }
                            else
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting max negative value to -999999\nResult: OK\n\n";
                            }
                        }
                        
                        if (x == 3)
                        {
                            port.Write("ZR 999999\r");
                            System.Threading.Thread.Sleep(50);
                            if (port.ReadTo("\r") == "ERR")
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting zero range to 999999\nResult: ERR\n\n";
                            }
                            else
                            {
                                textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting zero range to 999999\nResult: OK\n\n";
                            }
                        }



                        // Dropping unread replies at the end of each pass lets the next pass's CE
                        // read start from an empty input buffer rather than a leftover reply.
                        port.DiscardInBuffer();

                    }

                    //Send Scale Settings
                    port.Write("CE" + data_string + "\r");
                    System.Threading.Thread.Sleep(50);

                    // The replies to CE and CS are not read but dropped before BR is sent, so the
                    // reply after BR is what ReadTo takes as the baud-rate result.
                    port.Write("CS\r");
                    System.Threading.Thread.Sleep(50);
                    port.DiscardInBuffer();
                    port.Write("BR 19200\r");
                    System.Threading.Thread.Sleep(50);
                    if (port.ReadTo("\r") == "ERR")
                    {
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting baud rate to 19200\nResult: ERR\n\n";
                    }
                    else
                    {
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "Setting baud rate to 19200\nResult: OK\n\n";
                    }

                    // WP and SR are written without reading any reply. The 100 ms pause separates
                    // the two commands, and nothing after them reads the port.
                    port.Write("WP\r");
                    System.Threading.Thread.Sleep(100);
                    port.Write("SR\r");

                    // The dialog blocks until OK, so the results in the text box stay on screen
                    // until the user dismisses it and the panel is hidden.
                    System.Windows.Forms.MessageBox.Show("Press OK to return", "Return",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    panel_resetMeter.Visible = false;
                    panel_resetMeter.Hide();
                }
                catch (Exception ex)
                {
                    // Discarding both buffers before the finally-block Close means no partial
                    // command or stale reply survives to the next attempt. A port that never
                    // opened has no buffers, and discarding them would throw.
                    if (port.IsOpen)
                    {
                        port.DiscardInBuffer();
                        port.DiscardOutBuffer();
                    }

                    System.Windows.Forms.MessageBox.Show("Unable to resolve meter problem. Error: "
                                + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK
                                , System.Windows.Forms.MessageBoxIcon.Hand);
                    panel_resetMeter.Visible = false;
                    panel_resetMeter.Hide();
                }
                finally
                {
                    // Close runs after both the success path and the catch, so the port is
                    // released before Reset_Meter returns from this branch.
                    port.Close();
                }
            }


            if (comboBox_meterSelect.Text == "DSC")
            {
                try
                {
                    // Resizing the null array creates a new 12-character buffer, and every reply
                    // below is read into these same 12 slots.
                    Array.Resize(ref data, 12);

                    textBox_resetMeter.Text = "Running Meter Diagnostics \n\nCurrent Settings:";

                    port.Open();

                    /****************
                        * SZ *SZ -> _0.00000\r
                        * SZ +/-###### -> 
                        ***************/
                    port.Write("!001:" + "SZ" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    // Read returns as soon as any characters are available and may fill fewer than
                    // 12 slots. new String(data) still takes all 12, so unfilled slots appear as
                    // '\0' characters. A reply longer than 12 characters stays in the buffer for
                    // the next Read.
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    // Clearing the buffer after each use keeps one reply's characters from showing
                    // through in a shorter reply that follows.
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "\nSZ: " + data_string + "\n";

                    /****************
                        * DP
                        ***************/
                    port.Write("!001:" + "DP" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "DP: " + data_string + "\n";

                    /****************
                        * DPB
                        ***************/
                    port.Write("!001:" + "DPB" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "DPB: " + data_string + "\n";

                    /****************
                        * SERH
                        ***************/
                    port.Write("!001:" + "SERH" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "SERH: " + data_string + "\n";

                    /****************
                        * SERL
                        ***************/
                    port.Write("!001:" + "SERL" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "SERL: " + data_string + "\n";

                    /****************
                        * BAUD
                        ***************/
                    port.Write("!001:" + "BAUD" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "BAUD: " + data_string + "\n";

                    /****************
                        * RATE
                        ***************/
                    port.Write("!001:" + "RATE" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "RATE: " + data_string + "\n\n";

                    // The port must be closed before the worker starts, because Reset_Sequence
                    // calls Open on this same object and Open throws on a port that is already
                    // open.
                    port.Close();

                    // RunWorkerAsync returns at once and the worker reopens the port by itself:
                    // from here the worker owns it, so only the error path below closes it.
                    worker.RunWorkerAsync(port);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Unable to resolve meter problem. Error: "
                                + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK
                                , System.Windows.Forms.MessageBoxIcon.Hand);
                    panel_resetMeter.Visible = false;
                    panel_resetMeter.Hide();
                    port.Close();
                }

            }

        }//Reset_Meter()
                
        /// <summary>
        /// Runs on a thread-pool thread. Anything Reset_Sequence throws is caught by
        /// BackgroundWorker and surfaces as e.Error in the completion handler, and its return value
        /// becomes e.Result.
        /// </summary>
        private void backgroundWorker_resetMeter_DoWork(object sender,
                System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            e.Result = Reset_Sequence((System.IO.Ports.SerialPort)e.Argument, worker, e);

        }//backgroundWorker_resetMeter_DoWork  

        /// <summary>
        /// Writes the DP, DPB, BAUD and SZ settings and then RST, each as "!001:" plus the name
        /// plus "=" and a value (RST has none), and reads no reply. The progress points match the
        /// ProgressChanged cases. The pauses add up to 4740 ms (700 + 40 + 500 + 500 + 1000 + 500 +
        /// 1500), so the sequence takes close to five seconds after Open. It returns 1 whenever it
        /// does not throw.
        /// </summary>
        private int Reset_Sequence(System.IO.Ports.SerialPort port
                        , System.ComponentModel.BackgroundWorker worker
                        , System.ComponentModel.DoWorkEventArgs e)
        {
            // Opens at the baud rate taken from the combo box in Reset_Meter, the same rate the
            // current settings were just read at.
            port.Open();
            worker.ReportProgress(0);

            port.Write("!001:" + "DP" + "=5\r");
            System.Threading.Thread.Sleep(700);

            port.Write("!001:" + "DPB" + "=1\r");
            // Progress 20 and 40 are reported back to back, so their two status fragments appear
            // together in the text box.
            worker.ReportProgress(20);

            worker.ReportProgress(40);
            {
                System.Threading.Thread.Sleep(40);
                // After this write, the read-back in the completion handler uses a fixed 115200
                // baud rather than the combo-box rate.
                port.Write("!001:" + "BAUD" + "=7\r");
                System.Threading.Thread.Sleep(500);
                worker.ReportProgress(60);
            }
            System.Threading.Thread.Sleep(500);


            port.Write("!001:" + "SZ" + "=0.00000\r");

            System.Threading.Thread.Sleep(1000);
            worker.ReportProgress(80);

            System.Threading.Thread.Sleep(500);
            // RST is the last command. The 1500 ms pause comes before 100 is reported and the port
            // is closed, so the port is free when the completion handler opens its own.
            port.Write("!001:" + "RST" + "\r");

            System.Threading.Thread.Sleep(1500);
            worker.ReportProgress(100);
            port.Close();

            return 1;

        }//Reset_Sequence()             

        /// <summary>
        /// Runs on the UI thread after DoWork ends, so it can update controls directly. With no
        /// error and no cancellation, it opens a new port, sends the same seven queries as
        /// Reset_Meter and appends the replies under a "Settings After Reset" heading, so both sets
        /// can be compared in the text box.
        /// </summary>
        private void backgroundWorker_resetMeter_RunWorkerCompleted(object sender,
                System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            char[] data = null;
            System.IO.Ports.SerialPort port = null;
            String data_string = null;

            // An error only shows its message; the read-back and the success dialog are skipped.
            if (e.Error != null)
            {
                System.Windows.Forms.MessageBox.Show(e.Error.Message);                
            }
            else if (e.Cancelled)
            {
            }
            else
            {
                try
                {
                    port = new System.IO.Ports.SerialPort();
                    port.PortName = comboBox_comPort.Text;
                    // The baud rate is fixed here rather than taken from comboBox_baudRate, unlike
                    // the port used for the reset itself.
                    port.BaudRate = 115200;
                    port.ReadTimeout = 2000;


                    // The buffer works as in Reset_Meter: 12 slots, cleared after each reply, with
                    // unfilled slots read as '\0'.
                    Array.Resize(ref data, 12);


                    textBox_resetMeter.Text = textBox_resetMeter.Text + "\n\nSettings After Reset: \n";

                    port.Open();

                    /****************
                        * SZ
                        ***************/
                    port.Write("!001:" + "SZ" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "\nSZ: " + data_string + "\n";

                    /****************
                        * DP
                        ***************/
                    port.Write("!001:" + "DP" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "DP: " + data_string + "\n";

                    /****************
                        * DPB
                        ***************/
                    port.Write("!001:" + "DPB" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "DPB: " + data_string + "\n";

                    /****************
                        * SERH
                        ***************/
                    port.Write("!001:" + "SERH" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "SERH: " + data_string + "\n";

                    /****************
                        * SERL
                        ***************/
                    port.Write("!001:" + "SERL" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "SERL: " + data_string + "\n";

                    /****************
                        * BAUD
                        ***************/
                    port.Write("!001:" + "BAUD" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "BAUD: " + data_string + "\n";

                    /****************
                        * RATE
                        ***************/
                    port.Write("!001:" + "RATE" + "?\r");
                    System.Threading.Thread.Sleep(50);
                    port.Read(data, 0, 12);
                    data_string = new String(data);
                    Array.Clear(data, 0, 12);

                    textBox_resetMeter.Text = textBox_resetMeter.Text + "RATE: " + data_string + "\n\n";

                    port.Close();


                    System.Windows.Forms.MessageBox.Show("Meter Reset Successful", "Success",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    panel_resetMeter.Visible = false;
                    panel_resetMeter.Hide();

                    // Calls the port-refresh click handler directly, with null sender and
                    // arguments, once the success dialog has been closed.
                    button_refreshPorts_Click(null, null);

                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Unable to resolve meter problem. Error: "
                                + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK
                                , System.Windows.Forms.MessageBoxIcon.Hand);
                    panel_resetMeter.Visible = false;
                    panel_resetMeter.Hide();
                    port.Close();
                }
            }/* else */


        }//backgroundWorker_resetMeter_RunWorkerCompleted()

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call and appends one fragment per stage.
        /// Each fragment ends with a stage name that the next fragment's "OK" completes.
        /// </summary>
        private void backgroundWorker_resetMeter_ProgressChanged(object sender,
                    System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                // Only multiples of 20 add text; other percentages do nothing.
                switch (e.ProgressPercentage)
                {
                    case 0:
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "\nDiscovering connected meter...   ";                        
                        break;

                    // The stage-20 text includes the meter type and serial combo-box text as they
                    // read when the event runs, not when the reset started.
                    case 20:
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "OK "
                                    + comboBox_meterSelect.Text 
                                    + " " + comboBox_meterSerial.Text 
                                    + "\nAttempting to connect to meter...   ";                        
                        break;

                    case 40:
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "OK" + "\nResetting Meter... ";
                        break;

                    case 60:
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "OK " + "\nZeroing Meter...";
                        break;

                    case 80:
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "OK" + "\nChecking Status...";
                        break;

                    case 100:
                        textBox_resetMeter.Text = textBox_resetMeter.Text + "OK" + "\nDone.";
                        break;
                }//switch
            }//try
            catch (Exception ex)
            {
                // A failure here hides the panel but does not stop the worker, which keeps writing
                // to the port in the background.
                System.Windows.Forms.MessageBox.Show("Unable to resolve meter problem. Error: "
                                + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK
                                , System.Windows.Forms.MessageBoxIcon.Hand);
                panel_resetMeter.Visible = false;
                panel_resetMeter.Hide();
            }


        }//backgroundWorker_resetMeter_ProgressChanged()

        /// <summary>
        /// Moves focus to the second panel of the live-readings split container before running the
        /// capture handler with null arguments.
        /// </summary>
        private void recaptureSelectedPointToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            splitContainer_liveReadings.Panel2.Focus();
            button_captureData_Click(null, null);
        }

        
        /// <summary>
        /// Keeps the run columns of both live-reading grids equal to the trackbar value, asking
        /// before it drops any column that holds data.
        /// </summary>
        private void trackBar_numberRuns_Scroll(object sender, System.EventArgs e)
        {
            DataGridViewTextBoxColumn tableColumn = null;


            // The tooltip shows the new run count as the slider moves.
            toolTips.SetToolTip(trackBar_numberRuns, trackBar_numberRuns.Value.ToString());

            /* 
             * First see if there are any data associated with an existing column. 
             * If so, give the user a warning and query to decide if he want to remove
             * this data. 
             */
            int data_loss_accepted = 0;
            // Cancel restores the trackbar to previousRuns. Setting Value from code raises
            // ValueChanged, not Scroll, so the restore does not re-enter this handler.
            int prev = previousRuns;

            // Column j on this grid maps to run j, with column 0 assumed to be a non-run column,
            // so checking from the new Value + 1 upward covers exactly the runs that would be
            // removed, in both live grids. The warning appears at most once per change: the first
            // non-null cell asks, and OK breaks out of both loops.
            for(int j = trackBar_numberRuns.Value + 1; 
                    j < dataGridView_liveReading.ColumnCount; 
                    j++)
            {
                for(int k = 0; k < dataGridView_liveReading.Rows.Count; k++)
                {
                    // Both grids are indexed with the first grid's row and column counts, so the
                    // second grid needs at least as many of each. A cell set to "" by the
                    // clear-selected menu is not null and still counts as data here.
                    if (dataGridView_liveReading.Rows[k].Cells[j].Value != null || dataGridView_liveReading2.Rows[k].Cells[j].Value != null)
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.
                                    Show("Changing the number of runs will result "
                                    + "in loss of data. Continue?",
                                    "Possible Data Loss", 
                                    System.Windows.Forms.MessageBoxButtons.OKCancel, 
                                    System.Windows.Forms.MessageBoxIcon.Warning);
                        if (dr == System.Windows.Forms.DialogResult.Cancel)
                        {
                            trackBar_numberRuns.Value = prev;
                            return;
                        }
                        else
                        {
                            data_loss_accepted = 1;
                            break;
                        }
                    }
                }
                if(data_loss_accepted == 1)
                {
                    break;
                }
            }
            
            


            /**** If the user selects a smaller integer then remove the appropriate number of columns ****/
            if ( trackBar_numberRuns.Value < (dataGridView_liveReading.ColumnCount - 1) )
            {
                // Example: with Value 2 and 5 columns (runs 1 to 4), the loop removes the last
                // column from each grid twice, leaving 3. Only the first grid's count is tested,
                // and the second grid loses the same number of columns.
                while ( trackBar_numberRuns.Value < (dataGridView_liveReading.ColumnCount - 1) )
                {
                    dataGridView_liveReading.Columns.RemoveAt(dataGridView_liveReading.ColumnCount - 1);
                    dataGridView_liveReading2.Columns.RemoveAt(dataGridView_liveReading2.ColumnCount - 1);                   
                }
                
            }
            else
            {
                // Example: with Value 4 and 3 columns, the first pass names the new column "Run3"
                // with header "Run 3", taken from the count 3, and the second pass adds "Run 4".
                // Equal counts run neither loop.
                while ( trackBar_numberRuns.Value > (dataGridView_liveReading.ColumnCount - 1) )
                {
                    tableColumn = new DataGridViewTextBoxColumn();
                    tableColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    tableColumn.HeaderText = "Run " +  Convert.ToString(dataGridView_liveReading.ColumnCount);
                    tableColumn.Name = "Run" + Convert.ToString(dataGridView_liveReading.ColumnCount);

                    // Each grid gets its own clone because one column object can belong to only
                    // one DataGridView.
                    dataGridView_liveReading.Columns.Add((DataGridViewTextBoxColumn)tableColumn.Clone());

                    dataGridView_liveReading2.Columns.Add((DataGridViewTextBoxColumn)tableColumn.Clone());
                }

            }
            // Header alignment is reapplied on every scroll, even when the column count did not
            // change.
            dataGridView_CompressionReport.ColumnHeadersDefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            dataGridView_TensionReport.ColumnHeadersDefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            dataGridView_liveReading.ColumnHeadersDefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;

        }//trackBar_numberRuns_Scroll()


        private void button2_Click_2(object sender, System.EventArgs e)
        {
        }//button2_Click_2()

        /// <summary>
        /// Replaces all rows of the first live grid with trackBar_dataPoints.Value empty rows.
        /// Rows.Add(int) throws for a count below 1.
        /// </summary>
        private void button_clearData_Click(object sender, System.EventArgs e)
        {            
            dataGridView_liveReading.Rows.Clear();
            dataGridView_liveReading.Rows.Add(trackBar_dataPoints.Value);
        }//button_clearData_Click()        

        private void trackBar_decimalPrecision_Scroll(object sender, System.EventArgs e)
        {
            // Only the tooltip is updated, showing the slider's current value.
            toolTips.SetToolTip(trackBar_decimalPrecision, 
                            trackBar_decimalPrecision.Value.ToString());
        }//trackBar_decimalPrecision_Scroll()

        private void printDocument1_PrintPage(object sender,
                            System.Drawing.Printing.PrintPageEventArgs e)
        {
        }//printDocument1_PrintPage()

        private void adjust_controls(double x, double y)
        {
        }//adjust_controls()

        private void MainForm_SizeChanged(object sender, System.EventArgs e)
        {
        }//MainForm_SizeChanged()

        private void dataGridView_liveReading_CellClick(object sender,
                             System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            bool a = this.dataGridView_liveReading.SelectedCells[0].IsInEditMode;
           
            // Shows the column and row index of the first selected cell and whether it is in edit
            // mode, for example "2,5", a blank line, then "False".
            System.Windows.Forms.MessageBox.Show(this.dataGridView_liveReading.SelectedCells[0].ColumnIndex + "," +
                this.dataGridView_liveReading.SelectedCells[0].RowIndex + "\n\n" + a.ToString());
        }//dataGridView_liveReading_CellClick()

        private void dataGridView_liveReading_CellEndEdit(object sender,
                             System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }//dataGridView_liveReading_CellEndEdit()

        private void dataGridView_liveReading_CellValidating(object sender,
                                System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            string columnHeader = null;
            columnHeader = dataGridView_liveReading.Columns[e.ColumnIndex].HeaderText;

            if (columnHeader.Equals("Run 1") ||
                columnHeader.Equals("Run 2") ||
                columnHeader.Equals("Run 3") ||
                columnHeader.Equals("Run 4"))
            {
            }
        }//dataGridView_liveReading_CellValidating()

        private void clearSelectedToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Each selected cell gets an empty string rather than null, which the run-count check
            // in trackBar_numberRuns_Scroll still sees as data.
            foreach (DataGridViewCell cell in dataGridView_liveReading.SelectedCells)
            {
                cell.Value = "";
            }
        }//clearSelectedToolStripMenuItem_Click()

        private void button_exportData_Click(object sender, EventArgs e)
        {
            // Indexes 0 to 3 pick pdf, csv, xls or txt, all with the same four checkbox flags. No
            // selection (-1) or any other index exports nothing.
            switch(listBox_exportData.SelectedIndex)
            {
                case 0: Export_Data(checkBox_compression.Checked, checkBox_Tension.Checked,
                        checkBox_incForceUnits.Checked, checkBox_incError.Checked, "pdf");
                    break;
                case 1: Export_Data(checkBox_compression.Checked, checkBox_Tension.Checked,
                        checkBox_incForceUnits.Checked, checkBox_incError.Checked, "csv");
                    break;
                case 2: Export_Data(checkBox_compression.Checked, checkBox_Tension.Checked,
                        checkBox_incForceUnits.Checked, checkBox_incError.Checked, "xls");
                    break;
                case 3: Export_Data(checkBox_compression.Checked, checkBox_Tension.Checked,
                        checkBox_incForceUnits.Checked, checkBox_incError.Checked, "txt");
                    break;
            }
        }//button_exportData_Click
	}//MainForm

}//SolreFen
