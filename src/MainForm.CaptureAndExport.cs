using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using EventLog = System.Diagnostics.EventLog;
using System.Threading;
using System.IO;
using System.DirectoryServices;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using System.Web;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;
using MessageBox = System.Windows.Forms.MessageBox;
using DSCUSBDrv_dotnet;

namespace SolreFen
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{/// <summary>
	/// Void Export_Data writes compression and/or tension grid data with various user-defined inputs such as: (print<column header text><Force Units><precision of percetage errors and mean tolerance>) to a newly-created Excel Workbook
	/// <param name="compression">boolean holding value of whether to copy compression data out to Excel</param>
	/// <param name="tension">boolean holding value of whether to copy tension data out to Excel</param>
	/// <param name="includeForceUnits">boolean holding whether to print units to the Excel Spread</param>
	/// <param name="includeErrorPercentages">boolean holding whether to print error percentages to the spreadsheet</param>
	/// <param name="fileExtension">string holding file extension of Excel file to be created</param>
	/// </summary>
		private void Export_Data(bool compression, bool tension, bool includeForceUnits, bool includeErrorPercentages, string fileExtension) 
		{
			// With neither grid selected, the operator gets a message and nothing is created.
			if (compression == false && tension == false)
			{
				MessageBox.Show("No data to export selected", "No data", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (fileExtension == ("doc"))
			{
			}
			else 
			{
				try 
				{
					// Create an instance of SaveFileDialog can't save file only, have to

					// save a workbook instead 
					SaveFileDialog saveFileDialog = new SaveFileDialog();

					// For Variant type arguments (Optional in their original form)
					object missingValue = System.Reflection.Missing.Value;

					// Set the initial directory that will appear in the dialog window.

					// when it opens up the save file dialog
					saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory()+"\\Load Cells\\Raw Data Files\\";

					// Set the filter options and default filter index.
					saveFileDialog.Filter = fileExtension +" files (*." + fileExtension + ")|*." + fileExtension + "|All files (*.*)|*.*";
					// FilterIndex is 1-based, so 1 selects the extension filter rather than "All
					// files".
					saveFileDialog.FilterIndex = 1;

					// Restore the directory if it was modified when saving the file.
					saveFileDialog.RestoreDirectory = true;

					// Hide the prompt alert the user that the file they selected already exists.
					// For example, if they select (Excel.xls) then a prompt would be shown

					// that would ask them if they want to overwrite their selected file.
					saveFileDialog.OverwritePrompt = false;

					// When the dialog is cancelled, Excel is never started.
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						// declare and instantiate an Excel object instance
						Excel.Application excelApp = new Excel.Application();

						// create a workbook
						Excel.Workbook excelBook = excelApp.Workbooks.Add(1);

						// get the worksheet
						Excel._Worksheet excelSheet = (Excel._Worksheet)excelBook.ActiveSheet;
				
						#region Compression
						if (checkBox_compression.Checked == true && checkBox_Tension.Checked == false)
						{
							if (checkBox_incColumnHeaders.Checked == true)
							{
								// print column headers if they're checked
								for (int i = 0;i < dataGridView_CompressionReport.ColumnCount; i++)
								{
									// Excel cell indexes are 1-based, so grid column i goes to
									// sheet column i+1. Row 1 is kept for headers, so data starts
									// on row 2 even when headers are not printed.
									excelSheet.Cells[1,i+1] = dataGridView_CompressionReport.Columns[i].HeaderText;
								}

								// have the column headers be bold
								Excel.Range titleRange_array = excelSheet.get_Range("a1","i1");
								titleRange_array.Font.Bold = true;
							}

							for (int i = 0; i < dataGridView_CompressionReport.Rows.Count; i++)
							{
								for (int count = 0; count < dataGridView_CompressionReport.ColumnCount; count++) // count is to keep track of columns in dataGridView
								{
									DataGridViewCell cell_compression = dataGridView_CompressionReport[count,i];

									// append force units if checker is checked
									if (checkBox_incForceUnits.Checked == true)
									{
										excelSheet.Cells[i+2,count+1] = cell_compression.Value;
									}
									else
									{
										// Drops everything from the first space onward, so "12.5
										// kN" becomes "12.5". IndexOf returns -1 when there is no
										// space and 0 when the value starts with one; both fail
										// the > 0 test, so the value is written unchanged.
										if (cell_compression.Value != null && cell_compression.Value.ToString().IndexOf(" ") > 0)
											excelSheet.Cells[i+2,count+1] = cell_compression.Value.ToString().Remove(cell_compression.Value.ToString().IndexOf(" "));
										else
											excelSheet.Cells[i+2,count+1] = cell_compression.Value; // add value of cell into Excel format
									}
								}
							}

						} // end of compression
						#endregion
						#region Tension
						else if (checkBox_compression.Checked == false && checkBox_Tension.Checked == true)
						{
							if (checkBox_incColumnHeaders.Checked == true)
							{
								// column headers code

							for (int i = 0;i < dataGridView_TensionReport.ColumnCount; i++)
							{
								excelSheet.Cells[1,i+1] = dataGridView_TensionReport.Columns[i].HeaderText;
							}   // end of loop to print out column headers
								// have the column headers be bold
								Excel.Range titleRange_array = excelSheet.get_Range("a1","i1"); // get range from A1-i1
								titleRange_array.Font.Bold = true;
							}



							for (int i = 0; i < dataGridView_TensionReport.Rows.Count; i++)
							{
								for (int count = 0; count < dataGridView_TensionReport.ColumnCount; count++) // count is to keep track of columns iteration for the dataGridView
								{
									DataGridViewCell cell_tension = dataGridView_TensionReport[count,i]; // loop across in columns

									if (checkBox_incForceUnits.Checked == true)
									{
										excelSheet.Cells[i+2,count+1] = cell_tension.Value;
									}
									else
									{
										if (cell_tension.Value != null && cell_tension.Value.ToString().IndexOf(" ") > 0)
											excelSheet.Cells[i+2,count+1] = cell_tension.Value.ToString().Remove(cell_tension.Value.ToString().IndexOf(" ")); 
										else
											excelSheet.Cells[i+2,count+1] = cell_tension.Value; // add value of cell into Excel format
									}
								}
							}
							
						}
						#endregion
							#region Both compression & tension
						else // if both compression and tension - create an array of iterator counters for both tables
						{
							

							// The tension block is placed directly below the compression block
							// using this count. With 10 compression rows, compression data fills
							// rows 2 to 11, the tension headers go on row 12 (numRows+2), and
							// tension data starts on row 13 (numRows+3).
							int numRows = dataGridView_CompressionReport.Rows.Count;

							if (checkBox_incColumnHeaders.Checked == true)
							{
								for (int i = 0; i < dataGridView_CompressionReport.ColumnCount; i++)
								{
									excelSheet.Cells[1,i+1] = dataGridView_CompressionReport.Columns[i].HeaderText;
								}

								// have the column headers be bold
								Excel.Range CompressioncolumnHeadings1 = excelSheet.get_Range("a1","i1");
								CompressioncolumnHeadings1.Font.Bold = true;
							}



							for (int i = 0; i < dataGridView_CompressionReport.Rows.Count; i++)
							{
								for (int count = 0; count < dataGridView_CompressionReport.ColumnCount; count++)
								{
									DataGridViewCell cell = dataGridView_CompressionReport[count,i];

									// add cells for ctrl
									if (checkBox_incForceUnits.Checked == true)
									{
										excelSheet.Cells[i+2,count+1] = cell.Value;
									}
									else
									{
										if (cell.Value != null && cell.Value.ToString().IndexOf(" ") > 0)
											excelSheet.Cells[i+2,count+1] = cell.Value.ToString().Remove(cell.Value.ToString().IndexOf(" "));
										else
											excelSheet.Cells[i+2,count+1] = cell.Value; // add value of cell into Excel format
									}
								}
							}
							// add second box
							if (checkBox_incColumnHeaders.Checked == true)
							{
								// print another set of column headers after compression values, need another loop counter
								for (int counter = 0;counter < dataGridView_TensionReport.ColumnCount; counter++)
								{
									excelSheet.Cells[numRows+2, counter+1] = dataGridView_TensionReport.Columns[counter].HeaderText;
								}

								// have the (second) column headers be bold
								Excel.Range columnHeadings2 = excelSheet.get_Range("a" + (numRows+2).ToString(),"i" + (numRows+2).ToString()); // can't do string programmatically without these conversions.
								columnHeadings2.Font.Bold = true;
							}

							
							for (int i = 0; i < dataGridView_TensionReport.Rows.Count; i++)
							{
								for (int count = 0; count < dataGridView_TensionReport.ColumnCount; count++) // count is to keep track of columns print / data iteration for the second dataGridView
								{
									DataGridViewCell cell1 = dataGridView_TensionReport[count,i];
									
									// The cell offset is numRows+3 because row 1 holds the
									// compression headers and row numRows+2 holds the tension
									// headers.
									excelSheet.Cells[i + numRows + 3, count + 1] = cell1.Value;

									if (checkBox_incForceUnits.Checked == true)
									{
										excelSheet.Cells[i + numRows + 3, count + 1] = cell1.Value;
									}
									else
									{
										if (cell1.Value != null && cell1.Value.ToString().IndexOf(" ") > 0)
											excelSheet.Cells[i + numRows + 3, count + 1] = cell1.Value.ToString().Remove(cell1.Value.ToString().IndexOf(" "));
										else
											excelSheet.Cells[i + numRows + 3, count + 1] = cell1.Value; // add value of cell into Excel format
									}
								}
							}
						} // end of else
						#endregion

						// get a range
						Excel.Range sheetRange_array = excelSheet.get_Range ("a1","i28");

						// align the cells to the right of each (Excel) cell
						sheetRange_array.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;

						// auto fit a sheet range adjusting the column lengths according to data input size
						sheetRange_array.Columns.AutoFit();

						// begin try-catch block for saving document
						try 
						{
							// save the Excel values in the .xls format
							if (fileExtension =="xls")
							{
								// Close(true) after SaveAs saves into the file just written, under
								// the name chosen in the dialog.
								excelBook.SaveAs(saveFileDialog.FileName, Excel.XlFileFormat.xlWorkbookNormal, missingValue, missingValue, missingValue, missingValue, Excel.XlSaveAsAccessMode.xlExclusive, missingValue, missingValue, missingValue,missingValue, missingValue);

								// close the workbook
								excelBook.Close(true, missingValue, missingValue);
							}
							else if (fileExtension == "csv")
							{
								// save the Excel values in the .csv format (comma delimited format - can be imported into Excel)
								excelBook.SaveAs(saveFileDialog.FileName, Excel.XlFileFormat.xlCSVWindows, missingValue, missingValue, missingValue, missingValue, Excel.XlSaveAsAccessMode.xlExclusive, missingValue, missingValue, missingValue,missingValue, missingValue);
								excelBook.Close(true, missingValue, missingValue);
							}
							else if (fileExtension == "txt")
							{
								excelBook.SaveAs(saveFileDialog.FileName, Excel.XlFileFormat.xlTextWindows, missingValue, missingValue, missingValue, missingValue, Excel.XlSaveAsAccessMode.xlExclusive, missingValue, missingValue, missingValue,missingValue, missingValue);
								excelBook.Close(true, missingValue, missingValue);
							}
							else if (fileExtension == "pdf")
							{
								// ExportAsFixedFormat writes the PDF without saving the workbook
								// itself. That is why the close below passes false, discarding the
								// unsaved workbook instead of saving it.
								excelBook.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, saveFileDialog.FileName, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue, missingValue);
								excelBook.Close(false, missingValue, missingValue);
							}

							/*Try to Open the file in the same format that was selected in the save file dialog*/

							excelApp.Quit();
							// After Quit, the sheet, the book and then the application are
							// released in that order, so that no runtime reference keeps the Excel
							// process alive.
							releaseObject(excelSheet);
							releaseObject(excelBook);
							releaseObject(excelApp);

							// open excel workbook
							try
							{
								// Opens the written file with whatever program Windows associates
								// with its extension. Failure here only shows a message, because
								// the file has already been saved.
								Process.Start(saveFileDialog.FileName);
							}
							catch (Exception)
							{
								MessageBox.Show("Could not open file.");
							}
						}

						catch (Exception ex) 
						{
							// Errors from saving, exporting or releasing are shown here, so the
							// outer catch only sees failures from the dialog or from building the
							// sheet. The unsaved workbook is closed and Excel shut down and
							// released, as after a save.
							MessageBox.Show (ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							excelBook.Close(false, missingValue, missingValue);
							excelApp.Quit();
							releaseObject(excelSheet);
							releaseObject(excelBook);
							releaseObject(excelApp);
						}

					} // end of if (saveFileDialog.ShowDialog() == DialogResult.OK)
				}

				catch (Exception ex) 
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} // end of else
		} // end of Export_Data method

		// releases object for Excel spreadsheets so that an instance of the Excel process doesn't remain in memory
		private void releaseObject(object obj)
		{
			try 
			{
				// Setting obj to null afterwards clears only this method's parameter copy, not the
				// caller's variable.
				System.Runtime.InteropServices.Marshal.ReleaseComObject (obj);
				obj = null;
			} 
			catch (Exception ex) 
			{
				obj = null;
				MessageBox.Show ("Exception Occured while releasing object " + ex.ToString());
			} 
			finally 
			{
			}
		}

		// allows file names to be displayed in message balloons when hovering over them 
		private void textBox_coeffFile_TextChanged(object sender, System.EventArgs e)
		{
			toolTips.SetToolTip(textBox_coeffFile, textBox_coeffFile.Text);
		}

		private void checkBox_incError_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void MainForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void splitContainer_liveReadings_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// try to get value of selected cell, starting from first column
			try 
			{
				// SelectedCells[0] throws when nothing is selected, and the indexer throws when
				// col+1 passes the last column. Both cases land in the catch below, which reports
				// the runs as complete.
				int col = dataGridView_liveReading.SelectedCells[0].ColumnIndex; 
				int row = dataGridView_liveReading.SelectedCells[0].RowIndex;

				// The reading is stored with a trailing space appended after the engineering-units
				// text.
				dataGridView_liveReading.SelectedCells[0].Value = textBox_meterReadingEngingeeringUnits.Text + " ";

				// trackBar_dataPoints.Value is the number of rows in one run. With 5 points, rows
				// 0 to 4 are filled down a column, and after row 4 the cursor jumps to row 0 of
				// the next column.
				if (row == trackBar_dataPoints.Value-1) // -1 is realizing that first element is 0th element
				{
					dataGridView_liveReading.CurrentCell = dataGridView_liveReading[col+1,0];
				}
				else // change of column chosen
				{
					dataGridView_liveReading.CurrentCell = dataGridView_liveReading[col,row+1];
				}
			}

			// run this when reaching the end of the row and columns 
			catch (Exception) 
			{
				MessageBox.Show("No more points to be captured.", "Runs Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

		}

		private void menuItem_aboutSyrevia_Click(object sender, System.EventArgs e)
		{
			global::MainForm.About about = new global::MainForm.About();
			about.ShowDialog();
		}

		private void radioButton_captureMode_CheckedChanged(object sender, System.EventArgs e)
		{
			// radiobutton
			RadioButton rbSender = null;
			rbSender = (RadioButton)sender;

			// The branch is chosen by the sender's Text, not its Checked state, so renaming a
			// radio button changes which controls get enabled. Both branches also reset the
			// refresh rate to 500 ms.
			if (rbSender.Text == "Semi-Automatic" || rbSender.Text == "Automatic") 
			{
				// if semi-automatic or automatic
				trackBar_refreshSpeed.Value = 500; // refresh time to 500 ms

				// enable ability to click on loads
				linkLabel_nextLoad.Enabled = true;
				linkLabel_loads.Enabled = true;
				label_loadsHint.Enabled = true;
				label_loadsSource.Enabled = true;
				label_nextLoadValue.Enabled = true;

				//enable conditions, <%, stability time, and <% boxes
				linkLabel_captureConditions.Enabled = true;
				linkLabel_initThreshold.Enabled = true;
				linkLabel_stabilityRange.Enabled = true;
				linkLabel_stabilityWindow.Enabled = true;
				linkLabel_rangeType.Enabled = true;
				linkLabel_conditionsHelp.Enabled = true;
				linkLabel_captureModesPdf.Enabled = true;

				label_loadTolerance.Enabled = true;
				textBox_initThreshold.Enabled = true;
				textBox_stabilityRange.Enabled = true;
				textBox_stabilityWindow.Enabled = true;
				textBox_loadTolerance.Enabled = true;

				// enable the ability to click through increased or same pressure
				comboBox_rangeType.Enabled = true;

				// enable remaining buttons in the bottom left corner
				button_defineLoads.Enabled = true;
				button_clearLoads.Enabled = true;
				pictureBox_captureMode.Enabled = true;


			}
			// Disables the same set of controls that the automatic branch enables, so switching
			// modes leaves none of them in a mixed state.
			if (rbSender.Text == "Manual") // manual - turn off the read rate / controlling
			{
				// if manual
				trackBar_refreshSpeed.Value = 500; // refresh time to 500 ms

				// disable 
				linkLabel_nextLoad.Enabled = false;
				linkLabel_loads.Enabled = false;
				label_loadsHint.Enabled = false;
				label_loadsSource.Enabled = false;
				
				linkLabel_captureConditions.Enabled = false;
				linkLabel_initThreshold.Enabled = false;
				linkLabel_stabilityRange.Enabled = false;
				linkLabel_stabilityWindow.Enabled = false;
				linkLabel_rangeType.Enabled = false;
				linkLabel_conditionsHelp.Enabled = false;
				linkLabel_captureModesPdf.Enabled = false;

				label_loadTolerance.Enabled = false;
				textBox_initThreshold.Enabled = false;
				textBox_stabilityRange.Enabled = false;
				textBox_stabilityWindow.Enabled = false;
				textBox_loadTolerance.Enabled = false;
				comboBox_rangeType.Enabled = false;
				button_defineLoads.Enabled = false;
				button_clearLoads.Enabled = false;
				pictureBox_captureMode.Enabled = false;

				label_nextLoadValue.Enabled = false;

			}
		}

		private void textBox_stabilityRange_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The stability range takes the same positive numbers as the stability window.
			textBox_stabilityWindow_Validating(sender, e);
		}

		private void textBox_stabilityWindow_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBox txtBoxSender = null;
			txtBoxSender = (TextBox)sender;
			float number;

			// Negative numbers cancel silently, while zero and positive numbers pass. Text that is
			// not a number cancels with a message. Cancelling keeps focus in the box until the
			// value is accepted.
			if (float.TryParse(txtBoxSender.Text, out number))
			{
				// if its is a valid float and is not positive, cancel, otherwise its handled
				if (number < 0) // check if its positive
				{
				     e.Cancel = true;
				}
			}
			else // catch input errors for non-float and invalid numbers
			{
				e.Cancel = true;
				System.Windows.Forms.MessageBox.Show("Input for Stability Window invalid. Enter a positive number.");
			}
		}

		private void textBox_initThreshold_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TextBox txtBoxSender = null;
			txtBoxSender = (TextBox)sender;
			float number;

			if (float.TryParse(txtBoxSender.Text, out number))
			{
				// if its is a valid float and is not positive, cancel, otherwise its ignored
				if (number < 0) // check if its positive
				{
					e.Cancel = true;
				}
			}
			else // catch input errors for non-float and invalid numbers
			{
				e.Cancel = true;
				System.Windows.Forms.MessageBox.Show("Input for Stability Window invalid. Enter a positive number.");
			}
		}

		private void trackBar_refreshSpeed_ValueChanged(object sender, System.EventArgs e)
		{
			toolTips.SetToolTip(trackBar_refreshSpeed, trackBar_refreshSpeed.Value.ToString());
			// change the value of the timer
			timer_readSerial.Interval = trackBar_refreshSpeed.Value;
			timer_readSerial2.Interval = trackBar_refreshSpeed.Value;
		}


		private void button_defineLoads_Click(object sender, System.EventArgs e)
		{ // define the loads

			// create a new queue containing each row entry to be added
			loads.Clear();

			try 
			{
				// iterate over the rows, decide whether to start at the first column or 2nd 
				if (dataGridView_liveReading[1,0].Value == string.Empty || dataGridView_liveReading[1,0].Value == null)
				{
					dataGridView_liveReading.CurrentCell = dataGridView_liveReading[1,0];
					dataGridView_liveReading2.CurrentCell = dataGridView_liveReading2[1,0];

				}
				else if (dataGridView_liveReading[2,0].Value == string.Empty || dataGridView_liveReading[2,0].Value == null)
				{
					dataGridView_liveReading.CurrentCell = dataGridView_liveReading[2,0];
					dataGridView_liveReading2.CurrentCell = dataGridView_liveReading2[2,0];
				}
				else if (dataGridView_liveReading[3,0].Value == string.Empty || dataGridView_liveReading[3,0].Value == null)
				{
					dataGridView_liveReading.CurrentCell = dataGridView_liveReading[3,0];
					dataGridView_liveReading2.CurrentCell = dataGridView_liveReading2[3,0];
				}
				else if (dataGridView_liveReading[4,0].Value == string.Empty || dataGridView_liveReading[4,0].Value == null)
				{
					dataGridView_liveReading.CurrentCell = dataGridView_liveReading[4,0];
					dataGridView_liveReading2.CurrentCell = dataGridView_liveReading2[4,0];
				}
				else // if all runs are filled, stop
				{
					MessageBox.Show("Acquired data has exceeded amount of runs selected.");
					return;
				}
			} 

			// fails when iterator goes onto the col.# + 1 position in the grid, cannot call the .Value though 
			catch (Exception)
			{
				MessageBox.Show("Acquired data has exceeded amount of runs selected.");
				return;
			}

			// after stepping through the "empty cells" going across.
			foreach (DataGridViewRow dgvRow in this.dataGridView_liveReading.Rows)
			{
				// for loop that just defines loads as suppose to capturing them
				if (dgvRow.Cells[0].Value != null && dgvRow.Cells[0].Value != string.Empty)
				{
					double number;
					if (!double.TryParse(dgvRow.Cells[0].Value.ToString(), out number))
					{
						MessageBox.Show("The load in row " + (dgvRow.Index + 1) + " is not a number.");
						loads.Clear();
						return;
					}
					// Zero loads are not queued for capture but are still copied to grid 2, so the
					// load column of both grids stays row-for-row identical.
					if (Convert.ToDouble(dgvRow.Cells[0].Value) != 0)
					{
					   loads.Add (Convert.ToDouble(dgvRow.Cells[0].Value.ToString())); //added the data to be acquired to the Queue
						// add the load to the second grid
						dataGridView_liveReading2.Rows[dgvRow.Index].Cells[0].Value = dgvRow.Cells[0].Value;
					}
					else // if the load is zero - just copy the load over to the 2nd grid
					{
						dataGridView_liveReading2.Rows[dgvRow.Index].Cells[0].Value = dgvRow.Cells[0].Value;

					}
				}
			}

			// The first defined load is shown as the target for the first capture.
			if (loads.Count > 0) 
			{
				// defines loads to be an initialized value here
				loads_defined = true;

				// set the alert text to the first load on the screen
				label_nextLoadValue.Text = loads[0].ToString();
			}
			else // alert for no loads defined
			{
				MessageBox.Show("There are no applicable loads in the grid.");
			}
		}

		private void button_clearLoads_Click(object sender, System.EventArgs e)
		{
			// sets loads defined to false to re-enter loads
			loads_defined = false;
			// Clearing the list together with the flag makes the next capture rebuild the loads
			// from the grid.
			loads.Clear();
			label_nextLoadValue.Text = "No more loads.";
		}

		private void textBox_stabilityWindow_Validated(object sender, System.EventArgs e)
		{// save the stability window value to a global variable
			// Validated runs only after Validating did not cancel, and textBox_stabilityWindow_Validating cancels
			// unless float.TryParse succeeds, so this conversion receives parseable text.
			stability_window = Convert.ToSingle(textBox_stabilityWindow.Text);
		}

		private void textBox_stabilityRange_Validated(object sender, System.EventArgs e)
		{
			// sets value stability range box value to a global variable
			stability_range = Convert.ToSingle(textBox_stabilityRange.Text);
		}

		private void textBox_initThreshold_Validated(object sender, System.EventArgs e)
		{ // save value in initial textbox window to  global variable
			// Relies on textBox_initThreshold_Validating having accepted the text as a non-negative float, for
			// the same reason as the stability window.
			init_threshold = Convert.ToSingle(textBox_initThreshold.Text);
		}


		private void button_clearData2_Click(object sender, System.EventArgs e)
		{
			// clears grid 2
			dataGridView_liveReading2.Rows.Clear();
			// Rows.Add(int) appends that many new rows, so grid 2 returns to
			// trackBar_dataPoints.Value empty rows.
			dataGridView_liveReading2.Rows.Add(trackBar_dataPoints.Value);
		}

		private void linkLabel_conditionsHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// opens the Confused form (help on the conditional states)
			Confused confuse = null;
			confuse = new Confused(); // instantiate a new form
			confuse.Show();
		}

		private void linkLabel_captureModesPdf_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		    // lists all modes of control and the way it works
			System.Diagnostics.Process.Start("output flow control.pdf");
		}

		private void button_writeGrid_Click(object sender, System.EventArgs e)
		{ // writes values in grid to an Excel File as long as its of that format

			SaveFileDialog saveFileDialog = new SaveFileDialog();

			// For Variant type arguments (Optional in their original form)
			object missingValue = System.Reflection.Missing.Value;

			// Set the initial directory that will appear in the dialog window
			saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory()+"\\Load Cells\\Raw Data Files\\";

			// Set the filter options and default filter index
			saveFileDialog.Filter = "xls files (*.xls)|*.xls|All files (*.*)|*.*";
			saveFileDialog.FilterIndex = 1;

			// Restore the directory if it was modified when saving the file
			saveFileDialog.RestoreDirectory = true;

			// Hide the prompt alert the user that the file they selected already exists.
			// For example, if they select (Excel.xls) then a prompt would be shown

			// that would ask them if they want to overwrite their selected file.
			saveFileDialog.OverwritePrompt = false;

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// declare and instantiate an Excel object instance
				Excel.Application excelApp = new Excel.Application();

				// create a workbook
				Excel.Workbook excelBook = excelApp.Workbooks.Add(1);

				// get the worksheet
				Excel._Worksheet excelSheet = (Excel._Worksheet)excelBook.ActiveSheet;

				// iterates from beginning though all colummns that contain data
				// add Excel Column headers
				// print column headers (done once - not inside outer for-loop)
				for (int i = 0;i < dataGridView_liveReading.ColumnCount; i++)
				{
					excelSheet.Cells[1,i+1] = dataGridView_liveReading.Columns[i].HeaderText;
				}

				// go throughout the rows holding the data (outer loop)

				for (int i = 0; i < dataGridView_liveReading.RowCount; i++)
				{
					DataGridViewRow currentRow = dataGridView_liveReading.Rows[i];

					// for every cell in the row (loop iterates through every column belonging to a row [+1], transferring into useful data

					for (int j = 0; j < currentRow.Cells.Count; j++)
					{
						if (currentRow.Cells[j].Value != null)
						{
							if (currentRow.Cells[j].Value != string.Empty)
							{
								// Every non-empty value is written as text, while null and empty
								// cells are written as null so the Excel cell stays blank.
								excelSheet.Cells[i+2,j+1] = dataGridView_liveReading.Rows[i].Cells[j].Value.ToString(); // convert them all to strings when they're written to the file
							}
							else
							{
								excelSheet.Cells[i+2,j+1] = null; // fills the hole with a null value
							}
						}
						else 
						{
							excelSheet.Cells[i+2,j+1] = null; // fills the hole with a null value
						}
					}
				}

				try
				{
					// save the Excel values in the .xls format
					excelBook.SaveAs(saveFileDialog.FileName, Excel.XlFileFormat.xlWorkbookNormal, missingValue, missingValue, missingValue, missingValue, Excel.XlSaveAsAccessMode.xlExclusive, missingValue, missingValue, missingValue,missingValue, missingValue);

					// close the workbook
					excelBook.Close(true, missingValue, missingValue);
				}
				catch (Exception ex)
				{
					// A file that cannot be written is reported, and the unsaved workbook is closed
					// so that Excel is still shut down and released below.
					excelBook.Close(false, missingValue, missingValue);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}



				// shut down Excel
				excelApp.Quit();

				// Releases the variables with the proper methods
				releaseObject(excelSheet);
				releaseObject(excelBook);
				releaseObject(excelApp);
			}
		}

		private void button_writeGrid2_Click(object sender, System.EventArgs e)
		{ // write to file (2nd grid)
			SaveFileDialog saveFileDialog = new SaveFileDialog();

			// For Variant type arguments (Optional in their original form)
			object missingValue = System.Reflection.Missing.Value;

			// Set the initial directory that will appear in the dialog window
			saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory()+"\\Load Cells\\Raw Data Files\\";

			// Set the filter options and default filter index
			saveFileDialog.Filter = "xls files (*.xls)|*.xls|All files (*.*)|*.*";
			saveFileDialog.FilterIndex = 1;

			// Restore the directory if it was modified when saving the file
			saveFileDialog.RestoreDirectory = true;

			// Hide the prompt alert the user that the file they selected already exists.
			// For example, if they select (Excel.xls) then a prompt would be shown

			// that would ask them if they want to overwrite their selected file.
			saveFileDialog.OverwritePrompt = false;

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// declare and instantiate an Excel object instance
				Excel.Application excelApp = new Excel.Application();

				// create a workbook
				Excel.Workbook excelBook = excelApp.Workbooks.Add(1);

				// get the worksheet
				Excel._Worksheet excelSheet = (Excel._Worksheet)excelBook.ActiveSheet;

				// iterates from beginning though all colummns that contain data
				// add Excel Column headers
				// print column headers (done once - not inside outer for-loop)
				for (int i = 0;i < dataGridView_liveReading2.ColumnCount; i++)
				{
					excelSheet.Cells[1,i+1] = dataGridView_liveReading2.Columns[i].HeaderText;
				}

				// go throughout the rows holding the data (outer loop)

				for (int count1 = 0; count1 < dataGridView_liveReading2.RowCount; count1++)
				{
					DataGridViewRow currentRow = dataGridView_liveReading2.Rows[count1];

					// for every cell in the row (loop iterates through every column belonging to a row [+1], transferring into useful data

					for (int count2 = 0; count2 < currentRow.Cells.Count; count2++)
					{
						if (currentRow.Cells[count2].Value != null)
						{
							if (currentRow.Cells[count2].Value != string.Empty)
							{
								// Same rule as grid 1: non-empty values go in as text, and
								// everything else is left blank.
								excelSheet.Cells[count1+2,count2+1] = dataGridView_liveReading2.Rows[count1].Cells[count2].Value.ToString(); 
							}
							else
							{
								excelSheet.Cells[count1+2,count2+1] = null; // fills the hole with a null value
							}
						}
							
						else 
						{
							excelSheet.Cells[count1+2,count2+1] = null; // fills the hole with a null value
						}
					}
				}

				try
				{
					// save the Excel values in the .xls format
					excelBook.SaveAs(saveFileDialog.FileName, Excel.XlFileFormat.xlWorkbookNormal, missingValue, missingValue, missingValue, missingValue, Excel.XlSaveAsAccessMode.xlExclusive, missingValue, missingValue, missingValue,missingValue, missingValue);

					// close the workbook
					excelBook.Close(true, missingValue, missingValue);
				}
				catch (Exception ex)
				{
					// A file that cannot be written is reported, and the unsaved workbook is closed
					// so that Excel is still shut down and released below.
					excelBook.Close(false, missingValue, missingValue);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// shut down Excel
				excelApp.Quit();

				// Releases the variables with the proper methods
				releaseObject(excelSheet);
				releaseObject(excelBook);
				releaseObject(excelApp);
			}
		}
		private void button_autoCapture_Click(object sender, System.EventArgs e)
		{
			// define the loads first if they are not yet defined
			if (!loads_defined)
			{
				// The handler is called directly with null sender and args, which it does not use.
				button_defineLoads_Click (null, null);
			}

			// store current refresh rate into a variable
			int speed = trackBar_refreshSpeed.Value;

			// set refresh rate to 500(ms) while capturing
			trackBar_refreshSpeed.Value = 500;


			// turn on read liveReading1 power if it's down
			if (!timer_readSerial.Enabled) 
			{ 
				// A failure while starting the read or tare is shown, and the capture is not run
				// without live readings or a fresh zero.
				try 
				{
					enable_read_Click(null, null);
					enable_Tare_click(null, null);
					timer_readSerial.Enabled = true;
				}
				catch (Exception ex) 
				{
					MessageBox.Show(ex.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					trackBar_refreshSpeed.Value = speed;
					return;
				}
			}
			else 
			{
			// Tare is re-applied even when reading is already running, so every automatic capture
			// starts from a fresh zero.
			enable_Tare_click(null, null); // in case Tare is pressed twice
			}

			// turn on read liveReading2 power if it's down
			if (!timer_readSerial2.Enabled) 
			{ 
				try 
				{
					enable_read_Click2(null, null);
					enable_Tare_click2(null, null);
					timer_readSerial2.Enabled = true;
				}
				catch (Exception ex) 
				{
					MessageBox.Show(ex.Message, "Port Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					trackBar_refreshSpeed.Value = speed;
					return;
				}
			}
			else 
			{
				enable_Tare_click2(null, null); // in case Tare is pressed twice
			}

			// Lets pending window messages and timer ticks run, then waits 200 ms before capture
			// begins, so the tare and new interval can take effect.
			Application.DoEvents();
			Thread.Sleep(200);

			// start capturing on both load cells
			button_captureData_Click(button_captureData, null);
			button_captureData_Click2(button_captureData2, null);


			// set the refresh rate back to normal
			trackBar_refreshSpeed.Value = speed;
		}
	}
}
