using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Iocomp.Classes;
using VScope;
using Xunit;
using static Tests.ScopeHost;

namespace Tests
{
    // 006: strip chart and scrolling displays, pause and resume, logic and counts displays, with the
    // host's four channels at 1 kHz (captures of 200 scans, 20 before the trigger).
    public class ScopeChartTests
    {
        // Add Scope Display > menu > item, as display n.
        static GraphInterface Add(Scope2 s, int menu, int item, int n)
        {
            s.PForm.ContextMenuScopeType.MenuItems[menu].MenuItems[item].PerformClick();
            return s.Graphs.Item[n].Component;
        }

        // The items of a display's type menu, opened as a right click opens it.
        static MenuItem[] TypeMenu(GraphInterface c)
        {
            Popup(c.TreeContextMenu);
            return c.MenuItem29.MenuItems.Cast<MenuItem>().ToArray();
        }

        static double Y(PlotChannelBase ch, double x)
        {
            ch.GetYInterpolated(x, out double y);
            return y;
        }

        // The 8 bit traces at x against the bits of the port value v.
        static void Bits(GraphInterface c, double x, int v) =>
            Assert.Equal(Enumerable.Range(0, 8).Select(b => (double)(v >> b & 1)), Enumerable.Range(0, 8).Select(b => Y(c.WaveformGraph1.Channels[b], x)));

        [Fact]
        public void StripChartKeepsItsSecondsScrollsAndPausesAndResumes()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                var c = Add(s, 1, 0, 1);
                s.Graphs.Item[1].Processing.StripChart.historysize = 0.5;
                s.Graphs.Item[1].Processing.StripChart.displayseconds = 0.5;
                ScopeHost.Drop(s, 1, 1);
                s.StartScope();
                for (int i = 0; i < 1000; i += 50)
                    ScopeHost.Feed(s, 50, i);
                var ramp = c.WaveformGraph1.Channels[0];
                var x = c.WaveformGraph1.XAxes[0];
                // the trace keeps the last half second of the ramp; the X axis then shows that much
                Assert.Equal(new[] { 0.999, 0.5, 0.999 }, new[] { ramp.XMax, ramp.YMin, ramp.YMax }.Select(v => Math.Round(v, 4)));
                Click(c, "Auto-Scale X-Axis");
                Assert.Equal(new[] { 0.5, 0.499 }, new[] { x.Span, x.Min }.Select(v => Math.Round(v, 6)));
                ScopeHost.Feed(s, 100, 1000);
                Assert.Equal(0.599, x.Min, 6);
                Click(c, "Pause");
                ScopeHost.Feed(s, 100, 1100);
                Assert.Equal(1.099, ramp.XMax, 6);
                Click(c, "Resume");
                ScopeHost.Feed(s, 100, 1200);
                Assert.Equal(new[] { 1.299, 0.799 }, new[] { ramp.XMax, x.Min }.Select(v => Math.Round(v, 6)));
                // Stop and Start: the new run's time starts at 0, and so does the chart
                s.StopScope();
                s.StartScope();
                ScopeHost.Feed(s, 100);
                Assert.Equal(new[] { 0.099, 0 }, new[] { ramp.XMax, x.Min }.Select(v => Math.Round(v, 6)));
            }
        }

        [Fact]
        public void LogicDisplaysDrawEachBitLiveAndFromAFileAndTheCursorsReadThePort()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                var block = Add(s, 0, 2, 1);
                var strip = Add(s, 1, 2, 2);
                var file = Add(s, 0, 2, 3);
                ScopeHost.Drop(s, 1, 3);
                ScopeHost.Drop(s, 2, 3);
                Assert.Equal(Enumerable.Range(0, 8).Select(b => "Bit " + b), block.TreeView1.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(8, strip.WaveformGraph1.Channels.Count);
                // one capture: 100 scans at once, then one at a time (port = scan)
                s.StartScope();
                ScopeHost.Feed(s, 100);
                for (int i = 100; i < 200; i++)
                    ScopeHost.Feed(s, 1, i);
                Bits(strip, 0.0515, 50);
                Bits(strip, 0.1515, 150);
                Bits(block, 0.1305, 150);
                // cursors on; cursor 1 at scan 178, cursor 0 at scan 25 on bit 7: bit 7 is high
                // for 51 of the 153 scans between them
                f.MenuItem22.PerformClick();
                block.TreeView1.SelectedNode = block.TreeView1.Nodes[0].Nodes[0].Nodes[7];
                block.WaveformGraph1.DataCursors[1].Pointer1.Position = 0.8925;
                block.WaveformGraph1.DataCursors[0].Pointer1.Position = 0.1275;
                Assert.Equal(new[] { "Duty Cycle: 33.33%", "Port Value(Hex): 19" }, new[] { f.StatusBar1.Panels[5].Text, f.StatusBar1.Panels[6].Text });
                // file bits count from the trigger: 16 scans at 500/s before it, then 1000/s
                s.OpenFile(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../data/sample.DSC")));
                f.ScanListTreeView.SelectedNodes.Clear();
                f.ScanListTreeView.SelectedNodes.Add(f.ScanListTreeView.Nodes[0].Nodes[1].Nodes[0].Nodes[2]);
                f.contextMenu8.MenuItems[0].MenuItems[3].PerformClick();
                Bits(file, -0.03, 1);
                Bits(file, 0, 16);
                Bits(file, 0.047, 63);
                // a second digital channel is refused
                Assert.Equal(1, s.AddChannel(ScopeHost.Channel("Port B", "Bits", ChannelTypes.Digital, 1, 255)));
                ScopeHost.Drop(s, 1, 4);
                Assert.Equal("You may only view 1 digital channel on a single graph", f.ErrorBox.textBox1.Text);
                Assert.Single(block.TreeView1.Nodes[0].Nodes);
            }
            // a longer file on a logic display, scrolled within the scans it has loaded, is not read again
            string path = Path.Combine(Path.GetTempPath(), "logic.DSC");
            File.WriteAllLines(path, new[] { "channels 1", "scans 6000", "rate 1000", "pretrigger 0 1000", "channel digital 255 0 bits Port", "data" }
                .Concat(Enumerable.Range(0, 6000).Select(n => (n % 256).ToString())));
            s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                var c = Add(s, 0, 2, 1);
                s.OpenFile(path);
                f.ScanListTreeView.SelectedNodes.Add(f.ScanListTreeView.Nodes[0].Nodes[1].Nodes[0].Nodes[0]);
                f.contextMenu8.MenuItems[0].MenuItems[1].PerformClick();
                var x = c.WaveformGraph1.XAxes[0];
                x.Span = 1;
                x.Min = 2;
                double end = c.WaveformGraph1.Channels[0].XMax;
                x.Min = 2.5;
                Assert.Equal(end, c.WaveformGraph1.Channels[0].XMax);
                Bits(c, 2.501, 2501 % 256);
            }
        }

        [Fact]
        public void CountsDisplaysTakeCounterAndDigitalChannelsAndSwitchToFrequency()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                var scope = Add(s, 0, 1, 1);
                var overlay = Add(s, 2, 1, 2);
                var sweep = Add(s, 3, 1, 3);
                // every scrolling mode shows the strip chart's 2 s
                Assert.Equal(new[] { 2.0, 2.0 }, new[] { overlay.WaveformGraph1.XAxes[0].Span, sweep.WaveformGraph1.XAxes[0].Span });
                s.Graphs.Item[2].Processing.StripChart.historysize = s.Graphs.Item[3].Processing.StripChart.historysize = 0.1;
                ScopeHost.Drop(s, 1, 0);
                Assert.Equal("Only Counter and Digital Channels can be Added to a Counts Display", f.ErrorBox.textBox1.Text);
                ScopeHost.Drop(s, 1, 2);
                ScopeHost.Drop(s, 2, 3);
                ScopeHost.Drop(s, 3, 3);
                Assert.Equal(new[] { "Counter" }, scope.TreeView1.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                s.StartScope();
                ScopeHost.Feed(s, 150);
                // sweeps of 100 scans: block update clears the first at the retrace, overlay keeps
                // its end beyond the gap ahead of scan 149
                Assert.Equal(new[] { 100.0, 149 }, new[] { sweep.WaveformGraph1.Channels[0].YMin, sweep.WaveformGraph1.Channels[0].YMax });
                Assert.Equal(new[] { 51.0, 149 }, new[] { overlay.WaveformGraph1.Channels[0].YMin, overlay.WaveformGraph1.Channels[0].YMax });
                ScopeHost.Feed(s, 50, 150);
                Assert.Equal(199, scope.WaveformGraph1.Channels[0].YMax);
                // the type menu offers Counts Frequency and back, keeping the channel
                var menu = TypeMenu(scope);
                Assert.Equal(new[] { "Counts", "Counts Frequency" }, menu.Select(m => m.Text));
                Assert.True(menu[0].Checked);
                menu[1].PerformClick();
                Assert.Equal(new object[] { Scope.YAxisModes.CountsFrequency, "Hz" }, new object[] { s.Graphs.Item[1].Axes.Y.Mode, s.Graphs.Item[1].Axes.Y.Label });
                menu = TypeMenu(scope);
                Assert.Equal(new[] { false, true }, menu.Select(m => m.Checked));
                ScopeHost.Feed(s, 200, 200);
                Assert.Equal(399, scope.WaveformGraph1.Channels[0].YMax);
                menu[0].PerformClick();
                Assert.Equal(Scope.YAxisModes.Counts, s.Graphs.Item[1].Axes.Y.Mode);
            }
        }
    }
}
