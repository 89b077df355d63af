/*
 * Tests for saving and restoring settings, File > New, and the host-facing trigger, error,
 * auto-rearm and record members. Layout reduces the scope to one line per display: name, page
 * title, channel names and strip-chart seconds. A settings load that changes any display, page,
 * channel or that parameter therefore shows up in the string. TwoPages builds the two-page scope
 * most tests start from. New answers File > New's modal confirmation from a timer, because the
 * menu click does not return while the box is open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VScope;
using Xunit;
using static Tests.ScopeHost;

namespace Tests
{
    // 006: settings saved and restored, File > New, and the host's trigger, auto-rearm and record.
    public class ScopeSettingsTests
    {
        /// <summary>
        /// Graphs.Item can hold empty slots, which are skipped.
        /// </summary>
        static string Layout(Scope2 s) => string.Join(" | ", s.Graphs.Item.Where(g => g != null).Select(g =>
            g.Name + ":" + g.Component.myPage.Text + ":" + string.Join(",", g.Component.TreeView1.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)) + ":" + g.Processing.StripChart.displayseconds));

        // Two displays on two pages, a processing parameter changed.
        static Scope2 TwoPages()
        {
            var s = ScopeHost.Create();
            s.PForm.Show();
            ScopeHost.Drop(s, 0, 0, 1);
            // This press adds a second page, named Display Page 2 in the layout.
            Toolbar(s.PForm, s.PForm.toolBarButton21);
            // Pending messages are pumped so the new page exists before the display is added to
            // it.
            ScopeHost.Pump();
            // This menu item adds the display that appears as Analog Strip Chart 2.
            s.PForm.ContextMenuScopeType.MenuItems[1].MenuItems[0].PerformClick();
            ScopeHost.Drop(s, 1, 1);
            // Seven seconds is a non-default value, so a round trip that loses processing
            // parameters would show 2 instead.
            s.Graphs.Item[1].Processing.StripChart.displayseconds = 7;
            return s;
        }

        // Runs File > New and answers its confirmation with the given button.
        static void New(Form1 f, bool ok)
        {
            // The 50 ms Windows Forms timer still ticks while the confirmation box runs its modal
            // loop.
            var t = new Timer { Interval = 50 };
            t.Tick += (o, e) =>
            {
                var box = Application.OpenForms.OfType<Form6>().FirstOrDefault();
                if (box == null) return;
                // The timer is stopped before the click so a later tick cannot answer a second
                // time.
                t.Stop();
                (ok ? box.button1 : box.button2).PerformClick();
            };
            t.Start();
            f.MainMenu1.MenuItems[0].MenuItems[0].PerformClick();
            // Disposal waits for PerformClick to return, which happens only after the box has been
            // answered.
            t.Dispose();
        }

        [Fact]
        public void SerializedSettingsRebuildThePagesAndDisplays()
        {
            var s = TwoPages();
            using (var f = s.PForm)
            {
                string saved = s.Serialize();
                string layout = Layout(s);
                // A malformed document returns 0 and leaves the current layout in place.
                Assert.Equal(0, s.AntiSerialize("<Scope><Page>"));
                Assert.Equal(layout, Layout(s));
                // The built-in defaults give one display on Display Page 1, with no channels and 2
                // seconds.
                Assert.Equal(1, s.AntiSerialize(s.defaultsettings));
                Assert.Equal("Analog Scope 1:Display Page 1::2", Layout(s));
                Assert.Equal(1, s.AntiSerialize(saved));
                Assert.Equal(layout, Layout(s));
                // The literal pins what the two-page setup holds, so the restored comparison above
                // is not trivially equal.
                Assert.Equal("Analog Scope 1:Display Page 1:Sine,Ramp:2 | Analog Strip Chart 2:Display Page 2:Ramp:7", layout);
            }
        }

        [Fact]
        public void SettingsWithATypeTheRightsDoNotShowOrABadValueAreRefusedAndChangeNothing()
        {
            // A second host with wider rights produces settings that contain an FFT display, which
            // the default-rights scope below must refuse.
            var paid = ScopeHost.Create(Rights(optmsk: 15));
            string fft;
            using (paid.PForm)
            {
                paid.PForm.AddGraphDisplay("", Scope.YAxisModes.AnalogFFT, Scope.ScopeModes.BlockUpdate);
                fft = paid.Serialize();
            }
            var s = TwoPages();
            using (var f = s.PForm)
            {
                string saved = s.Serialize(), layout = Layout(s);
                Assert.Equal(0, s.AntiSerialize(fft));
                // A non-numeric Minimum and a document without its Axes elements are also refused.
                Assert.Equal(0, s.AntiSerialize(saved.Replace("Minimum=\"", "Minimum=\"abc")));
                Assert.Equal(0, s.AntiSerialize(System.Text.RegularExpressions.Regex.Replace(saved, "<Axes>.*?</Axes>", "")));
                // All three refusals leave the layout untouched, so nothing is half-applied.
                Assert.Equal(layout, Layout(s));
            }
        }

        [Fact]
        public void FileNewAsksThenRestoresTheDefaultsAndKeepsTheChannels()
        {
            var s = TwoPages();
            using (var f = s.PForm)
            {
                string layout = Layout(s);
                // Answering with the second button cancels, so nothing changes.
                New(f, false);
                Assert.Equal(layout, Layout(s));
                var live = f.ScanListTreeView.Nodes[0].Nodes[0].Nodes[0];
                // A channel node is selected before the reset to check that selection still works
                // on the rebuilt list.
                f.ScanListTreeView.SelectedNode = live.Nodes[2];
                New(f, true);
                Assert.Equal("Analog Scope 1:Display Page 1::2", Layout(s));
                // File > New resets the displays but keeps the four scan-list channels, the fourth
                // being Port A.
                Assert.Equal(4, s.Channels.Count);
                live = f.ScanListTreeView.Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal("Port A", live.Nodes[3].Text);
                // a channel clicked after the list was rebuilt
                f.ScanListTreeView.SelectedNode = live.Nodes[0];
                Assert.Equal(live.Nodes[0], f.ScanListTreeView.SelectedNode);
            }
        }

        [Fact]
        public void ManualTriggerAsksTheHostWhileEnabledAndRunning()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                int pressed = 0;
                s.TriggerPressed += (o, e) => pressed++;
                s.TriggerEnabled = true;
                // The manual trigger button stays disabled until the scope runs, even with
                // triggering enabled, and disabling triggering turns it off again.
                Assert.False(f.toolBarButton24.Enabled);
                s.StartScope();
                Assert.True(f.toolBarButton24.Enabled);
                Toolbar(f, f.toolBarButton24);
                Assert.Equal(1, pressed);
                s.TriggerEnabled = false;
                Assert.False(f.toolBarButton24.Enabled);
            }
        }

        [Fact]
        public void AFileTheHostCannotOpenIsReportedToTheHost()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                int code = 0;
                s.ErrorThrown += (o, e) => code = e.ErrorCode;
                // A missing file is reported through ErrorThrown with code -1, and the error box
                // names the file.
                s.OpenFile("/nonexistent/missing.DSC");
                Assert.Equal(-1, code);
                Assert.Contains("missing.DSC", f.ErrorBox.textBox1.Text);
                // The error box is disposed here, apart from the window's own using block.
                f.ErrorBox.Dispose();
            }
        }

        [Fact]
        public void AutoRearmAndRecordTogglesAgreeWithTheHost()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                int rearm = 0, record = 0;
                s.AutoRearmPressed += (o, e) => rearm++;
                s.RecordPressed += (o, e) => record++;
                Toolbar(f, f.ToolBarButton6);
                // One press sets the host property, the button, the trigger's setting and the
                // Module1 flag together.
                Assert.True(s.AutoRearm && f.ToolBarButton6.Pushed && s.Trigger.AutoRearm && Module1.AutoRearmAcquisition);
                s.AutoRearm = false;
                Assert.False(f.ToolBarButton6.Pushed);
                Toolbar(f, f.toolBarButton22);
                Assert.True(s.Record && f.toolBarButton22.Pushed && Module1.WriteDataToFile);
                s.Record = false;
                Assert.False(f.toolBarButton22.Pushed);
                // Both the toolbar press and the property set raise the event, so each counter
                // ends at 2.
                Assert.Equal(new[] { 2, 2 }, new[] { rearm, record });
            }
        }
    }
}
