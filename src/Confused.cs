/*
 * Opens a window with one label that fills it and explains in plain text each capture-condition
 * setting used by the semi-automatic and automatic modes.
 */
using System;
using System.Windows.Forms;

namespace SolreFen
{
    /// <summary>
    /// Help on the capture conditions of the semi-automatic and automatic modes.
    /// </summary>
    public class Confused : Form
    {
        private Label label_help;

        public Confused()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_help = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_help
            // 
            this.label_help.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_help.Name = "label_help";
            this.label_help.Padding = new System.Windows.Forms.Padding(10);
            this.label_help.Text = "Capture conditions\n\n" +
                "Initial threshold: the reading a load must pass before its capture starts.\n\n" +
                "Stability range: how far the reading may move and still count as steady.\n\n" +
                "Stability window (s): how long the reading must stay within the stability range.\n\n" +
                "Range type: Absolute takes the range in force units either side of the target load; " +
                "Percent takes it as a percentage of the target load. Both ends of the band count as in range.";
            // 
            // Confused
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.label_help);
            this.Name = "Confused";
            this.Text = "Capture Conditions";
            this.ResumeLayout(false);
        }
    }
}
