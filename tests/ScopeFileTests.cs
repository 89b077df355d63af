/*
 * Opens recorded files through the host and through the window, puts their channels on displays,
 * and checks the trees, traces and error texts. Copy writes a temporary copy of the sample,
 * optionally cut short, so a file can be shorter or can change on disk while it is open. Each file
 * is listed under its own node after Acq in the scan list, and MoveTo sends one of its channels to
 * a display through the channel node's context menu. The Displays settings, loaded with
 * AntiSerialize, build an analog display and a transform display. The transform display steps
 * through a file by block, chosen with its scroll bar or text box.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Iocomp.Classes;
using VScope;
using Xunit;

namespace Tests
{
    // 006: recorded files (tests/data/sample.DSC: 64 scans at 1 kHz, 16 pretrigger scans; Sine, Ramp
    // -3.2 V + 0.1 V a scan, Port A) opened, drawn, stepped through in blocks, refreshed and closed.
    public class ScopeFileTests
    {
        /// <summary>
        /// The test binary's folder, three levels up, leads to tests/data.
        /// </summary>
        static readonly string Sample = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../data/sample.DSC"));

        // An analog display and a transform display, both in blocks of 16 scans, as a host's settings.
        const string Displays = "<Scope><Preferences/><Page>"
            + "<Display Type='Analog' Mode='BlockUpdate'><Axes/><Processing blocksize='16'/></Display>"
            + "<Display Type='AnalogFFT' Mode='BlockUpdate'><Axes/><Processing blocksize='16'/></Display></Page></Scope>";

        // A copy of the sample under a temporary name; cut to its first scans when scans > 0, its
        // channels then named "<name> <scans>".
        static string Copy(string name, int scans = 0)
        {
            string path = Path.Combine(Path.GetTempPath(), "vscope-" + name);
            var lines = File.ReadAllLines(Sample).ToList();
            if (scans > 0)
            {
                // The scans header is rewritten to the new count so that it agrees with the data
                // that is kept.
                lines = lines.Select(l => l.StartsWith("channel ") ? l + " " + scans : l.StartsWith("scans") ? "scans " + scans : l).ToList();
                // This is the index just past the last kept data line. With 40 scans, everything
                // up to the "data" line plus 40 lines stays.
                int data = lines.IndexOf("data") + 1 + scans;
                lines.RemoveRange(data, lines.Count - data);
            }
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Node 0 under the root is Acq, so file i sits at i + 1; its first child is the device
        /// node that holds the channels.
        /// </summary>
        static TreeNode Device(Form1 f, int file) => f.ScanListTreeView.Nodes[0].Nodes[file + 1].Nodes[0];

        static void Select(Form1 f, TreeNode node)
        {
            // Clearing first means the context menu actions that follow act on this node alone.
            f.ScanListTreeView.SelectedNodes.Clear();
            f.ScanListTreeView.SelectedNodes.Add(node);
        }

        // The channel node's Move To item for a display.
        static void MoveTo(Form1 f, TreeNode node, int display)
        {
            Select(f, node);
            // The Move To items end in the display's number counted from 1, so display 0 is the
            // item ending in " 1".
            f.contextMenu8.MenuItems[0].MenuItems.Cast<MenuItem>().First(m => m.Text.EndsWith(" " + (display + 1))).PerformClick();
        }

        static PlotChannelBase Trace(Scope2 s, int display, int trace) => s.Graphs.Item[display].Component.WaveformGraph1.Channels[trace];

        static double At(PlotChannelBase trace, double x)
        {
            // The test fails if the trace has no value at x.
            Assert.True(trace.GetYInterpolated(x, out double y));
            return y;
        }

        static T Control<T>(Scope2 s, int display, string name) where T : Control => (T)s.Graphs.Item[display].Component.Controls.Find(name, true)[0];

        [Fact]
        public void OpenFileScanListDropAndHostListEachFileUnderItsOwnNodeAndReportAMissingOne()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                f.Show();
                // This makes one copy per file extension that is read, plus a path that does not
                // exist.
                string a = Copy("a.DSC"), b = Copy("b.DC2"), c = Copy("c.io$"), missing = Path.Combine(Path.GetTempPath(), "vscope-none.DSC");
                // File > Open File... once its dialog returns (menuItem46_Click), Sine on the display
                ScopeHost.Drop(s, 0, 0);
                var g = s.Graphs.Item[0].Component;
                g.TreeView1.SelectedNode = g.TreeView1.Nodes[0].Nodes[0];
                // AddFile and ResetTreeView do what Open File does once its dialog returns. The
                // rebuild runs with a display node selected.
                s.AddFile(a, "a.DSC");
                s.Graphs.Item[0].Component.ResetTreeView();
                // This raises the scan list's DragDrop with two paths: b opens, and the missing
                // one is reported by file name.
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.ScanListTreeView,
                    new object[] { new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { b, missing }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
                Assert.Equal("vscope-none.DSC: dfaError_File_Not_Found", f.ErrorBox.textBox1.Text);
                Assert.Equal(1, s.OpenFile(c));
                ScopeHost.Pump();

                var files = new[] { a, b, c };
                // The files appear in opening order after Acq, each listed by its full path.
                Assert.Equal(new[] { "Acq" }.Concat(files), f.ScanListTreeView.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(files[i], Device(f, i).Text);
                    Assert.Equal(new[] { "Sine", "Ramp", "Port A" }, Device(f, i).Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // Each channel node's tag is its index within its file.
                    Assert.Equal(new[] { "0", "1", "2" }, Device(f, i).Nodes.Cast<TreeNode>().Select(n => n.Tag));
                }
                // FileChannels holds all nine channels in opening order, each with its file's path
                // as device name.
                Assert.Equal(files.SelectMany(p => new[] { p + " Sine", p + " Ramp", p + " Port A" }),
                    s.FileChannels.Item.Take(s.FileChannels.Count).Select(ch => ch.DeviceName + " " + ch.Name));
                // the rebuilt graph tree is still the one the display's type menu renames
                g.TreeContextMenu.MenuItems[0].MenuItems[0].MenuItems[0].PerformClick();
                Assert.Equal("Analog Scope 1 (Analog)", g.TreeView1.Nodes[0].Text);
                // closed while acquiring: the display keeps the trace it may not drop now
                MoveTo(f, Device(f, 2).Nodes[1], 0);
                s.StartScope();
                Select(f, Device(f, 2));
                // menuItem47 closes the selected file during acquisition. Its channels and node
                // go, but display 0 keeps the Ramp trace from c next to Sine.
                f.menuItem47.PerformClick();
                Assert.Equal(6, s.FileChannels.Count);
                Assert.Equal(3, f.ScanListTreeView.Nodes[0].Nodes.Count);
                Assert.Equal("Sine Ramp", string.Join(" ", g.TreeView1.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)));
            }
        }

        [Fact]
        public void HostChannelChangesLeaveTheFileTracesOfADisplay()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                s.OpenFile(Sample);
                ScopeHost.Drop(s, 0, 0);
                MoveTo(f, Device(f, 0).Nodes[1], 0);
                // a channel inserted first, and the live Ramp switched off
                var list = new[] { ScopeHost.Channel("Extra", "V", ChannelTypes.Analog, 9, 10), ScopeHost.Channel("Sine", "V", ChannelTypes.Analog, 0, 10),
                    ScopeHost.Channel("Ramp", "V", ChannelTypes.Analog, 1, 10), ScopeHost.Channel("Counter", "Counts", ChannelTypes.Counter, 0, 65535) };
                // Setting Status to false switches the live Ramp off.
                list[2].Status = false;
                Assert.Equal(1, s.ModifyChannelList(ref list));
                var g = s.Graphs.Item[0].Component;
                // The live Sine's tag moves to 1 because Extra is inserted before it. The file
                // Ramp keeps tag 1, its index within its file.
                Assert.Equal(new[] { "Sine 1", "Ramp 1" }, g.TreeView1.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text + " " + n.Tag));
                Assert.Equal(2, g.WaveformGraph1.Channels.Count);
            }
        }

        [Fact]
        public void FileChannelsDrawOnBlockDisplaysOnlyAndShowAtMostMaxScans()
        {
            // The test runs once with ample rights and once with a 40-scan limit.
            foreach (int max in new[] { 10000, 40 })
            {
                var s = ScopeHost.Create(ScopeHost.Rights(maxscans: max));
                using (var f = s.PForm)
                {
                    f.Show();
                    // This second display is a scrolling display, so it refuses file channels.
                    f.AddGraphDisplay("", Scope.YAxisModes.Analog, Scope.ScopeModes.ScrollingUpdate);
                    s.OpenFile(Sample);
                    MoveTo(f, Device(f, 0).Nodes[1], 0);
                    MoveTo(f, Device(f, 0).Nodes[1], 1);
                    Assert.Equal("You cannot add File Channels to real time data graphs", f.ErrorBox.textBox1.Text);
                    Assert.Empty(s.Graphs.Item[1].Component.TreeView1.Nodes[0].Nodes);
                    // InitScope again redraws the file traces under the new rights.
                    s.InitScope("Test Scope", ScopeHost.Rights(maxscans: max));
                    var ramp = Trace(s, 0, 0);
                    // Scan k plots at (k - 16) ms with -3.2 + 0.1k V. Scan 0 is at -0.016 s with
                    // -3.2 V; scan 63 gives 3.1 V at 0.047; with 40 scans the last is scan 39, at
                    // 0.7 V and 0.023.
                    Assert.Equal(-3.2, At(ramp, -0.016), 4);
                    Assert.Equal(max == 40 ? 0.7 : 3.1, ramp.YMax, 4);
                    Assert.Equal(max == 40 ? 0.023 : 0.047, ramp.XMax, 4);
                }
            }
        }

        [Fact]
        public void NoScanAtOrPastTheScanLimitIsReadFromAFile()
        {
            // 10,240 scans: 0 V for the 10,000 scans of the rights, 9 V after them
            string path = Path.Combine(Path.GetTempPath(), "vscope-step.DSC");
            File.WriteAllLines(path, new[] { "channels 1", "scans 10240", "rate 1000", "pretrigger 0 1000", "channel analog 10 -10 V Step", "data" }
                .Concat(Enumerable.Range(0, 10240).Select(i => i < 10000 ? "0" : "9")));
            var s = ScopeHost.Create(ScopeHost.Rights(optmsk: 8));
            using (var f = s.PForm)
            {
                f.Show();
                // With the block sizes removed, both displays use their default block size.
                s.AntiSerialize(Displays.Replace(" blocksize='16'", ""));
                s.OpenFile(path);
                MoveTo(f, Device(f, 0).Nodes[0], 0);
                MoveTo(f, Device(f, 0).Nodes[0], 1);
                // The analog trace stays at 0 V, because the 9 V scans lie past the limit and are
                // never read.
                Assert.Equal(0, Trace(s, 0, 0).YMax);
                // block 10 of 1024 scans: bin 0 is the sum of its scans
                Control<HScrollBar>(s, 1, "hScrollBar1").Value = 10;
                // Blocks count from 1, so block 10 is scans 9216 to 10239. Reading its 240 scans
                // at 9 V would make bin 0 equal 2160, but it stays 0.
                Assert.Equal(0, At(Trace(s, 1, 0), 0), 3);
            }
        }

        [Fact]
        public void TransformDisplayStepsThroughBlocksAndAShorterFileKeepsItsLastBlock()
        {
            var s = ScopeHost.Create(ScopeHost.Rights(optmsk: 8));
            using (var f = s.PForm)
            {
                f.Show();
                s.AntiSerialize(Displays);
                s.OpenFile(Sample);
                s.OpenFile(Copy("short.DSC", 40));
                MoveTo(f, Device(f, 0).Nodes[1], 1);
                MoveTo(f, Device(f, 1).Nodes[1], 1);
                // 64 scans in blocks of 16 give 4 blocks.
                Assert.Equal("of 4 blocks", Control<Label>(s, 1, "label1").Text);
                // bin 0 of a ramp's transform is the sum of its block
                Control<HScrollBar>(s, 1, "hScrollBar1").Value = 2;
                // Block 2 is scans 16 to 31: 16 × -3.2 + 0.1 × 376 = -13.6. The short file has the
                // same scans there.
                Assert.Equal(-13.6, At(Trace(s, 1, 0), 0), 3);
                Assert.Equal(-13.6, At(Trace(s, 1, 1), 0), 3);
                Control<TextBox>(s, 1, "textBox1").Text = "4";
                // Block 4 is scans 48 to 63, summing 37.6. The 40-scan file has only scans 32 to
                // 39 in it: 8 × -3.2 + 0.1 × 284 = 2.8.
                Assert.Equal(37.6, At(Trace(s, 1, 0), 0), 3);
                Assert.Equal(2.8, At(Trace(s, 1, 1), 0), 3);
                // a live channel's capture redraws the display with its options: the short file
                // keeps its last block
                ScopeHost.Drop(s, 1, 0);
                // The live Sine becomes trace 0 of the transform display, so the two file traces
                // move to 1 and 2 and stay on block 4.
                ScopeHost.Feed(s, 200);
                Assert.Equal(37.6, At(Trace(s, 1, 1), 0), 3);
                Assert.Equal(2.8, At(Trace(s, 1, 2), 0), 3);
            }
        }

        [Fact]
        public void AFileChangedOnDiskAsksForRefreshAndRefreshAndCloseReachEveryDisplay()
        {
            var s = ScopeHost.Create(ScopeHost.Rights(optmsk: 8));
            using (var f = s.PForm)
            {
                f.Show();
                s.AntiSerialize(Displays);
                string path = Copy("changed.DSC");
                s.OpenFile(path);
                MoveTo(f, Device(f, 0).Nodes[1], 0);
                MoveTo(f, Device(f, 0).Nodes[1], 1);
                // The open file is rewritten on disk with 40 scans, and the next block change
                // notices this.
                Copy("changed.DSC", 40);
                Control<HScrollBar>(s, 1, "hScrollBar1").Value = 2;
                Assert.Equal(path + " needs to be refreshed or reopened", f.ErrorBox.textBox1.Text);

                Select(f, Device(f, 0));
                // contextMenu9 item 0 refreshes the selected file, so the analog display now ends
                // at scan 39, 0.7 V.
                f.contextMenu9.MenuItems[0].PerformClick();
                Assert.Equal(0.7, Trace(s, 0, 0).YMax, 4);
                File.Delete(path);
                // Refreshing a deleted file reports it by path, and the file stays listed until it
                // is closed.
                f.contextMenu9.MenuItems[0].PerformClick();
                Assert.Equal(path + ": dfaError_File_Not_Found", f.ErrorBox.textBox1.Text);
                s.InitScope("Test Scope", ScopeHost.Rights(optmsk: 8));
                // InitScope redraws the displays and reports again that the file needs refreshing.
                Assert.Equal(path + " needs to be refreshed or reopened", f.ErrorBox.textBox1.Text);
                // Item 1 closes the file, which removes its node, its channels and its traces from
                // both displays.
                f.contextMenu9.MenuItems[1].PerformClick();
                Assert.Equal(1, f.ScanListTreeView.Nodes[0].Nodes.Count);
                Assert.Equal(0, s.FileChannels.Count);
                foreach (int d in new[] { 0, 1 })
                {
                    Assert.Empty(s.Graphs.Item[d].Component.TreeView1.Nodes[0].Nodes);
                    Assert.Equal(0, s.Graphs.Item[d].Component.WaveformGraph1.Channels.Count);
                }
            }
        }
    }
}
