using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolreFen.Tests
{
    /// <summary>
    /// Drives the real MainForm as a user would: opens it through its constructor and Load, pumps
    /// messages while its timers run, and answers the modal boxes and file dialogs it shows.
    /// </summary>
    public sealed class Gui : IDisposable
    {
        public readonly MainForm Form;
        public readonly string Folder;
        // Texts of every message box answered, in order.
        public readonly List<string> Boxes = new List<string>();
        // Each entry answers one box whose text contains its key, with the button of that text, in
        // order; any other box gets its last button (OK, or Cancel where it offers one).
        public readonly List<KeyValuePair<string, string>> Answers = new List<KeyValuePair<string, string>>();
        // Full path to type into the next save dialog; null cancels it.
        public string SaveAs;
        private readonly System.Windows.Forms.Timer answerer;
        private static Gui current;

        // Coefficient files are written before the form opens, as cell, cell1, cell2 and so on.
        public Gui(bool waitForDiscovery = true, params string[] coefficientFiles)
        {
            Folder = Path.Combine(Path.GetTempPath(), "solrefen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "Load Cells", "Coefficient Files"));
            Directory.CreateDirectory(Path.Combine(Folder, "Load Cells", "Raw Data Files"));
            for (int i = 0; i < coefficientFiles.Length; i++)
            {
                File.WriteAllText(Path.Combine(Folder, "Load Cells", "Coefficient Files", "cell" + (i == 0 ? "" : i.ToString()) + ".mhcoeff"), coefficientFiles[i]);
            }
            Environment.CurrentDirectory = Folder;
            current = this;
            Form = new MainForm();
            answerer = new System.Windows.Forms.Timer();
            answerer.Interval = 50;
            answerer.Tick += delegate
            {
                // An exception thrown out of a tick would break Mono's message loop for later forms.
                try
                {
                    Answer();
                }
                catch (Exception e)
                {
                    Boxes.Add("answer failed: " + e.Message);
                }
            };
            answerer.Start();
            Form.Show();
            if (waitForDiscovery)
            {
                WaitForDiscovery();
            }
        }

        public void WaitForDiscovery()
        {
            Pump(300);
            Until(() => !((System.Windows.Forms.Timer)Field("timer_flashDetectDevice")).Enabled, 60);
            Pump(200);
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public object Field(string name)
        {
            return typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        // Shows the tab that holds the button, then clicks it.
        public void Click(string name)
        {
            Button button = Get<Button>(name);
            Control page = button;
            while (!(page is TabPage))
            {
                page = page.Parent;
            }
            Get<TabControl>("tabControl").SelectedTab = (TabPage)page;
            button.PerformClick();
            Pump(50);
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void Until(Func<bool> condition, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting; boxes: " + string.Join(" | ", current.Boxes) + "; ports: " + string.Join(",", System.IO.Ports.SerialPort.GetPortNames()));
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        // Clicks a live-grid context menu entry or any other menu item.
        public void Menu(string name)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
            item.PerformClick();
            Pump(50);
        }

        private void Answer()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null && open.Visible)
                {
                    string message = (string)text.GetValue(open);
                    Boxes.Add(message);
                    int answer = Answers.FindIndex(a => message.Contains(a.Key));
                    List<Button> buttons = open.Controls.OfType<Button>().ToList();
                    Button button = answer < 0 ? buttons.Last() : buttons.First(b => b.Text == Answers[answer].Value);
                    if (answer >= 0)
                    {
                        Answers.RemoveAt(answer);
                    }
                    button.PerformClick();
                    return;
                }
                if (open.Modal && open.Controls.Count == 0)
                {
                    Boxes.Add(open.GetType().Name);
                    open.Close();
                    return;
                }
                ComboBox fileName = FindFileName(open);
                if (fileName != null && open.Visible)
                {
                    Button save = All(open).OfType<Button>().First(b => b.Text.Replace("&", "") == (SaveAs == null ? "Cancel" : "Save"));
                    fileName.Text = SaveAs ?? "";
                    SaveAs = null;
                    save.PerformClick();
                    return;
                }
            }
        }

        private static ComboBox FindFileName(Form open)
        {
            if (open is MainForm || !All(open).OfType<Button>().Any(b => b.Text.Replace("&", "") == "Save"))
            {
                return null;
            }
            return All(open).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        // Moves a trackbar as a user's drag does: the value changes, then Scroll is raised.
        public void Drag(string name, int value)
        {
            TrackBar bar = Get<TrackBar>(name);
            bar.Value = value;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, new object[] { EventArgs.Empty });
            Pump(50);
        }

        public string Save(string name, string button)
        {
            SaveAs = Path.Combine(Folder, name);
            Click(button);
            Until(() => SaveAs == null, 10);
            Pump(200);
            return File.ReadAllText(Path.Combine(Folder, name)).Replace("\r", "");
        }

        // Shows the Live Reading tab, which takes the coefficients in.
        public void LiveReading()
        {
            Get<TabControl>("tabControl").SelectedIndex = 1;
            Pump(50);
        }

        public void Answer(string message, string button)
        {
            Answers.Add(new KeyValuePair<string, string>(message, button));
        }

        // Raises a key release on a control, as the keyboard does.
        public void KeyUp(string name, Keys keys)
        {
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<Control>(name), new object[] { new KeyEventArgs(keys) });
            Pump(50);
        }

        public void Dispose()
        {
            // A scan still running would report to a form that is gone.
            Until(() => !((System.Windows.Forms.Timer)Field("timer_flashDetectDevice")).Enabled, 60);
            foreach (System.IO.Ports.SerialPort port in new[] { "serialPort", "serialPort2" }.Select(n => (System.IO.Ports.SerialPort)Field(n)))
            {
                port.Close();
            }
            Form.Dispose();
            Pump(100);
            answerer.Stop();
            answerer.Dispose();
        }
    }

    /// <summary>
    /// One stand-in meter (stubs/meter.py) on a pseudo-terminal linked to a /dev/ttyUSB name.
    /// </summary>
    public sealed class Meter : IDisposable
    {
        public readonly string Device;
        private readonly Process process;

        public Meter(string family, int number, string serial, double reading, int baud = 9600)
        {
            Device = "/dev/ttyUSB" + number;
            string script = Path.Combine(Root(), "stubs", "meter.py");
            ProcessStartInfo start = new ProcessStartInfo("python3",
                string.Format(System.Globalization.CultureInfo.InvariantCulture, "\"{0}\" {1} {2} --serial \"{3}\" --reading {4} --baud {5}", script, family, Device, serial, reading, baud));
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            Assert.StartsWith("ready", process.StandardOutput.ReadLine());
        }

        public void Set(double reading)
        {
            process.StandardInput.WriteLine(reading.ToString(System.Globalization.CultureInfo.InvariantCulture));
            process.StandardInput.Flush();
        }

        // Sends the meter process a signal: STOP silences it as a hung meter, CONT wakes it.
        public void Signal(string name)
        {
            Process.Start("kill", "-" + name + " " + process.Id).WaitForExit();
        }

        public static string Root()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "stubs", "meter.py")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return folder;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(Device);
        }
    }
}
