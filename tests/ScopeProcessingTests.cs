/*
 * Tests Scope2's analysis displays: Host builds a scope with two analog channels, adds one display
 * of the chosen analysis type as display 2 (Graphs.Item[1]), applies the options, drops both
 * channels on it and feeds one capture of computed samples. Capture can feed the same samples
 * again, and DropFile writes them to a file and moves it onto a display, so live and file traces
 * can be held to the same figures. Plot, At, Tone and Status read results back from display 2's
 * traces and the window's status bar.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Iocomp.Classes;
using VScope;
using Xunit;
using static Tests.ScopeHost;

namespace Tests
{
    // 006: the analysis displays of Scope > Analog on a host's own signals at 1 kHz, one capture of
    // 1000 scans: "Sine" 2 V at 50 Hz and "Two Sines" 3 V at 20 Hz plus 1 V at 200 Hz.
    public class ScopeProcessingTests
    {
        /// <summary>
        /// At 1 kHz the 50 Hz sine repeats every 20 samples; in Two the 20 Hz part repeats every 50
        /// and the 200 Hz part every 5, which the averaging and RMS tests rely on.
        /// </summary>
        static double Sine(int n) => 2 * Math.Sin(2 * Math.PI * 50 * n / 1000.0);
        static double Two(int n) => 3 * Math.Sin(2 * Math.PI * 20 * n / 1000.0) + Math.Sin(2 * Math.PI * 200 * n / 1000.0);

        // A host granting the four analysis options; the display comes from Add Scope Display >
        // Scope > Analog > item as display 2, set as the options dialog would, with both channels.
        static Scope2 Host(int item, Action<Scope.DataProcessing> set, int scans = 1000)
        {
            var s = new Scope2();
            // OptMsk 15 sets the low four option bits, and MaxScans is raised along with scans so
            // the long capture in the last test fits.
            s.InitScope("Processing", ScopeHost.Rights(15, maxscans: scans));
            var list = new[] { ScopeHost.Channel("Sine", "V", ChannelTypes.Analog, 0, 10), ScopeHost.Channel("Two Sines", "V", ChannelTypes.Analog, 1, 10) };
            s.AddChannels(ref list);
            // With no prescans the trace's x for scan n is n/1000 s, which is how At and Tone turn
            // scan numbers into positions.
            s.InitializeAcqSettings(new Scope.AcquisitionSettings { numScans = scans, Prescans = 0, uSecondsBetweenUpdates = 1000, TimeLabel = "Seconds" });
            s.PForm.ContextMenuScopeType.MenuItems[0].MenuItems[0].MenuItems[item].PerformClick();
            set(s.Graphs.Item[1].Processing);
            ScopeHost.Drop(s, 1, 0, 1);
            s.StartScope();
            Capture(s, scans);
            return s;
        }

        static void Capture(Scope2 s, int scans = 1000)
        {
            // AddData takes scans interleaved: channel 0 ("Sine") then channel 1 ("Two Sines") for
            // each scan.
            var d = new float[2 * scans];
            for (int i = 0; i < scans; i++)
            {
                d[2 * i] = (float)Sine(i);
                d[2 * i + 1] = (float)Two(i);
            }
            s.AddData(ref d, scans);
        }

        // The same signals recorded in a file, put on display 2 (or another) with Move To.
        static void DropFile(Scope2 s, int display = 1)
        {
            string path = Path.Combine(Path.GetTempPath(), "processing.DSC");
            // The values are written with invariant F6 formatting, so the decimal point is a
            // period under any culture and the file holds the samples to six places.
            File.WriteAllLines(path, new[] { "channels 2", "scans 1000", "rate 1000", "pretrigger 0 1000", "channel analog 10 -10 V FSine", "channel analog 10 -10 V FTwo", "data" }
                .Concat(Enumerable.Range(0, 1000).Select(n => FormattableString.Invariant($"{Sine(n):F6} {Two(n):F6}"))));
            s.OpenFile(path);
            var f = s.PForm;
            f.ScanListTreeView.SelectedNodes.Clear();
            // Live channels sit under Nodes[0].Nodes[0] (as in Drop); the opened file's channels
            // are under Nodes[0].Nodes[1], and its first channel lands on the display after the
            // two live ones.
            f.ScanListTreeView.SelectedNodes.Add(f.ScanListTreeView.Nodes[0].Nodes[1].Nodes[0].Nodes[0]);
            f.contextMenu8.MenuItems[0].MenuItems[display].PerformClick();
        }

        /// <summary>
        /// Trace 0 and 1 are the live channels; trace 2 is the file's first channel once DropFile
        /// has run.
        /// </summary>
        static PlotChannelBase Plot(Scope2 s, int j) => s.Graphs.Item[1].Component.WaveformGraph1.Channels[j];

        static double At(Scope2 s, int j, double x)
        {
            Plot(s, j).GetYInterpolated(x, out double y);
            return y;
        }

        // Amplitude of a tone in the trace's last half second.
        static double Tone(Scope2 s, int j, double hz)
        {
            double re = 0, im = 0;
            // Correlates scans 500 to 999 with a cosine and sine at hz; for A sin at that
            // frequency the sum has magnitude A*500/2 = 250A, so dividing by 250 gives A. Both 20
            // Hz and 200 Hz fit whole periods into these 500 scans.
            for (int i = 500; i < 1000; i++)
            {
                double y = At(s, j, i / 1000.0);
                re += y * Math.Cos(2 * Math.PI * hz * i / 1000);
                im += y * Math.Sin(2 * Math.PI * hz * i / 1000);
            }
            return Math.Sqrt(re * re + im * im) / 250;
        }

        // The status bar for a channel selected in the display's tree.
        static string Status(Scope2 s, int j)
        {
            var c = s.Graphs.Item[1].Component;
            c.TreeView1.SelectedNode = c.TreeView1.Nodes[0].Nodes[j];
            // The AfterSelect handler is called directly, with null arguments, to fill the status
            // panels; panels from the sixth on are then joined.
            c.TreeView1_AfterSelect_1(null, null);
            return string.Join(" ", s.PForm.StatusBar1.Panels.Cast<StatusBarPanel>().Skip(5).Select(p => p.Text)).Trim();
        }

        [Fact]
        public void AveragedTimeDrawsTheMeanOfEachGroup()
        {
            var s = Host(1, p => p.Averaging.DataPointsToAverage = 10);
            using (var f = s.PForm)
            {
                // 10 samples of 50 Hz are half a period; of 200 Hz two periods, which cancel
                Assert.Equal(Enumerable.Range(0, 10).Average(Sine), Plot(s, 0).YMax, 5);
                // The second group, scans 10 to 19, is drawn at x = 0.01, the time of its first
                // scan.
                Assert.Equal(Enumerable.Range(10, 10).Average(Two), At(s, 1, 0.01), 5);
                // 1000 scans in groups of 10 give 100 points, the last at 0.99 s.
                Assert.Equal(0.99, Plot(s, 1).XMax, 9);
            }
        }

        [Fact]
        public void DecimatedTimeKeepsEveryNthSample()
        {
            var s = Host(2, p => p.Decimation.DecimateInterval = 5);
            using (var f = s.PForm)
            {
                // A kept sample stays at its own time: scan 5 at 0.005 s holds Two(5).
                Assert.Equal(Two(5), At(s, 1, 0.005), 5);
                Assert.Equal(Two(995), At(s, 1, 0.995), 5);
                // Every 5th scan of the 50 Hz sine includes scan 5, where sin(2π·50·5/1000) =
                // sin(π/2) = 1, so the peak of 2 V survives.
                Assert.Equal(2, Plot(s, 0).YMax, 5);
            }
        }

        [Fact]
        public void RmsTimeDrawsTheRmsOfEachGroupLiveAndFromAFile()
        {
            var s = Host(3, p => p.RMS.DataPointsToRMS = 20);
            using (var f = s.PForm)
            {
                // a whole period of the 2 V sine: 2/sqrt2
                Assert.Equal(Math.Sqrt(2), Plot(s, 0).YMin, 5);
                Assert.Equal(Math.Sqrt(2), Plot(s, 0).YMax, 5);
                // The 20-scan group at x = 0.02 covers scans 20 to 39; for Two it is not a whole
                // period of 20 Hz, so its RMS is computed from the samples.
                Assert.Equal(Math.Sqrt(Enumerable.Range(20, 20).Average(n => Two(n) * Two(n))), At(s, 1, 0.02), 5);
                DropFile(s);
                Assert.Equal(Math.Sqrt(2), Plot(s, 2).YMin, 5);
                Assert.Equal(Math.Sqrt(2), Plot(s, 2).YMax, 5);
                // choosing the type again from the display's own menu keeps it
                var c = s.Graphs.Item[1].Component;
                // Popup runs the menu's handler, which checks the current type; clicking the
                // already checked "RMS Time", then capturing again, must still give RMS traces.
                Popup(c.TreeContextMenu);
                c.MenuItem29.MenuItems.Cast<MenuItem>().Single(m => m.Checked && m.Text == "RMS Time").PerformClick();
                Capture(s);
                Assert.Equal(Math.Sqrt(2), Plot(s, 0).YMax, 5);
            }
        }

        [Fact]
        public void FilterDampsTheHighToneAsItsDesignSays()
        {
            var s = Host(4, p => { p.Filter.Filter = Scope.FilterTypes.Butterworth; p.Filter.Pass = Scope.PassTypes.LowPass; p.Filter.var1 = 5; p.Filter.Upperstopfreq = 100; });
            using (var f = s.PForm)
            {
                // 5th order Butterworth through the bilinear transform at 200 Hz, cutoff 100 Hz
                double gain = 1 / Math.Sqrt(1 + Math.Pow(Math.Tan(Math.PI * 0.2) / Math.Tan(Math.PI * 0.1), 10));
                // The 200 Hz tone is damped to the analytic Butterworth gain, while the 20 Hz tone
                // below keeps its 3 V.
                Assert.Equal(gain, Tone(s, 1, 200), 4);
                Assert.Equal(3, Tone(s, 1, 20), 3);
            }
        }

        [Fact]
        public void AnEvenTapCountIsRaisedToOddAndTheFilterRuns()
        {
            var s = Host(4, p => { p.Filter.Filter = Scope.FilterTypes.Windowed; p.Filter.Pass = Scope.PassTypes.HighPass; p.Filter.var1 = 30; p.Filter.Lowerstopfreq = 100; });
            using (var f = s.PForm)
            {
                // The 30 taps asked for become 31.
                Assert.Equal(31, s.Graphs.Item[1].Processing.Filter.var1);
                Assert.False(f.ErrorBox.Visible);
                // The high-pass at 100 Hz passes the 1 V 200 Hz tone and all but removes the 3 V
                // 20 Hz one.
                Assert.Equal(1, Tone(s, 1, 200), 2);
                Assert.True(Tone(s, 1, 20) < 0.01);
            }
        }

        [Fact]
        public void WindowedTimeMultipliesByTheWindow()
        {
            var s = Host(5, p => { p.Window.Scaled = true; p.Window.windowtype = (int)NationalInstruments.Analysis.Dsp.ScaledWindowType.Hanning; });
            using (var f = s.PForm)
            {
                // Hanning 0.5 - 0.5 cos(2pi n/N), divided by its coherent gain 0.5
                Assert.Equal(Sine(505) * (1 - Math.Cos(2 * Math.PI * 0.505)), At(s, 0, 0.505), 4);
                // At scan 0 the window and both signals are zero.
                Assert.Equal(0, At(s, 1, 0), 9);
                // a file alone on a display, in blocks of 256 scans, paged to block 3 (0.512 s on)
                f.ContextMenuScopeType.MenuItems[0].MenuItems[0].MenuItems[5].PerformClick();
                // The second display has its own processing, so the block size and window settings
                // are given to it before the file is dropped.
                s.Graphs.Item[2].Processing.blocksize = 256;
                s.Graphs.Item[2].Processing.Window = s.Graphs.Item[1].Processing.Window;
                DropFile(s, 2);
                var plot = s.Graphs.Item[2].Component.WaveformGraph1;
                ((HScrollBar)s.Graphs.Item[2].Component.Controls.Find("hScrollBar1", true)[0]).Value = 3;
                Assert.Equal(0.512, plot.XAxes[0].Min, 9);
                plot.Channels[0].GetYInterpolated(0.605, out double y);
                // 0.605 s is scan 605, 93 scans into the block starting at 512, so the 256-point
                // window is taken at 93/256.
                Assert.Equal(Sine(605) * (1 - Math.Cos(2 * Math.PI * 93 / 256)), y, 4);
            }
        }

        [Fact]
        public void FrequencyTransformShowsEachToneAtItsFrequencyWithPeakAndPower()
        {
            // 500 points at 1 kHz give bins 2 Hz apart, so 50, 20 and 200 Hz each fall on a bin.
            var s = Host(6, p => { p.FFT.userealvals = false; p.FFT.power2 = true; p.FFT.DataPoints = 500; });
            using (var f = s.PForm)
            {
                // 500 samples of A sin: imaginary part -A*500/2 at its bin, 2 Hz apart
                Assert.Equal(-500, At(s, 0, 50), 3);
                Assert.Equal(-750, At(s, 1, 20), 3);
                Assert.Equal(-250, At(s, 1, 200), 3);
                // The last bin is at 498 Hz, one 2 Hz step below 500.
                Assert.Equal(498, Plot(s, 1).XMax, 9);
                // Power is A²/2 of the strongest tone: 2²/2 = 2 for Sine, 3²/2 = 4.5 for Two
                // Sines.
                Assert.EndsWith("Peak: 50.000000 Power: 2.000000", Status(s, 0));
                Assert.EndsWith("Peak: 20.000000 Power: 4.500000", Status(s, 1));
                // a file's Hartley transform at full length: +A*1000/2 at 50 Hz, also its maximum
                s.Graphs.Item[1].Processing.FFT.Type = Scope.TransType.FHartley;
                s.Graphs.Item[1].Processing.FFT.power2 = false;
                DropFile(s);
                Assert.Equal(1000, At(s, 2, 50), 3);
                Assert.Equal(1000, s.Graphs.Item[1].FileChannels.Item[0].Value.Max, 3);
            }
        }

        [Fact]
        public void SpectrumAnalysisShowsRmsSpectraEstimatesAndHarmonicsLiveAndFromAFile()
        {
            var s = Host(7, p => { });
            using (var f = s.PForm)
            {
                // The RMS spectrum shows A/√2 at each tone: √2 for the 2 V sine.
                Assert.Equal(Math.Sqrt(2), At(s, 0, 50), 5);
                Assert.Equal(3 / Math.Sqrt(2), At(s, 1, 20), 5);
                Assert.Equal(1 / Math.Sqrt(2), At(s, 1, 200), 5);
                Assert.Equal("Vrms", s.Graphs.Item[1].Component.WaveformGraph1.YAxes[0].TitleText);
                Assert.Matches("^AC: 1.414214 DC: -?.000000 Peak: 50.000000 Power: 2.000000$", Status(s, 0));
                // AC is the total RMS, √(4.5 + 0.5) = √5 = 2.236068; DC may print as -.000000, so
                // the pattern allows a sign.
                Assert.Matches("^AC: 2.236068 DC: -?.000000 Peak: 20.000000 Power: 4.500000$", Status(s, 1));
                DropFile(s);
                Assert.Equal(Math.Sqrt(2), At(s, 2, 50), 5);
                Assert.Matches("^AC: 1.414214 DC: -?.000000 Peak: 50.000000 Power: 2.000000$", Status(s, 2));
                // the 200 Hz tone is the 10th harmonic of 20 Hz: THD 1/3
                s.Graphs.Item[1].Processing.PowerSpectrum.Type = Scope.SpecType.Harmonic;
                s.Graphs.Item[1].Processing.PowerSpectrum.numHarmonics = 10;
                Capture(s);
                // Only harmonics of the 20 Hz fundamental are kept, so the trace ends at the 10th,
                // 200 Hz, and THD is 1 V over 3 V.
                Assert.Equal(1 / Math.Sqrt(2), At(s, 1, 200), 5);
                Assert.Equal(200, Plot(s, 1).XMax, 6);
                Assert.EndsWith("THD: 33.333333%", Status(s, 1));
            }
            // past 2^20 scans a channel, each channel's first 2^20 scans are measured
            s = Host(7, p => { }, (1 << 20) + 1000);
            using (var f = s.PForm)
            {
                Assert.StartsWith("AC: 1.414214 ", Status(s, 0));
                Assert.StartsWith("AC: 2.23606", Status(s, 1));
            }
        }
    }
}
