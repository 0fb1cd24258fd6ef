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
        private Label label_extracted_mvv2;
        private TextBox textBox_maxCapacity;
        private double conversion;
        private double conversion2;
        private int baseUnit;
        private int baseUnit2;
        private bool mvvOutput;
        private bool mvvOutput2;
        private int previousDataPoints;
        private int previousRuns;
        private System.Diagnostics.Stopwatch stopWatch;
        private float stability_window;
        private float stability_range;
        private float init_threshold;
        private DSCUSBDrv_dotnet.DSCUSB dsc;
        private int calibratorDeviceHandle;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.panel_resetMeter = new System.Windows.Forms.Panel();
            this.textBox_resetMeter = new System.Windows.Forms.TextBox();
            this.label_resetMeter = new System.Windows.Forms.Label();
            this.tabPage_LoadCells = new System.Windows.Forms.TabPage();
            this.tabPage_liveReading = new System.Windows.Forms.TabPage();
            this.tabPage_Report = new System.Windows.Forms.TabPage();
            this.tabPage_Meters = new System.Windows.Forms.TabPage();
            this.groupBox_loadCell = new System.Windows.Forms.GroupBox();
            this.label_loadCellSelect = new System.Windows.Forms.Label();
            this.comboBox_loadCellSelect = new System.Windows.Forms.ComboBox();
            this.label_coeffFile = new System.Windows.Forms.Label();
            this.textBox_coeffFile = new System.Windows.Forms.TextBox();
            this.label_coeffForceUnits = new System.Windows.Forms.Label();
            this.comboBox_coeffForceUnits = new System.Windows.Forms.ComboBox();
            this.label_compressionCoeffs = new System.Windows.Forms.Label();
            this.label_tensionCoeffs = new System.Windows.Forms.Label();
            this.textBox_compressionCoeffs = new System.Windows.Forms.TextBox();
            this.textBox_tensionCoeffs = new System.Windows.Forms.TextBox();
            this.button_newLoadCell = new System.Windows.Forms.Button();
            this.button_coeffUpdate = new System.Windows.Forms.Button();
            this.button_saveCoeffs = new System.Windows.Forms.Button();
            this.button_discardCoeffs = new System.Windows.Forms.Button();
            this.groupBox_loadCell2 = new System.Windows.Forms.GroupBox();
            this.label_loadCellSelect2 = new System.Windows.Forms.Label();
            this.comboBox_loadCellSelect2 = new System.Windows.Forms.ComboBox();
            this.label_coeffFile2 = new System.Windows.Forms.Label();
            this.textBox_coeffFile2 = new System.Windows.Forms.TextBox();
            this.label_coeffForceUnits2 = new System.Windows.Forms.Label();
            this.comboBox_coeffForceUnits2 = new System.Windows.Forms.ComboBox();
            this.label_compressionCoeffs2 = new System.Windows.Forms.Label();
            this.label_tensionCoeffs2 = new System.Windows.Forms.Label();
            this.textBox_compressionCoeffs2 = new System.Windows.Forms.TextBox();
            this.textBox_tensionCoeffs2 = new System.Windows.Forms.TextBox();
            this.button_newLoadCell2 = new System.Windows.Forms.Button();
            this.button_coeffUpdate2 = new System.Windows.Forms.Button();
            this.button_saveCoeffs2 = new System.Windows.Forms.Button();
            this.button_discardCoeffs2 = new System.Windows.Forms.Button();
            this.button_liveReading = new System.Windows.Forms.Button();
            this.pictureBox_mainLogo = new System.Windows.Forms.PictureBox();
            this.splitContainer_liveReadings = new System.Windows.Forms.SplitContainer();
            this.label_liveReading = new System.Windows.Forms.Label();
            this.label_liveReading2 = new System.Windows.Forms.Label();
            this.dataGridView_liveReading = new System.Windows.Forms.DataGridView();
            this.dataGridView_liveReading2 = new System.Windows.Forms.DataGridView();
            this.groupBox_meter1 = new System.Windows.Forms.GroupBox();
            this.label_rawReading = new System.Windows.Forms.Label();
            this.textBox_direcMeterReading = new System.Windows.Forms.TextBox();
            this.label_forceReading = new System.Windows.Forms.Label();
            this.textBox_meterReadingEngingeeringUnits = new System.Windows.Forms.TextBox();
            this.label_extracted_mvv = new System.Windows.Forms.Label();
            this.label_forceMode = new System.Windows.Forms.Label();
            this.comboBox_forceMode = new System.Windows.Forms.ComboBox();
            this.label_forceUnits = new System.Windows.Forms.Label();
            this.comboBox_forceUnits = new System.Windows.Forms.ComboBox();
            this.label_capture = new System.Windows.Forms.Label();
            this.comboBox_captureMode = new System.Windows.Forms.ComboBox();
            this.button_enableRead = new System.Windows.Forms.Button();
            this.button_holdRead = new System.Windows.Forms.Button();
            this.button_Tare = new System.Windows.Forms.Button();
            this.button_captureData = new System.Windows.Forms.Button();
            this.button_clearData = new System.Windows.Forms.Button();
            this.label_disableMeters = new System.Windows.Forms.Label();
            this.label_metersLocked = new System.Windows.Forms.Label();
            this.label_holdToStop = new System.Windows.Forms.Label();
            this.groupBox_meter2 = new System.Windows.Forms.GroupBox();
            this.label_rawReading2 = new System.Windows.Forms.Label();
            this.textBox_direcMeterReading2 = new System.Windows.Forms.TextBox();
            this.label_forceReading2 = new System.Windows.Forms.Label();
            this.textBox_meterReadingEngingeeringUnits2 = new System.Windows.Forms.TextBox();
            this.label_extracted_mvv2 = new System.Windows.Forms.Label();
            this.label_forceMode2 = new System.Windows.Forms.Label();
            this.comboBox_forceMode2 = new System.Windows.Forms.ComboBox();
            this.label_forceUnits2 = new System.Windows.Forms.Label();
            this.comboBox_forceUnits2 = new System.Windows.Forms.ComboBox();
            this.label_capture2 = new System.Windows.Forms.Label();
            this.comboBox_captureMode2 = new System.Windows.Forms.ComboBox();
            this.button_enableRead2 = new System.Windows.Forms.Button();
            this.button_holdRead2 = new System.Windows.Forms.Button();
            this.button_Tare2 = new System.Windows.Forms.Button();
            this.button_captureData2 = new System.Windows.Forms.Button();
            this.button_clearData2 = new System.Windows.Forms.Button();
            this.label_maxCapacity = new System.Windows.Forms.Label();
            this.textBox_maxCapacity = new System.Windows.Forms.TextBox();
            this.button_fillLoads = new System.Windows.Forms.Button();
            this.label_unitUnderTest = new System.Windows.Forms.Label();
            this.groupBox_both = new System.Windows.Forms.GroupBox();
            this.button_tareBoth = new System.Windows.Forms.Button();
            this.button_captureBoth = new System.Windows.Forms.Button();
            this.button_autoCapture = new System.Windows.Forms.Button();
            this.button_sendReport = new System.Windows.Forms.Button();
            this.button_writeGrid = new System.Windows.Forms.Button();
            this.button_writeGrid2 = new System.Windows.Forms.Button();
            this.groupBox_settings = new System.Windows.Forms.GroupBox();
            this.label_dataPoints = new System.Windows.Forms.Label();
            this.trackBar_dataPoints = new System.Windows.Forms.TrackBar();
            this.label_numberRuns = new System.Windows.Forms.Label();
            this.trackBar_numberRuns = new System.Windows.Forms.TrackBar();
            this.label_decimalPrecision = new System.Windows.Forms.Label();
            this.trackBar_decimalPrecision = new System.Windows.Forms.TrackBar();
            this.label_refreshSpeed = new System.Windows.Forms.Label();
            this.trackBar_refreshSpeed = new System.Windows.Forms.TrackBar();
            this.groupBox_captureMode = new System.Windows.Forms.GroupBox();
            this.radioButton_manual = new System.Windows.Forms.RadioButton();
            this.radioButton_semiAutomatic = new System.Windows.Forms.RadioButton();
            this.radioButton_automatic = new System.Windows.Forms.RadioButton();
            this.linkLabel_nextLoad = new System.Windows.Forms.LinkLabel();
            this.label_nextLoadValue = new System.Windows.Forms.Label();
            this.linkLabel_loads = new System.Windows.Forms.LinkLabel();
            this.label_loadsSource = new System.Windows.Forms.Label();
            this.label_loadsHint = new System.Windows.Forms.Label();
            this.button_defineLoads = new System.Windows.Forms.Button();
            this.button_clearLoads = new System.Windows.Forms.Button();
            this.linkLabel_captureConditions = new System.Windows.Forms.LinkLabel();
            this.linkLabel_initThreshold = new System.Windows.Forms.LinkLabel();
            this.textBox_initThreshold = new System.Windows.Forms.TextBox();
            this.linkLabel_stabilityRange = new System.Windows.Forms.LinkLabel();
            this.textBox_stabilityRange = new System.Windows.Forms.TextBox();
            this.linkLabel_stabilityWindow = new System.Windows.Forms.LinkLabel();
            this.textBox_stabilityWindow = new System.Windows.Forms.TextBox();
            this.linkLabel_rangeType = new System.Windows.Forms.LinkLabel();
            this.comboBox_rangeType = new System.Windows.Forms.ComboBox();
            this.label_loadTolerance = new System.Windows.Forms.Label();
            this.textBox_loadTolerance = new System.Windows.Forms.TextBox();
            this.linkLabel_conditionsHelp = new System.Windows.Forms.LinkLabel();
            this.linkLabel_captureModesPdf = new System.Windows.Forms.LinkLabel();
            this.pictureBox_captureMode = new System.Windows.Forms.PictureBox();
            this.label_compressionReport = new System.Windows.Forms.Label();
            this.dataGridView_CompressionReport = new System.Windows.Forms.DataGridView();
            this.label_tensionReport = new System.Windows.Forms.Label();
            this.dataGridView_TensionReport = new System.Windows.Forms.DataGridView();
            this.groupBox_export = new System.Windows.Forms.GroupBox();
            this.label_exportFormat = new System.Windows.Forms.Label();
            this.listBox_exportData = new System.Windows.Forms.ListBox();
            this.checkBox_compression = new System.Windows.Forms.CheckBox();
            this.checkBox_Tension = new System.Windows.Forms.CheckBox();
            this.checkBox_incColumnHeaders = new System.Windows.Forms.CheckBox();
            this.checkBox_incForceUnits = new System.Windows.Forms.CheckBox();
            this.checkBox_incError = new System.Windows.Forms.CheckBox();
            this.button_exportData = new System.Windows.Forms.Button();
            this.button_refreshPorts = new System.Windows.Forms.Button();
            this.progressBar_comDetect = new System.Windows.Forms.ProgressBar();
            this.label_detectingDevices = new System.Windows.Forms.Label();
            this.label_testString = new System.Windows.Forms.Label();
            this.groupBox_meterSettings = new System.Windows.Forms.GroupBox();
            this.label_meterSelect = new System.Windows.Forms.Label();
            this.comboBox_meterSelect = new System.Windows.Forms.ComboBox();
            this.label_comPort = new System.Windows.Forms.Label();
            this.comboBox_comPort = new System.Windows.Forms.ComboBox();
            this.label_baudRate = new System.Windows.Forms.Label();
            this.comboBox_baudRate = new System.Windows.Forms.ComboBox();
            this.label_meterSerial = new System.Windows.Forms.Label();
            this.comboBox_meterSerial = new System.Windows.Forms.ComboBox();
            this.groupBox_meterSettings2 = new System.Windows.Forms.GroupBox();
            this.label_meterSelect2 = new System.Windows.Forms.Label();
            this.comboBox_meterSelect2 = new System.Windows.Forms.ComboBox();
            this.label_comPort2 = new System.Windows.Forms.Label();
            this.comboBox_comPort2 = new System.Windows.Forms.ComboBox();
            this.label_baudRate2 = new System.Windows.Forms.Label();
            this.comboBox_baudRate2 = new System.Windows.Forms.ComboBox();
            this.label_meterSerial2 = new System.Windows.Forms.Label();
            this.comboBox_meterSerial2 = new System.Windows.Forms.ComboBox();
            this.button_portOpen = new System.Windows.Forms.Button();
            this.button_portFree = new System.Windows.Forms.Button();
            this.button_metersLiveReading = new System.Windows.Forms.Button();
            this.contextMenuStrip_liveReading = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recaptureSelectedPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_compressionReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllCompressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCompressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_tensionReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllTensionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyTensionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loadColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tensionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.timer_readSerial = new System.Windows.Forms.Timer(this.components);
            this.timer_readSerial2 = new System.Windows.Forms.Timer(this.components);
            this.timer_flashDetectDevice = new System.Windows.Forms.Timer(this.components);
            this.timer_systemTime = new System.Windows.Forms.Timer(this.components);
            this.timer_collectData = new System.Windows.Forms.Timer(this.components);
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.serialPort_comPort = new System.IO.Ports.SerialPort(this.components);
            this.backgroundWorker_discovery = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog_coeffs = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog_coeffs2 = new System.Windows.Forms.SaveFileDialog();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem_file = new System.Windows.Forms.MenuItem();
            this.menuItem_Exit = new System.Windows.Forms.MenuItem();
            this.menuItem_help = new System.Windows.Forms.MenuItem();
            this.menuItem_aboutSyrevia = new System.Windows.Forms.MenuItem();
            this.tabControl.SuspendLayout();
            this.panel_resetMeter.SuspendLayout();
            this.tabPage_LoadCells.SuspendLayout();
            this.tabPage_liveReading.SuspendLayout();
            this.tabPage_Report.SuspendLayout();
            this.tabPage_Meters.SuspendLayout();
            this.groupBox_loadCell.SuspendLayout();
            this.groupBox_loadCell2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mainLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_liveReadings)).BeginInit();
            this.splitContainer_liveReadings.Panel1.SuspendLayout();
            this.splitContainer_liveReadings.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_liveReading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_liveReading2)).BeginInit();
            this.groupBox_meter1.SuspendLayout();
            this.groupBox_meter2.SuspendLayout();
            this.groupBox_both.SuspendLayout();
            this.groupBox_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_dataPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_numberRuns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_decimalPrecision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_refreshSpeed)).BeginInit();
            this.groupBox_captureMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_captureMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CompressionReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TensionReport)).BeginInit();
            this.groupBox_export.SuspendLayout();
            this.groupBox_meterSettings.SuspendLayout();
            this.groupBox_meterSettings2.SuspendLayout();
            this.contextMenuStrip_liveReading.SuspendLayout();
            this.contextMenuStrip_compressionReport.SuspendLayout();
            this.contextMenuStrip_tensionReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_LoadCells);
            this.tabControl.Controls.Add(this.tabPage_liveReading);
            this.tabControl.Controls.Add(this.tabPage_Report);
            this.tabControl.Controls.Add(this.tabPage_Meters);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1280, 800);
            this.tabControl.TabIndex = 0;
            this.tabControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControl_KeyUp);
            // 
            // panel_resetMeter
            // 
            this.panel_resetMeter.Controls.Add(this.label_resetMeter);
            this.panel_resetMeter.Controls.Add(this.textBox_resetMeter);
            this.panel_resetMeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_resetMeter.Location = new System.Drawing.Point(360, 140);
            this.panel_resetMeter.Name = "panel_resetMeter";
            this.panel_resetMeter.Size = new System.Drawing.Size(560, 440);
            this.panel_resetMeter.TabIndex = 1;
            this.panel_resetMeter.Visible = false;
            // 
            // textBox_resetMeter
            // 
            this.textBox_resetMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_resetMeter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBox_resetMeter.Multiline = true;
            this.textBox_resetMeter.Name = "textBox_resetMeter";
            this.textBox_resetMeter.ReadOnly = true;
            this.textBox_resetMeter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_resetMeter.TabIndex = 0;
            // 
            // label_resetMeter
            // 
            this.label_resetMeter.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_resetMeter.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label_resetMeter.Name = "label_resetMeter";
            this.label_resetMeter.Size = new System.Drawing.Size(558, 30);
            this.label_resetMeter.TabIndex = 1;
            this.label_resetMeter.Text = "Resetting Meter";
            this.label_resetMeter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage_LoadCells
            // 
            this.tabPage_LoadCells.Controls.Add(this.pictureBox_mainLogo);
            this.tabPage_LoadCells.Controls.Add(this.button_liveReading);
            this.tabPage_LoadCells.Controls.Add(this.groupBox_loadCell2);
            this.tabPage_LoadCells.Controls.Add(this.groupBox_loadCell);
            this.tabPage_LoadCells.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LoadCells.Name = "tabPage_LoadCells";
            this.tabPage_LoadCells.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LoadCells.Size = new System.Drawing.Size(1272, 774);
            this.tabPage_LoadCells.TabIndex = 0;
            this.tabPage_LoadCells.Text = "Load Cells";
            this.tabPage_LoadCells.UseVisualStyleBackColor = true;
            // 
            // tabPage_liveReading
            // 
            this.tabPage_liveReading.Controls.Add(this.splitContainer_liveReadings);
            this.tabPage_liveReading.Location = new System.Drawing.Point(4, 22);
            this.tabPage_liveReading.Name = "tabPage_liveReading";
            this.tabPage_liveReading.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_liveReading.Size = new System.Drawing.Size(1272, 774);
            this.tabPage_liveReading.TabIndex = 1;
            this.tabPage_liveReading.Text = "Live Reading";
            this.tabPage_liveReading.UseVisualStyleBackColor = true;
            // 
            // tabPage_Report
            // 
            this.tabPage_Report.Controls.Add(this.groupBox_export);
            this.tabPage_Report.Controls.Add(this.dataGridView_TensionReport);
            this.tabPage_Report.Controls.Add(this.label_tensionReport);
            this.tabPage_Report.Controls.Add(this.dataGridView_CompressionReport);
            this.tabPage_Report.Controls.Add(this.label_compressionReport);
            this.tabPage_Report.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Report.Name = "tabPage_Report";
            this.tabPage_Report.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Report.Size = new System.Drawing.Size(1272, 774);
            this.tabPage_Report.TabIndex = 2;
            this.tabPage_Report.Text = "Report";
            this.tabPage_Report.UseVisualStyleBackColor = true;
            // 
            // tabPage_Meters
            // 
            this.tabPage_Meters.Controls.Add(this.button_metersLiveReading);
            this.tabPage_Meters.Controls.Add(this.button_portFree);
            this.tabPage_Meters.Controls.Add(this.button_portOpen);
            this.tabPage_Meters.Controls.Add(this.groupBox_meterSettings2);
            this.tabPage_Meters.Controls.Add(this.groupBox_meterSettings);
            this.tabPage_Meters.Controls.Add(this.label_testString);
            this.tabPage_Meters.Controls.Add(this.label_detectingDevices);
            this.tabPage_Meters.Controls.Add(this.progressBar_comDetect);
            this.tabPage_Meters.Controls.Add(this.button_refreshPorts);
            this.tabPage_Meters.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Meters.Name = "tabPage_Meters";
            this.tabPage_Meters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Meters.Size = new System.Drawing.Size(1272, 774);
            this.tabPage_Meters.TabIndex = 3;
            this.tabPage_Meters.Text = "Meters";
            this.tabPage_Meters.UseVisualStyleBackColor = true;
            // 
            // groupBox_loadCell
            // 
            this.groupBox_loadCell.Controls.Add(this.button_discardCoeffs);
            this.groupBox_loadCell.Controls.Add(this.button_saveCoeffs);
            this.groupBox_loadCell.Controls.Add(this.button_coeffUpdate);
            this.groupBox_loadCell.Controls.Add(this.button_newLoadCell);
            this.groupBox_loadCell.Controls.Add(this.textBox_tensionCoeffs);
            this.groupBox_loadCell.Controls.Add(this.textBox_compressionCoeffs);
            this.groupBox_loadCell.Controls.Add(this.label_tensionCoeffs);
            this.groupBox_loadCell.Controls.Add(this.label_compressionCoeffs);
            this.groupBox_loadCell.Controls.Add(this.comboBox_coeffForceUnits);
            this.groupBox_loadCell.Controls.Add(this.label_coeffForceUnits);
            this.groupBox_loadCell.Controls.Add(this.textBox_coeffFile);
            this.groupBox_loadCell.Controls.Add(this.label_coeffFile);
            this.groupBox_loadCell.Controls.Add(this.comboBox_loadCellSelect);
            this.groupBox_loadCell.Controls.Add(this.label_loadCellSelect);
            this.groupBox_loadCell.Location = new System.Drawing.Point(10, 10);
            this.groupBox_loadCell.Name = "groupBox_loadCell";
            this.groupBox_loadCell.Size = new System.Drawing.Size(560, 420);
            this.groupBox_loadCell.TabIndex = 0;
            this.groupBox_loadCell.Text = "Meter 1 - Standard";
            // 
            // label_loadCellSelect
            // 
            this.label_loadCellSelect.AutoSize = true;
            this.label_loadCellSelect.Location = new System.Drawing.Point(15, 30);
            this.label_loadCellSelect.Name = "label_loadCellSelect";
            this.label_loadCellSelect.TabIndex = 0;
            this.label_loadCellSelect.Text = "Coefficient file:";
            // 
            // comboBox_loadCellSelect
            // 
            this.comboBox_loadCellSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_loadCellSelect.FormattingEnabled = true;
            this.comboBox_loadCellSelect.Location = new System.Drawing.Point(130, 27);
            this.comboBox_loadCellSelect.Name = "comboBox_loadCellSelect";
            this.comboBox_loadCellSelect.Size = new System.Drawing.Size(300, 21);
            this.comboBox_loadCellSelect.TabIndex = 1;
            // 
            // label_coeffFile
            // 
            this.label_coeffFile.AutoSize = true;
            this.label_coeffFile.Location = new System.Drawing.Point(15, 60);
            this.label_coeffFile.Name = "label_coeffFile";
            this.label_coeffFile.TabIndex = 2;
            this.label_coeffFile.Text = "Path:";
            // 
            // textBox_coeffFile
            // 
            this.textBox_coeffFile.Location = new System.Drawing.Point(130, 57);
            this.textBox_coeffFile.Name = "textBox_coeffFile";
            this.textBox_coeffFile.ReadOnly = true;
            this.textBox_coeffFile.Size = new System.Drawing.Size(410, 20);
            this.textBox_coeffFile.TabIndex = 3;
            // 
            // label_coeffForceUnits
            // 
            this.label_coeffForceUnits.AutoSize = true;
            this.label_coeffForceUnits.Location = new System.Drawing.Point(15, 90);
            this.label_coeffForceUnits.Name = "label_coeffForceUnits";
            this.label_coeffForceUnits.TabIndex = 4;
            this.label_coeffForceUnits.Text = "Force units:";
            // 
            // comboBox_coeffForceUnits
            // 
            this.comboBox_coeffForceUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_coeffForceUnits.Enabled = false;
            this.comboBox_coeffForceUnits.FormattingEnabled = true;
            this.comboBox_coeffForceUnits.Items.AddRange(new object[] {
            "lbs",
            "kg",
            "N",
            "kN"});
            this.comboBox_coeffForceUnits.Location = new System.Drawing.Point(130, 87);
            this.comboBox_coeffForceUnits.Name = "comboBox_coeffForceUnits";
            this.comboBox_coeffForceUnits.Size = new System.Drawing.Size(120, 21);
            this.comboBox_coeffForceUnits.TabIndex = 5;
            // 
            // label_compressionCoeffs
            // 
            this.label_compressionCoeffs.AutoSize = true;
            this.label_compressionCoeffs.Location = new System.Drawing.Point(15, 120);
            this.label_compressionCoeffs.Name = "label_compressionCoeffs";
            this.label_compressionCoeffs.TabIndex = 6;
            this.label_compressionCoeffs.Text = "Compression coefficients (c0 to c5)";
            // 
            // label_tensionCoeffs
            // 
            this.label_tensionCoeffs.AutoSize = true;
            this.label_tensionCoeffs.Location = new System.Drawing.Point(285, 120);
            this.label_tensionCoeffs.Name = "label_tensionCoeffs";
            this.label_tensionCoeffs.TabIndex = 7;
            this.label_tensionCoeffs.Text = "Tension coefficients (c0 to c5)";
            // 
            // textBox_compressionCoeffs
            // 
            this.textBox_compressionCoeffs.BackColor = System.Drawing.Color.Gray;
            this.textBox_compressionCoeffs.Enabled = false;
            this.textBox_compressionCoeffs.Location = new System.Drawing.Point(15, 140);
            this.textBox_compressionCoeffs.Multiline = true;
            this.textBox_compressionCoeffs.Name = "textBox_compressionCoeffs";
            this.textBox_compressionCoeffs.ReadOnly = true;
            this.textBox_compressionCoeffs.Size = new System.Drawing.Size(250, 200);
            this.textBox_compressionCoeffs.TabIndex = 8;
            this.textBox_compressionCoeffs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_compressionCoeffs_KeyDown);
            // 
            // textBox_tensionCoeffs
            // 
            this.textBox_tensionCoeffs.BackColor = System.Drawing.Color.Gray;
            this.textBox_tensionCoeffs.Enabled = false;
            this.textBox_tensionCoeffs.Location = new System.Drawing.Point(285, 140);
            this.textBox_tensionCoeffs.Multiline = true;
            this.textBox_tensionCoeffs.Name = "textBox_tensionCoeffs";
            this.textBox_tensionCoeffs.ReadOnly = true;
            this.textBox_tensionCoeffs.Size = new System.Drawing.Size(250, 200);
            this.textBox_tensionCoeffs.TabIndex = 9;
            this.textBox_tensionCoeffs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_tensionCoeffs_KeyDown);
            // 
            // button_newLoadCell
            // 
            this.button_newLoadCell.Location = new System.Drawing.Point(15, 360);
            this.button_newLoadCell.Name = "button_newLoadCell";
            this.button_newLoadCell.Size = new System.Drawing.Size(120, 40);
            this.button_newLoadCell.TabIndex = 10;
            this.button_newLoadCell.Text = "New";
            this.button_newLoadCell.UseVisualStyleBackColor = true;
            // 
            // button_coeffUpdate
            // 
            this.button_coeffUpdate.Location = new System.Drawing.Point(145, 360);
            this.button_coeffUpdate.Name = "button_coeffUpdate";
            this.button_coeffUpdate.Size = new System.Drawing.Size(120, 40);
            this.button_coeffUpdate.TabIndex = 11;
            this.button_coeffUpdate.Text = "Edit";
            this.button_coeffUpdate.UseVisualStyleBackColor = true;
            // 
            // button_saveCoeffs
            // 
            this.button_saveCoeffs.Enabled = false;
            this.button_saveCoeffs.Location = new System.Drawing.Point(275, 360);
            this.button_saveCoeffs.Name = "button_saveCoeffs";
            this.button_saveCoeffs.Size = new System.Drawing.Size(120, 40);
            this.button_saveCoeffs.TabIndex = 12;
            this.button_saveCoeffs.Text = "Save";
            this.button_saveCoeffs.UseVisualStyleBackColor = true;
            // 
            // button_discardCoeffs
            // 
            this.button_discardCoeffs.Enabled = false;
            this.button_discardCoeffs.Location = new System.Drawing.Point(405, 360);
            this.button_discardCoeffs.Name = "button_discardCoeffs";
            this.button_discardCoeffs.Size = new System.Drawing.Size(120, 40);
            this.button_discardCoeffs.TabIndex = 13;
            this.button_discardCoeffs.Text = "Discard";
            this.button_discardCoeffs.UseVisualStyleBackColor = true;
            // 
            // groupBox_loadCell2
            // 
            this.groupBox_loadCell2.Controls.Add(this.button_discardCoeffs2);
            this.groupBox_loadCell2.Controls.Add(this.button_saveCoeffs2);
            this.groupBox_loadCell2.Controls.Add(this.button_coeffUpdate2);
            this.groupBox_loadCell2.Controls.Add(this.button_newLoadCell2);
            this.groupBox_loadCell2.Controls.Add(this.textBox_tensionCoeffs2);
            this.groupBox_loadCell2.Controls.Add(this.textBox_compressionCoeffs2);
            this.groupBox_loadCell2.Controls.Add(this.label_tensionCoeffs2);
            this.groupBox_loadCell2.Controls.Add(this.label_compressionCoeffs2);
            this.groupBox_loadCell2.Controls.Add(this.comboBox_coeffForceUnits2);
            this.groupBox_loadCell2.Controls.Add(this.label_coeffForceUnits2);
            this.groupBox_loadCell2.Controls.Add(this.textBox_coeffFile2);
            this.groupBox_loadCell2.Controls.Add(this.label_coeffFile2);
            this.groupBox_loadCell2.Controls.Add(this.comboBox_loadCellSelect2);
            this.groupBox_loadCell2.Controls.Add(this.label_loadCellSelect2);
            this.groupBox_loadCell2.Location = new System.Drawing.Point(590, 10);
            this.groupBox_loadCell2.Name = "groupBox_loadCell2";
            this.groupBox_loadCell2.Size = new System.Drawing.Size(560, 420);
            this.groupBox_loadCell2.TabIndex = 1;
            this.groupBox_loadCell2.Text = "Meter 2 - Unit Under Test";
            // 
            // label_loadCellSelect2
            // 
            this.label_loadCellSelect2.AutoSize = true;
            this.label_loadCellSelect2.Location = new System.Drawing.Point(15, 30);
            this.label_loadCellSelect2.Name = "label_loadCellSelect2";
            this.label_loadCellSelect2.TabIndex = 0;
            this.label_loadCellSelect2.Text = "Coefficient file:";
            // 
            // comboBox_loadCellSelect2
            // 
            this.comboBox_loadCellSelect2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_loadCellSelect2.FormattingEnabled = true;
            this.comboBox_loadCellSelect2.Location = new System.Drawing.Point(130, 27);
            this.comboBox_loadCellSelect2.Name = "comboBox_loadCellSelect2";
            this.comboBox_loadCellSelect2.Size = new System.Drawing.Size(300, 21);
            this.comboBox_loadCellSelect2.TabIndex = 1;
            this.comboBox_loadCellSelect2.SelectedIndexChanged += new System.EventHandler(this.comboBox_loadCellSelect_SelectedIndexChanged2);
            // 
            // label_coeffFile2
            // 
            this.label_coeffFile2.AutoSize = true;
            this.label_coeffFile2.Location = new System.Drawing.Point(15, 60);
            this.label_coeffFile2.Name = "label_coeffFile2";
            this.label_coeffFile2.TabIndex = 2;
            this.label_coeffFile2.Text = "Path:";
            // 
            // textBox_coeffFile2
            // 
            this.textBox_coeffFile2.Location = new System.Drawing.Point(130, 57);
            this.textBox_coeffFile2.Name = "textBox_coeffFile2";
            this.textBox_coeffFile2.ReadOnly = true;
            this.textBox_coeffFile2.Size = new System.Drawing.Size(410, 20);
            this.textBox_coeffFile2.TabIndex = 3;
            // 
            // label_coeffForceUnits2
            // 
            this.label_coeffForceUnits2.AutoSize = true;
            this.label_coeffForceUnits2.Location = new System.Drawing.Point(15, 90);
            this.label_coeffForceUnits2.Name = "label_coeffForceUnits2";
            this.label_coeffForceUnits2.TabIndex = 4;
            this.label_coeffForceUnits2.Text = "Force units:";
            // 
            // comboBox_coeffForceUnits2
            // 
            this.comboBox_coeffForceUnits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_coeffForceUnits2.Enabled = false;
            this.comboBox_coeffForceUnits2.FormattingEnabled = true;
            this.comboBox_coeffForceUnits2.Items.AddRange(new object[] {
            "lbs",
            "kg",
            "N",
            "kN"});
            this.comboBox_coeffForceUnits2.Location = new System.Drawing.Point(130, 87);
            this.comboBox_coeffForceUnits2.Name = "comboBox_coeffForceUnits2";
            this.comboBox_coeffForceUnits2.Size = new System.Drawing.Size(120, 21);
            this.comboBox_coeffForceUnits2.TabIndex = 5;
            // 
            // label_compressionCoeffs2
            // 
            this.label_compressionCoeffs2.AutoSize = true;
            this.label_compressionCoeffs2.Location = new System.Drawing.Point(15, 120);
            this.label_compressionCoeffs2.Name = "label_compressionCoeffs2";
            this.label_compressionCoeffs2.TabIndex = 6;
            this.label_compressionCoeffs2.Text = "Compression coefficients (c0 to c5)";
            // 
            // label_tensionCoeffs2
            // 
            this.label_tensionCoeffs2.AutoSize = true;
            this.label_tensionCoeffs2.Location = new System.Drawing.Point(285, 120);
            this.label_tensionCoeffs2.Name = "label_tensionCoeffs2";
            this.label_tensionCoeffs2.TabIndex = 7;
            this.label_tensionCoeffs2.Text = "Tension coefficients (c0 to c5)";
            // 
            // textBox_compressionCoeffs2
            // 
            this.textBox_compressionCoeffs2.BackColor = System.Drawing.Color.Gray;
            this.textBox_compressionCoeffs2.Enabled = false;
            this.textBox_compressionCoeffs2.Location = new System.Drawing.Point(15, 140);
            this.textBox_compressionCoeffs2.Multiline = true;
            this.textBox_compressionCoeffs2.Name = "textBox_compressionCoeffs2";
            this.textBox_compressionCoeffs2.ReadOnly = true;
            this.textBox_compressionCoeffs2.Size = new System.Drawing.Size(250, 200);
            this.textBox_compressionCoeffs2.TabIndex = 8;
            this.textBox_compressionCoeffs2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_compressionCoeffs2_KeyDown);
            // 
            // textBox_tensionCoeffs2
            // 
            this.textBox_tensionCoeffs2.BackColor = System.Drawing.Color.Gray;
            this.textBox_tensionCoeffs2.Enabled = false;
            this.textBox_tensionCoeffs2.Location = new System.Drawing.Point(285, 140);
            this.textBox_tensionCoeffs2.Multiline = true;
            this.textBox_tensionCoeffs2.Name = "textBox_tensionCoeffs2";
            this.textBox_tensionCoeffs2.ReadOnly = true;
            this.textBox_tensionCoeffs2.Size = new System.Drawing.Size(250, 200);
            this.textBox_tensionCoeffs2.TabIndex = 9;
            this.textBox_tensionCoeffs2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_tensionCoeffs2_KeyDown);
            // 
            // button_newLoadCell2
            // 
            this.button_newLoadCell2.Location = new System.Drawing.Point(15, 360);
            this.button_newLoadCell2.Name = "button_newLoadCell2";
            this.button_newLoadCell2.Size = new System.Drawing.Size(120, 40);
            this.button_newLoadCell2.TabIndex = 10;
            this.button_newLoadCell2.Text = "New";
            this.button_newLoadCell2.UseVisualStyleBackColor = true;
            // 
            // button_coeffUpdate2
            // 
            this.button_coeffUpdate2.Location = new System.Drawing.Point(145, 360);
            this.button_coeffUpdate2.Name = "button_coeffUpdate2";
            this.button_coeffUpdate2.Size = new System.Drawing.Size(120, 40);
            this.button_coeffUpdate2.TabIndex = 11;
            this.button_coeffUpdate2.Text = "Edit";
            this.button_coeffUpdate2.UseVisualStyleBackColor = true;
            // 
            // button_saveCoeffs2
            // 
            this.button_saveCoeffs2.Enabled = false;
            this.button_saveCoeffs2.Location = new System.Drawing.Point(275, 360);
            this.button_saveCoeffs2.Name = "button_saveCoeffs2";
            this.button_saveCoeffs2.Size = new System.Drawing.Size(120, 40);
            this.button_saveCoeffs2.TabIndex = 12;
            this.button_saveCoeffs2.Text = "Save";
            this.button_saveCoeffs2.UseVisualStyleBackColor = true;
            // 
            // button_discardCoeffs2
            // 
            this.button_discardCoeffs2.Enabled = false;
            this.button_discardCoeffs2.Location = new System.Drawing.Point(405, 360);
            this.button_discardCoeffs2.Name = "button_discardCoeffs2";
            this.button_discardCoeffs2.Size = new System.Drawing.Size(120, 40);
            this.button_discardCoeffs2.TabIndex = 13;
            this.button_discardCoeffs2.Text = "Discard";
            this.button_discardCoeffs2.UseVisualStyleBackColor = true;
            // 
            // button_liveReading
            // 
            this.button_liveReading.Location = new System.Drawing.Point(10, 445);
            this.button_liveReading.Name = "button_liveReading";
            this.button_liveReading.Size = new System.Drawing.Size(160, 40);
            this.button_liveReading.TabIndex = 2;
            this.button_liveReading.Text = "Go to Live Reading";
            this.button_liveReading.UseVisualStyleBackColor = true;
            // 
            // pictureBox_mainLogo
            // 
            this.pictureBox_mainLogo.Location = new System.Drawing.Point(990, 445);
            this.pictureBox_mainLogo.Name = "pictureBox_mainLogo";
            this.pictureBox_mainLogo.Size = new System.Drawing.Size(160, 80);
            this.pictureBox_mainLogo.TabIndex = 3;
            this.pictureBox_mainLogo.TabStop = false;
            // 
            // splitContainer_liveReadings
            // 
            // 
            // splitContainer_liveReadings.Panel1
            // 
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.dataGridView_liveReading2);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.dataGridView_liveReading);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_liveReading2);
            this.splitContainer_liveReadings.Panel1.Controls.Add(this.label_liveReading);
            // 
            // splitContainer_liveReadings.Panel2
            // 
            this.splitContainer_liveReadings.Panel2.Controls.Add(this.groupBox_captureMode);
            this.splitContainer_liveReadings.Panel2.Controls.Add(this.groupBox_settings);
            this.splitContainer_liveReadings.Panel2.Controls.Add(this.groupBox_both);
            this.splitContainer_liveReadings.Panel2.Controls.Add(this.groupBox_meter2);
            this.splitContainer_liveReadings.Panel2.Controls.Add(this.groupBox_meter1);
            this.splitContainer_liveReadings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_liveReadings.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_liveReadings.Location = new System.Drawing.Point(3, 3);
            this.splitContainer_liveReadings.Name = "splitContainer_liveReadings";
            this.splitContainer_liveReadings.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_liveReadings.Size = new System.Drawing.Size(1266, 768);
            this.splitContainer_liveReadings.SplitterDistance = 280;
            this.splitContainer_liveReadings.TabIndex = 0;
            this.splitContainer_liveReadings.KeyUp += new System.Windows.Forms.KeyEventHandler(this.splitContainer_liveReadings_KeyUp);
            // 
            // label_liveReading
            // 
            this.label_liveReading.AutoSize = true;
            this.label_liveReading.Location = new System.Drawing.Point(3, 3);
            this.label_liveReading.Name = "label_liveReading";
            this.label_liveReading.TabIndex = 0;
            this.label_liveReading.Text = "Meter 1 - Standard";
            // 
            // label_liveReading2
            // 
            this.label_liveReading2.AutoSize = true;
            this.label_liveReading2.Location = new System.Drawing.Point(638, 3);
            this.label_liveReading2.Name = "label_liveReading2";
            this.label_liveReading2.TabIndex = 1;
            this.label_liveReading2.Text = "Meter 2 - Unit Under Test";
            // 
            // dataGridView_liveReading
            // 
            this.dataGridView_liveReading.AllowUserToAddRows = false;
            this.dataGridView_liveReading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView_liveReading.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_liveReading.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.loadColumn});
            this.dataGridView_liveReading.ContextMenuStrip = this.contextMenuStrip_liveReading;
            this.dataGridView_liveReading.Location = new System.Drawing.Point(3, 20);
            this.dataGridView_liveReading.Name = "dataGridView_liveReading";
            this.dataGridView_liveReading.Size = new System.Drawing.Size(625, 255);
            this.dataGridView_liveReading.TabIndex = 2;
            // 
            // dataGridView_liveReading2
            // 
            this.dataGridView_liveReading2.AllowUserToAddRows = false;
            this.dataGridView_liveReading2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView_liveReading2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_liveReading2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.loadColumn2});
            this.dataGridView_liveReading2.Location = new System.Drawing.Point(638, 20);
            this.dataGridView_liveReading2.Name = "dataGridView_liveReading2";
            this.dataGridView_liveReading2.Size = new System.Drawing.Size(625, 255);
            this.dataGridView_liveReading2.TabIndex = 3;
            // 
            // groupBox_meter1
            // 
            this.groupBox_meter1.Controls.Add(this.label_holdToStop);
            this.groupBox_meter1.Controls.Add(this.label_metersLocked);
            this.groupBox_meter1.Controls.Add(this.label_disableMeters);
            this.groupBox_meter1.Controls.Add(this.button_clearData);
            this.groupBox_meter1.Controls.Add(this.button_captureData);
            this.groupBox_meter1.Controls.Add(this.button_Tare);
            this.groupBox_meter1.Controls.Add(this.button_holdRead);
            this.groupBox_meter1.Controls.Add(this.button_enableRead);
            this.groupBox_meter1.Controls.Add(this.comboBox_captureMode);
            this.groupBox_meter1.Controls.Add(this.label_capture);
            this.groupBox_meter1.Controls.Add(this.comboBox_forceUnits);
            this.groupBox_meter1.Controls.Add(this.label_forceUnits);
            this.groupBox_meter1.Controls.Add(this.comboBox_forceMode);
            this.groupBox_meter1.Controls.Add(this.label_forceMode);
            this.groupBox_meter1.Controls.Add(this.label_extracted_mvv);
            this.groupBox_meter1.Controls.Add(this.textBox_meterReadingEngingeeringUnits);
            this.groupBox_meter1.Controls.Add(this.label_forceReading);
            this.groupBox_meter1.Controls.Add(this.textBox_direcMeterReading);
            this.groupBox_meter1.Controls.Add(this.label_rawReading);
            this.groupBox_meter1.Location = new System.Drawing.Point(5, 5);
            this.groupBox_meter1.Name = "groupBox_meter1";
            this.groupBox_meter1.Size = new System.Drawing.Size(310, 330);
            this.groupBox_meter1.TabIndex = 0;
            this.groupBox_meter1.Text = "Meter 1 - Standard";
            // 
            // label_rawReading
            // 
            this.label_rawReading.AutoSize = true;
            this.label_rawReading.Location = new System.Drawing.Point(10, 22);
            this.label_rawReading.Name = "label_rawReading";
            this.label_rawReading.TabIndex = 0;
            this.label_rawReading.Text = "Raw reading (mV/V)";
            // 
            // textBox_direcMeterReading
            // 
            this.textBox_direcMeterReading.Location = new System.Drawing.Point(10, 40);
            this.textBox_direcMeterReading.Name = "textBox_direcMeterReading";
            this.textBox_direcMeterReading.ReadOnly = true;
            this.textBox_direcMeterReading.Size = new System.Drawing.Size(140, 20);
            this.textBox_direcMeterReading.TabIndex = 1;
            // 
            // label_forceReading
            // 
            this.label_forceReading.AutoSize = true;
            this.label_forceReading.Location = new System.Drawing.Point(160, 22);
            this.label_forceReading.Name = "label_forceReading";
            this.label_forceReading.TabIndex = 2;
            this.label_forceReading.Text = "Force";
            // 
            // textBox_meterReadingEngingeeringUnits
            // 
            this.textBox_meterReadingEngingeeringUnits.Location = new System.Drawing.Point(160, 40);
            this.textBox_meterReadingEngingeeringUnits.Name = "textBox_meterReadingEngingeeringUnits";
            this.textBox_meterReadingEngingeeringUnits.ReadOnly = true;
            this.textBox_meterReadingEngingeeringUnits.Size = new System.Drawing.Size(140, 20);
            this.textBox_meterReadingEngingeeringUnits.TabIndex = 3;
            // 
            // label_extracted_mvv
            // 
            this.label_extracted_mvv.Location = new System.Drawing.Point(10, 66);
            this.label_extracted_mvv.Name = "label_extracted_mvv";
            this.label_extracted_mvv.Size = new System.Drawing.Size(290, 15);
            this.label_extracted_mvv.TabIndex = 4;
            this.label_extracted_mvv.Text = "Extracted mV/V Reading as in Compression";
            // 
            // label_forceMode
            // 
            this.label_forceMode.AutoSize = true;
            this.label_forceMode.Location = new System.Drawing.Point(10, 90);
            this.label_forceMode.Name = "label_forceMode";
            this.label_forceMode.TabIndex = 5;
            this.label_forceMode.Text = "Mode";
            // 
            // comboBox_forceMode
            // 
            this.comboBox_forceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_forceMode.FormattingEnabled = true;
            this.comboBox_forceMode.Items.AddRange(new object[] {
            "Compression",
            "Tension"});
            this.comboBox_forceMode.Location = new System.Drawing.Point(50, 87);
            this.comboBox_forceMode.Name = "comboBox_forceMode";
            this.comboBox_forceMode.Size = new System.Drawing.Size(100, 21);
            this.comboBox_forceMode.TabIndex = 6;
            this.comboBox_forceMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_forceMode_SelectedIndexChanged);
            // 
            // label_forceUnits
            // 
            this.label_forceUnits.AutoSize = true;
            this.label_forceUnits.Location = new System.Drawing.Point(160, 90);
            this.label_forceUnits.Name = "label_forceUnits";
            this.label_forceUnits.TabIndex = 7;
            this.label_forceUnits.Text = "Units";
            // 
            // comboBox_forceUnits
            // 
            this.comboBox_forceUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_forceUnits.FormattingEnabled = true;
            this.comboBox_forceUnits.Items.AddRange(new object[] {
            "lbs",
            "kg",
            "N",
            "kN",
            "mV/V"});
            this.comboBox_forceUnits.Location = new System.Drawing.Point(200, 87);
            this.comboBox_forceUnits.Name = "comboBox_forceUnits";
            this.comboBox_forceUnits.Size = new System.Drawing.Size(100, 21);
            this.comboBox_forceUnits.TabIndex = 8;
            // 
            // label_capture
            // 
            this.label_capture.AutoSize = true;
            this.label_capture.Location = new System.Drawing.Point(10, 120);
            this.label_capture.Name = "label_capture";
            this.label_capture.TabIndex = 9;
            this.label_capture.Text = "Capture";
            // 
            // comboBox_captureMode
            // 
            this.comboBox_captureMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_captureMode.FormattingEnabled = true;
            this.comboBox_captureMode.Items.AddRange(new object[] {
            "Force",
            "Raw reading",
            "Force / Raw reading"});
            this.comboBox_captureMode.Location = new System.Drawing.Point(60, 117);
            this.comboBox_captureMode.Name = "comboBox_captureMode";
            this.comboBox_captureMode.Size = new System.Drawing.Size(240, 21);
            this.comboBox_captureMode.TabIndex = 10;
            // 
            // button_enableRead
            // 
            this.button_enableRead.Location = new System.Drawing.Point(10, 150);
            this.button_enableRead.Name = "button_enableRead";
            this.button_enableRead.Size = new System.Drawing.Size(140, 30);
            this.button_enableRead.TabIndex = 11;
            this.button_enableRead.Text = "Enable Reading";
            this.button_enableRead.UseVisualStyleBackColor = true;
            // 
            // button_holdRead
            // 
            this.button_holdRead.Location = new System.Drawing.Point(160, 150);
            this.button_holdRead.Name = "button_holdRead";
            this.button_holdRead.Size = new System.Drawing.Size(140, 30);
            this.button_holdRead.TabIndex = 12;
            this.button_holdRead.Text = "Hold";
            this.button_holdRead.UseVisualStyleBackColor = true;
            // 
            // button_Tare
            // 
            this.button_Tare.Location = new System.Drawing.Point(10, 185);
            this.button_Tare.Name = "button_Tare";
            this.button_Tare.Size = new System.Drawing.Size(140, 30);
            this.button_Tare.TabIndex = 13;
            this.button_Tare.Text = "Tare";
            this.button_Tare.UseVisualStyleBackColor = true;
            // 
            // button_captureData
            // 
            this.button_captureData.Location = new System.Drawing.Point(160, 185);
            this.button_captureData.Name = "button_captureData";
            this.button_captureData.Size = new System.Drawing.Size(140, 30);
            this.button_captureData.TabIndex = 14;
            this.button_captureData.Text = "Capture";
            this.button_captureData.UseVisualStyleBackColor = true;
            // 
            // button_clearData
            // 
            this.button_clearData.Location = new System.Drawing.Point(10, 220);
            this.button_clearData.Name = "button_clearData";
            this.button_clearData.Size = new System.Drawing.Size(140, 30);
            this.button_clearData.TabIndex = 15;
            this.button_clearData.Text = "Clear Data";
            this.button_clearData.UseVisualStyleBackColor = true;
            // 
            // label_disableMeters
            // 
            this.label_disableMeters.Enabled = false;
            this.label_disableMeters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_disableMeters.ForeColor = System.Drawing.Color.Red;
            this.label_disableMeters.Location = new System.Drawing.Point(160, 226);
            this.label_disableMeters.Name = "label_disableMeters";
            this.label_disableMeters.Size = new System.Drawing.Size(140, 20);
            this.label_disableMeters.TabIndex = 16;
            this.label_disableMeters.Text = "READING";
            this.label_disableMeters.Visible = false;
            // 
            // label_metersLocked
            // 
            this.label_metersLocked.AutoSize = true;
            this.label_metersLocked.Location = new System.Drawing.Point(10, 265);
            this.label_metersLocked.Name = "label_metersLocked";
            this.label_metersLocked.TabIndex = 17;
            this.label_metersLocked.Text = "The Meters tab is locked while reading.";
            this.label_metersLocked.Visible = false;
            // 
            // label_holdToStop
            // 
            this.label_holdToStop.AutoSize = true;
            this.label_holdToStop.Location = new System.Drawing.Point(10, 285);
            this.label_holdToStop.Name = "label_holdToStop";
            this.label_holdToStop.TabIndex = 18;
            this.label_holdToStop.Text = "Press Hold to stop reading and free the port.";
            this.label_holdToStop.Visible = false;
            // 
            // groupBox_meter2
            // 
            this.groupBox_meter2.Controls.Add(this.label_unitUnderTest);
            this.groupBox_meter2.Controls.Add(this.button_fillLoads);
            this.groupBox_meter2.Controls.Add(this.textBox_maxCapacity);
            this.groupBox_meter2.Controls.Add(this.label_maxCapacity);
            this.groupBox_meter2.Controls.Add(this.button_clearData2);
            this.groupBox_meter2.Controls.Add(this.button_captureData2);
            this.groupBox_meter2.Controls.Add(this.button_Tare2);
            this.groupBox_meter2.Controls.Add(this.button_holdRead2);
            this.groupBox_meter2.Controls.Add(this.button_enableRead2);
            this.groupBox_meter2.Controls.Add(this.comboBox_captureMode2);
            this.groupBox_meter2.Controls.Add(this.label_capture2);
            this.groupBox_meter2.Controls.Add(this.comboBox_forceUnits2);
            this.groupBox_meter2.Controls.Add(this.label_forceUnits2);
            this.groupBox_meter2.Controls.Add(this.comboBox_forceMode2);
            this.groupBox_meter2.Controls.Add(this.label_forceMode2);
            this.groupBox_meter2.Controls.Add(this.label_extracted_mvv2);
            this.groupBox_meter2.Controls.Add(this.textBox_meterReadingEngingeeringUnits2);
            this.groupBox_meter2.Controls.Add(this.label_forceReading2);
            this.groupBox_meter2.Controls.Add(this.textBox_direcMeterReading2);
            this.groupBox_meter2.Controls.Add(this.label_rawReading2);
            this.groupBox_meter2.Location = new System.Drawing.Point(320, 5);
            this.groupBox_meter2.Name = "groupBox_meter2";
            this.groupBox_meter2.Size = new System.Drawing.Size(310, 330);
            this.groupBox_meter2.TabIndex = 1;
            this.groupBox_meter2.Text = "Meter 2 - Unit Under Test";
            // 
            // label_rawReading2
            // 
            this.label_rawReading2.AutoSize = true;
            this.label_rawReading2.Location = new System.Drawing.Point(10, 22);
            this.label_rawReading2.Name = "label_rawReading2";
            this.label_rawReading2.TabIndex = 0;
            this.label_rawReading2.Text = "Raw reading (mV/V)";
            // 
            // textBox_direcMeterReading2
            // 
            this.textBox_direcMeterReading2.Location = new System.Drawing.Point(10, 40);
            this.textBox_direcMeterReading2.Name = "textBox_direcMeterReading2";
            this.textBox_direcMeterReading2.ReadOnly = true;
            this.textBox_direcMeterReading2.Size = new System.Drawing.Size(140, 20);
            this.textBox_direcMeterReading2.TabIndex = 1;
            // 
            // label_forceReading2
            // 
            this.label_forceReading2.AutoSize = true;
            this.label_forceReading2.Location = new System.Drawing.Point(160, 22);
            this.label_forceReading2.Name = "label_forceReading2";
            this.label_forceReading2.TabIndex = 2;
            this.label_forceReading2.Text = "Force";
            // 
            // textBox_meterReadingEngingeeringUnits2
            // 
            this.textBox_meterReadingEngingeeringUnits2.Location = new System.Drawing.Point(160, 40);
            this.textBox_meterReadingEngingeeringUnits2.Name = "textBox_meterReadingEngingeeringUnits2";
            this.textBox_meterReadingEngingeeringUnits2.ReadOnly = true;
            this.textBox_meterReadingEngingeeringUnits2.Size = new System.Drawing.Size(140, 20);
            this.textBox_meterReadingEngingeeringUnits2.TabIndex = 3;
            // 
            // label_extracted_mvv2
            // 
            this.label_extracted_mvv2.Location = new System.Drawing.Point(10, 66);
            this.label_extracted_mvv2.Name = "label_extracted_mvv2";
            this.label_extracted_mvv2.Size = new System.Drawing.Size(290, 15);
            this.label_extracted_mvv2.TabIndex = 4;
            this.label_extracted_mvv2.Text = "Extracted mV/V Reading as in Compression";
            // 
            // label_forceMode2
            // 
            this.label_forceMode2.AutoSize = true;
            this.label_forceMode2.Location = new System.Drawing.Point(10, 90);
            this.label_forceMode2.Name = "label_forceMode2";
            this.label_forceMode2.TabIndex = 5;
            this.label_forceMode2.Text = "Mode";
            // 
            // comboBox_forceMode2
            // 
            this.comboBox_forceMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_forceMode2.FormattingEnabled = true;
            this.comboBox_forceMode2.Items.AddRange(new object[] {
            "Compression",
            "Tension"});
            this.comboBox_forceMode2.Location = new System.Drawing.Point(50, 87);
            this.comboBox_forceMode2.Name = "comboBox_forceMode2";
            this.comboBox_forceMode2.Size = new System.Drawing.Size(100, 21);
            this.comboBox_forceMode2.TabIndex = 6;
            this.comboBox_forceMode2.SelectedIndexChanged += new System.EventHandler(this.comboBox_forceMode2_SelectedIndexChanged);
            // 
            // label_forceUnits2
            // 
            this.label_forceUnits2.AutoSize = true;
            this.label_forceUnits2.Location = new System.Drawing.Point(160, 90);
            this.label_forceUnits2.Name = "label_forceUnits2";
            this.label_forceUnits2.TabIndex = 7;
            this.label_forceUnits2.Text = "Units";
            // 
            // comboBox_forceUnits2
            // 
            this.comboBox_forceUnits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_forceUnits2.FormattingEnabled = true;
            this.comboBox_forceUnits2.Items.AddRange(new object[] {
            "lbs",
            "kg",
            "N",
            "kN",
            "mV/V"});
            this.comboBox_forceUnits2.Location = new System.Drawing.Point(200, 87);
            this.comboBox_forceUnits2.Name = "comboBox_forceUnits2";
            this.comboBox_forceUnits2.Size = new System.Drawing.Size(100, 21);
            this.comboBox_forceUnits2.TabIndex = 8;
            this.comboBox_forceUnits2.SelectedIndexChanged += new System.EventHandler(this.comboBox_forceUnits_SelectedIndexChanged2);
            // 
            // label_capture2
            // 
            this.label_capture2.AutoSize = true;
            this.label_capture2.Location = new System.Drawing.Point(10, 120);
            this.label_capture2.Name = "label_capture2";
            this.label_capture2.TabIndex = 9;
            this.label_capture2.Text = "Capture";
            // 
            // comboBox_captureMode2
            // 
            this.comboBox_captureMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_captureMode2.FormattingEnabled = true;
            this.comboBox_captureMode2.Items.AddRange(new object[] {
            "Force",
            "Raw reading",
            "Force / Raw reading"});
            this.comboBox_captureMode2.Location = new System.Drawing.Point(60, 117);
            this.comboBox_captureMode2.Name = "comboBox_captureMode2";
            this.comboBox_captureMode2.Size = new System.Drawing.Size(240, 21);
            this.comboBox_captureMode2.TabIndex = 10;
            // 
            // button_enableRead2
            // 
            this.button_enableRead2.Location = new System.Drawing.Point(10, 150);
            this.button_enableRead2.Name = "button_enableRead2";
            this.button_enableRead2.Size = new System.Drawing.Size(140, 30);
            this.button_enableRead2.TabIndex = 11;
            this.button_enableRead2.Text = "Enable Reading";
            this.button_enableRead2.UseVisualStyleBackColor = true;
            this.button_enableRead2.Click += new System.EventHandler(this.enable_read_Click2);
            // 
            // button_holdRead2
            // 
            this.button_holdRead2.Location = new System.Drawing.Point(160, 150);
            this.button_holdRead2.Name = "button_holdRead2";
            this.button_holdRead2.Size = new System.Drawing.Size(140, 30);
            this.button_holdRead2.TabIndex = 12;
            this.button_holdRead2.Text = "Hold";
            this.button_holdRead2.UseVisualStyleBackColor = true;
            this.button_holdRead2.Click += new System.EventHandler(this.disable_read_Click2);
            // 
            // button_Tare2
            // 
            this.button_Tare2.Location = new System.Drawing.Point(10, 185);
            this.button_Tare2.Name = "button_Tare2";
            this.button_Tare2.Size = new System.Drawing.Size(140, 30);
            this.button_Tare2.TabIndex = 13;
            this.button_Tare2.Text = "Tare";
            this.button_Tare2.UseVisualStyleBackColor = true;
            this.button_Tare2.Click += new System.EventHandler(this.enable_Tare_click2);
            // 
            // button_captureData2
            // 
            this.button_captureData2.Location = new System.Drawing.Point(160, 185);
            this.button_captureData2.Name = "button_captureData2";
            this.button_captureData2.Size = new System.Drawing.Size(140, 30);
            this.button_captureData2.TabIndex = 14;
            this.button_captureData2.Text = "Capture";
            this.button_captureData2.UseVisualStyleBackColor = true;
            this.button_captureData2.Click += new System.EventHandler(this.button_captureData_Click2);
            // 
            // button_clearData2
            // 
            this.button_clearData2.Location = new System.Drawing.Point(10, 220);
            this.button_clearData2.Name = "button_clearData2";
            this.button_clearData2.Size = new System.Drawing.Size(140, 30);
            this.button_clearData2.TabIndex = 15;
            this.button_clearData2.Text = "Clear Data";
            this.button_clearData2.UseVisualStyleBackColor = true;
            this.button_clearData2.Click += new System.EventHandler(this.button_clearData2_Click);
            // 
            // label_maxCapacity
            // 
            this.label_maxCapacity.AutoSize = true;
            this.label_maxCapacity.Location = new System.Drawing.Point(10, 262);
            this.label_maxCapacity.Name = "label_maxCapacity";
            this.label_maxCapacity.TabIndex = 16;
            this.label_maxCapacity.Text = "Max capacity";
            // 
            // textBox_maxCapacity
            // 
            this.textBox_maxCapacity.Location = new System.Drawing.Point(90, 259);
            this.textBox_maxCapacity.Name = "textBox_maxCapacity";
            this.textBox_maxCapacity.Size = new System.Drawing.Size(90, 20);
            this.textBox_maxCapacity.TabIndex = 17;
            // 
            // button_fillLoads
            // 
            this.button_fillLoads.Location = new System.Drawing.Point(190, 255);
            this.button_fillLoads.Name = "button_fillLoads";
            this.button_fillLoads.Size = new System.Drawing.Size(110, 28);
            this.button_fillLoads.TabIndex = 18;
            this.button_fillLoads.Text = "Fill Loads";
            this.button_fillLoads.UseVisualStyleBackColor = true;
            this.button_fillLoads.Click += new System.EventHandler(this.button_fillLoads_Click);
            // 
            // label_unitUnderTest
            // 
            this.label_unitUnderTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_unitUnderTest.Location = new System.Drawing.Point(10, 295);
            this.label_unitUnderTest.Name = "label_unitUnderTest";
            this.label_unitUnderTest.Size = new System.Drawing.Size(290, 20);
            this.label_unitUnderTest.TabIndex = 19;
            this.label_unitUnderTest.Text = "Unit Under Test";
            // 
            // groupBox_both
            // 
            this.groupBox_both.Controls.Add(this.button_writeGrid2);
            this.groupBox_both.Controls.Add(this.button_writeGrid);
            this.groupBox_both.Controls.Add(this.button_sendReport);
            this.groupBox_both.Controls.Add(this.button_autoCapture);
            this.groupBox_both.Controls.Add(this.button_captureBoth);
            this.groupBox_both.Controls.Add(this.button_tareBoth);
            this.groupBox_both.Location = new System.Drawing.Point(635, 5);
            this.groupBox_both.Name = "groupBox_both";
            this.groupBox_both.Size = new System.Drawing.Size(180, 330);
            this.groupBox_both.TabIndex = 2;
            this.groupBox_both.Text = "Both Meters";
            // 
            // button_tareBoth
            // 
            this.button_tareBoth.Location = new System.Drawing.Point(10, 22);
            this.button_tareBoth.Name = "button_tareBoth";
            this.button_tareBoth.Size = new System.Drawing.Size(160, 40);
            this.button_tareBoth.TabIndex = 0;
            this.button_tareBoth.Text = "Tare Both";
            this.button_tareBoth.UseVisualStyleBackColor = true;
            this.button_tareBoth.Click += new System.EventHandler(this.button_tareBoth_Click);
            // 
            // button_captureBoth
            // 
            this.button_captureBoth.Location = new System.Drawing.Point(10, 72);
            this.button_captureBoth.Name = "button_captureBoth";
            this.button_captureBoth.Size = new System.Drawing.Size(160, 40);
            this.button_captureBoth.TabIndex = 1;
            this.button_captureBoth.Text = "Capture Both";
            this.button_captureBoth.UseVisualStyleBackColor = true;
            this.button_captureBoth.Click += new System.EventHandler(this.button_captureBoth_Click);
            // 
            // button_autoCapture
            // 
            this.button_autoCapture.Location = new System.Drawing.Point(10, 122);
            this.button_autoCapture.Name = "button_autoCapture";
            this.button_autoCapture.Size = new System.Drawing.Size(160, 40);
            this.button_autoCapture.TabIndex = 2;
            this.button_autoCapture.Text = "Automatic Capture";
            this.button_autoCapture.UseVisualStyleBackColor = true;
            this.button_autoCapture.Click += new System.EventHandler(this.button_autoCapture_Click);
            // 
            // button_sendReport
            // 
            this.button_sendReport.Location = new System.Drawing.Point(10, 172);
            this.button_sendReport.Name = "button_sendReport";
            this.button_sendReport.Size = new System.Drawing.Size(160, 40);
            this.button_sendReport.TabIndex = 3;
            this.button_sendReport.Text = "Send to Report";
            this.button_sendReport.UseVisualStyleBackColor = true;
            // 
            // button_writeGrid
            // 
            this.button_writeGrid.Location = new System.Drawing.Point(10, 222);
            this.button_writeGrid.Name = "button_writeGrid";
            this.button_writeGrid.Size = new System.Drawing.Size(160, 40);
            this.button_writeGrid.TabIndex = 4;
            this.button_writeGrid.Text = "Write Grid 1 to .xls";
            this.button_writeGrid.UseVisualStyleBackColor = true;
            this.button_writeGrid.Click += new System.EventHandler(this.button_writeGrid_Click);
            // 
            // button_writeGrid2
            // 
            this.button_writeGrid2.Location = new System.Drawing.Point(10, 272);
            this.button_writeGrid2.Name = "button_writeGrid2";
            this.button_writeGrid2.Size = new System.Drawing.Size(160, 40);
            this.button_writeGrid2.TabIndex = 5;
            this.button_writeGrid2.Text = "Write Grid 2 to .xls";
            this.button_writeGrid2.UseVisualStyleBackColor = true;
            this.button_writeGrid2.Click += new System.EventHandler(this.button_writeGrid2_Click);
            // 
            // groupBox_settings
            // 
            this.groupBox_settings.Controls.Add(this.trackBar_refreshSpeed);
            this.groupBox_settings.Controls.Add(this.label_refreshSpeed);
            this.groupBox_settings.Controls.Add(this.trackBar_decimalPrecision);
            this.groupBox_settings.Controls.Add(this.label_decimalPrecision);
            this.groupBox_settings.Controls.Add(this.trackBar_numberRuns);
            this.groupBox_settings.Controls.Add(this.label_numberRuns);
            this.groupBox_settings.Controls.Add(this.trackBar_dataPoints);
            this.groupBox_settings.Controls.Add(this.label_dataPoints);
            this.groupBox_settings.Location = new System.Drawing.Point(5, 340);
            this.groupBox_settings.Name = "groupBox_settings";
            this.groupBox_settings.Size = new System.Drawing.Size(810, 110);
            this.groupBox_settings.TabIndex = 3;
            this.groupBox_settings.Text = "Grid and Reading";
            // 
            // label_dataPoints
            // 
            this.label_dataPoints.AutoSize = true;
            this.label_dataPoints.Location = new System.Drawing.Point(10, 20);
            this.label_dataPoints.Name = "label_dataPoints";
            this.label_dataPoints.TabIndex = 0;
            this.label_dataPoints.Text = "Points per run";
            // 
            // trackBar_dataPoints
            // 
            this.trackBar_dataPoints.Location = new System.Drawing.Point(5, 40);
            this.trackBar_dataPoints.Maximum = 25;
            this.trackBar_dataPoints.Minimum = 4;
            this.trackBar_dataPoints.Name = "trackBar_dataPoints";
            this.trackBar_dataPoints.Size = new System.Drawing.Size(190, 45);
            this.trackBar_dataPoints.TabIndex = 1;
            this.trackBar_dataPoints.Value = 13;
            // 
            // label_numberRuns
            // 
            this.label_numberRuns.AutoSize = true;
            this.label_numberRuns.Location = new System.Drawing.Point(210, 20);
            this.label_numberRuns.Name = "label_numberRuns";
            this.label_numberRuns.TabIndex = 2;
            this.label_numberRuns.Text = "Runs";
            // 
            // trackBar_numberRuns
            // 
            this.trackBar_numberRuns.Location = new System.Drawing.Point(205, 40);
            this.trackBar_numberRuns.Maximum = 4;
            this.trackBar_numberRuns.Minimum = 1;
            this.trackBar_numberRuns.Name = "trackBar_numberRuns";
            this.trackBar_numberRuns.Size = new System.Drawing.Size(190, 45);
            this.trackBar_numberRuns.TabIndex = 3;
            this.trackBar_numberRuns.Value = 3;
            // 
            // label_decimalPrecision
            // 
            this.label_decimalPrecision.AutoSize = true;
            this.label_decimalPrecision.Location = new System.Drawing.Point(410, 20);
            this.label_decimalPrecision.Name = "label_decimalPrecision";
            this.label_decimalPrecision.TabIndex = 4;
            this.label_decimalPrecision.Text = "Decimal precision";
            // 
            // trackBar_decimalPrecision
            // 
            this.trackBar_decimalPrecision.Location = new System.Drawing.Point(405, 40);
            this.trackBar_decimalPrecision.Maximum = 9;
            this.trackBar_decimalPrecision.Name = "trackBar_decimalPrecision";
            this.trackBar_decimalPrecision.Size = new System.Drawing.Size(190, 45);
            this.trackBar_decimalPrecision.TabIndex = 5;
            this.trackBar_decimalPrecision.Value = 7;
            // 
            // label_refreshSpeed
            // 
            this.label_refreshSpeed.AutoSize = true;
            this.label_refreshSpeed.Location = new System.Drawing.Point(610, 20);
            this.label_refreshSpeed.Name = "label_refreshSpeed";
            this.label_refreshSpeed.TabIndex = 6;
            this.label_refreshSpeed.Text = "Refresh speed (ms)";
            // 
            // trackBar_refreshSpeed
            // 
            this.trackBar_refreshSpeed.LargeChange = 100;
            this.trackBar_refreshSpeed.Location = new System.Drawing.Point(605, 40);
            this.trackBar_refreshSpeed.Maximum = 2000;
            this.trackBar_refreshSpeed.Minimum = 100;
            this.trackBar_refreshSpeed.Name = "trackBar_refreshSpeed";
            this.trackBar_refreshSpeed.Size = new System.Drawing.Size(190, 45);
            this.trackBar_refreshSpeed.SmallChange = 50;
            this.trackBar_refreshSpeed.TabIndex = 7;
            this.trackBar_refreshSpeed.TickFrequency = 100;
            this.trackBar_refreshSpeed.Value = 500;
            this.trackBar_refreshSpeed.ValueChanged += new System.EventHandler(this.trackBar_refreshSpeed_ValueChanged);
            // 
            // groupBox_captureMode
            // 
            this.groupBox_captureMode.Controls.Add(this.pictureBox_captureMode);
            this.groupBox_captureMode.Controls.Add(this.linkLabel_captureModesPdf);
            this.groupBox_captureMode.Controls.Add(this.linkLabel_conditionsHelp);
            this.groupBox_captureMode.Controls.Add(this.textBox_loadTolerance);
            this.groupBox_captureMode.Controls.Add(this.label_loadTolerance);
            this.groupBox_captureMode.Controls.Add(this.comboBox_rangeType);
            this.groupBox_captureMode.Controls.Add(this.linkLabel_rangeType);
            this.groupBox_captureMode.Controls.Add(this.textBox_stabilityWindow);
            this.groupBox_captureMode.Controls.Add(this.linkLabel_stabilityWindow);
            this.groupBox_captureMode.Controls.Add(this.textBox_stabilityRange);
            this.groupBox_captureMode.Controls.Add(this.linkLabel_stabilityRange);
            this.groupBox_captureMode.Controls.Add(this.textBox_initThreshold);
            this.groupBox_captureMode.Controls.Add(this.linkLabel_initThreshold);
            this.groupBox_captureMode.Controls.Add(this.linkLabel_captureConditions);
            this.groupBox_captureMode.Controls.Add(this.button_clearLoads);
            this.groupBox_captureMode.Controls.Add(this.button_defineLoads);
            this.groupBox_captureMode.Controls.Add(this.label_loadsHint);
            this.groupBox_captureMode.Controls.Add(this.label_loadsSource);
            this.groupBox_captureMode.Controls.Add(this.linkLabel_loads);
            this.groupBox_captureMode.Controls.Add(this.label_nextLoadValue);
            this.groupBox_captureMode.Controls.Add(this.linkLabel_nextLoad);
            this.groupBox_captureMode.Controls.Add(this.radioButton_automatic);
            this.groupBox_captureMode.Controls.Add(this.radioButton_semiAutomatic);
            this.groupBox_captureMode.Controls.Add(this.radioButton_manual);
            this.groupBox_captureMode.Location = new System.Drawing.Point(820, 5);
            this.groupBox_captureMode.Name = "groupBox_captureMode";
            this.groupBox_captureMode.Size = new System.Drawing.Size(440, 445);
            this.groupBox_captureMode.TabIndex = 4;
            this.groupBox_captureMode.Text = "Capture Mode";
            // 
            // radioButton_manual
            // 
            this.radioButton_manual.AutoSize = true;
            this.radioButton_manual.Checked = true;
            this.radioButton_manual.Location = new System.Drawing.Point(10, 20);
            this.radioButton_manual.Name = "radioButton_manual";
            this.radioButton_manual.TabIndex = 0;
            this.radioButton_manual.TabStop = true;
            this.radioButton_manual.Text = "Manual";
            this.radioButton_manual.UseVisualStyleBackColor = true;
            this.radioButton_manual.CheckedChanged += new System.EventHandler(this.radioButton_captureMode_CheckedChanged);
            // 
            // radioButton_semiAutomatic
            // 
            this.radioButton_semiAutomatic.AutoSize = true;
            this.radioButton_semiAutomatic.Location = new System.Drawing.Point(100, 20);
            this.radioButton_semiAutomatic.Name = "radioButton_semiAutomatic";
            this.radioButton_semiAutomatic.TabIndex = 1;
            this.radioButton_semiAutomatic.Text = "Semi-Automatic";
            this.radioButton_semiAutomatic.UseVisualStyleBackColor = true;
            this.radioButton_semiAutomatic.CheckedChanged += new System.EventHandler(this.radioButton_captureMode_CheckedChanged);
            // 
            // radioButton_automatic
            // 
            this.radioButton_automatic.AutoSize = true;
            this.radioButton_automatic.Location = new System.Drawing.Point(230, 20);
            this.radioButton_automatic.Name = "radioButton_automatic";
            this.radioButton_automatic.TabIndex = 2;
            this.radioButton_automatic.Text = "Automatic";
            this.radioButton_automatic.UseVisualStyleBackColor = true;
            this.radioButton_automatic.CheckedChanged += new System.EventHandler(this.radioButton_captureMode_CheckedChanged);
            // 
            // linkLabel_nextLoad
            // 
            this.linkLabel_nextLoad.AutoSize = true;
            this.linkLabel_nextLoad.Enabled = false;
            this.linkLabel_nextLoad.Location = new System.Drawing.Point(10, 52);
            this.linkLabel_nextLoad.Name = "linkLabel_nextLoad";
            this.linkLabel_nextLoad.TabIndex = 3;
            this.linkLabel_nextLoad.Text = "Next load:";
            // 
            // label_nextLoadValue
            // 
            this.label_nextLoadValue.AutoSize = true;
            this.label_nextLoadValue.Enabled = false;
            this.label_nextLoadValue.Location = new System.Drawing.Point(130, 52);
            this.label_nextLoadValue.Name = "label_nextLoadValue";
            this.label_nextLoadValue.TabIndex = 4;
            this.label_nextLoadValue.Text = "No loads defined.";
            // 
            // linkLabel_loads
            // 
            this.linkLabel_loads.AutoSize = true;
            this.linkLabel_loads.Enabled = false;
            this.linkLabel_loads.Location = new System.Drawing.Point(10, 78);
            this.linkLabel_loads.Name = "linkLabel_loads";
            this.linkLabel_loads.TabIndex = 5;
            this.linkLabel_loads.Text = "Loads:";
            // 
            // label_loadsSource
            // 
            this.label_loadsSource.AutoSize = true;
            this.label_loadsSource.Enabled = false;
            this.label_loadsSource.Location = new System.Drawing.Point(130, 78);
            this.label_loadsSource.Name = "label_loadsSource";
            this.label_loadsSource.TabIndex = 6;
            this.label_loadsSource.Text = "taken from the load column of grid 1";
            // 
            // label_loadsHint
            // 
            this.label_loadsHint.AutoSize = true;
            this.label_loadsHint.Enabled = false;
            this.label_loadsHint.Location = new System.Drawing.Point(10, 104);
            this.label_loadsHint.Name = "label_loadsHint";
            this.label_loadsHint.TabIndex = 7;
            this.label_loadsHint.Text = "Define the loads, then capture each one in turn.";
            // 
            // button_defineLoads
            // 
            this.button_defineLoads.Enabled = false;
            this.button_defineLoads.Location = new System.Drawing.Point(10, 128);
            this.button_defineLoads.Name = "button_defineLoads";
            this.button_defineLoads.Size = new System.Drawing.Size(130, 30);
            this.button_defineLoads.TabIndex = 8;
            this.button_defineLoads.Text = "Define Loads";
            this.button_defineLoads.UseVisualStyleBackColor = true;
            this.button_defineLoads.Click += new System.EventHandler(this.button_defineLoads_Click);
            // 
            // button_clearLoads
            // 
            this.button_clearLoads.Enabled = false;
            this.button_clearLoads.Location = new System.Drawing.Point(150, 128);
            this.button_clearLoads.Name = "button_clearLoads";
            this.button_clearLoads.Size = new System.Drawing.Size(130, 30);
            this.button_clearLoads.TabIndex = 9;
            this.button_clearLoads.Text = "Clear Loads";
            this.button_clearLoads.UseVisualStyleBackColor = true;
            this.button_clearLoads.Click += new System.EventHandler(this.button_clearLoads_Click);
            // 
            // linkLabel_captureConditions
            // 
            this.linkLabel_captureConditions.AutoSize = true;
            this.linkLabel_captureConditions.Enabled = false;
            this.linkLabel_captureConditions.Location = new System.Drawing.Point(10, 172);
            this.linkLabel_captureConditions.Name = "linkLabel_captureConditions";
            this.linkLabel_captureConditions.TabIndex = 10;
            this.linkLabel_captureConditions.Text = "Capture conditions";
            // 
            // linkLabel_initThreshold
            // 
            this.linkLabel_initThreshold.AutoSize = true;
            this.linkLabel_initThreshold.Enabled = false;
            this.linkLabel_initThreshold.Location = new System.Drawing.Point(10, 198);
            this.linkLabel_initThreshold.Name = "linkLabel_initThreshold";
            this.linkLabel_initThreshold.TabIndex = 11;
            this.linkLabel_initThreshold.Text = "Initial threshold";
            // 
            // textBox_initThreshold
            // 
            this.textBox_initThreshold.Enabled = false;
            this.textBox_initThreshold.Location = new System.Drawing.Point(170, 195);
            this.textBox_initThreshold.Name = "textBox_initThreshold";
            this.textBox_initThreshold.Size = new System.Drawing.Size(80, 20);
            this.textBox_initThreshold.TabIndex = 12;
            this.textBox_initThreshold.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_initThreshold_Validating);
            this.textBox_initThreshold.Validated += new System.EventHandler(this.textBox_initThreshold_Validated);
            // 
            // linkLabel_stabilityRange
            // 
            this.linkLabel_stabilityRange.AutoSize = true;
            this.linkLabel_stabilityRange.Enabled = false;
            this.linkLabel_stabilityRange.Location = new System.Drawing.Point(10, 224);
            this.linkLabel_stabilityRange.Name = "linkLabel_stabilityRange";
            this.linkLabel_stabilityRange.TabIndex = 13;
            this.linkLabel_stabilityRange.Text = "Stability range";
            // 
            // textBox_stabilityRange
            // 
            this.textBox_stabilityRange.Enabled = false;
            this.textBox_stabilityRange.Location = new System.Drawing.Point(170, 221);
            this.textBox_stabilityRange.Name = "textBox_stabilityRange";
            this.textBox_stabilityRange.Size = new System.Drawing.Size(80, 20);
            this.textBox_stabilityRange.TabIndex = 14;
            this.textBox_stabilityRange.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_stabilityRange_Validating);
            this.textBox_stabilityRange.Validated += new System.EventHandler(this.textBox_stabilityRange_Validated);
            // 
            // linkLabel_stabilityWindow
            // 
            this.linkLabel_stabilityWindow.AutoSize = true;
            this.linkLabel_stabilityWindow.Enabled = false;
            this.linkLabel_stabilityWindow.Location = new System.Drawing.Point(10, 250);
            this.linkLabel_stabilityWindow.Name = "linkLabel_stabilityWindow";
            this.linkLabel_stabilityWindow.TabIndex = 15;
            this.linkLabel_stabilityWindow.Text = "Stability window (s)";
            // 
            // textBox_stabilityWindow
            // 
            this.textBox_stabilityWindow.Enabled = false;
            this.textBox_stabilityWindow.Location = new System.Drawing.Point(170, 247);
            this.textBox_stabilityWindow.Name = "textBox_stabilityWindow";
            this.textBox_stabilityWindow.Size = new System.Drawing.Size(80, 20);
            this.textBox_stabilityWindow.TabIndex = 16;
            this.textBox_stabilityWindow.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_stabilityWindow_Validating);
            this.textBox_stabilityWindow.Validated += new System.EventHandler(this.textBox_stabilityWindow_Validated);
            // 
            // linkLabel_rangeType
            // 
            this.linkLabel_rangeType.AutoSize = true;
            this.linkLabel_rangeType.Enabled = false;
            this.linkLabel_rangeType.Location = new System.Drawing.Point(10, 276);
            this.linkLabel_rangeType.Name = "linkLabel_rangeType";
            this.linkLabel_rangeType.TabIndex = 17;
            this.linkLabel_rangeType.Text = "Range type";
            // 
            // comboBox_rangeType
            // 
            this.comboBox_rangeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rangeType.Enabled = false;
            this.comboBox_rangeType.FormattingEnabled = true;
            this.comboBox_rangeType.Items.AddRange(new object[] {
            "Absolute",
            "Percent"});
            this.comboBox_rangeType.Location = new System.Drawing.Point(170, 273);
            this.comboBox_rangeType.Name = "comboBox_rangeType";
            this.comboBox_rangeType.Size = new System.Drawing.Size(100, 21);
            this.comboBox_rangeType.TabIndex = 18;
            // 
            // label_loadTolerance
            // 
            this.label_loadTolerance.AutoSize = true;
            this.label_loadTolerance.Enabled = false;
            this.label_loadTolerance.Location = new System.Drawing.Point(10, 302);
            this.label_loadTolerance.Name = "label_loadTolerance";
            this.label_loadTolerance.TabIndex = 19;
            this.label_loadTolerance.Text = "Load tolerance";
            // 
            // textBox_loadTolerance
            // 
            this.textBox_loadTolerance.Enabled = false;
            this.textBox_loadTolerance.Location = new System.Drawing.Point(170, 299);
            this.textBox_loadTolerance.Name = "textBox_loadTolerance";
            this.textBox_loadTolerance.Size = new System.Drawing.Size(80, 20);
            this.textBox_loadTolerance.TabIndex = 20;
            // 
            // linkLabel_conditionsHelp
            // 
            this.linkLabel_conditionsHelp.AutoSize = true;
            this.linkLabel_conditionsHelp.Enabled = false;
            this.linkLabel_conditionsHelp.Location = new System.Drawing.Point(10, 335);
            this.linkLabel_conditionsHelp.Name = "linkLabel_conditionsHelp";
            this.linkLabel_conditionsHelp.TabIndex = 21;
            this.linkLabel_conditionsHelp.Text = "What do these conditions mean?";
            this.linkLabel_conditionsHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_conditionsHelp_LinkClicked);
            // 
            // linkLabel_captureModesPdf
            // 
            this.linkLabel_captureModesPdf.AutoSize = true;
            this.linkLabel_captureModesPdf.Enabled = false;
            this.linkLabel_captureModesPdf.Location = new System.Drawing.Point(10, 360);
            this.linkLabel_captureModesPdf.Name = "linkLabel_captureModesPdf";
            this.linkLabel_captureModesPdf.TabIndex = 22;
            this.linkLabel_captureModesPdf.Text = "How the capture modes work (PDF)";
            this.linkLabel_captureModesPdf.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_captureModesPdf_LinkClicked);
            // 
            // pictureBox_captureMode
            // 
            this.pictureBox_captureMode.Enabled = false;
            this.pictureBox_captureMode.Location = new System.Drawing.Point(320, 50);
            this.pictureBox_captureMode.Name = "pictureBox_captureMode";
            this.pictureBox_captureMode.Size = new System.Drawing.Size(100, 100);
            this.pictureBox_captureMode.TabIndex = 23;
            this.pictureBox_captureMode.TabStop = false;
            // 
            // label_compressionReport
            // 
            this.label_compressionReport.AutoSize = true;
            this.label_compressionReport.Location = new System.Drawing.Point(10, 8);
            this.label_compressionReport.Name = "label_compressionReport";
            this.label_compressionReport.TabIndex = 0;
            this.label_compressionReport.Text = "Compression";
            // 
            // dataGridView_CompressionReport
            // 
            this.dataGridView_CompressionReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_CompressionReport.ContextMenuStrip = this.contextMenuStrip_compressionReport;
            this.dataGridView_CompressionReport.Location = new System.Drawing.Point(10, 25);
            this.dataGridView_CompressionReport.Name = "dataGridView_CompressionReport";
            this.dataGridView_CompressionReport.Size = new System.Drawing.Size(900, 300);
            this.dataGridView_CompressionReport.TabIndex = 1;
            // 
            // label_tensionReport
            // 
            this.label_tensionReport.AutoSize = true;
            this.label_tensionReport.Location = new System.Drawing.Point(10, 335);
            this.label_tensionReport.Name = "label_tensionReport";
            this.label_tensionReport.TabIndex = 2;
            this.label_tensionReport.Text = "Tension";
            // 
            // dataGridView_TensionReport
            // 
            this.dataGridView_TensionReport.AllowUserToAddRows = false;
            this.dataGridView_TensionReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_TensionReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tensionColumn});
            this.dataGridView_TensionReport.ContextMenuStrip = this.contextMenuStrip_tensionReport;
            this.dataGridView_TensionReport.Location = new System.Drawing.Point(10, 352);
            this.dataGridView_TensionReport.Name = "dataGridView_TensionReport";
            this.dataGridView_TensionReport.Size = new System.Drawing.Size(900, 300);
            this.dataGridView_TensionReport.TabIndex = 3;
            // 
            // groupBox_export
            // 
            this.groupBox_export.Controls.Add(this.button_exportData);
            this.groupBox_export.Controls.Add(this.checkBox_incError);
            this.groupBox_export.Controls.Add(this.checkBox_incForceUnits);
            this.groupBox_export.Controls.Add(this.checkBox_incColumnHeaders);
            this.groupBox_export.Controls.Add(this.checkBox_Tension);
            this.groupBox_export.Controls.Add(this.checkBox_compression);
            this.groupBox_export.Controls.Add(this.listBox_exportData);
            this.groupBox_export.Controls.Add(this.label_exportFormat);
            this.groupBox_export.Location = new System.Drawing.Point(925, 25);
            this.groupBox_export.Name = "groupBox_export";
            this.groupBox_export.Size = new System.Drawing.Size(330, 330);
            this.groupBox_export.TabIndex = 4;
            this.groupBox_export.Text = "Export";
            // 
            // label_exportFormat
            // 
            this.label_exportFormat.AutoSize = true;
            this.label_exportFormat.Location = new System.Drawing.Point(10, 22);
            this.label_exportFormat.Name = "label_exportFormat";
            this.label_exportFormat.TabIndex = 0;
            this.label_exportFormat.Text = "Format";
            // 
            // listBox_exportData
            // 
            this.listBox_exportData.FormattingEnabled = true;
            this.listBox_exportData.Items.AddRange(new object[] {
            "pdf",
            "csv",
            "xls",
            "txt"});
            this.listBox_exportData.Location = new System.Drawing.Point(10, 40);
            this.listBox_exportData.Name = "listBox_exportData";
            this.listBox_exportData.Size = new System.Drawing.Size(120, 60);
            this.listBox_exportData.TabIndex = 1;
            // 
            // checkBox_compression
            // 
            this.checkBox_compression.AutoSize = true;
            this.checkBox_compression.Location = new System.Drawing.Point(150, 40);
            this.checkBox_compression.Name = "checkBox_compression";
            this.checkBox_compression.TabIndex = 2;
            this.checkBox_compression.Text = "Compression";
            this.checkBox_compression.UseVisualStyleBackColor = true;
            // 
            // checkBox_Tension
            // 
            this.checkBox_Tension.AutoSize = true;
            this.checkBox_Tension.Location = new System.Drawing.Point(150, 65);
            this.checkBox_Tension.Name = "checkBox_Tension";
            this.checkBox_Tension.TabIndex = 3;
            this.checkBox_Tension.Text = "Tension";
            this.checkBox_Tension.UseVisualStyleBackColor = true;
            // 
            // checkBox_incColumnHeaders
            // 
            this.checkBox_incColumnHeaders.AutoSize = true;
            this.checkBox_incColumnHeaders.Location = new System.Drawing.Point(150, 90);
            this.checkBox_incColumnHeaders.Name = "checkBox_incColumnHeaders";
            this.checkBox_incColumnHeaders.TabIndex = 4;
            this.checkBox_incColumnHeaders.Text = "Include column headers";
            this.checkBox_incColumnHeaders.UseVisualStyleBackColor = true;
            // 
            // checkBox_incForceUnits
            // 
            this.checkBox_incForceUnits.AutoSize = true;
            this.checkBox_incForceUnits.Location = new System.Drawing.Point(150, 115);
            this.checkBox_incForceUnits.Name = "checkBox_incForceUnits";
            this.checkBox_incForceUnits.TabIndex = 5;
            this.checkBox_incForceUnits.Text = "Include force units";
            this.checkBox_incForceUnits.UseVisualStyleBackColor = true;
            // 
            // checkBox_incError
            // 
            this.checkBox_incError.AutoSize = true;
            this.checkBox_incError.Location = new System.Drawing.Point(150, 140);
            this.checkBox_incError.Name = "checkBox_incError";
            this.checkBox_incError.TabIndex = 6;
            this.checkBox_incError.Text = "Include % error";
            this.checkBox_incError.UseVisualStyleBackColor = true;
            // 
            // button_exportData
            // 
            this.button_exportData.Location = new System.Drawing.Point(10, 180);
            this.button_exportData.Name = "button_exportData";
            this.button_exportData.Size = new System.Drawing.Size(120, 40);
            this.button_exportData.TabIndex = 7;
            this.button_exportData.Text = "Export";
            this.button_exportData.UseVisualStyleBackColor = true;
            // 
            // button_refreshPorts
            // 
            this.button_refreshPorts.Location = new System.Drawing.Point(10, 10);
            this.button_refreshPorts.Name = "button_refreshPorts";
            this.button_refreshPorts.Size = new System.Drawing.Size(120, 34);
            this.button_refreshPorts.TabIndex = 0;
            this.button_refreshPorts.Text = "Refresh Ports";
            this.button_refreshPorts.UseVisualStyleBackColor = true;
            // 
            // progressBar_comDetect
            // 
            this.progressBar_comDetect.Location = new System.Drawing.Point(140, 15);
            this.progressBar_comDetect.Name = "progressBar_comDetect";
            this.progressBar_comDetect.Size = new System.Drawing.Size(400, 23);
            this.progressBar_comDetect.TabIndex = 1;
            this.progressBar_comDetect.Visible = false;
            // 
            // label_detectingDevices
            // 
            this.label_detectingDevices.AutoSize = true;
            this.label_detectingDevices.Location = new System.Drawing.Point(550, 20);
            this.label_detectingDevices.Name = "label_detectingDevices";
            this.label_detectingDevices.TabIndex = 2;
            this.label_detectingDevices.Text = "Detecting devices...";
            this.label_detectingDevices.Visible = false;
            // 
            // label_testString
            // 
            this.label_testString.Location = new System.Drawing.Point(140, 45);
            this.label_testString.Name = "label_testString";
            this.label_testString.Size = new System.Drawing.Size(700, 15);
            this.label_testString.TabIndex = 3;
            // 
            // groupBox_meterSettings
            // 
            this.groupBox_meterSettings.Controls.Add(this.comboBox_meterSerial);
            this.groupBox_meterSettings.Controls.Add(this.label_meterSerial);
            this.groupBox_meterSettings.Controls.Add(this.comboBox_baudRate);
            this.groupBox_meterSettings.Controls.Add(this.label_baudRate);
            this.groupBox_meterSettings.Controls.Add(this.comboBox_comPort);
            this.groupBox_meterSettings.Controls.Add(this.label_comPort);
            this.groupBox_meterSettings.Controls.Add(this.comboBox_meterSelect);
            this.groupBox_meterSettings.Controls.Add(this.label_meterSelect);
            this.groupBox_meterSettings.Location = new System.Drawing.Point(10, 70);
            this.groupBox_meterSettings.Name = "groupBox_meterSettings";
            this.groupBox_meterSettings.Size = new System.Drawing.Size(400, 160);
            this.groupBox_meterSettings.TabIndex = 4;
            this.groupBox_meterSettings.Text = "Meter 1 - Standard";
            // 
            // label_meterSelect
            // 
            this.label_meterSelect.AutoSize = true;
            this.label_meterSelect.Location = new System.Drawing.Point(10, 28);
            this.label_meterSelect.Name = "label_meterSelect";
            this.label_meterSelect.TabIndex = 0;
            this.label_meterSelect.Text = "Meter type";
            // 
            // comboBox_meterSelect
            // 
            this.comboBox_meterSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_meterSelect.FormattingEnabled = true;
            this.comboBox_meterSelect.Location = new System.Drawing.Point(120, 25);
            this.comboBox_meterSelect.Name = "comboBox_meterSelect";
            this.comboBox_meterSelect.Size = new System.Drawing.Size(260, 21);
            this.comboBox_meterSelect.TabIndex = 1;
            // 
            // label_comPort
            // 
            this.label_comPort.AutoSize = true;
            this.label_comPort.Location = new System.Drawing.Point(10, 58);
            this.label_comPort.Name = "label_comPort";
            this.label_comPort.TabIndex = 2;
            this.label_comPort.Text = "Port";
            // 
            // comboBox_comPort
            // 
            this.comboBox_comPort.FormattingEnabled = true;
            this.comboBox_comPort.Location = new System.Drawing.Point(120, 55);
            this.comboBox_comPort.Name = "comboBox_comPort";
            this.comboBox_comPort.Size = new System.Drawing.Size(260, 21);
            this.comboBox_comPort.TabIndex = 3;
            // 
            // label_baudRate
            // 
            this.label_baudRate.AutoSize = true;
            this.label_baudRate.Location = new System.Drawing.Point(10, 88);
            this.label_baudRate.Name = "label_baudRate";
            this.label_baudRate.TabIndex = 4;
            this.label_baudRate.Text = "Baud rate";
            // 
            // comboBox_baudRate
            // 
            this.comboBox_baudRate.FormattingEnabled = true;
            this.comboBox_baudRate.Location = new System.Drawing.Point(120, 85);
            this.comboBox_baudRate.Name = "comboBox_baudRate";
            this.comboBox_baudRate.Size = new System.Drawing.Size(260, 21);
            this.comboBox_baudRate.TabIndex = 5;
            // 
            // label_meterSerial
            // 
            this.label_meterSerial.AutoSize = true;
            this.label_meterSerial.Location = new System.Drawing.Point(10, 118);
            this.label_meterSerial.Name = "label_meterSerial";
            this.label_meterSerial.TabIndex = 6;
            this.label_meterSerial.Text = "Serial number";
            // 
            // comboBox_meterSerial
            // 
            this.comboBox_meterSerial.FormattingEnabled = true;
            this.comboBox_meterSerial.Location = new System.Drawing.Point(120, 115);
            this.comboBox_meterSerial.Name = "comboBox_meterSerial";
            this.comboBox_meterSerial.Size = new System.Drawing.Size(260, 21);
            this.comboBox_meterSerial.TabIndex = 7;
            // 
            // groupBox_meterSettings2
            // 
            this.groupBox_meterSettings2.Controls.Add(this.comboBox_meterSerial2);
            this.groupBox_meterSettings2.Controls.Add(this.label_meterSerial2);
            this.groupBox_meterSettings2.Controls.Add(this.comboBox_baudRate2);
            this.groupBox_meterSettings2.Controls.Add(this.label_baudRate2);
            this.groupBox_meterSettings2.Controls.Add(this.comboBox_comPort2);
            this.groupBox_meterSettings2.Controls.Add(this.label_comPort2);
            this.groupBox_meterSettings2.Controls.Add(this.comboBox_meterSelect2);
            this.groupBox_meterSettings2.Controls.Add(this.label_meterSelect2);
            this.groupBox_meterSettings2.Location = new System.Drawing.Point(420, 70);
            this.groupBox_meterSettings2.Name = "groupBox_meterSettings2";
            this.groupBox_meterSettings2.Size = new System.Drawing.Size(400, 160);
            this.groupBox_meterSettings2.TabIndex = 5;
            this.groupBox_meterSettings2.Text = "Meter 2 - Unit Under Test";
            // 
            // label_meterSelect2
            // 
            this.label_meterSelect2.AutoSize = true;
            this.label_meterSelect2.Location = new System.Drawing.Point(10, 28);
            this.label_meterSelect2.Name = "label_meterSelect2";
            this.label_meterSelect2.TabIndex = 0;
            this.label_meterSelect2.Text = "Meter type";
            // 
            // comboBox_meterSelect2
            // 
            this.comboBox_meterSelect2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_meterSelect2.FormattingEnabled = true;
            this.comboBox_meterSelect2.Location = new System.Drawing.Point(120, 25);
            this.comboBox_meterSelect2.Name = "comboBox_meterSelect2";
            this.comboBox_meterSelect2.Size = new System.Drawing.Size(260, 21);
            this.comboBox_meterSelect2.TabIndex = 1;
            this.comboBox_meterSelect2.SelectedIndexChanged += new System.EventHandler(this.comboBox_meterSelect_SelectedIndexChanged2);
            // 
            // label_comPort2
            // 
            this.label_comPort2.AutoSize = true;
            this.label_comPort2.Location = new System.Drawing.Point(10, 58);
            this.label_comPort2.Name = "label_comPort2";
            this.label_comPort2.TabIndex = 2;
            this.label_comPort2.Text = "Port";
            // 
            // comboBox_comPort2
            // 
            this.comboBox_comPort2.FormattingEnabled = true;
            this.comboBox_comPort2.Location = new System.Drawing.Point(120, 55);
            this.comboBox_comPort2.Name = "comboBox_comPort2";
            this.comboBox_comPort2.Size = new System.Drawing.Size(260, 21);
            this.comboBox_comPort2.TabIndex = 3;
            // 
            // label_baudRate2
            // 
            this.label_baudRate2.AutoSize = true;
            this.label_baudRate2.Location = new System.Drawing.Point(10, 88);
            this.label_baudRate2.Name = "label_baudRate2";
            this.label_baudRate2.TabIndex = 4;
            this.label_baudRate2.Text = "Baud rate";
            // 
            // comboBox_baudRate2
            // 
            this.comboBox_baudRate2.FormattingEnabled = true;
            this.comboBox_baudRate2.Location = new System.Drawing.Point(120, 85);
            this.comboBox_baudRate2.Name = "comboBox_baudRate2";
            this.comboBox_baudRate2.Size = new System.Drawing.Size(260, 21);
            this.comboBox_baudRate2.TabIndex = 5;
            // 
            // label_meterSerial2
            // 
            this.label_meterSerial2.AutoSize = true;
            this.label_meterSerial2.Location = new System.Drawing.Point(10, 118);
            this.label_meterSerial2.Name = "label_meterSerial2";
            this.label_meterSerial2.TabIndex = 6;
            this.label_meterSerial2.Text = "Serial number";
            // 
            // comboBox_meterSerial2
            // 
            this.comboBox_meterSerial2.FormattingEnabled = true;
            this.comboBox_meterSerial2.Location = new System.Drawing.Point(120, 115);
            this.comboBox_meterSerial2.Name = "comboBox_meterSerial2";
            this.comboBox_meterSerial2.Size = new System.Drawing.Size(260, 21);
            this.comboBox_meterSerial2.TabIndex = 7;
            // 
            // button_portOpen
            // 
            this.button_portOpen.Location = new System.Drawing.Point(10, 245);
            this.button_portOpen.Name = "button_portOpen";
            this.button_portOpen.Size = new System.Drawing.Size(140, 34);
            this.button_portOpen.TabIndex = 6;
            this.button_portOpen.Text = "Is Port Open?";
            this.button_portOpen.UseVisualStyleBackColor = true;
            this.button_portOpen.Click += new System.EventHandler(this.button_portOpen_Click);
            // 
            // button_portFree
            // 
            this.button_portFree.Location = new System.Drawing.Point(160, 245);
            this.button_portFree.Name = "button_portFree";
            this.button_portFree.Size = new System.Drawing.Size(140, 34);
            this.button_portFree.TabIndex = 7;
            this.button_portFree.Text = "Is Port Free?";
            this.button_portFree.UseVisualStyleBackColor = true;
            this.button_portFree.Click += new System.EventHandler(this.button_portFree_Click);
            // 
            // button_metersLiveReading
            // 
            this.button_metersLiveReading.Location = new System.Drawing.Point(310, 245);
            this.button_metersLiveReading.Name = "button_metersLiveReading";
            this.button_metersLiveReading.Size = new System.Drawing.Size(160, 34);
            this.button_metersLiveReading.TabIndex = 8;
            this.button_metersLiveReading.Text = "Go to Live Reading";
            this.button_metersLiveReading.UseVisualStyleBackColor = true;
            this.button_metersLiveReading.Click += new System.EventHandler(this.button_metersLiveReading_Click);
            // 
            // loadColumn
            // 
            this.loadColumn.HeaderText = "Load";
            this.loadColumn.Name = "loadColumn";
            this.loadColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // loadColumn2
            // 
            this.loadColumn2.HeaderText = "Load";
            this.loadColumn2.Name = "loadColumn2";
            this.loadColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tensionColumn
            // 
            this.tensionColumn.HeaderText = "Tension";
            this.tensionColumn.Name = "tensionColumn";
            this.tensionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip_liveReading
            // 
            this.contextMenuStrip_liveReading.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.recaptureSelectedPointToolStripMenuItem,
            this.clearSelectedToolStripMenuItem});
            this.contextMenuStrip_liveReading.Name = "contextMenuStrip_liveReading";
            this.contextMenuStrip_liveReading.Size = new System.Drawing.Size(210, 92);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // recaptureSelectedPointToolStripMenuItem
            // 
            this.recaptureSelectedPointToolStripMenuItem.Name = "recaptureSelectedPointToolStripMenuItem";
            this.recaptureSelectedPointToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.recaptureSelectedPointToolStripMenuItem.Text = "Recapture Selected Point";
            // 
            // clearSelectedToolStripMenuItem
            // 
            this.clearSelectedToolStripMenuItem.Name = "clearSelectedToolStripMenuItem";
            this.clearSelectedToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.clearSelectedToolStripMenuItem.Text = "Clear Selected";
            // 
            // contextMenuStrip_compressionReport
            // 
            this.contextMenuStrip_compressionReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllCompressionToolStripMenuItem,
            this.copyCompressionToolStripMenuItem});
            this.contextMenuStrip_compressionReport.Name = "contextMenuStrip_compressionReport";
            this.contextMenuStrip_compressionReport.Size = new System.Drawing.Size(210, 48);
            // 
            // selectAllCompressionToolStripMenuItem
            // 
            this.selectAllCompressionToolStripMenuItem.Name = "selectAllCompressionToolStripMenuItem";
            this.selectAllCompressionToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.selectAllCompressionToolStripMenuItem.Text = "Select All";
            // 
            // copyCompressionToolStripMenuItem
            // 
            this.copyCompressionToolStripMenuItem.Name = "copyCompressionToolStripMenuItem";
            this.copyCompressionToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.copyCompressionToolStripMenuItem.Text = "Copy";
            // 
            // contextMenuStrip_tensionReport
            // 
            this.contextMenuStrip_tensionReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllTensionToolStripMenuItem,
            this.copyTensionToolStripMenuItem});
            this.contextMenuStrip_tensionReport.Name = "contextMenuStrip_tensionReport";
            this.contextMenuStrip_tensionReport.Size = new System.Drawing.Size(210, 48);
            // 
            // selectAllTensionToolStripMenuItem
            // 
            this.selectAllTensionToolStripMenuItem.Name = "selectAllTensionToolStripMenuItem";
            this.selectAllTensionToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.selectAllTensionToolStripMenuItem.Text = "Select All";
            // 
            // copyTensionToolStripMenuItem
            // 
            this.copyTensionToolStripMenuItem.Name = "copyTensionToolStripMenuItem";
            this.copyTensionToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.copyTensionToolStripMenuItem.Text = "Copy";
            // 
            // timer_readSerial
            // 
            this.timer_readSerial.Interval = 500;
            // 
            // timer_readSerial2
            // 
            this.timer_readSerial2.Interval = 550;
            this.timer_readSerial2.Tick += new System.EventHandler(this.serial_readline_Tick2);
            // 
            // timer_flashDetectDevice
            // 
            this.timer_flashDetectDevice.Interval = 500;
            // 
            // timer_systemTime
            // 
            this.timer_systemTime.Enabled = true;
            this.timer_systemTime.Interval = 1000;
            // 
            // backgroundWorker_discovery
            // 
            this.backgroundWorker_discovery.WorkerReportsProgress = true;
            this.backgroundWorker_discovery.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_discovery_DoWork);
            this.backgroundWorker_discovery.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_discovery_ProgressChanged);
            this.backgroundWorker_discovery.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_discovery_RunWorkerCompleted);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_file,
            this.menuItem_help});
            // 
            // menuItem_file
            // 
            this.menuItem_file.Index = 0;
            this.menuItem_file.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_Exit});
            this.menuItem_file.Text = "&File";
            // 
            // menuItem_Exit
            // 
            this.menuItem_Exit.Index = 0;
            this.menuItem_Exit.Text = "E&xit";
            // 
            // menuItem_help
            // 
            this.menuItem_help.Index = 1;
            this.menuItem_help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_aboutSyrevia});
            this.menuItem_help.Text = "&Help";
            // 
            // menuItem_aboutSyrevia
            // 
            this.menuItem_aboutSyrevia.Index = 0;
            this.menuItem_aboutSyrevia.Text = "&About";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel_resetMeter);
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Load Cell Calibration";
            this.ResizeBegin += new System.EventHandler(this.MainForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.groupBox_meterSettings2.ResumeLayout(false);
            this.groupBox_meterSettings2.PerformLayout();
            this.groupBox_meterSettings.ResumeLayout(false);
            this.groupBox_meterSettings.PerformLayout();
            this.groupBox_export.ResumeLayout(false);
            this.groupBox_export.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_TensionReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_CompressionReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_captureMode)).EndInit();
            this.groupBox_captureMode.ResumeLayout(false);
            this.groupBox_captureMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_refreshSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_decimalPrecision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_numberRuns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_dataPoints)).EndInit();
            this.groupBox_settings.ResumeLayout(false);
            this.groupBox_settings.PerformLayout();
            this.groupBox_both.ResumeLayout(false);
            this.groupBox_both.PerformLayout();
            this.groupBox_meter2.ResumeLayout(false);
            this.groupBox_meter2.PerformLayout();
            this.groupBox_meter1.ResumeLayout(false);
            this.groupBox_meter1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_liveReading2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_liveReading)).EndInit();
            this.splitContainer_liveReadings.Panel1.ResumeLayout(false);
            this.splitContainer_liveReadings.Panel1.PerformLayout();
            this.splitContainer_liveReadings.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_liveReadings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_mainLogo)).EndInit();
            this.groupBox_loadCell2.ResumeLayout(false);
            this.groupBox_loadCell2.PerformLayout();
            this.groupBox_loadCell.ResumeLayout(false);
            this.groupBox_loadCell.PerformLayout();
            this.tabPage_Meters.ResumeLayout(false);
            this.tabPage_Meters.PerformLayout();
            this.tabPage_Report.ResumeLayout(false);
            this.tabPage_Report.PerformLayout();
            this.tabPage_liveReading.ResumeLayout(false);
            this.tabPage_liveReading.PerformLayout();
            this.tabPage_LoadCells.ResumeLayout(false);
            this.tabPage_LoadCells.PerformLayout();
            this.panel_resetMeter.ResumeLayout(false);
            this.panel_resetMeter.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.contextMenuStrip_liveReading.ResumeLayout(false);
            this.contextMenuStrip_compressionReport.ResumeLayout(false);
            this.contextMenuStrip_tensionReport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_resetMeter;
        private System.Windows.Forms.TextBox textBox_resetMeter;
        private System.Windows.Forms.Label label_resetMeter;
        private System.Windows.Forms.TabPage tabPage_LoadCells;
        private System.Windows.Forms.TabPage tabPage_liveReading;
        private System.Windows.Forms.TabPage tabPage_Report;
        private System.Windows.Forms.TabPage tabPage_Meters;
        private System.Windows.Forms.GroupBox groupBox_loadCell;
        private System.Windows.Forms.Label label_loadCellSelect;
        private System.Windows.Forms.ComboBox comboBox_loadCellSelect;
        private System.Windows.Forms.Label label_coeffFile;
        private System.Windows.Forms.TextBox textBox_coeffFile;
        private System.Windows.Forms.Label label_coeffForceUnits;
        private System.Windows.Forms.ComboBox comboBox_coeffForceUnits;
        private System.Windows.Forms.Label label_compressionCoeffs;
        private System.Windows.Forms.Label label_tensionCoeffs;
        private System.Windows.Forms.TextBox textBox_compressionCoeffs;
        private System.Windows.Forms.TextBox textBox_tensionCoeffs;
        private System.Windows.Forms.Button button_newLoadCell;
        private System.Windows.Forms.Button button_coeffUpdate;
        private System.Windows.Forms.Button button_saveCoeffs;
        private System.Windows.Forms.Button button_discardCoeffs;
        private System.Windows.Forms.GroupBox groupBox_loadCell2;
        private System.Windows.Forms.Label label_loadCellSelect2;
        private System.Windows.Forms.ComboBox comboBox_loadCellSelect2;
        private System.Windows.Forms.Label label_coeffFile2;
        private System.Windows.Forms.TextBox textBox_coeffFile2;
        private System.Windows.Forms.Label label_coeffForceUnits2;
        private System.Windows.Forms.ComboBox comboBox_coeffForceUnits2;
        private System.Windows.Forms.Label label_compressionCoeffs2;
        private System.Windows.Forms.Label label_tensionCoeffs2;
        private System.Windows.Forms.TextBox textBox_compressionCoeffs2;
        private System.Windows.Forms.TextBox textBox_tensionCoeffs2;
        private System.Windows.Forms.Button button_newLoadCell2;
        private System.Windows.Forms.Button button_coeffUpdate2;
        private System.Windows.Forms.Button button_saveCoeffs2;
        private System.Windows.Forms.Button button_discardCoeffs2;
        private System.Windows.Forms.Button button_liveReading;
        private System.Windows.Forms.PictureBox pictureBox_mainLogo;
        private System.Windows.Forms.SplitContainer splitContainer_liveReadings;
        private System.Windows.Forms.Label label_liveReading;
        private System.Windows.Forms.Label label_liveReading2;
        private System.Windows.Forms.GroupBox groupBox_meter1;
        private System.Windows.Forms.Label label_rawReading;
        private System.Windows.Forms.TextBox textBox_direcMeterReading;
        private System.Windows.Forms.Label label_forceReading;
        private System.Windows.Forms.TextBox textBox_meterReadingEngingeeringUnits;
        private System.Windows.Forms.Label label_forceMode;
        private System.Windows.Forms.Label label_forceUnits;
        private System.Windows.Forms.ComboBox comboBox_forceUnits;
        private System.Windows.Forms.Label label_capture;
        private System.Windows.Forms.ComboBox comboBox_captureMode;
        private System.Windows.Forms.Button button_enableRead;
        private System.Windows.Forms.Button button_holdRead;
        private System.Windows.Forms.Button button_Tare;
        private System.Windows.Forms.Button button_captureData;
        private System.Windows.Forms.Button button_clearData;
        private System.Windows.Forms.Label label_disableMeters;
        private System.Windows.Forms.Label label_metersLocked;
        private System.Windows.Forms.Label label_holdToStop;
        private System.Windows.Forms.GroupBox groupBox_meter2;
        private System.Windows.Forms.Label label_rawReading2;
        private System.Windows.Forms.TextBox textBox_direcMeterReading2;
        private System.Windows.Forms.Label label_forceReading2;
        private System.Windows.Forms.TextBox textBox_meterReadingEngingeeringUnits2;
        private System.Windows.Forms.Label label_forceMode2;
        private System.Windows.Forms.Label label_forceUnits2;
        private System.Windows.Forms.ComboBox comboBox_forceUnits2;
        private System.Windows.Forms.Label label_capture2;
        private System.Windows.Forms.ComboBox comboBox_captureMode2;
        private System.Windows.Forms.Button button_enableRead2;
        private System.Windows.Forms.Button button_holdRead2;
        private System.Windows.Forms.Button button_Tare2;
        private System.Windows.Forms.Button button_captureData2;
        private System.Windows.Forms.Button button_clearData2;
        private System.Windows.Forms.Label label_maxCapacity;
        private System.Windows.Forms.Button button_fillLoads;
        private System.Windows.Forms.Label label_unitUnderTest;
        private System.Windows.Forms.GroupBox groupBox_both;
        private System.Windows.Forms.Button button_tareBoth;
        private System.Windows.Forms.Button button_captureBoth;
        private System.Windows.Forms.Button button_autoCapture;
        private System.Windows.Forms.Button button_sendReport;
        private System.Windows.Forms.Button button_writeGrid;
        private System.Windows.Forms.Button button_writeGrid2;
        private System.Windows.Forms.GroupBox groupBox_settings;
        private System.Windows.Forms.Label label_dataPoints;
        private System.Windows.Forms.Label label_numberRuns;
        private System.Windows.Forms.TrackBar trackBar_numberRuns;
        private System.Windows.Forms.Label label_decimalPrecision;
        private System.Windows.Forms.TrackBar trackBar_decimalPrecision;
        private System.Windows.Forms.Label label_refreshSpeed;
        private System.Windows.Forms.TrackBar trackBar_refreshSpeed;
        private System.Windows.Forms.GroupBox groupBox_captureMode;
        private System.Windows.Forms.RadioButton radioButton_manual;
        private System.Windows.Forms.RadioButton radioButton_semiAutomatic;
        private System.Windows.Forms.RadioButton radioButton_automatic;
        private System.Windows.Forms.LinkLabel linkLabel_nextLoad;
        private System.Windows.Forms.Label label_nextLoadValue;
        private System.Windows.Forms.LinkLabel linkLabel_loads;
        private System.Windows.Forms.Label label_loadsSource;
        private System.Windows.Forms.Label label_loadsHint;
        private System.Windows.Forms.Button button_defineLoads;
        private System.Windows.Forms.Button button_clearLoads;
        private System.Windows.Forms.LinkLabel linkLabel_captureConditions;
        private System.Windows.Forms.LinkLabel linkLabel_initThreshold;
        private System.Windows.Forms.TextBox textBox_initThreshold;
        private System.Windows.Forms.LinkLabel linkLabel_stabilityRange;
        private System.Windows.Forms.TextBox textBox_stabilityRange;
        private System.Windows.Forms.LinkLabel linkLabel_stabilityWindow;
        private System.Windows.Forms.TextBox textBox_stabilityWindow;
        private System.Windows.Forms.LinkLabel linkLabel_rangeType;
        private System.Windows.Forms.ComboBox comboBox_rangeType;
        private System.Windows.Forms.Label label_loadTolerance;
        private System.Windows.Forms.TextBox textBox_loadTolerance;
        private System.Windows.Forms.LinkLabel linkLabel_conditionsHelp;
        private System.Windows.Forms.LinkLabel linkLabel_captureModesPdf;
        private System.Windows.Forms.PictureBox pictureBox_captureMode;
        private System.Windows.Forms.Label label_compressionReport;
        private System.Windows.Forms.Label label_tensionReport;
        private System.Windows.Forms.GroupBox groupBox_export;
        private System.Windows.Forms.Label label_exportFormat;
        private System.Windows.Forms.ListBox listBox_exportData;
        private System.Windows.Forms.CheckBox checkBox_compression;
        private System.Windows.Forms.CheckBox checkBox_Tension;
        private System.Windows.Forms.CheckBox checkBox_incColumnHeaders;
        private System.Windows.Forms.CheckBox checkBox_incForceUnits;
        private System.Windows.Forms.CheckBox checkBox_incError;
        private System.Windows.Forms.Button button_exportData;
        private System.Windows.Forms.Button button_refreshPorts;
        private System.Windows.Forms.ProgressBar progressBar_comDetect;
        private System.Windows.Forms.Label label_detectingDevices;
        private System.Windows.Forms.Label label_testString;
        private System.Windows.Forms.GroupBox groupBox_meterSettings;
        private System.Windows.Forms.Label label_meterSelect;
        private System.Windows.Forms.ComboBox comboBox_meterSelect;
        private System.Windows.Forms.Label label_comPort;
        private System.Windows.Forms.ComboBox comboBox_comPort;
        private System.Windows.Forms.Label label_baudRate;
        private System.Windows.Forms.ComboBox comboBox_baudRate;
        private System.Windows.Forms.Label label_meterSerial;
        private System.Windows.Forms.ComboBox comboBox_meterSerial;
        private System.Windows.Forms.GroupBox groupBox_meterSettings2;
        private System.Windows.Forms.Label label_meterSelect2;
        private System.Windows.Forms.ComboBox comboBox_meterSelect2;
        private System.Windows.Forms.Label label_comPort2;
        private System.Windows.Forms.ComboBox comboBox_comPort2;
        private System.Windows.Forms.Label label_baudRate2;
        private System.Windows.Forms.ComboBox comboBox_baudRate2;
        private System.Windows.Forms.Label label_meterSerial2;
        private System.Windows.Forms.ComboBox comboBox_meterSerial2;
        private System.Windows.Forms.Button button_portOpen;
        private System.Windows.Forms.Button button_portFree;
        private System.Windows.Forms.Button button_metersLiveReading;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_liveReading;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recaptureSelectedPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearSelectedToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_compressionReport;
        private System.Windows.Forms.ToolStripMenuItem selectAllCompressionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyCompressionToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_tensionReport;
        private System.Windows.Forms.ToolStripMenuItem selectAllTensionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyTensionToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn loadColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn loadColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn tensionColumn;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.Timer timer_readSerial;
        private System.Windows.Forms.Timer timer_readSerial2;
        private System.Windows.Forms.Timer timer_flashDetectDevice;
        private System.Windows.Forms.Timer timer_systemTime;
        private System.Windows.Forms.Timer timer_collectData;
        private System.IO.Ports.SerialPort serialPort;
        private System.IO.Ports.SerialPort serialPort2;
        private System.IO.Ports.SerialPort serialPort_comPort;
        private System.ComponentModel.BackgroundWorker backgroundWorker_discovery;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_coeffs;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_coeffs2;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItem_file;
        private System.Windows.Forms.MenuItem menuItem_Exit;
        private System.Windows.Forms.MenuItem menuItem_help;
        private System.Windows.Forms.MenuItem menuItem_aboutSyrevia;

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

        private void button_metersLiveReading_Click(object sender, EventArgs e)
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

        private void button_fillLoads_Click(object sender, EventArgs e) {
            if (String.IsNullOrEmpty(textBox_maxCapacity.Text)) {
                return;
            } else {
                int max_Load = 0;
                if(!Int32.TryParse(textBox_maxCapacity.Text, out max_Load)) {
                    MessageBox.Show("Please enter a valid integer for Max Capacity.");
                } else {
                    for (int i = 1; i <= trackBar_dataPoints.Value; i++) {
                        if (i == 1 ||
                            i == trackBar_dataPoints.Value) {
                            dataGridView_liveReading.Rows[i - 1].Cells[0].Value = 0;
                        } else if (i == trackBar_dataPoints.Value - 1) {
                            dataGridView_liveReading.Rows[i - 1].Cells[0].Value = Math.Round(Math.Round(max_Load * 0.4) / 10) * 10;
                        } else {
                            dataGridView_liveReading.Rows[i - 1].Cells[0].Value = Math.Round(Math.Round((double)max_Load / (trackBar_dataPoints.Value - 3)) * (i - 1) / 10) * 10;
                        }
                    }
                }
            }
         }

        private void comboBox_forceMode_SelectedIndexChanged(object sender, EventArgs e) {
            label_extracted_mvv.Text = string.Format("Extracted mV/V Reading as in {0}", comboBox_forceMode.Text);
        }

        private void comboBox_forceMode2_SelectedIndexChanged(object sender, EventArgs e) {
            label_extracted_mvv2.Text = string.Format("Extracted mV/V Reading as in {0}", comboBox_forceMode2.Text);
        }

        private void button_tareBoth_Click(object sender, EventArgs e) {
            enable_Tare_click(null, null);
            enable_Tare_click2(null, null);
        }

        private void button_captureBoth_Click(object sender, EventArgs e) {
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
