/*
 * Exercises the scope host through its public calls: channel list changes, acquisition settings,
 * start and stop, and data. It checks what reaches the scan list tree, the display trees and the
 * plotted traces. Each test builds a host with ScopeHost.Create and disposes its window. Channels
 * are put on a display with Drop before StartScope, and data arrives through Feed. A scan count
 * above the rights is capped when the host is created, and the cap is reported once Start is
 * pressed.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VScope;
using Xunit;
using static Tests.ScopeHost;

namespace Tests
{
    // 006: the host's channel list, settings, start/stop handshake and data, drawn on the displays.
    public class ScopeDataTests
    {
        static string[] Names(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

        [Fact]
        public void ChannelListChangesReachTheScanListAndTheDisplays()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                ScopeHost.Drop(s, 0, 0, 1);
                var tree = s.Graphs.Item[0].Component.TreeView1.Nodes[0];
                // Drop(s, 0, 0, 1) put the first two scan list channels on display 0.
                Assert.Equal(new[] { "Sine", "Ramp" }, Names(tree.Nodes));
                // Sine goes, a channel is inserted before Ramp, and Ramp is renamed.
                var next = new[]
                {
                    ScopeHost.Channel("Cosine", "V", ChannelTypes.Analog, 5, 10),
                    ScopeHost.Channel("Ramp 2", "V", ChannelTypes.Analog, 1, 10),
                    ScopeHost.Channel("Counter", "Counts", ChannelTypes.Counter, 0, 65535),
                };
                // The call returns 1. The display drops channels that are gone, and Ramp stays as
                // Ramp 2 with its tag now 1, its index in the new list.
                Assert.Equal(1, s.ModifyChannelList(ref next));
                Assert.Equal(new[] { "Cosine", "Ramp 2", "Counter" }, Names(f.ScanListTreeView.Nodes[0].Nodes[0].Nodes[0].Nodes));
                Assert.Equal("Ramp 2", Assert.Single(tree.Nodes.Cast<TreeNode>()).Text);
                Assert.Equal("1", tree.Nodes[0].Tag.ToString());
                Assert.Equal(3, s.Channels.Count);
                // AddChannel appends, so Extra sits at cache index 3, after the three listed
                // channels.
                Assert.Equal(1, s.AddChannel(ScopeHost.Channel("Extra", "V", ChannelTypes.Analog, 9, 10)));
                Assert.Equal("Extra", s.Cache.Item[3].Name);
                // Clearing empties the scan list node, the display tree and both channel
                // collections together.
                Assert.Equal(1, s.RemoveAllChannels());
                Assert.Empty(f.ScanListTreeView.Nodes[0].Nodes);
                Assert.Empty(tree.Nodes);
                Assert.Equal(0, s.Channels.Count + s.Graphs.Item[0].Channels.Count);
            }
        }

        [Fact]
        public void AcquisitionSettingsSetTheTimeBaseAndTheCapture()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                // 2000 µs between updates is stored as 2.0, matching the Milliseconds label. The
                // 300 scans with 30 prescans split into 30 before the trigger and 270 after it.
                s.InitializeAcqSettings(new Scope.AcquisitionSettings { numScans = 300, Prescans = 30, uSecondsBetweenUpdates = 2000, TimeLabel = "Milliseconds", HWTrigIndex = 1, InSimMode = true, InAvgMode = true, AvgAmount = 4 });
                Assert.Equal(2.0, s.RawData.TimeBetweenUpdates, 9);
                Assert.Equal("Milliseconds", s.RawData.TimeLabel);
                Assert.Equal(new[] { 30, 270, 1 }, new[] { s.Trigger.PreScans, s.Trigger.PostScans, s.RawData.HWTrigSwitch });
                Assert.True(s.RawData.Sim && s.RawData.InAvgMode && s.RawData.AvgAmount == 4);
                ScopeHost.Drop(s, 0, 0);
                s.StartScope();
                ScopeHost.Feed(s, 300);
                var axis = s.Graphs.Item[0].Component.WaveformGraph1.XAxes[0];
                // At 2 ms a scan, 30 prescans start the axis at -60, and 300 scans span 600.
                Assert.Equal(-60, axis.Min, 6);
                Assert.Equal(600, axis.Span, 6);
            }
        }

        [Fact]
        public void StartAndStopButtonsAskTheHostWhichSwitchesTheScope()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                // The toolbar buttons only raise these events; the scope switches state because
                // the handlers call StartScope and StopScope.
                s.StartPressed += (o, e) => s.StartScope();
                s.StopPressed += (o, e) => s.StopScope();
                Toolbar(f, f.ToolBarButton4);
                Assert.True(s.Charting);
                Assert.Equal(new[] { false, true }, new[] { f.ToolBarButton4.Enabled, f.ToolBarButton5.Enabled });
                Assert.Equal("Running", f.StatusBarPanel1.Text);
                Toolbar(f, f.ToolBarButton5);
                Assert.False(s.Charting);
                Assert.Equal(new[] { true, false }, new[] { f.ToolBarButton4.Enabled, f.ToolBarButton5.Enabled });
                Assert.Equal("Idle", f.StatusBarPanel1.Text);
            }
        }

        [Fact]
        public void BlockDisplayShowsEachCompleteCaptureWithItsOwnStatistics()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                ScopeHost.Drop(s, 0, 0, 1);
                s.StartScope();
                var plot = s.Graphs.Item[0].Component.WaveformGraph1;
                // The capture is 200 scans, so after only 150 nothing is drawn yet and XMax stays
                // 0.
                ScopeHost.Feed(s, 150);
                Assert.Equal(0.0, plot.Channels[0].XMax);
                // Starting at scan 150, this call completes the capture. With 20 prescans at 1 ms,
                // x runs from -0.02 to 0.179.
                ScopeHost.Feed(s, 50, 150);
                Assert.Equal(0.179, plot.Channels[0].XMax, 6);
                Assert.Equal(-0.02, plot.XAxes[0].Min, 6);
                var sine = s.Graphs.Item[0].Channels.Item[0].Value;
                // A sine with a peak of 5 has an RMS of 5/√2, about 3.54.
                Assert.Equal(5 / Math.Sqrt(2), sine.RMS, 2);
                // The next capture arrives from another thread; its ramp mean is its own.
                var feeder = new Thread(() => ScopeHost.Feed(s, 200, 200));
                feeder.Start();
                // DoEvents keeps this UI thread handling messages while the feeder thread's data
                // reaches the display.
                while (feeder.IsAlive)
                    Application.DoEvents();
                // Ramp scans 200 to 399, at 0.001 V each, average 0.2995 and peak at 0.399, so the
                // statistics cover this capture only.
                Assert.Equal(0.2995, s.Graphs.Item[0].Channels.Item[1].Value.Avg, 4);
                Assert.Equal(0.399, plot.Channels[1].YMax, 4);
            }
        }

        [Fact]
        public void StripChartTakesEachPieceAsItComes()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                // This adds a strip chart display as display 1, and Drop(s, 1, 1) then puts Ramp
                // on it.
                f.ContextMenuScopeType.MenuItems[1].MenuItems[0].PerformClick();
                ScopeHost.Drop(s, 1, 1);
                s.StartScope();
                ScopeHost.Feed(s, 30);
                var ramp = s.Graphs.Item[1].Component.WaveformGraph1.Channels[0];
                // The 30 scans at 1 ms are drawn straight away, ending at x 0.029 with the ramp at
                // 0.029 V.
                Assert.Equal(0.029, ramp.XMax, 6);
                Assert.Equal(0.029, ramp.YMax, 4);
            }
        }

        [Fact]
        public void AskingForMoreScansThanTheRightsShowIsCappedAndStartSaysSo()
        {
            // Asking for 200 scans when the rights allow 100 sets tenkviolated and caps the pre-
            // and post-trigger scans at 100 in total.
            var s = ScopeHost.Create(ScopeHost.Rights(maxscans: 100), scans: 200);
            using (var f = s.PForm)
            {
                Assert.True(s.tenkviolated);
                Assert.Equal(100, s.Trigger.PreScans + s.Trigger.PostScans);
                Toolbar(f, f.ToolBarButton4);
                Assert.True(f.ErrorBox.Visible);
                Assert.Contains("trial mode", f.ErrorBox.textBox1.Text);
                // The flag clears once Start has shown the error box, so the warning appears only
                // once.
                Assert.False(s.tenkviolated);
                f.ErrorBox.Dispose();
            }
        }
    }
}
