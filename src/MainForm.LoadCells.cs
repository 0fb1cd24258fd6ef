using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;

namespace SolreFen
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        // Click event handler for the edit button.
        private void button_coeffUpdate_Click(object sender, System.EventArgs e)
        {
            //New button for coeffs, disabled when editing
            button_newLoadCell.Enabled = false;
            //Coefficient Update disabled when editing
            button_coeffUpdate.Enabled = false;
            //discard button becomes enabled while editing
            button_discardCoeffs.Enabled = true;
            //save button becomes enabled while editing
            button_saveCoeffs.Enabled = true;
            //force unit selector becomes enaabled
            comboBox_coeffForceUnits.Enabled = true;
            //coeff file selector becomes disabled
            comboBox_loadCellSelect.Enabled = false;

            //set forces to read/write and unlocked
            textBox_compressionCoeffs.ReadOnly = false;
            // ReadOnly alone still lets a disabled box block input, so both flags are set to allow
            // typing.
            textBox_compressionCoeffs.Enabled = true;
            //color changes to white (unlocked)
            textBox_compressionCoeffs.BackColor = Color.White;

            //set forces to read/write and unlocked
            textBox_tensionCoeffs.ReadOnly = false;
            textBox_tensionCoeffs.Enabled = true;
            //color changes to white (unlocked)
            textBox_tensionCoeffs.BackColor = Color.White;
        }

        // Click event handler for the force unit two edit button.
        private void button_coeffUpdate_Click2(object sender, System.EventArgs e)
        {
            //New button for coeffs, disabled when editing
            button_newLoadCell2.Enabled = false;
            //Coefficient Update disabled when editing
            button_coeffUpdate2.Enabled = false;
            //discard button becomes enabled while editing
            button_discardCoeffs2.Enabled = true;
            //save button becomes enabled while editing
            button_saveCoeffs2.Enabled = true;
            //force unit selector becomes enaabled
            comboBox_coeffForceUnits2.Enabled = true;
            //coeff file selector becomes disabled
            comboBox_loadCellSelect2.Enabled = false;

            //set forces to read/write and unlocked
            textBox_compressionCoeffs2.ReadOnly = false;
            textBox_compressionCoeffs2.Enabled = true;
            //color changes to white (unlocked)
            textBox_compressionCoeffs2.BackColor = Color.White;

            //set forces to read/write and unlocked
            textBox_tensionCoeffs2.ReadOnly = false;
            textBox_tensionCoeffs2.Enabled = true;
            //color changes to white (unlocked)
            textBox_tensionCoeffs2.BackColor = Color.White;
        }

        // Click event handler for NEW button click.  This enables the coefficients to allow the user to create a new Force Unit.
        private void button_new_Click(object sender, System.EventArgs e)
        {
            // Clear is followed straight away by new text, so the boxes never stay empty.
            textBox_compressionCoeffs.Clear();
            textBox_tensionCoeffs.Clear();

            // Six zero lines match the six coefficients per direction that the live reading tab
            // pads to.
            textBox_compressionCoeffs.Text = "0\n0\n0\n0\n0\n0";
            textBox_tensionCoeffs.Text = "0\n0\n0\n0\n0\n0";

            //New button for forces, disabled when editing
            button_newLoadCell.Enabled = false;
            //Coefficient Update disabled when editing
            button_coeffUpdate.Enabled = false;
            //discard button becomes enabled while editing
            button_discardCoeffs.Enabled = true;
            //save button becomes enabled while editing
            button_saveCoeffs.Enabled = true;
            //force unit selector becomes enaabled
            comboBox_coeffForceUnits.Enabled = true;
            //coeff file selector becomes disabled
            comboBox_loadCellSelect.Enabled = false;

            //set forces to read/write and unlocked
            textBox_compressionCoeffs.ReadOnly = false;
            textBox_compressionCoeffs.Enabled = true;
            //color changes to white (unlocked)
            textBox_compressionCoeffs.BackColor = Color.White;

            //set forces to read/write and unlocked
            textBox_tensionCoeffs.ReadOnly = false;
            textBox_tensionCoeffs.Enabled = true;
            //color changes to white (unlocked)
            textBox_tensionCoeffs.BackColor = Color.White;
        }

        // Click event handler for NEW button click.  This enables the coefficients to allow the user to create a new Force Unit.
        private void button_new_Click2(object sender, System.EventArgs e)
        {
            textBox_compressionCoeffs2.Clear();
            textBox_tensionCoeffs2.Clear();

            // The second cell starts with the same six zero lines per direction.
            textBox_compressionCoeffs2.Text = "0\n0\n0\n0\n0\n0";
            textBox_tensionCoeffs2.Text = "0\n0\n0\n0\n0\n0";

            //New button for forces, disabled when editing
            button_newLoadCell2.Enabled = false;
            //Coefficient Update disabled when editing
            button_coeffUpdate2.Enabled = false;
            //discard button becomes enabled while editing
            button_discardCoeffs2.Enabled = true;
            //save button becomes enabled while editing
            button_saveCoeffs2.Enabled = true;
            //force unit selector becomes enaabled
            comboBox_coeffForceUnits2.Enabled = true;
            //coeff file selector becomes disabled
            comboBox_loadCellSelect2.Enabled = false;

            //set forces to read/write and unlocked
            textBox_compressionCoeffs2.ReadOnly = false;
            textBox_compressionCoeffs2.Enabled = true;
            //color changes to white (unlocked)
            textBox_compressionCoeffs2.BackColor = Color.White;

            //set forces to read/write and unlocked
            textBox_tensionCoeffs2.ReadOnly = false;
            textBox_tensionCoeffs2.Enabled = true;
            //color changes to white (unlocked)
            textBox_tensionCoeffs2.BackColor = Color.White;
        }

        // Scroll event handler for the trackbar that sets the desired number of data points per test
        private void trackBar_dataPoints_Scroll(object sender, System.EventArgs e)
        {
            int i, k, j, data_loss_accepted;
            DialogResult r;

            //Display the tooltip
            // The tooltip shows the new count before any rows are checked or changed.
            toolTips.SetToolTip(trackBar_dataPoints, trackBar_dataPoints.Value.ToString());

            data_loss_accepted = 0;
            int prev = previousDataPoints;

            for (i = 0; i < Math.Max(dataGridView_liveReading.ColumnCount, dataGridView_TensionReport.ColumnCount); i++)
            {
                // Only rows at or beyond the new trackbar value are checked, because those are the
                // only rows a shrink would drop. When the value grows, this loop does not run.
                for (k = trackBar_dataPoints.Value; k < dataGridView_liveReading.Rows.Count; k++)
                {
                    //Check for data in rows that would be removed, in each of the three grids trimmed below
                    if ((i < dataGridView_liveReading.ColumnCount && (dataGridView_liveReading.Rows[k].Cells[i].Value != null || dataGridView_liveReading2.Rows[k].Cells[i].Value != null))
                        || (i < dataGridView_TensionReport.ColumnCount && dataGridView_TensionReport.Rows[k].Cells[i].Value != null))
                    {
                        // The warning is shown at most once per scroll, because data_loss_accepted breaks both
                        // loops after the first non-empty cell is found.
                        r = MessageBox.Show("Changing the number of desired points per run will cause loss of data. Continue?", "Possible Data Loss", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (r == DialogResult.Cancel)
                        {
                            // On Cancel the trackbar goes back to the last accepted count and no
                            // rows change. The previous count comes from previousDataPoints, which
                            // this handler never updates.
                            trackBar_dataPoints.Value = prev;
                            return;
                        }
                        //Setting data_loss_accepted to 1 will exit the for loop
                        data_loss_accepted = 1;
                        break;
                    }
                }

                // This second break leaves the column loop once the user has accepted the data
                // loss.
                if (data_loss_accepted == 1)
                {
                    break;
                }
            }
            

            //if statement for removing or adding points
            if (trackBar_dataPoints.Value < dataGridView_liveReading.Rows.Count)
            {
                //remove points
                for (j = dataGridView_liveReading.Rows.Count; j > trackBar_dataPoints.Value; j--)
                {
                    // The live, second live and tension report grids are trimmed at the same
                    // index, so they must start with equal row counts, or RemoveAt will go out of
                    // range on the shorter one.
                    dataGridView_liveReading.Rows.RemoveAt((j - 1));
					dataGridView_liveReading2.Rows.RemoveAt((j - 1));
					dataGridView_TensionReport.Rows.RemoveAt((j - 1));
                }
            }
            else
            {
                //add points
                for (k = dataGridView_liveReading.Rows.Count; k < trackBar_dataPoints.Value; k++)
                {
                    // Rows are added one at a time until the live grid reaches the trackbar value.
                    // The other two grids get the same number of rows, so all three stay matched.
                    dataGridView_liveReading.Rows.Add(1);
					dataGridView_liveReading2.Rows.Add(1);
					dataGridView_TensionReport.Rows.Add(1);
                }
            }

            // Every grid's header alignment is reset after a resize, including the compression
            // report, which this handler never resizes.
            dataGridView_CompressionReport.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_TensionReport.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_liveReading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_liveReading2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        } 
 
        // Refresh events manually with user.  Useful for automatic connections to register on PC.
        private void button_refreshPorts_Click(object sender, System.EventArgs e)
        {
            // A scan still running fills the lists itself when it ends.
            if (backgroundWorker_discovery.IsBusy)
            {
                return;
            }
            //Clear the selection boxes
            comboBox_baudRate.Items.Clear();
            // All eight meter lists are cleared together, so the parallel indices stay aligned
            // when they are filled again.
            comboBox_comPort.Items.Clear();
            comboBox_meterSelect.Items.Clear();
            comboBox_meterSerial.Items.Clear();
            comboBox_baudRate2.Items.Clear();
            comboBox_comPort2.Items.Clear();
            comboBox_meterSelect2.Items.Clear();
            comboBox_meterSerial2.Items.Clear();
            //Reset the progress bar
            progressBar_comDetect.Value = 0;
            //Reset the testString
            label_testString.Text = null;
            //Update the list of connected COM ports
            Get_COM_Ports();
        }

        #region Reporting Tab Click Event
        private void tabPage_Report_Click(object sender, System.EventArgs e)
        {
 
        }
        #endregion

        #region LiveReading Tab Click Event
        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int i, j, k, l;

            //Enter the LiveReading Data Screen
            if (tabControl.SelectedIndex != 1)
            {
                return;
            }

            try
            {
                //Create references to the coefficient arrays
                compression_Coeffs = textBox_compressionCoeffs.Lines;
                tension_Coeffs = textBox_tensionCoeffs.Lines;
                compression_Coeffs2 = textBox_compressionCoeffs2.Lines;
                tension_Coeffs2 = textBox_tensionCoeffs2.Lines;

                //Check for empty arrays (if loadcell not loaded)
                if (compression_Coeffs.Length != 6)
                {
                    // Resize pads a short array with nulls and cuts a long one down to six. The
                    // nulls are then replaced by "0", so each array ends with exactly six entries.
                    Array.Resize(ref compression_Coeffs, 6);
                    for (i = 0; i < compression_Coeffs.Length; i++)
                    {
                        if (String.IsNullOrEmpty(compression_Coeffs[i]))
                        {
                            compression_Coeffs[i] = "0";
                        }
                    }
                }
                if (tension_Coeffs.Length != 6)
                {
                    Array.Resize(ref tension_Coeffs, 6);
                    for (j = 0; j < tension_Coeffs.Length; j++)
                    {
                        if (String.IsNullOrEmpty(tension_Coeffs[j]))
                        {
                            tension_Coeffs[j] = "0";
                        }
                    }
                }
                if (compression_Coeffs2.Length != 6)
                {
                    Array.Resize(ref compression_Coeffs2, 6);
                    for (k = 0; k < compression_Coeffs2.Length; k++)
                    {
                        if (String.IsNullOrEmpty(compression_Coeffs2[k]))
                        {
                            compression_Coeffs2[k] = "0";
                        }
                    }
                }
                if (tension_Coeffs2.Length != 6)
                {
                    Array.Resize(ref tension_Coeffs2, 6);
                    for (l = 0; l < tension_Coeffs2.Length; l++)
                    {
                        if (String.IsNullOrEmpty(tension_Coeffs2[l]))
                        {
                            tension_Coeffs2[l] = "0";
                        }
                    }
                }
                //Now we know there are zeros in all cases
            }
            catch (Exception exp)
            {
                // Any failure while reading the coefficients stops here with a message, and the
                // arrays may be left partly set.
                MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        #endregion

        #region About Tab Logic
        private WebBrowser init_web_browser()
        {
            WebBrowser webBrowser_AboutTab = null;

            // Web Browser Initializiaton Code
            webBrowser_AboutTab = new System.Windows.Forms.WebBrowser();
            // With Dock set to Fill, the control's size and location follow its parent, which
            // overrides the fixed values below.
            webBrowser_AboutTab.Dock = System.Windows.Forms.DockStyle.Fill;
            webBrowser_AboutTab.Location = new System.Drawing.Point(0, 0);
            webBrowser_AboutTab.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser_AboutTab.Name = "webBrowser_AboutTab";
            webBrowser_AboutTab.Size = new System.Drawing.Size(997, 643);
            webBrowser_AboutTab.TabIndex = 0;
            webBrowser_AboutTab.Url = new System.Uri("http://www.calibration-vendor.example", System.UriKind.Absolute);

            // Return web browser control for deployment
            return webBrowser_AboutTab;
        }

        private void dispose_web_browser()
        {

        }
        #endregion

        #region Live Reading buttons
        //Button for live readings
        private void button_liveReading_Click(object sender, System.EventArgs e)
        {
            // Index 1 is the live reading tab, which is the same index the tab handler checks for.
            tabControl.SelectedIndex = 1;
        }
        #endregion

        #region Serial Settings Tab
        //Button to show whether the serial port is open
        private void button_portOpen_Click(object sender, EventArgs e)
        {
            // This reports only the first serial port's open state.
            MessageBox.Show(serialPort.IsOpen.ToString());
        }
        #endregion

        #region Calibration Tab
        // Save the coefficient file
        private void button_saveCoeffs_Click(object sender, EventArgs e)
        {
            int i;
            Stream myStream = null;
            StreamWriter myWriter = null;
            

            //Verify force unit was set
            if (String.IsNullOrEmpty(comboBox_coeffForceUnits.Text))
            {
                MessageBox.Show("Force units not specified for coefficients.");
                return;
            }

            // Set the arrays exactly as in the text box in case they need to save it for later.
            compression_Coeffs = textBox_compressionCoeffs.Lines;
            tension_Coeffs = textBox_tensionCoeffs.Lines;
            // The folder is rebuilt on each save so it follows the current directory.
            saveFileDialog_coeffs.InitialDirectory = System.IO.Directory.GetCurrentDirectory() + @"\Load Cells\Coefficient Files\";
            saveFileDialog_coeffs.Filter = "mhcoeff files (*.mhcoeff)|*.mhcoeff|All files (*.*)|*.*";
            saveFileDialog_coeffs.FilterIndex = 1;
            saveFileDialog_coeffs.RestoreDirectory = true;

            //If OK is pressed go to save the coefficient file, 
            // else go to return it to intended position.
            if (saveFileDialog_coeffs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // OpenFile creates or truncates the chosen file, so the old contents are replaced.
                myStream = saveFileDialog_coeffs.OpenFile();
                if (myStream != null)
                {
                    myWriter = new StreamWriter(myStream);
                    //Write the force units used for the coefficients
                    myWriter.WriteLine(comboBox_coeffForceUnits.Text);

                    //Iterate through the coefficient arrays
                    for (i = 0; i < Math.Max(compression_Coeffs.Length, tension_Coeffs.Length); i++)
                    {
                        // Each line is written as "compression,tension" at the same index, which
                        // is the format the load handler splits. The loop runs to the longer box,
                        // and the shorter one's side of the extra lines is left empty.
                        myWriter.WriteLine((i < compression_Coeffs.Length ? compression_Coeffs[i] : "") + "," + (i < tension_Coeffs.Length ? tension_Coeffs[i] : ""));
                    }
                    myWriter.Close();
                    myStream.Close();
                }
            }

            //Lock the forces again
            textBox_compressionCoeffs.ReadOnly = true;
            textBox_compressionCoeffs.Enabled = false;
            //color changes to grey (locked)
            textBox_compressionCoeffs.BackColor = Color.Gray;

            //Lock the forces again
            textBox_tensionCoeffs.ReadOnly = true;
            textBox_tensionCoeffs.Enabled = false;
            //color changes to grey (locked)
            textBox_tensionCoeffs.BackColor = Color.Gray;

            //Enable new button
            button_newLoadCell.Enabled = true;
            //Enable coefficient button
            button_coeffUpdate.Enabled = true;
            //save button becomes disabled (saved)
            button_saveCoeffs.Enabled = false;
            //discard button becomes disabled
            button_discardCoeffs.Enabled = false;
            //force unit selector becomes disabled
            comboBox_coeffForceUnits.Enabled = false;
            //coeff file selector becomes enabled
            comboBox_loadCellSelect.Enabled = true;

            //Initialize the force unit update
            Initialize_LoadCells(saveFileDialog_coeffs.FileName);
        }

        // Save the coefficient file
        private void button_saveCoeffs_Click2(object sender, EventArgs e)
        {
            int i;
            Stream myStream = null;
            StreamWriter myWriter = null;


            //Verify force unit was set
            if (String.IsNullOrEmpty(comboBox_coeffForceUnits2.Text))
            {
                MessageBox.Show("Force units not specified for coefficients.");
                return;
            }

            // Set the arrays exactly as in the text box in case they need to save it for later.
            compression_Coeffs2 = textBox_compressionCoeffs2.Lines;
            tension_Coeffs2 = textBox_tensionCoeffs2.Lines;
            saveFileDialog_coeffs2.InitialDirectory = System.IO.Directory.GetCurrentDirectory() + @"\Load Cells\Coefficient Files\";
            saveFileDialog_coeffs2.Filter = "mhcoeff files (*.mhcoeff)|*.mhcoeff|All files (*.*)|*.*";
            saveFileDialog_coeffs2.FilterIndex = 1;
            saveFileDialog_coeffs2.RestoreDirectory = true;

            //If OK is pressed go to save the coefficient file, 
            // else go to return it to intended position.
            if (saveFileDialog_coeffs2.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                myStream = saveFileDialog_coeffs2.OpenFile();
                if (myStream != null)
                {
                    myWriter = new StreamWriter(myStream);
                    //Write the force units used for the coefficients
                    myWriter.WriteLine(comboBox_coeffForceUnits2.Text);

                    //Iterate through the coefficient arrays
                    for (i = 0; i < Math.Max(compression_Coeffs2.Length, tension_Coeffs2.Length); i++)
                    {
                        myWriter.WriteLine((i < compression_Coeffs2.Length ? compression_Coeffs2[i] : "") + "," + (i < tension_Coeffs2.Length ? tension_Coeffs2[i] : ""));
                    }
                    myWriter.Close();
                    myStream.Close();
                }
            }

            //Lock the forces again
            textBox_compressionCoeffs2.ReadOnly = true;
            textBox_compressionCoeffs2.Enabled = false;
            //color changes to grey (locked)
            textBox_compressionCoeffs2.BackColor = Color.Gray;

            //Lock the forces again
            textBox_tensionCoeffs2.ReadOnly = true;
            textBox_tensionCoeffs2.Enabled = false;
            //color changes to grey (locked)
            textBox_tensionCoeffs2.BackColor = Color.Gray;

            //Enable new button
            button_newLoadCell2.Enabled = true;
            //Enable coefficient button
            button_coeffUpdate2.Enabled = true;
            //save button becomes disabled (saved)
            button_saveCoeffs2.Enabled = false;
            //discard button becomes disabled
            button_discardCoeffs2.Enabled = false;
            //force unit selector becomes disabled
            comboBox_coeffForceUnits2.Enabled = false;
            //coeff file selector becomes enabled
            comboBox_loadCellSelect2.Enabled = true;

            //Initialize the force unit update
            Initialize_LoadCells2(saveFileDialog_coeffs2.FileName);
        }

        // Event handler for coefficient file change.  calls updating logic
        private void comboBox_loadCellSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            StreamReader fileReader;
            String []myArray;
            String myLine;
            String path;

            fileReader = null;
            myLine = null;
            myArray = null;
            path = null;

            // An empty selection leaves the boxes and baseUnit as they are. This is what lets a
            // discard keep the zeros when no file is selected.
            if (String.IsNullOrEmpty(comboBox_loadCellSelect.Text))
                return;

 
            //Try to get the path for the coefficient file	
            path = System.IO.Directory.GetCurrentDirectory() + @"\Load Cells\Coefficient Files\" + comboBox_loadCellSelect.Text + ".mhcoeff";
            //Updating the coefficient file textbox before the force coefficients
            textBox_coeffFile.Text = path;

            //Read the load cell information
            fileReader = new StreamReader(path);

            //Fill arrays
            textBox_compressionCoeffs.Clear();
            textBox_tensionCoeffs.Clear();

            //Get the force unit the coefficients were taken with
            comboBox_coeffForceUnits.SelectedItem = fileReader.ReadLine();

            // Each line after the unit line must contain a comma, because myArray[1] is read
            // without a check and a line with no comma throws.
            while ((myLine = fileReader.ReadLine()) != null)
            {
                myArray = myLine.Split(',');
                // Every coefficient gets a trailing "\n", so the box ends with a newline after the
                // last value.
                textBox_compressionCoeffs.Text += myArray[0] + "\n";
                textBox_tensionCoeffs.Text += myArray[1] + "\n";
            }

            //Close file and end
            fileReader.Close();
            // baseUnit is taken after the file is read, and the shown unit's conversion is worked
            // out again from the file's unit.
            baseUnit = comboBox_coeffForceUnits.SelectedIndex;
            comboBox_forceUnits_SelectedIndexChanged(comboBox_forceUnits, null);
        } //End of coefficient file change logic

        // Event handler for coefficient file two change.  calls updating logic
        private void comboBox_loadCellSelect_SelectedIndexChanged2(object sender, EventArgs e)
        {
            StreamReader fileReader;
            String[] myArray;
            String myLine;
            String path;

            fileReader = null;
            myLine = null;
            myArray = null;
            path = null;

            if (String.IsNullOrEmpty(comboBox_loadCellSelect2.Text))
                return;


            //Try to get the path for the coefficient file	
            path = System.IO.Directory.GetCurrentDirectory() + @"\Load Cells\Coefficient Files\" + comboBox_loadCellSelect2.Text + ".mhcoeff";
            //Updating the coefficient file textbox before the force coefficients
            textBox_coeffFile2.Text = path;

            //Read the load cell information
            fileReader = new StreamReader(path);

            //Fill arrays
            textBox_compressionCoeffs2.Clear();
            textBox_tensionCoeffs2.Clear();

            //Get the force unit the coefficients were taken with
            comboBox_coeffForceUnits2.SelectedItem = fileReader.ReadLine();

            while ((myLine = fileReader.ReadLine()) != null)
            {
                myArray = myLine.Split(',');
                textBox_compressionCoeffs2.Text += myArray[0] + "\n";
                textBox_tensionCoeffs2.Text += myArray[1] + "\n";
            }

            //Close file and end
            fileReader.Close();
            baseUnit2 = comboBox_coeffForceUnits2.SelectedIndex;
            comboBox_forceUnits_SelectedIndexChanged2(comboBox_forceUnits2, null);
        } //End of coefficient file change logic

        //Clears textbox and locks for changes.  Essentially a power off or cancel button
        private void button_discardCoeffs_Click(object sender, System.EventArgs e)
        {
            //Lock the forces again
            textBox_compressionCoeffs.ReadOnly = true;
            textBox_compressionCoeffs.Enabled = false;
            //color changes to grey (locked)
            textBox_compressionCoeffs.BackColor = Color.Gray;

            //Lock the forces again
            textBox_tensionCoeffs.ReadOnly = true;
            textBox_tensionCoeffs.Enabled = false;
            //color changes to grey (locked)
            textBox_tensionCoeffs.BackColor = Color.Gray;

            //Enable new button
            button_newLoadCell.Enabled = true;
            //Enable coefficient button
            button_coeffUpdate.Enabled = true;
            //save button becomes disabled (saved)
            button_saveCoeffs.Enabled = false;
            //discard button becomes disabled
            button_discardCoeffs.Enabled = false;
            //force unit selector becomes disabled
            comboBox_coeffForceUnits.Enabled = false;
            //coeff file selector becomes enabled
            comboBox_loadCellSelect.Enabled = true;

            //Clear Textboxes
            textBox_compressionCoeffs.Text = "0\n0\n0\n0\n0\n0";
            textBox_tensionCoeffs.Text = "0\n0\n0\n0\n0\n0";

            //Force resetting the textbox
            comboBox_loadCellSelect_SelectedIndexChanged(button_discardCoeffs, null);
        }

        //Clears textbox and locks for changes.  Essentially a power off or cancel button
        private void button_discardCoeffs_Click2(object sender, System.EventArgs e)
        {
            //Lock the forces again
            textBox_compressionCoeffs2.ReadOnly = true;
            textBox_compressionCoeffs2.Enabled = false;
            //color changes to grey (locked)
            textBox_compressionCoeffs2.BackColor = Color.Gray;

            //Lock the forces again
            textBox_tensionCoeffs2.ReadOnly = true;
            textBox_tensionCoeffs2.Enabled = false;
            //color changes to grey (locked)
            textBox_tensionCoeffs2.BackColor = Color.Gray;

            //Enable new button
            button_newLoadCell2.Enabled = true;
            //Enable coefficient button
            button_coeffUpdate2.Enabled = true;
            //save button becomes disabled (saved)
            button_saveCoeffs2.Enabled = false;
            //discard button becomes disabled
            button_discardCoeffs2.Enabled = false;
            //force unit selector becomes disabled
            comboBox_coeffForceUnits2.Enabled = false;
            //coeff file selector becomes enabled
            comboBox_loadCellSelect2.Enabled = true;

            //Clear Textboxes
            textBox_compressionCoeffs2.Text = "0\n0\n0\n0\n0\n0";
            textBox_tensionCoeffs2.Text = "0\n0\n0\n0\n0\n0";

            //Force resetting the textbox
            comboBox_loadCellSelect_SelectedIndexChanged2(button_discardCoeffs2, null);
        }

        // Event handler for force unit change.  calls updating logic
        private void comboBox_forceUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The flag is cleared on every change, so only choosing index 4 leaves mV/V mode on.
            mvvOutput = false;
            // baseUnit comes from the index of the unit line in a loaded coefficient file. If that
            // unit is not in the list, the index is -1, no case matches, and conversion keeps its
            // previous value.
            switch (baseUnit)
            {
                case 0: //lbs
                    // conversion is the number of target units per one base unit. For example,
                    // with a base of pounds, 100 lb becomes 100 * 0.453592 = 45.3592 in kilograms,
                    // or 100 * 4.44822 = 444.822 in newtons.
                    switch (comboBox_forceUnits.SelectedIndex)
                    {
                        //Pounds per pound
                        case 0:
                            conversion = 1;
                            break;
                        //Pounds per kilogram
                        case 1:
                            conversion = 0.453592;
                            break;
                        //Pounds per newton
                        case 2:
                            conversion = 4.44822;
                            break;
                        //Pounds per kilonewton
                        case 3:
                            conversion = 0.00444822;
                            break;
                        //mV/V cannot be converted
                        case 4:
                            // In mV/V mode, conversion is left unchanged and only the flag tells
                            // readers that no force scaling applies.
                            mvvOutput = true;
                            break;
                    }

                    break;
                case 1: //kg
                    switch (comboBox_forceUnits.SelectedIndex)
                    {
                        //Kilograms per pound
                        case 0:
                            // A kilogram base to pounds multiplies by 2.20462, so 10 kg becomes
                            // 22.0462 lb.
                            conversion = 2.20462;
                            break;
                        //Kilograms per kilogram
                        case 1:
                            conversion = 1;
                            break;
                        //Kilograms per newton
                        case 2:
                            conversion = 9.80665;
                            break;
                        //Kilogram per kilonewton
                        case 3:
                            conversion = 0.00980665;
                            break;
                        //mV/V cannot be converted
                        case 4:
                            mvvOutput = true;
                            break;
                    }
                    break;
                case 2: // N
                    switch (comboBox_forceUnits.SelectedIndex)
                    {
                        //Newtons per pound
                        case 0:
                            // A newton base to pounds multiplies by 0.2248089, so 1000 N becomes
                            // about 224.8 lb.
                            conversion = 0.2248089;
                            break;
                        //Newtons per kilogram
                        case 1:
                            conversion = 0.101972;
                            break;
                        //Newtons per newton
                        case 2:
                            conversion = 1;
                            break;
                        //Newtons per kilonewton
                        case 3:
                            conversion = 0.001;
                            break;
                        //mV/V cannot be converted
                        case 4:
                            mvvOutput = true;
                            break;
                    }
                    break;
                case 3: //kN
                    switch (comboBox_forceUnits.SelectedIndex)
                    {
                        //Kilonewtons per pound
                        case 0:
                            // A kilonewton base to newtons multiplies by 1000, so 2 kN becomes
                            // 2000 N.
                            conversion = 224.8089;
                            break;
                        //Kilonewtons per kilogram
                        case 1:
                            conversion = 101.97162;
                            break;
                        //Kilonewtons per newton
                        case 2:
                            conversion = 1000;
                            break;
                        //Kilonewtons per kilonewton
                        case 3:
                            conversion = 1;
                            break;
                        //mV/V cannot be converted
                        case 4:
                            mvvOutput = true;
                            break;
                    }
                    break;
            }
        }

        // Event handler for force unit two change.  calls updating logic
        private void comboBox_forceUnits_SelectedIndexChanged2(object sender, System.EventArgs e)
        {
            // This flag is cleared on every change, so only index 4 leaves the second cell in mV/V
            // mode.
            mvvOutput2 = false;
            // This switch mirrors the first cell's table, but it is driven by baseUnit2 and writes
            // conversion2.
            switch (baseUnit2)
            {
                case 0: //lbs
                    switch (comboBox_forceUnits2.SelectedIndex)
                    {
                        //Pounds per pound
                        case 0:
                            conversion2 = 1;
                            break;
                        //Pounds per kilogram
                        case 1:
                            conversion2 = 0.453592;
                            break;
                        //Pounds per newton
                        case 2:
                            conversion2 = 4.44822;
                            break;
                        //Pounds per kilonewton
                        case 3:
                            conversion2 = 0.00444822;
                            break;
                        //mV/V cannot be converted
                        case 4:
                            mvvOutput2 = true;
                            break;
                    }

                    break;
                case 1: //kg
                    switch (comboBox_forceUnits2.SelectedIndex)
                    {
                        //Kilograms per pound
                        case 0:
                            conversion2 = 2.20462;
                            break;
                        //Kilograms per kilogram
                        case 1:
                            conversion2 = 1;
                            break;
                        //Kilograms per newton
                        case 2:
                            conversion2 = 9.80665;
                            break;
                        //Kilogram per kilonewton
                        case 3:
                            conversion2 = 0.00980665;
                            break;
                        //mV/V cannot be converted
                        case 4:
                            mvvOutput2 = true;
                            break;
                    }
                    break;
                case 2: // N
                    switch (comboBox_forceUnits2.SelectedIndex)
                    {
                        //Newtons per pound
                        case 0:
                            conversion2 = 0.2248089;
                            break;
                        //Newtons per kilogram
                        case 1:
                            conversion2 = 0.101972;
                            break;
                        //Newtons per newton
                        case 2:
                            conversion2 = 1;
                            break;
                        //Newtons per kilonewton
                        case 3:
                            conversion2 = 0.001;
                            break;
                        //mV/V cannot be converted
                        case 4:
                            mvvOutput2 = true;
                            break;
                    }
                    break;
                case 3: //kN
                    switch (comboBox_forceUnits2.SelectedIndex)
                    {
                        //Kilonewtons per pound
                        case 0:
                            conversion2 = 224.8089;
                            break;
                        //Kilonewtons per kilogram
                        case 1:
                            conversion2 = 101.97162;
                            break;
                        //Kilonewtons per newton
                        case 2:
                            conversion2 = 1000;
                            break;
                        //Kilonewtons per kilonewton
                        case 3:
                            conversion2 = 1;
                            break;
                        //mV/V cannot be converted
                        case 4:
                            mvvOutput2 = true;
                            break;
                    }
                    break;
            }
        }
        #endregion

        #region Data grid view actions
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Select All only selects the cells, so the user still has to copy them.
            dataGridView_liveReading.SelectAll();
        }

        private void selectAllCompression_Click(object sender, EventArgs e)
        {
            dataGridView_CompressionReport.SelectAll();
        }

        private void selectAllTension_Click(object sender, EventArgs e)
        {
            dataGridView_TensionReport.SelectAll();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataObject dataObj = null;
            dataObj = dataGridView_liveReading.GetClipboardContent();
            // Passing true keeps the copied cells on the clipboard after the program exits. Only
            // selected cells are copied.
            Clipboard.SetDataObject(dataObj, true);
        }

        private void copyCompression_Click(object sender, EventArgs e)
        {
            DataObject dataObj = null;
            dataObj = dataGridView_CompressionReport.GetClipboardContent();
            Clipboard.SetDataObject(dataObj, true);
        }

        private void copyTension_Click(object sender, EventArgs e)
        {
            DataObject dataObj = null;
            dataObj = dataGridView_TensionReport.GetClipboardContent();
            Clipboard.SetDataObject(dataObj, true);
        }
        #endregion

        #region Function region
          private void comboBox_meterSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The baud, port and serial lists are filled in the same order as the meter list, so
            // one index picks the matching entry in each. If the lists differ in length, this
            // setter throws.
            comboBox_baudRate.SelectedIndex = comboBox_meterSelect.SelectedIndex;
            comboBox_comPort.SelectedIndex = comboBox_meterSelect.SelectedIndex;
            comboBox_meterSerial.SelectedIndex = comboBox_meterSelect.SelectedIndex;
            // SerialPort throws when PortName is changed while the port is open, so the meter must
            // be chosen while the port is closed.
            serialPort.PortName = comboBox_comPort.Text;
        }

        private void comboBox_meterSelect_SelectedIndexChanged2(object sender, EventArgs e)
        {
            comboBox_baudRate2.SelectedIndex = comboBox_meterSelect2.SelectedIndex;
            comboBox_comPort2.SelectedIndex = comboBox_meterSelect2.SelectedIndex;
            comboBox_meterSerial2.SelectedIndex = comboBox_meterSelect2.SelectedIndex;
            // The second meter's lists follow the same rule: all four must share one index order.
            serialPort2.PortName = comboBox_comPort2.Text;
        }

        private void Get_COM_Ports()
        {
            string[] tempPortArray = null;

            // Try to get COM port names
            try
            {
                tempPortArray = SerialPort.GetPortNames();
                // When no ports are found, detection is never started and the progress controls
                // stay hidden.
                if (tempPortArray.Length == 0)
                {
                    MessageBox.Show("No COM ports detected", "No Ports", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //Show the detection controls
                label_detectingDevices.Visible = true;
                timer_flashDetectDevice.Enabled = true;
                progressBar_comDetect.Visible = true;

                //Start endpoint detection in background
                backgroundWorker_discovery.RunWorkerAsync(tempPortArray);
            }
            catch (Exception)
            {
                MessageBox.Show("No COM ports detected", "No Ports", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }//End get COM function

        private void backgroundWorker_discovery_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // This runs on the worker thread, so Discover_Devices must not touch controls
            // directly. Its return value reaches the completion handler through e.Result.
            e.Result = Discover_Devices((string[])e.Argument, worker, e);
        }
        #endregion
    }//End of main form class    
}//End of namespace    
