/*
 * Tests of what the displays show and do: cursors and their status-bar readouts, zoom and scroll,
 * copy and print, limit highlighting and the display-type menu. Capture builds a scope, adds
 * displays through the Add Scope Display menu, drops scan-list channels on them and runs one
 * capture. Tests then press toolbar, menu and plot-toolbar items through the ScopeHost helpers and
 * read plot state and status panels. Reflection reads a non-public point count and calls
 * non-public handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using VScope;
using Xunit;
using static Tests.ScopeHost;

namespace Tests
{
    // 006: cursors and their readouts, zoom and scroll, print and copy, limits, and a display's type menu.
    public class ScopeViewTests
    {
        /// <summary>
        /// Binding flags for the non-public instance members the tests reach by reflection.
        /// </summary>
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Returns the status-bar panel texts in the order asked for.
        /// </summary>
        static string[] Status(Form1 f, params int[] panels) => panels.Select(i => f.StatusBar1.Panels[i].Text).ToArray();

        // A scope whose displays (added with the given Add Scope Display items: Scope > Analog item,
        // or -1 for Counts, -2 for Logic) hold the given scan-list channels, after one capture.
        static Scope2 Capture(Restrictions rights, int scans, int[] types, params int[][] channels)
        {
            var s = ScopeHost.Create(rights, scans, scans / 10);
            var f = s.PForm;
            foreach (int t in types)
            {
                Popup(f.ContextMenuScopeType);
                var scope = f.ContextMenuScopeType.MenuItems[0];
                (t < 0 ? scope.MenuItems[-t] : scope.MenuItems[0].MenuItems[t]).PerformClick();
            }
            // Entry d of channels goes to display d; an empty entry leaves that display without
            // channels.
            for (int d = 0; d < channels.Length; d++)
                if (channels[d].Length > 0)
                    ScopeHost.Drop(s, d, channels[d]);
            s.StartScope();
            ScopeHost.Feed(s, scans);
            return s;
        }

        /// <summary>
        /// Reads the non-public Count property, the number of points the trace holds.
        /// </summary>
        static int Points(PlotChannelBase trace) => (int)typeof(PlotChannelBase).GetProperty("Count", Own).GetValue(trace);

        [Fact]
        public void CursorsShowOnEveryDisplayAndAMovedCursorReadsOutItsChannel()
        {
            // The default display and one added analog display both get Sine and Ramp (channels 0
            // and 1).
            var s = Capture(null, 200, new[] { 0 }, new[] { 0, 1 }, new[] { 0, 1 });
            using (var f = s.PForm)
            {
                var plots = new[] { 0, 1 }.Select(i => s.Graphs.Item[i].Component.WaveformGraph1).ToArray();
                // Per plot, three digits: cursor 0, cursor 1 and the delta box (annotation 1),
                // each as 1 for shown or 0 for hidden.
                Func<string> shown = () => string.Concat(plots.Select(p => $"{p.DataCursors[0].Visible:d}{p.DataCursors[1].Visible:d}{p.Annotations[1].Visible:d} ")).Replace("True", "1").Replace("False", "0");
                Assert.Equal("000 000 ", shown());
                Toolbar(f, f.ToolBarButton9);
                Assert.Equal("111 111 ", shown());
                Popup(f.ContextMenu3);
                // With cursors on, the menu shows the cursors item checked, single cursor
                // unchecked, dual checked and delta checked.
                Assert.Equal(new[] { true, false, true, true }, new[] { f.MenuItem22, f.MenuItem23, f.MenuItem24, f.menuItem31 }.Select(m => m.Checked));
                f.MenuItem23.PerformClick();
                Assert.Equal("100 100 ", shown());
                Popup(f.ContextMenu3);
                // Delta cannot be chosen while only one cursor shows.
                Assert.False(f.menuItem31.Enabled);
                f.MenuItem24.PerformClick();
                f.menuItem31.PerformClick();
                // Dual is restored and delta turned off: both cursors show and the delta box is
                // hidden.
                Assert.Equal("110 110 ", shown());
                f.menuItem31.PerformClick();
                f.MenuItem22.PerformClick();
                // Delta is turned back on, then the cursors item hides everything; the next click
                // shows the cursors again.
                Assert.Equal("000 000 ", shown());
                f.MenuItem22.PerformClick();
                // The plot starts in cursor mode (the mouse drags cursors); Select leaves it and enters
                // it again, the cursors staying shown.
                var c = s.Graphs.Item[0].Component;
                // The first Select press leaves cursor mode and the second enters it again.
                Assert.Equal(new[] { false, true }, new[] { Click(c, "Select").Pushed, Click(c, "Select").Pushed });
                Assert.Equal("111 111 ", shown());
                // Picking Ramp in the graph's tree puts both cursors on it; moving cursor 1 reads it out.
                c.TreeView1.SelectedNode = c.TreeView1.Nodes[0].Nodes[1];
                Assert.Equal("Ramp", ((PlotDataCursorChannel)plots[0].DataCursors[1]).ChannelName);
                // The X axis runs from -0.02 s over 0.2 s, so position 0.75 is -0.02 + 0.15 = 0.13
                // s. Ramp there is 0.15 V, since it rises from 0 at -0.02 s.
                plots[0].DataCursors[1].Pointer1.Position = 0.75;
                var ramp = s.Graphs.Item[0].Channels.Item[1].Value;
                // Avg and RMS come from the channel's own figures and are formatted like the
                // panel, without a leading zero.
                Assert.Equal(new[] { "Ramp", "Time: .130000", "Value: .150000", "Avg: " + ramp.Avg.ToString(".000000"), "Min: .000000", "Max: .199000", "RMS: " + ramp.RMS.ToString(".000000") }, Status(f, 2, 3, 4, 5, 6, 7, 8));
                // The delta box: cursor 0 sits at 0.08 s (0.1 V), cursor 1 at 0.13 s (0.15 V).
                Assert.Equal("0.050000,0.050000", ((PlotAnnotationText)plots[0].Annotations[1]).Text);
                // With Delta off, and with a single cursor, a moved cursor reads the value at its own time.
                f.menuItem31.PerformClick();
                // Position 0.6 is 0.10 s, where Ramp is 0.12 V; position 0.65 below is 0.11 s and
                // 0.13 V.
                plots[0].DataCursors[1].Pointer1.Position = 0.6;
                Assert.Equal(new[] { "Time: .100000", "Value: .120000" }, Status(f, 3, 4));
                f.MenuItem23.PerformClick();
                plots[0].DataCursors[0].Pointer1.Position = 0.65;
                Assert.Equal(new[] { "Time: .110000", "Value: .130000" }, Status(f, 3, 4));
            }
        }

        [Fact]
        public void TransformAndLogicDisplaysReadOutTheirOwnFigures()
        {
            // Analog items 6 and 7 plus a Logic display: display 0 stays empty, displays 1 and 2
            // show channel 0, and display 3 shows channel 3.
            var s = Capture(ScopeHost.Rights(15), 200, new[] { 6, 7, -2 }, new int[0], new[] { 0 }, new[] { 0 }, new[] { 3 });
            using (var f = s.PForm)
            {
                Toolbar(f, f.ToolBarButton9);
                var expect = new[] { new[] { "Freq: ", "Max: ", "Min: ", "Peak: 10.000000", "Power: " }, new[] { "Freq: ", "AC: ", "DC: ", "Peak: 10.000000", "Power: " } };
                for (int d = 1; d <= 3; d++)
                {
                    var c = s.Graphs.Item[d].Component;
                    // A logic display's tree is one level deeper: the port, then its bits.
                    c.TreeView1.SelectedNode = d == 3 ? c.TreeView1.Nodes[0].Nodes[0].Nodes[0] : c.TreeView1.Nodes[0].Nodes[0];
                    c.WaveformGraph1.DataCursors[1].Pointer1.Position = 0.75;
                    if (d < 3)
                        Assert.All(expect[d - 1].Zip(Status(f, 3, 5, 6, 7, 8), (e, a) => a.StartsWith(e)), Assert.True);
                    else // port value at 0.13 s (scan 150) and bit 0 high half the time from 0.08 s on
                        Assert.Equal(new[] { "Bit 0", "Duty Cycle: 50.00%", "Port Value(Hex): 96" }, Status(f, 2, 5, 6));
                }
            }
        }

        [Fact]
        public void ZoomAndScrollRedrawTheCaptureAtTheNewResolution()
        {
            var s = Capture(null, 5000, new int[0], new[] { 0 });
            using (var f = s.PForm)
            {
                var c = s.Graphs.Item[0].Component;
                var x = c.WaveformGraph1.XAxes[0];
                var trace = c.WaveformGraph1.Channels[0];
                Assert.Equal(2000, Points(trace)); // 5000 scans in buckets of 5, two points each
                Click(c, "Zoom-In");
                Assert.Equal(2.5, x.Span, 9);
                Assert.Equal(5000, Points(trace)); // every scan
                Click(c, "Auto-Scale X-Axis");
                Assert.Equal(new[] { -0.5, 5.0 }, new[] { Math.Round(x.Min, 9), Math.Round(x.Span, 9) });
                Assert.Equal(2000, Points(trace));
                // The scroll bar to the far right, a zoom past the data's end, and back to the left.
                foreach (int at in new[] { 100, 0 })
                {
                    c.hScrollBar2.Value = at;
                    // Setting Value does not raise Scroll, so the non-public handler is called by
                    // hand with an end-of-scroll event.
                    typeof(GraphInterface).GetMethod("hScrollBar2_Scroll", Own).Invoke(c, new object[] { c.hScrollBar2, new ScrollEventArgs(ScrollEventType.EndScroll, at) });
                    // Scrolled fully right, the 2.5 s view starts at 4.5 s; scrolled left, at -0.5
                    // s.
                    Assert.Equal(at == 0 ? -0.5 : 4.5, x.Min, 9);
                    Click(c, "Zoom-In");
                }
                Click(c, "Auto-Scale Y-Axis");
                var y = c.WaveformGraph1.YAxes[0];
                // Autoscaling Y fits the sine's ±5 V swing.
                Assert.Equal(new[] { -5.0, 5.0 }, new[] { Math.Round(y.Min, 2), Math.Round(y.Max, 2) });
                // Zoom-Box takes the mouse from the cursors and gives it back.
                var box = Click(c, "Zoom-Box");
                Assert.True(box.Pushed);
                Assert.True(Click(c, "Select").Pushed);
                Assert.False(box.Pushed);
                // Zoom In on Cursor shows the cursors; Zoom-In then centres the view on cursor 0.
                Assert.False(f.CursorsOn);
                Click(c, "Zoom In on Cursor");
                Assert.True(f.CursorsOn);
                c.WaveformGraph1.DataCursors[0].Pointer1.Position = 0.25;
                // The expected values are taken before zooming: the centre at cursor 0's time,
                // half the old span, and the cursor ending mid-axis at 0.5.
                var expect = new[] { x.PercentToValue(0.25), x.Span / 2, 0.5 };
                Click(c, "Zoom-In");
                Assert.Equal(expect.Select(v => Math.Round(v, 9)), new[] { x.Min + x.Span / 2, x.Span, c.WaveformGraph1.DataCursors[0].Pointer1.Position }.Select(v => Math.Round(v, 9)));
            }
        }

        [Fact]
        public void CopyPrintAndPreviewWorkFromTheGraphAndTheWindowPrintsAPagePerDisplay()
        {
            var rights = ScopeHost.Rights();
            // Default rights leave clipboard copy off, which hides both copy buttons.
            Assert.False(rights.ClipboardCopy);
            var s = ScopeHost.Create(rights);
            using (var f = s.PForm)
                Assert.False(s.Graphs.Item[0].Component.toolBarButton9.Visible || s.Graphs.Item[0].Component.plotToolBarButton17.Visible);
            rights.ClipboardCopy = true;
            s = Capture(rights, 200, new[] { 0 }, new[] { 0, 1 }, new[] { 1 });
            using (var f = s.PForm)
            {
                var c = s.Graphs.Item[0].Component;
                Assert.True(c.toolBarButton9.Visible);
                Click(c, "Copy to Clipboard");
                var rows = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
                // One X and one Y column per channel; the first sample is at -0.02 s with both
                // channels at 0.
                Assert.Equal(new[] { "Sine(X)\tSine(Y)\tRamp(X)\tRamp(Y)", "-0.02\t0\t-0.02\t0" }, rows.Take(2));
                // Row 200 is the last of the 200 samples: Ramp at 0.199 V and the 10 Hz, 5 V sine
                // value written as a float.
                Assert.Equal("0.179\t" + (float)(5 * Math.Sin(2 * Math.PI * 10 * 0.199)) + "\t0.179\t0.199", rows[200]);
                c.toolBarButton9.DropDownMenu.MenuItems[1].PerformClick();
                var picture = (Bitmap)Clipboard.GetDataObject().GetData(typeof(Bitmap));
                // The second copy item puts a bitmap the size of the plot's client area on the
                // clipboard.
                Assert.Equal(c.WaveformGraph1.ClientSize, picture.Size);
                // No printer here: Preview says so, Print does nothing, and neither stops the program.
                Click(c, "Preview");
                Assert.Equal("You must have a Printer Set up First", Error(f));
                Click(c, "Print");
                Toolbar(f, f.ToolBarButton17);
                Assert.Null(Error(f));
                // The window's print handler, page by page: each display's picture fills a page.
                var handler = (PrintPageEventHandler)typeof(Form1).GetMethod("GetPrintPageEventHandler", Own).Invoke(f, null);
                var more = new bool[2];
                for (int page = 0; page < 2; page++)
                    using (var sheet = new Bitmap(85, 110))
                    using (var g = Graphics.FromImage(sheet))
                    {
                        g.Clear(Color.White);
                        // The sheet is 85 by 110 with 5-pixel margins on every side.
                        var e = new PrintPageEventArgs(g, new Rectangle(5, 5, 75, 100), new Rectangle(0, 0, 85, 110), new PageSettings());
                        handler(f, e);
                        more[page] = e.HasMorePages;
                        // Pixel (1, 1) lies outside the margins, yet it has the plot's background
                        // colour.
                        Assert.Equal(c.WaveformGraph1.BackColor.ToArgb(), sheet.GetPixel(1, 1).ToArgb());
                    }
                // Two displays give two pages, so only the first reports more pages.
                Assert.Equal(new[] { true, false }, more);
            }
        }

        [Fact]
        public void LimitsThickenTheTracesCrossingThemAndTheHostReadsThemPerDisplay()
        {
            // Display 0 is analog, display 1 is logic on Port A, and display 2 is analog; displays
            // 0 and 2 show Sine and Ramp.
            var s = Capture(null, 200, new[] { -2, 0 }, new[] { 0, 1 }, new[] { 3 }, new[] { 0, 1 });
            using (var f = s.PForm)
            {
                var limits = new[] { 0, 2 }.Select(i => s.Graphs.Item[i].Processing.Limits).ToArray();
                Assert.Equal(2, s.GraphsWithLimits);
                // The host's limit index counts only displays that have limits, from 1: 1 is
                // display 0 and 2 is display 2, while 0 and 3 give null.
                Assert.Equal(new[] { null, limits[0], limits[1], null }, new[] { 0, 1, 2, 3 }.Select(s.Limits));
                limits[0].UseUpper = true;
                limits[0].UpperLim = 4;
                limits[1].UseLower = true;
                limits[1].LowerLim = -4;
                limits[1].UpperLim = 0.1;
                // The capture is run again so the new limits apply to freshly drawn traces.
                s.StartScope();
                ScopeHost.Feed(s, 200);
                // Sine (-5..5 V) crosses both enabled limits; Ramp (0..0.2 V) crosses only a disabled one.
                Assert.Equal(new[] { 3, 1, 3, 1 }, new[] { 0, 2 }.SelectMany(i => new[] { 0, 1 }.Select(j => s.Graphs.Item[i].Component.WaveformGraph1.Channels[j].Trace.Thickness)));
                f.ContextMenu4.MenuItems[0].PerformClick();
                // After the first ContextMenu4 item runs, host index 1 returns display 2's limits.
                Assert.Same(limits[1], s.Limits(1));
            }
        }

        [Fact]
        public void ADisplaysTypeMenuSwitchesBetweenTheTypesItOffers()
        {
            // Display 1 is a Counts display showing channel 2; display 0 shows channel 0.
            var s = Capture(null, 200, new[] { -1 }, new[] { 0 }, new[] { 2 });
            using (var f = s.PForm)
            {
                Func<int, string> offered = d =>
                {
                    var menu = s.Graphs.Item[d].Component.TreeContextMenu;
                    Popup(menu);
                    return string.Join(",", menu.MenuItems[0].MenuItems.Cast<MenuItem>().Select(m => (m.Checked ? "*" : "") + m.Text));
                };
                var types = s.Graphs.Item[1].Component.TreeContextMenu.MenuItems[0].MenuItems;
                // A star marks the current type; a Counts display offers Counts and Counts
                // Frequency.
                Assert.Equal("*Counts,Counts Frequency", offered(1));
                types[1].PerformClick();
                // Switching to frequency also changes the Y label to Hz and the tree's channel
                // node to Counter.
                Assert.Equal(new object[] { Scope.YAxisModes.CountsFrequency, "Hz", "Counter" }, new object[] { s.Graphs.Item[1].Axes.Y.Mode, s.Graphs.Item[1].Axes.Y.Label, s.Graphs.Item[1].Component.TreeView1.Nodes[0].Nodes[0].Text });
                Assert.Equal("Counts,*Counts Frequency", offered(1));
                types[0].PerformClick();
                Assert.Equal(Scope.YAxisModes.Counts, s.Graphs.Item[1].Axes.Y.Mode);
                // An analog display offers only its own type, which keeps its channels.
                Assert.Equal("*Raw Time", offered(0));
                // Choosing the already-current type keeps the display's mode and its Sine channel.
                s.Graphs.Item[0].Component.TreeContextMenu.MenuItems[0].MenuItems[0].PerformClick();
                Assert.Equal(Scope.YAxisModes.Analog, s.Graphs.Item[0].Axes.Y.Mode);
                Assert.Equal("Sine", s.Graphs.Item[0].Component.TreeView1.Nodes[0].Nodes[0].Text);
            }
        }
    }
}
