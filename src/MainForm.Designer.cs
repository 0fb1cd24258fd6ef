using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolreFen
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer_collectData.Stop();
                serialPort_comPort.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }

                if (dsc != null && dsc.CommandDevices() > 0)
                {
                    dsc.JR205Close(calibratorDeviceHandle);
                }

                if (dsc != null)
                {
                    dsc.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public static int[] comboBox_Size = { 181, 28 };
        public static int[] textBox_Size = { 181, 20 };
        public static int[] button_Size = { 120, 40 };
        public static int[] richTextBox_Size = { 163,146 };
        public static int[] coeffLabel_Size = { 32, 24 };

        public static int comboBox_Font = 12;
        public static float textBox_Font = 8.25F;
        public static float button_Font = 8.25F;
        public static float richTextBox_Font = 14.25F;
        public static float coeffLabel_Font = 14.25F;
        public static bool first_time_enabled = false;
        public static bool loads_defined = false;
        public static bool ready_to_sample = false;
        public static bool port_in_use = false;
        public static bool first_stability_hit = false;
        public static DateTime threshold_span = new DateTime();
        public static DateTime window_span = new DateTime();
        public static Queue<double> deviation_list = new Queue<double>();

        public static string[] compression_Coeffs = { "", "", "", "", ""};
        public static string[] tension_Coeffs = { "", "", "", "", "" };
        public static string[] compression_Coeffs2 = { "", "", "", "", "" };
        public static string[] tension_Coeffs2 = { "", "", "", "", "" };
        public static List<double> loads = new List<double>();
        public static List<double> standard_reading_average = new List<double>();
        public static List<double> standard_mvv_average = new List<double>();
        public static List<double> uut_reading_average = new List<double>();
        public static List<double> uut_mvv_average = new List<double>();
        private TabControl tabControl;
        private DataGridView dataGridView_TensionReport;        
        private DataGridView dataGridView_CompressionReport;
        private ComboBox comboBox_forceMode;
        private ComboBox comboBox_forceMode2;
        private DataGridView dataGridView_liveReading;
        private DataGridView dataGridView_liveReading2;
        private Label label_extracted_mvv;
        private TrackBar trackBar_dataPoints;
        private Label label45;
        private TextBox textBox5;

        private void button_sendReport_Click(object sender, EventArgs e)
        {
            DataGridViewRow row2 = null;
            if (comboBox_forceMode2.SelectedIndex == 0)
            {
                dataGridView_CompressionReport.Columns.Clear();
                for (int i = 1; i < dataGridView_liveReading.Columns.Count; i++)
                {
                    dataGridView_CompressionReport.Columns.Add(dataGridView_liveReading.Columns[i].Name, 
                        string.Format("{0} Force Applied", dataGridView_liveReading.Columns[i].HeaderText));
                    dataGridView_CompressionReport.Columns.Add(dataGridView_liveReading2.Columns[i].Name, "Unit Under Test Reading");
                }
                foreach (DataGridViewRow row3 in dataGridView_liveReading.Rows)
                {
                    row2 = dataGridView_liveReading2.Rows[row3.Index];
                    dataGridView_CompressionReport.Rows.Add();
                    for (int i = 0; i < row3.Cells.Count - 1; i++)
                    {
                        dataGridView_CompressionReport.Rows[row3.Index].Cells[i * 2].Value = row3.Cells[i + 1].Value;
                        dataGridView_CompressionReport.Rows[row3.Index].Cells[i * 2 + 1].Value = row2.Cells[i + 1].Value;
                    }
                }
            }
            if (comboBox_forceMode2.SelectedIndex == 1)
            {
                dataGridView_TensionReport.Columns.Clear();
                for (int i = 1; i < dataGridView_liveReading.Columns.Count; i++)
                {
                    dataGridView_TensionReport.Columns.Add(dataGridView_liveReading.Columns[i].Name,
                        string.Format("{0} Force Applied", dataGridView_liveReading.Columns[i].HeaderText));
                    dataGridView_TensionReport.Columns.Add(dataGridView_liveReading2.Columns[i].Name, "Unit Under Test Reading");
                }
                foreach (DataGridViewRow row4 in dataGridView_liveReading.Rows)
                {
                    row2 = dataGridView_liveReading2.Rows[row4.Index];
                    dataGridView_TensionReport.Rows.Add();
                    for (int i = 0; i < row4.Cells.Count - 1; i++)
                    {
                        dataGridView_TensionReport.Rows[row4.Index].Cells[i * 2].Value = row4.Cells[i + 1].Value;
                        dataGridView_TensionReport.Rows[row4.Index].Cells[i * 2 + 1].Value = row2.Cells[i + 1].Value;
                    }
                }
            }
            // Display the report tab after the relvant dataGridView_Report has been populated.
            tabControl.SelectedIndex = 2;
        }

        private void MainForm_ResizeBegin(object sender, EventArgs e) {
            this.SuspendLayout();
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e) {
            this.ResumeLayout();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            tabControl.SelectedIndex = 1;
        }

        private void textBox_compressionCoeffs_KeyPress(object sender, KeyPressEventArgs e) {
        }

        private void textBox_tensionCoeffs_KeyPress(object sender, KeyPressEventArgs e) {
        }

        private void textBox_compressionCoeffs_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SendKeys.Send("{DOWN}");
                //Prevents the “ding” sound when the user presses a key on a multi-line text box 
                //that consumes the Enter key press. Simply set the Handled property to true, and then exit the event handler.
                e.Handled = true;
            }
        }

        private void textBox_tensionCoeffs_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SendKeys.Send("{DOWN}");
                e.Handled = true;
            }
        }

        private void textBox_compressionCoeffs2_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SendKeys.Send("{DOWN}");
                e.Handled = true;
            }
        }

        private void textBox_tensionCoeffs2_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                SendKeys.Send("{DOWN}");
                e.Handled = true;
            }
        }

        private void button6_Click(object sender, EventArgs e) {
            if (String.IsNullOrEmpty(textBox5.Text)) {
                return;
            } else {
                int max_Load = 0;
                if(!Int32.TryParse(textBox5.Text, out max_Load)) {
                    MessageBox.Show("Please enter a valid integer for Max Capacity.");
                } else {
                    for (int i = 1; i <= trackBar_dataPoints.Value; i++) {
                        if (i == 1 ||
                            i == trackBar_dataPoints.Value) {
                            dataGridView_liveReading.Rows[i - 1].Cells[0].Value = 0;
                        } else if (i == trackBar_dataPoints.Value - 1) {
                            dataGridView_liveReading.Rows[i - 1].Cells[0].Value = Math.Round(Math.Round(max_Load * 0.4) / 10) * 10;
                        } else {
                            dataGridView_liveReading.Rows[i - 1].Cells[0].Value = Math.Round(Math.Round((double)(max_Load / (trackBar_dataPoints.Value - 3))) * (i - 1) / 10) * 10;
                        }
                    }
                }
            }
         }

        private void comboBox_forceMode_SelectedIndexChanged(object sender, EventArgs e) {
            label_extracted_mvv.Text = string.Format("Extracted mV/V Reading as in {0}", comboBox_forceMode.Text);
        }

        private void comboBox_forceMode2_SelectedIndexChanged(object sender, EventArgs e) {
            label45.Text = string.Format("Extracted mV/V Reading as in {0}", comboBox_forceMode2.Text);
        }

        private void button7_Click(object sender, EventArgs e) {
            enable_Tare_click(null, null);
            enable_Tare_click2(null, null);
        }

        private void button8_Click_1(object sender, EventArgs e) {
            button_captureData_Click(null, null);
            button_captureData_Click2(null, null);
        }
    }
}
namespace MainForm
{
    public class About : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;

        public About()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 87);
            this.Name = "About";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
