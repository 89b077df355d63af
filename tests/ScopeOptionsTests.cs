/*
 * Tests for the options dialog. Each test builds a scope through ScopeHost, opens the dialog with
 * Open, changes its controls and then calls Close. Close is where the settings are written, so
 * every assertion reads the plots, trees, graphs or serialized settings after it. Open must run
 * before any control is touched, because it hands the dialog the main window's live channels,
 * trigger, raw data, graphs and display preference. Edit narrows this to one added display in slot
 * 1 and returns that graph, so each page test only asserts on its Processing fields.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Iocomp.Types;
using VScope;
using Xunit;
using static Tests.ScopeHost;
using NI = NationalInstruments.Analysis;

namespace Tests
{
    // 006: the options dialog (Edit > Display): its preferences tab and each display's tab with the
    // option pages of its type; closing it writes the settings and redraws the displays.
    public class ScopeOptionsTests
    {
        // Opens the dialog as ChangeOptions does, but modeless; Close() then runs its Closing.
        static Form2 Open(Form1 f, int tab = 0)
        {
            // The dialog is the main window's own instance, and the five assignments give it the
            // same objects the window uses, so what Close writes lands on the running scope
            // itself.
            Form2 o = f.FormOptions;
            o.Channels = f.Channels;
            o.Trigger = f.Trigger;
            o.RawData = f.RawData;
            o.Graphs = f.Graphs;
            o.DisplayPreference = f.DisplayPreference;
            // Index 0 is the preferences tab; callers pass 2 to start on the tab of the display in
            // slot 1.
            o.TabControl1.SelectedIndex = tab;
            o.Show();
            return o;
        }

        // A display of the given kind in slot 1, its tab edited in the dialog and the dialog closed.
        static Scope.Graph Edit(Scope.YAxisModes type, Scope.ScopeModes mode, Action<ScopePageDisplay> edit, Action<Scope2> before = null)
        {
            // Rights(15) is the set the other tests use to add the analysis display kinds, so any
            // type passed in can be created.
            var s = ScopeHost.Create(ScopeHost.Rights(15));
            using (var f = s.PForm)
            {
                // The new display takes slot 1, after the display every scope starts with, which
                // is why edit gets ScopeDisplays[1] and the result is Graphs.Item[1].
                f.AddGraphDisplay("", type, mode);
                // The hook runs after the display exists but before the dialog opens, so channels
                // dropped here are on the graph when its tab is built.
                before?.Invoke(s);
                Form2 o = Open(f, 2);
                edit(o.ScopeDisplays[1]);
                o.Close();
                // The form is disposed as the using block ends, so callers only read values Close
                // has already written to the graph's objects.
                return s.Graphs.Item[1];
            }
        }

        /// <summary>
        /// The titles of a display tab's inner pages, in order; the second test joins them with
        /// spaces to name each display's set of pages.
        /// </summary>
        static string[] Pages(ScopePageDisplay d) => d.TabControl2.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();

        [Fact]
        public void PreferencesTabReachesEveryDisplay()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                // The toolbar press adds the second display that the second drop fills.
                Toolbar(f, f.ToolBarButton19);
                // Display 0 gets scan-list channels 0 and 1, display 1 only channel 1, so each
                // display's first trace is a different channel.
                ScopeHost.Drop(s, 0, 0, 1);
                ScopeHost.Drop(s, 1, 1);
                // A running capture with 200 fed scans gives the plots traces to restyle before
                // the dialog opens.
                s.StartScope();
                ScopeHost.Feed(s, 200);
                Form2 o = Open(f);
                // The defaults are checked first so the changes below are seen to come from the
                // dialog.
                Assert.Equal(Color.Lime, o.TraceColor.BackColor);
                Assert.Equal("Dual Cursor", o.cmbCursorMode.Text);
                // The colour is set while trace 0 is still the one chosen in cmbTrace; the style
                // is set after switching to trace 1. That order is why channel 0 ends Red and
                // channel 1 ends Dot.
                o.TraceColor.BackColor = Color.Red;
                o.cmbTrace.SelectedIndex = 1;
                o.cmbTraceStyle.SelectedIndex = (int)PlotPenStyle.Dot;
                o.BackgroundColor.BackColor = Color.Navy;
                o.GridLineColor.BackColor = Color.Gray;
                o.CursorColor.BackColor = Color.White;
                // The gridline combos use Scope.GridlineStyles indexes, which arrive on the plot
                // as PlotPenStyle values: Dashes as Dash on the Y major lines, DashDot on the X
                // minor lines.
                o.cmbMajorStyle.SelectedIndex = (int)Scope.GridlineStyles.Dashes;
                o.cmbMinorStyle.SelectedIndex = (int)Scope.GridlineStyles.DashDot;
                o.chkMinor.Checked = false;
                // Single cursor mode is expected to leave DataCursors[1] hidden while cursor 0
                // shows.
                o.cmbCursorMode.SelectedIndex = (int)Scope.CursorModes.SingleCursor;
                o.chkCursorTrace.Checked = false;
                o.chkShowCursors.Checked = true;
                o.Close();
                var p = f.DisplayPreference;
                // Trace colour 0 reaches both the stored preference and the first trace of display
                // 1, which holds a different channel than display 0.
                Assert.Equal(new[] { Color.Red, Color.Red }, new[] { p.TraceColors[0], s.Graphs.Item[1].Component.WaveformGraph1.Channels[0].Color });
                // the colour key beside the channel in the display's tree
                var tree = s.Graphs.Item[0].Component.TreeView1;
                // The tree's key bitmap is sampled at (8, 8) and must carry the new trace colour.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)tree.ImageList.Images[tree.Nodes[0].Nodes[0].ImageIndex]).GetPixel(8, 8).ToArgb());
                Assert.Equal(Scope.CursorModes.SingleCursor, p.CursorMode);
                Assert.True(p.ShowCursors && f.CursorsOn);
                var plot = s.Graphs.Item[0].Component.WaveformGraph1;
                Assert.Equal(Color.Red, plot.Channels[0].Color);
                Assert.Equal(PlotPenStyle.Dot, ((Iocomp.Classes.PlotChannelTrace)plot.Channels[1]).Trace.Style);
                Assert.Equal(Color.Navy, plot.BackColor);
                Assert.Equal(Color.Gray, plot.YAxes[0].GridLines.Color);
                Assert.Equal(PlotPenStyle.Dash, plot.YAxes[0].GridLines.Major.Style);
                Assert.Equal(PlotPenStyle.DashDot, plot.XAxes[0].GridLines.Minor.Style);
                Assert.False(plot.XAxes[0].GridLines.Minor.Visible);
                Assert.Equal(Color.White, plot.DataCursors[0].Color);
                Assert.True(plot.DataCursors[0].Visible);
                Assert.False(plot.DataCursors[1].Visible);
            }
        }

        [Fact]
        public void EachDisplayTabShowsThePagesOfItsTypeAndKeepsItsSettings()
        {
            // The displays argument raises the display allowance, so the default display plus
            // eight added ones all fit.
            var s = ScopeHost.Create(ScopeHost.Rights(15, displays: 20));
            using (var f = s.PForm)
            {
                // The seven analysis kinds go in slots 1 to 7, in the same order as the expected
                // page titles below.
                foreach (Scope.YAxisModes type in new[] { Scope.YAxisModes.AnalogAveraged, Scope.YAxisModes.AnalogDecimate, Scope.YAxisModes.AnalogRMS, Scope.YAxisModes.AnalogWindowedTime, Scope.YAxisModes.AnalogFilter, Scope.YAxisModes.AnalogFFT, Scope.YAxisModes.AnalogSpectrum })
                    f.AddGraphDisplay("", type, Scope.ScopeModes.BlockUpdate);
                // A scrolling logic display is the one whose tab carries the Strip Chart page.
                f.AddGraphDisplay("", Scope.YAxisModes.Logic, Scope.ScopeModes.ScrollingUpdate);
                // The first display was made before the window kept scale divisions; closing sets them.
                s.Graphs.Item[0].Component.ChangeRangeY(-10, 10);
                // The settings are taken before opening, so the last assert proves that opening
                // and closing without edits writes back the same values.
                string settings = s.Serialize();
                Form2 o = Open(f);
                // Display 0 is plain analog and has no extra pages; each later entry is the page
                // list of one added display.
                var expected = new[] { "", "Average", "Decimate", "RMS", "General Window", "General Filter", "General Frequency Transform Window", "General Window Spectral Analysis", "Strip Chart" };
                Assert.Equal(expected, o.ScopeDisplays.Take(9).Select(d => string.Join(" ", Pages(d))));
                // The defaults each page shows: average count 10, block size 1024, a Butterworth
                // low-pass filter, a 1024-point Fast Fourier Transform, Auto Spectrum, and 2
                // strip-chart seconds.
                Assert.Equal(new[] { "10", "1024", "Butterworth", "Low Pass", "Fast Fourier Transform", "1024", "Auto Spectrum", "2" },
                    new[] { o.ScopeDisplays[1].txtAverage1.Text, o.ScopeDisplays[4].textBox3.Text, o.ScopeDisplays[5].cmbFilterMethod1.Text, o.ScopeDisplays[5].cmbFilterType1.Text,
                        o.ScopeDisplays[6].ComboBox2.Text, o.ScopeDisplays[6].cmbFFTSize1.Text, o.ScopeDisplays[7].SpecCombo.Text, o.ScopeDisplays[8].textBox1.Text });
                // Autoscale starts on for the analog display and off for the logic strip chart.
                Assert.True(o.ScopeDisplays[0].chkAutoScale1.Checked && !o.ScopeDisplays[8].chkAutoScale1.Checked);
                // The spectrum's window list is the scaled one less Low Sidelobe and Rectangular.
                o.ScopeDisplays[7].Scaledcheck.Checked = true;
                Assert.Equal(8, o.ScopeDisplays[7].WindowFunc.Items.Count);
                // The box is unchecked again so the spectrum's window setting is back as it was
                // when the dialog closes.
                o.ScopeDisplays[7].Scaledcheck.Checked = false;
                o.Close();
                Assert.Equal(settings, s.Serialize());
            }
        }

        [Fact]
        public void ScaleTitleAndLimitsReachTheirOwnDisplay()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                Toolbar(f, f.ToolBarButton19);
                ScopeHost.Drop(s, 1, 1);
                Form2 o = Open(f, 2);
                ScopePageDisplay d = o.ScopeDisplays[1];
                // The title box is filled from the display's name.
                Assert.Equal("Analog Scope 2", d.TitleTxt.Text);
                d.chkAutoScale1.Checked = false;
                // -0.5 to 0.25 is a valid range, so it replaces autoscale on display 1.
                d.txtYMin1.Text = "-0.5";
                d.txtYMax1.Text = "0.25";
                d.TitleTxt.Text = "Ramp";
                d.ShowTitle.Checked = true;
                d.TitleColor.BackColor = Color.Red;
                d.UpLimValtxt.Text = "0.1";
                d.LimitHighChk.Checked = true;
                // A range the scale refuses (minimum not below maximum) leaves display 1 as it was.
                o.ScopeDisplays[0].chkAutoScale1.Checked = false;
                o.ScopeDisplays[0].txtYMin1.Text = "5";
                o.ScopeDisplays[0].txtYMax1.Text = "5";
                o.Close();
                var g = s.Graphs.Item[1];
                var plot = g.Component.WaveformGraph1;
                // The plot stores a minimum and a span, so the span is 0.25 - (-0.5) = 0.75.
                Assert.Equal(new[] { -0.5, 0.25, -0.5, 0.75 }, new[] { g.Axes.Y.Minimum, g.Axes.Y.Maximum, plot.YAxes[0].Min, plot.YAxes[0].Span });
                Assert.False(g.Axes.Y.AutoScale);
                // Showing the title makes label 0 visible with the typed text, and the title
                // colour becomes the plot's fore colour.
                Assert.True(plot.Labels[0].Visible && plot.Labels[0].Text == "Ramp" && plot.ForeColor == Color.Red);
                Assert.True(g.Processing.Limits.UseUpper && !g.Processing.Limits.UseLower);
                Assert.Equal(0.1, g.Processing.Limits.UpperLim);
                Assert.Equal(new[] { -10.0, 10.0 }, new[] { s.Graphs.Item[0].Axes.Y.Minimum, s.Graphs.Item[0].Axes.Y.Maximum });
                // Changing the title text leaves the display's name as it was.
                Assert.Equal("Analog Scope 2", g.Name);
                // The ramp passes the upper limit, so its trace is drawn thick.
                s.StartScope();
                ScopeHost.Feed(s, 200);
                // A limit crossing shows as trace thickness 3, against 1 for a trace that stays
                // inside.
                Assert.Equal(3, ((Iocomp.Classes.PlotChannelTrace)plot.Channels[0]).Trace.Thickness);
                // Max minus Span is the minimum. The fixed -0.5 holds after running, to three
                // places, because autoscale is off.
                Assert.Equal(-0.5, plot.YAxes[0].Max - plot.YAxes[0].Span, 3);
            }
        }

        [Fact]
        public void AverageDecimateAndRmsPagesSetTheirCounts()
        {
            var g = Edit(Scope.YAxisModes.AnalogAveraged, Scope.ScopeModes.BlockUpdate, d =>
            {
                // Checking UseDaqAvg is expected to set HostAvg on the averaging settings.
                d.txtAverage1.Text = "4";
                d.UseDaqAvg.Checked = true;
                d.txtDecimate1.Text = "5";
                // An RMS count of 0 is refused, so DataPointsToRMS keeps its default of 10.
                d.txtRMS1.Text = "0";
            });
            Assert.Equal(new[] { 4, 5, 10 }, new[] { g.Processing.Averaging.DataPointsToAverage, g.Processing.Decimation.DecimateInterval, g.Processing.RMS.DataPointsToRMS });
            Assert.True(g.Processing.Averaging.HostAvg);
        }

        [Fact]
        public void FilterPageSetsTheFilterAfterItsOwnChecks()
        {
            var g = Edit(Scope.YAxisModes.AnalogFilter, Scope.ScopeModes.BlockUpdate, d =>
            {
                // Var1 is typed as 0 but ends as 1, per the assertion below, while the other
                // values pass through unchanged.
                d.Var1txt.Text = "0";
                d.Var2txt.Text = "0.5";
                d.LowStoptxt.Text = "20";
                d.cmbFilterType1.SelectedIndex = (int)Scope.PassTypes.HighPass;
                d.cmbFilterMethod1.SelectedIndex = (int)Scope.FilterTypes.ChebyShev;
                // Index 2 of the WindowType list arrives as FirWindow.Hanning.
                d.WindowType.SelectedIndex = 2;
            });
            var p = g.Processing.Filter;
            Assert.Equal(new object[] { Scope.FilterTypes.ChebyShev, Scope.PassTypes.HighPass, NI.Dsp.Filters.FirWindow.Hanning }, new object[] { p.Filter, p.Pass, p.Window.windowtype });
            Assert.Equal(new[] { 1, 0.5, 20 }, new[] { p.var1, p.var2, p.Lowerstopfreq });
        }

        [Fact]
        public void TransformWindowAndGeneralPagesSetTheTransform()
        {
            var g = Edit(Scope.YAxisModes.AnalogFFT, Scope.ScopeModes.BlockUpdate, d =>
            {
                d.ComboBox2.SelectedIndex = (int)Scope.TransType.FHartley;
                d.cmbFFTSize1.SelectedItem = "4096";
                // Choosing radioButton2 is expected to set power2 true and end false.
                d.radioButton2.Checked = true;
                d.UseWindowchk.Checked = true;
                d.Scaledcheck.Checked = true;
                // Flat Top is chosen from the scaled window list and is stored as windowtype 5,
                // with Scaled true.
                d.WindowFunc.SelectedItem = "Flat Top";
                // This box sets the graph's blocksize, which is separate from the 4096 transform
                // size.
                d.textBox3.Text = "512";
            });
            var p = g.Processing;
            Assert.Equal(new object[] { Scope.TransType.FHartley, true, 4096, false, true, true, 5, 512 }, new object[] { p.FFT.Type, p.FFT.power2, p.FFT.DataPoints, p.FFT.end, p.FFT.usewindow, p.Window.Scaled, p.Window.windowtype, p.blocksize });
        }

        [Fact]
        public void SpectralPageSetsTheSpectrumAndItsWindow()
        {
            var g = Edit(Scope.YAxisModes.AnalogSpectrum, Scope.ScopeModes.BlockUpdate, d =>
            {
                d.SpecCombo.SelectedIndex = (int)Scope.SpecType.Harmonic;
                d.Harmnum.Text = "7";
                // Scaling index 1 arrives as Db and units index 4 as VoltsRmsPerRootHz.
                d.ScalingCombo.SelectedIndex = 1;
                d.UnitsCombo.SelectedIndex = 4;
                d.usepowerwindow.Checked = true;
                // Hanning is past the end of the shorter scaled list, which then keeps its last window.
                d.WindowFunc.SelectedItem = "Hanning";
                d.Scaledcheck.Checked = true;
            });
            var p = g.Processing.PowerSpectrum;
            Assert.Equal(new object[] { Scope.SpecType.Harmonic, 7, NI.SpectralMeasurements.SpectrumScaling.Db, NI.SpectralMeasurements.SpectrumUnits.VoltsRmsPerRootHz, NI.SpectralMeasurements.WindowType.Hanning },
                new object[] { p.Type, p.numHarmonics, p.Scaling, p.Units, p.PowerWindow });
        }

        [Fact]
        public void StripChartPageSetsSecondsAndHistoryOnTheTraces()
        {
            // Both scrolling modes share the same page but apply history differently: a ring
            // buffer in one, a sweep count in the other.
            foreach (var mode in new[] { Scope.ScopeModes.ScrollingUpdate, Scope.ScopeModes.ScrollingBlockUpdate })
            {
                var g = Edit(Scope.YAxisModes.Analog, mode, d =>
                {
                    d.textBox1.Text = "5";
                    d.textBox2.Text = "8";
                    d.checkBox1.Checked = true;
                }, s => ScopeHost.Drop(s, 1, 0));
                var sc = g.Processing.StripChart;
                Assert.Equal(new object[] { 5.0, 8.0, true }, new object[] { sc.displayseconds, sc.historysize, sc.useacqsettings });
                var trace = g.Component.WaveformGraph1.Channels[0];
                if (mode == Scope.ScopeModes.ScrollingUpdate)
                    Assert.Equal(new[] { 5.0, 8000 }, new[] { g.Component.WaveformGraph1.XAxes[0].Span, trace.RingBufferCount });
                else
                    Assert.Equal((int)(8 / ((Iocomp.Classes.PlotChannelSweepInterval)trace).SweepXInterval), ((Iocomp.Classes.PlotChannelSweepInterval)trace).SweepCount);
            }
        }
    }
}
