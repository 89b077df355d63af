/*
 * Drives the PDaq3000 analog input form as a user would: it finds controls by name, clicks them,
 * and checks the list rows, button states and status bar. Input volts come from PDAQ3K_VOLTS,
 * which is set before each form is built. Channel 1 reads 1, 2, 3 in successive scans, and the
 * next two channels read 0.25 and -4. Select, Setup and Start must run in that order, because each
 * step enables the next button. The private timer handler is called through reflection, so each
 * test decides when the display refreshes.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PDaq3KAnalogInput2;
using Xunit;

namespace Tests
{
    // 005's jobs through its Form1, on the DAQCOMLib stand-in (input volts from PDAQ3K_VOLTS).
    public class PDaq3KTests
    {
        /// <summary>
        /// These flags reach private instance members, namely Form1's tick handler and the message
        /// box's text field.
        /// </summary>
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        static Form1 Open()
        {
            Environment.SetEnvironmentVariable("PDAQ3K_VOLTS", "1 2 3,0.25,-4");
            var f = new Form1();
            f.Show();
            return f;
        }

        /// <summary>
        /// The search includes nested controls and takes the first match; a missing name throws.
        /// </summary>
        static T Get<T>(Form1 f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];
        static void Click(Form1 f, string name) => Get<Button>(f, name).PerformClick();
        static string Status(Form1 f) => Get<StatusBar>(f, "Status").Text;
        /// <summary>
        /// This calls the handler directly instead of waiting for the form's own timer, so each
        /// Tick refreshes exactly once.
        /// </summary>
        static void Tick(Form1 f) => typeof(Form1).GetMethod("Timer1_Tick", Own).Invoke(f, new object[] { null, EventArgs.Empty });
        static string[] Column(Form1 f, int c) => Get<ListView>(f, "List").Items.Cast<ListViewItem>().Select(i => i.SubItems[c].Text).ToArray();

        // Runs a click that shows a message box; closes the box and returns its caption and text.
        static string Message(Form1 f, string button)
        {
            string seen = null;
            // A WinForms timer still fires while the click's modal box runs its own message loop,
            // so it can find the box and close it.
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(m => m.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                t.Stop();
                // msgbox_text is read by reflection; the result has the form "caption: text".
                seen = box.Text + ": " + box.GetType().GetField("msgbox_text", Own).GetValue(box);
                box.Close();
            };
            t.Start();
            Click(f, button);
            // By this point the click has returned, which means the box was closed; if no box
            // appeared, seen stays null.
            t.Dispose();
            return seen;
        }

        // Select, Setup at 2 scans/s, Start; then lets 1.5 scan periods pass.
        static Form1 Started()
        {
            var f = Open();
            Click(f, "SelectDevice");
            // At 2 scans a second a scan takes 500 ms, so the 750 ms sleep below leaves one
            // complete scan plus half of the next.
            Get<TextBox>(f, "TextBox2").Text = "2";
            Click(f, "Init");
            Click(f, "DaqStart");
            Thread.Sleep(750);
            return f;
        }

        [Fact]
        public void StartListsBothDevices()
        {
            using (var f = Open())
            {
                var combo = Get<ComboBox>(f, "DevicesCombo");
                Assert.Equal(new[] { "PersonalDaq3001", "Other" }, combo.Items.Cast<string>());
                Assert.Equal(0, combo.SelectedIndex);
            }
        }

        [Fact]
        public void SelectOpensThePDaq3000Device()
        {
            using (var f = Open())
            {
                Click(f, "SelectDevice");
                Assert.True(Get<Button>(f, "Init").Enabled);
                Assert.False(Get<Button>(f, "SelectDevice").Enabled);
            }
        }

        [Fact]
        public void SelectOfAnotherDeviceOnlyTellsSo()
        {
            using (var f = Open())
            {
                Get<ComboBox>(f, "DevicesCombo").SelectedIndex = 1;
                Assert.EndsWith(": This examples works the PDaq3000 series device only!", Message(f, "SelectDevice"));
                Assert.False(Get<Button>(f, "Init").Enabled);
                Assert.True(Get<Button>(f, "SelectDevice").Enabled);
            }
        }

        [Fact]
        public void SetupListsTheScanRows()
        {
            using (var f = Open())
            {
                Click(f, "SelectDevice");
                Click(f, "Init");
                Assert.Equal(new[] { "Channel 1", "Channel 2", "Channel 3", "Channel 4", "Channel 1", "Channel 1" }, Column(f, 0));
                // Every reading shows 00.0000 until the first tick.
                Assert.All(Column(f, 1), r => Assert.Equal("00.0000", r));
                Assert.Equal("System configured...Ready...", Status(f));
                Assert.True(Get<Button>(f, "DaqStart").Enabled);
                Assert.False(Get<Button>(f, "Init").Enabled);
            }
        }

        [Fact]
        public void StartShowsTheNewestScanEachTick()
        {
            using (var f = Started())
            {
                Assert.False(Get<Button>(f, "DaqStart").Enabled);
                Tick(f);
                // Channels 1 to 3 read 1, 0.25 and -4, and channel 4 reads 0. The last two rows
                // show channel 1 again.
                Assert.Equal(new[] { "01.0000", "00.2500", "-04.0000", "00.0000", "01.0000", "01.0000" }, Column(f, 1));
                Assert.Equal("Acquired Scans:  1  Scan Rate =  2", Status(f));
                // One more 500 ms scan period passes, so the count becomes 2 and channel 1 shows
                // its second value.
                Thread.Sleep(500);
                Tick(f);
                Assert.Equal("02.0000", Column(f, 1)[0]);
                Assert.Equal("Acquired Scans:  2  Scan Rate =  2", Status(f));
            }
        }

        [Fact]
        public void StopEndsTheAcquisition()
        {
            using (var f = Started())
            {
                Tick(f);
                Click(f, "DaqStop");
                Assert.False(Get<Button>(f, "DaqStop").Enabled);
                Assert.False(Get<Button>(f, "DaqStart").Enabled);
                Assert.True(Get<Button>(f, "Init").Enabled);
                // This waits longer than one scan period; the count staying at 1 shows that no
                // scans arrive after Stop.
                Thread.Sleep(600);
                Tick(f);
                Assert.Equal("Acquired Scans:  1  Scan Rate =  2", Status(f));
            }
        }

        [Fact]
        public void SetupAndStartAgainAfterStop()
        {
            using (var f = Started())
            {
                // 750 + 1000 ms after Start, three whole 500 ms scans are done, so channel 1 shows
                // its third value.
                Thread.Sleep(1000);
                Tick(f);
                Assert.Equal("03.0000", Column(f, 1)[0]);
                Click(f, "DaqStop");
                Click(f, "Init");
                Assert.Equal(6, Column(f, 1).Length);
                Click(f, "DaqStart");
                Thread.Sleep(750);
                Tick(f);
                // After a new Setup and Start, the values and the count begin again from the first
                // scan.
                Assert.Equal("01.0000", Column(f, 1)[0]);
                Assert.Equal("Acquired Scans:  1  Scan Rate =  2", Status(f));
            }
        }

        [Fact]
        public void ZeroScanRateIsRefusedAtStart()
        {
            using (var f = Open())
            {
                Click(f, "SelectDevice");
                // An empty rate box is taken as 0 Hz. Setup accepts it, and only Start refuses it.
                Get<TextBox>(f, "TextBox2").Text = "";
                Click(f, "Init");
                Assert.Equal("StartSystem: The device cannot scan at 0 Hz.", Message(f, "DaqStart"));
                Assert.True(Get<Button>(f, "DaqStart").Enabled);
                Assert.False(Get<Button>(f, "DaqStop").Enabled);
            }
        }

        // Exit ends the process, so this test runs itself again in a child test runner that Exit must end.
        [Fact]
        public void ExitEndsTheProgram()
        {
            // Inside the child run, Exit should end the process before the runner reports that the
            // test finished.
            if (Environment.GetEnvironmentVariable("PDAQ3K_EXIT") != null)
            {
                Click(Open(), "ExitButton");
                return;
            }
            // Argument 0 is the running test runner, which is started again under mono for this
            // one test only.
            var run = new ProcessStartInfo("mono", $"\"{Environment.GetCommandLineArgs()[0]}\" \"{typeof(PDaq3KTests).Assembly.Location}\" -noshadow -method Tests.PDaq3KTests.ExitEndsTheProgram")
            { UseShellExecute = false, RedirectStandardOutput = true };
            run.EnvironmentVariables["PDAQ3K_EXIT"] = "1";
            using (var p = Process.Start(run))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // Exit code 0, with a Starting line but no Finished line, shows that the process
                // ended in the middle of the test.
                Assert.Equal(0, p.ExitCode);
                Assert.Contains("Starting:", output);
                Assert.DoesNotContain("Finished:", output);
            }
        }
    }
}
