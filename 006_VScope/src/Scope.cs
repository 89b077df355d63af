/*
 * Runs an oscilloscope-style window for a host acquisition program. The host calls InitScope
 * first; it builds the channel lists, the capture buffer and the trigger object and hands these
 * same instances to the window, so changes made here are seen there. Channel-list calls compare
 * the new list with a cached copy and tell every display which traces to drop, add, rename or
 * exclude. AddData copies scans into one capture buffer. Scrolling displays get each piece as it
 * arrives, and block displays get the whole buffer once it is full. Recorded files add channels of
 * their own to the scan list and stay open until closed or until the window closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace VScope
{
    /// <summary>
    /// The scope component. The host creates Scope2, which takes all of IScope from this class:
    /// InitScope opens the window (Form1), the channel and acquisition calls fill the objects that
    /// Form1 and the graph panes share with it, and AddData hands the scans on to every display.
    /// </summary>
    public partial class Scope
    {
        #region Enums
        public enum YAxisModes { Analog, AnalogAveraged, AnalogDecimate, AnalogRMS, AnalogWindowedTime, AnalogFilter, AnalogFFT, AnalogSpectrum, Counts, CountsFrequency, Logic }
        /// <summary>
        /// BlockUpdate must be 0: file channels are accepted only on the zero mode. FixedTrigger and
        /// Simple name the same one-shot display.
        /// </summary>
        public enum ScopeModes { BlockUpdate = 0, FixedTrigger = BlockUpdate, Simple = BlockUpdate, ScrollingUpdate, ScrollingBlockOverlay, ScrollingBlockUpdate }
        public enum DisplayModes { OneShotDisplay, ContinuousDisplay }
        public enum DataProcessingMode { None, Averaging, Decimation, RMS, Windowing, FFT, Filtering, DigitalBits }
        public enum XAxisModes { Seconds }
        public enum GridlineStyles { Solid, Dots, Dashes, DashDot, DashDotDot }
        public enum CursorModes { SingleCursor, DualCursor }
        public enum FindModes { FindCurrentChannelMin, FindCurrentChannelMax, FindAllChannelsMin, FindAllChannelsMax }
        public enum ZoomModes { ZoomUndoAll }
        /// <summary>
        /// Same order as the filter method list of the options page.
        /// </summary>
        public enum FilterTypes { Bessel, Butterworth, ChebyShev, Elliptic, EquiRipple, InverseChebyShev, KaiserWindowed, Windowed }
        public enum PassTypes { Bandpass, BandStop, HighPass, LowPass }
        public enum TransType { FFT, FHartley, FHilbert, PowerSpectrum }
        public enum SpecType { AutoSpec, Amplitude, Phase, Harmonic }
        #endregion

        #region Channels
        /// <summary>
        /// The voltage or unit bounds of a channel; Copy gives every stored channel its own
        /// instance.
        /// </summary>
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public class ChannelRange : IChannelRange
        {
            public double Low { get; set; }
            public double High { get; set; }
        }

        /// <summary>
        /// A channel as the host describes it. ScanListIndex and Tag are kept for the window's
        /// own copies.
        /// </summary>
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public class ScanListChannel : IScanListChannel
        {
            public string Name { get; set; }
            public string DeviceName { get; set; }
            public string AcqName { get; set; }
            public string Units { get; set; }
            /// <summary>
            /// Starts as an empty range, so a channel built without one still reads Low and High as
            /// 0.
            /// </summary>
            public ChannelRange Range { get; set; } = new ChannelRange();
            public ChannelTypes Type { get; set; }
            /// <summary>
            /// Channels are enabled unless the host clears this; ModifyChannelList excludes
            /// disabled ones from the displays, and BuildScanList shows them with the grey icon.
            /// </summary>
            public bool Status { get; set; } = true;
            public int TypeNumber { get; set; }
            public int ScanListIndex { get; set; }
            public object Tag { get; set; }
        }

        /// <summary>
        /// Running statistics of one trace; LinkChannels resets Avg and RMS to 0, Min to +infinity
        /// and Max to -infinity, so the first sample replaces both bounds.
        /// </summary>
        internal class ChannelValue
        {
            internal double Avg, Last, Max, Min, RMS;
        }

        internal class Channel : ScanListChannel
        {
            /// <summary>
            /// The tree node that shows this channel, set by BuildScanList for live channels and by
            /// AddFile for file channels.
            /// </summary>
            internal TreeNode Node;
            internal ChannelValue Value = new ChannelValue();
            internal double FreqPeak, PowerPeak, acest, dcest, thdNoise;
        }

        /// <summary>
        /// A fixed array plus a count of the slots in use; slots past Count can be null or hold
        /// older channels, so loops stop at Count.
        /// </summary>
        internal class ChannelCollection
        {
            internal Channel[] Item;
            internal int Count;

            internal ChannelCollection(int size, bool isFile)
            {
                Item = new Channel[size];
            }

            [System.Runtime.CompilerServices.IndexerName("Channel")]
            internal Channel this[int index]
            {
                // Reads the array slot directly, so it is not checked against Count.
                get { return Item[index]; }
            }
        }
        #endregion

        #region Displays
        /// <summary>
        /// Five display slots; every loop over Item skips the null ones.
        /// </summary>
        internal class GraphCollection
        {
            internal Graph[] Item = new Graph[5];
            internal int Count;
            internal Graph Current;
            internal int CurrentIndex;
        }

        /// <summary>
        /// One display: its pane goes on the window's current display page.
        /// </summary>
        internal class Graph
        {
            internal GraphInterface Component;
            internal string Name;
            internal string Units;
            internal ChannelCollection Channels;
            internal ChannelCollection FileChannels;
            internal XYAxis Axes;
            internal ScopeDisplay Display;
            internal DataProcessing Processing;
            internal TreeView ChannelTree;
            internal bool ShowChannelTree;
            internal long CurrentChannelIndex;
            internal long CurrentCursorIndex;

            /// <summary>
            /// The pane goes onto the page shown in the active document pane, or onto the first
            /// document when no pane is active, inside that page's first child control.
            /// </summary>
            internal Graph(Form1 form, int index)
            {
                DockPane pane = form.dockPanel1.ActiveDocumentPane;
                DockContent page = (DockContent)(pane != null ? pane.ActiveContent : form.dockPanel1.DocumentsToArray()[0]);
                Component = new GraphInterface(form, page, index, this);
                page.Controls[0].Controls.Add(Component);
            }
        }

        internal class ScopeDisplay
        {
            internal DisplayModes Mode;
            /// <summary>
            /// Time per point in the display's own data, 1 until set.
            /// </summary>
            internal double TimeBetweenUpdates = 1;
            internal double[,] Data;
        }

        internal class XYAxis
        {
            internal XAxis X;
            internal YAxis Y;
        }

        internal class XAxis
        {
            internal string Label;
            internal XAxisModes Mode;
            internal ScopeModes XAxisUpdate;
            internal bool ResetInitialValueEveryBlock;
            internal double InitialValue, Minimum, Maximum;
        }

        internal class YAxis
        {
            internal string Label;
            internal YAxisModes Mode;
            internal bool AutoScale;
            internal double Minimum, Maximum, UnitsPerMajorDiv, UnitsPerMinorDiv;
        }

        internal class DisplayPreferences
        {
            /// <summary>
            /// One colour and one pen style for each of up to 16 traces.
            /// </summary>
            internal Color[] TraceColors = new Color[16];
            internal Iocomp.Types.PlotPenStyle[] TraceStyles = new Iocomp.Types.PlotPenStyle[16];
            internal Color BackgroundColor, CursorColor, GridLineColor;
            internal bool CursorasTrace, UseGridLinesMinor, ShowCursors, ShowDelta, Discard;
            internal GridlineStyles MajorGridlineStyle, MinorGridlineStyle;
            internal CursorModes CursorMode;
        }
        #endregion

        #region Processing
        internal class ProcessBuffer
        {
            internal float[] RawData;
        }

        internal class ProcessAveraging
        {
            internal int DataPointsToAverage = 10;
            /// <summary>
            /// Use the host's own averaging when the acquisition runs in averaging mode.
            /// </summary>
            internal bool HostAvg;
        }

        internal class ProcessDecimation
        {
            internal int DecimateInterval = 10;
        }

        internal class ProcessRMS
        {
            internal int DataPointsToRMS = 10;
        }

        internal class ProcessStripChart
        {
            internal double historysize = 2, displayseconds = 2;
            internal bool useacqsettings;
        }

        internal class ProcessFFT
        {
            internal int DataPoints = 1024;
            internal TransType Type = TransType.FFT;
            internal bool end, power2, userealvals = true, usewindow;
        }

        internal class ProcessPowerSpectrum
        {
            internal SpecType Type = SpecType.AutoSpec;
            internal int numHarmonics = 5;
            internal bool unWrap;
            internal NationalInstruments.Analysis.SpectralMeasurements.WindowType PowerWindow;
            internal NationalInstruments.Analysis.SpectralMeasurements.SpectrumScaling Scaling;
            internal NationalInstruments.Analysis.SpectralMeasurements.SpectrumUnits Units;
        }

        /// <summary>
        /// windowtype is the index of the window list (0 to 10), also cast to ScaledWindowType.
        /// </summary>
        internal class ProcessWindow
        {
            internal int windowtype;
            internal bool Scaled;
            internal double ExtraParam;
        }

        internal class ProcessFilterWindow
        {
            internal NationalInstruments.Analysis.Dsp.Filters.FirWindow windowtype;
        }

        internal class ProcessFilter
        {
            internal FilterTypes Filter = FilterTypes.Butterworth;
            internal PassTypes Pass = PassTypes.LowPass;
            internal double var1 = 5, var2 = 0.1, var3 = 60, Lowerstopfreq = 10, Upperstopfreq = 100;
            internal ProcessFilterWindow Window = new ProcessFilterWindow();
        }

        [ClassInterface(ClassInterfaceType.AutoDual)]
        public class ProcessLimits
        {
            public bool UseLower, UseUpper;
            public double LowerLim, UpperLim;
        }

        /// <summary>
        /// The processing settings of one display: Mode picks the kind of processing, and each
        /// member object holds the settings for one kind, with defaults such as 10 points for
        /// averaging, decimation and RMS, and 1024 for the FFT.
        /// </summary>
        internal class DataProcessing
        {
            internal DataProcessingMode Mode;
            internal ProcessBuffer Buffer = new ProcessBuffer();
            internal ProcessAveraging Averaging = new ProcessAveraging();
            internal ProcessDecimation Decimation = new ProcessDecimation();
            internal ProcessRMS RMS = new ProcessRMS();
            internal ProcessStripChart StripChart = new ProcessStripChart();
            internal ProcessFFT FFT = new ProcessFFT();
            internal ProcessPowerSpectrum PowerSpectrum = new ProcessPowerSpectrum();
            internal ProcessWindow Window = new ProcessWindow();
            internal ProcessFilter Filter = new ProcessFilter();
            internal ProcessLimits Limits = new ProcessLimits();
            internal int blocksize = 1024;
        }
        #endregion

        #region Acquisition
        /// <summary>
        /// Read once by InitializeAcqSettings; uSecondsBetweenUpdates is in microseconds and is
        /// converted there into TimeLabel units.
        /// </summary>
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public class AcquisitionSettings : IAcquisitionSettings
        {
            public int numScans { get; set; }
            public int Prescans { get; set; }
            public double uSecondsBetweenUpdates { get; set; }
            public int HWTrigIndex { get; set; }
            public bool InSimMode { get; set; }
            public bool InAvgMode { get; set; }
            public int AvgAmount { get; set; }
            public string TimeLabel { get; set; }
        }

        /// <summary>
        /// Data holds the scans of one capture, interleaved by scan-list channel; TimeBetweenUpdates
        /// is the time between scans in TimeLabel units.
        /// </summary>
        internal class DataBuffer
        {
            /// <summary>
            /// Empty until UpdateCapture sizes it to capture scans times the channel count.
            /// </summary>
            internal float[] Data = new float[0];
            internal double TimeBetweenUpdates = 0.001;
            internal string TimeLabel = "Seconds";
            internal bool Sim, InAvgMode, dbk9;
            internal int AvgAmount, HWTrigSwitch;
            internal int[] dbk9mod = new int[0];
        }

        /// <summary>
        /// After UpdateCapture, PreScans plus PostScans always equals the capture length in scans.
        /// </summary>
        internal class TriggerType
        {
            internal int PreScans, PostScans = 1000;
            internal bool AutoRearm;
        }
        #endregion

        internal Form1 PForm;
        internal GraphCollection Graphs;
        /// <summary>
        /// The live channels that the displays link to; rebuilt from the host's list together with
        /// Cache.
        /// </summary>
        internal ChannelCollection Channels;
        /// <summary>
        /// A second copy of the host's last list, used by ModifyChannelList and AddChannels to
        /// compare against the next list.
        /// </summary>
        internal ChannelCollection Cache;
        /// <summary>
        /// Channels from recorded files; each entry is a FileChannel, and OpenFiles depends on that
        /// cast.
        /// </summary>
        internal ChannelCollection FileChannels;
        internal DataBuffer RawData;
        internal TriggerType Trigger;
        /// <summary>
        /// The Serialize output taken at the end of the first InitScope, with every setting at its
        /// starting value.
        /// </summary>
        internal string defaultsettings;
        /// <summary>
        /// Set by UpdateCapture when the host asks for more scans than the restrictions allow.
        /// </summary>
        internal bool tenkviolated;
        private Restrictions restrictions;
        private bool autorearm, record, charting, triggerenabled;
        /// <summary>
        /// The host's scan count per capture, 1000 until InitializeAcqSettings sets it.
        /// </summary>
        private int requestedscans = 1000;
        /// <summary>
        /// Scans already written into the current capture; UpdateCapture and StartScope reset it to
        /// 0.
        /// </summary>
        private int capturefill;
        /// <summary>
        /// Scans received since StartScope; AddScans multiplies it by the scan interval to get the
        /// time of each piece.
        /// </summary>
        private long scancount;
        /// <summary>
        /// Lets Control.Invoke pass the array and the scan count on to AddScans on the window's
        /// thread.
        /// </summary>
        private delegate int AddDataDel(float[] Data, int Scans);

        public int InitScope(String ScopeTitle, Restrictions AuthRestrictions)
        {
            if (PForm != null && !PForm.IsDisposed)
            {
                // Called again from the authorization form (OptMsk bit 32): the control grants no
                // rights here, so the host's restrictions stay as they were.
                PForm.Text = ScopeTitle;
                if ((AuthRestrictions.OptMsk & 32) == 0)
                {
                    // New restrictions can change MaxScans, so the capture is sized again and
                    // every display gets the new file limit.
                    PForm.AuthRestrictions = restrictions = AuthRestrictions;
                    UpdateCapture();
                    ForEachGraph(delegate (GraphInterface g) { g.SetFileMaxScans(restrictions.MaxScans); });
                }
                return 1;
            }
            restrictions = AuthRestrictions;
            // All shared objects are created before the window so that the assignments below hand
            // the window these same instances.
            Graphs = new GraphCollection();
            Channels = new ChannelCollection(16, false);
            Cache = new ChannelCollection(16, false);
            FileChannels = new ChannelCollection(16, true);
            RawData = new DataBuffer();
            Trigger = new TriggerType();
            PForm = new Form1(this);
            PForm.Text = ScopeTitle;
            PForm.AuthRestrictions = AuthRestrictions;
            PForm.Graphs = Graphs;
            PForm.Channels = Channels;
            PForm.RawData = RawData;
            PForm.Trigger = Trigger;
            PForm.DisplayPreference = new DisplayPreferences();
            PForm.Axis = new XYAxis();
            PForm.Axis.X = new XAxis();
            PForm.Axis.Y = new YAxis();
            PForm.Axis.X.Label = RawData.TimeLabel;
            PForm.Axis.Y.Label = "V";
            // The single root node; BuildScanList and AddFile always take Nodes[0] as the root, so
            // it must exist before any channel or file is added.
            PForm.ScanListTreeView.Nodes.Add(new TreeNode("Scan List", (int)DCIconList.iidSystem, (int)DCIconList.iidSystem));
            // The load handler is called directly here, before the window is shown.
            PForm.Form1_Load(PForm, EventArgs.Empty);
            PForm.Closed += new EventHandler(PForm_Closed);
            // With the defaults (1000 scans, no prescans, no channels) this makes a 1000-float
            // buffer.
            UpdateCapture();
            // The snapshot comes last, after every default above is in place.
            defaultsettings = Serialize();
            return 1;
        }

        private void PForm_Closed(object sender, EventArgs e)
        {
            // OpenFiles lists each file once, even when several of its channels are loaded.
            foreach (cvtTurboAccessor f in OpenFiles())
                f.Close();
            Scope2 s = this as Scope2;
            if (s != null)
                s.ClosingNow(new StopEventArgs());
        }

        public int CloseScope()
        {
            // Returns 0 when there is no window to close and 1 after closing it.
            if (PForm == null || PForm.IsDisposed)
                return 0;
            // Closing must happen on the window's thread; Invoke runs this same method there and
            // returns its result.
            if (PForm.InvokeRequired)
                return (int)PForm.Invoke(new Func<int>(CloseScope));
            PForm.Close();
            return 1;
        }

        public bool Visible
        {
            // False before InitScope as well as while the window is hidden.
            get { return PForm != null && PForm.Visible; }
            set
            {
                if (PForm != null)
                    PForm.Visible = value;
            }
        }

        #region Channel list
        public int AddChannel(ScanListChannel Channel)
        {
            ScanListChannel[] list = new ScanListChannel[] { Channel };
            // Same as AddChannels with a one-element array.
            return AddChannels(ref list);
        }

        public int AddChannels(ref ScanListChannel[] Channel)
        {
            // The new list is the cached list with the given channels appended. For example, 3
            // cached plus 2 new gives 5 entries whose first 3 match the old ones, so their traces
            // are kept.
            ScanListChannel[] list = new ScanListChannel[Cache.Count + Channel.Length];
            for (int i = 0; i < Cache.Count; i++)
                list[i] = Cache.Item[i];
            Channel.CopyTo(list, Cache.Count);
            return ModifyChannelList(ref list);
        }

        /// <summary>
        /// Every display is emptied (its channel counts and data too), then the scan list.
        /// </summary>
        public int RemoveAllChannels()
        {
            // Each display is emptied before the list goes, so the empty list passed below leaves
            // no display data behind.
            if (PForm.InvokeRequired)
                return (int)PForm.Invoke(new Func<int>(RemoveAllChannels));
            foreach (Graph g in Graphs.Item)
            {
                if (g != null)
                {
                    g.Component.RemoveAllChannels();
                    g.Channels.Count = g.FileChannels.Count = 0;
                    g.Processing.Buffer.RawData = null;
                }
            }
            ScanListChannel[] list = new ScanListChannel[0];
            // An empty list empties Channels, Cache and the live scan-list node, and resizes the
            // capture buffer for one value per scan.
            return ModifyChannelList(ref list);
        }

        /// <summary>
        /// The new list replaces the old one. A channel keeps its traces when the new list holds the
        /// same device, type and channel number: the graphs drop the removed ones, shift their tags
        /// over the inserted ones and take renamed ones; disabled channels are taken off them.
        /// </summary>
        public int ModifyChannelList(ref ScanListChannel[] Channels)
        {
            // The list is copied to a local because a ref parameter cannot be captured by the
            // anonymous method that Invoke runs.
            if (PForm.InvokeRequired)
            {
                ScanListChannel[] list = Channels;
                return (int)PForm.Invoke(new Func<int>(delegate { return ModifyChannelList(ref list); }));
            }
            ScanListChannel[] next = Channels;
            int[] from = new int[next.Length];
            bool[] kept = new bool[Cache.Count];
            int last = -1;
            // Matching is greedy and in order: each new entry searches only the old entries after
            // the last match, so kept channels keep their relative order. For old [A,B,C] and new
            // [A,C,B], A matches 0 and C matches 2, and B finds nothing past 2, so old B is
            // removed and new B is added.
            for (int j = 0; j < next.Length; j++)
            {
                from[j] = -1;
                for (int i = last + 1; i < Cache.Count && from[j] < 0; i++)
                {
                    ScanListChannel o = Cache.Item[i];
                    if (o.DeviceName == next[j].DeviceName && o.Type == next[j].Type && o.TypeNumber == next[j].TypeNumber)
                    {
                        from[j] = i;
                        kept[i] = true;
                        last = i;
                    }
                }
            }
            // Removing from the highest index down keeps the indices still to be removed valid,
            // since each removal shifts only later traces.
            for (int i = Cache.Count - 1; i >= 0; i--)
            {
                if (!kept[i])
                    ForEachGraph(delegate (GraphInterface g) { g.RemoveChannel(i); });
            }
            // Adding in ascending new-list order puts each channel at its final place. In the
            // example above, the displays hold [A,C] after the removal, and adding at 2 gives
            // [A,C,B].
            for (int j = 0; j < next.Length; j++)
            {
                if (from[j] < 0)
                    ForEachGraph(delegate (GraphInterface g) { g.AddedChannel(j); });
                else if (Cache.Item[from[j]].Name != next[j].Name)
                    ForEachGraph(delegate (GraphInterface g) { g.ChangeChannelInfo(j, next[j].Name, next[j].Units, j); });
            }
            // At least 16 slots, more when the list is longer; the fresh arrays drop the old
            // copies with their nodes and statistics.
            this.Channels.Item = new Channel[Math.Max(16, next.Length)];
            Cache.Item = new Channel[this.Channels.Item.Length];
            for (int j = 0; j < next.Length; j++)
            {
                // Two separate copies, so the cache keeps the host's values apart from the live
                // channel objects; both get the list position as ScanListIndex and Tag.
                this.Channels.Item[j] = Copy(next[j], j, j);
                Cache.Item[j] = Copy(next[j], j, j);
            }
            this.Channels.Count = Cache.Count = next.Length;
            // Exclusions are applied after the new list is in place, so index j refers to the new
            // list.
            for (int j = 0; j < next.Length; j++)
            {
                if (!next[j].Status)
                    ForEachGraph(delegate (GraphInterface g) { g.ExcludeChannel(j); });
            }
            // Each display is told once that the whole set of changes is done, after all the
            // per-channel calls.
            ForEachGraph(delegate (GraphInterface g) { g.FinalizeChannelChanges(); });
            BuildScanList();
            // The buffer is resized for the new channel count and any partial capture is dropped.
            UpdateCapture();
            return 1;
        }

        /// <summary>
        /// Builds a new Channel with a new range object, so later changes to the host's object do
        /// not reach it.
        /// </summary>
        private static Channel Copy(ScanListChannel c, int index, object tag)
        {
            Channel ch = new Channel();
            ch.Name = c.Name;
            ch.DeviceName = c.DeviceName;
            ch.AcqName = c.AcqName;
            ch.Units = c.Units;
            ch.Range = new ChannelRange();
            ch.Range.High = c.Range.High;
            ch.Range.Low = c.Range.Low;
            ch.Type = c.Type;
            ch.Status = c.Status;
            ch.TypeNumber = c.TypeNumber;
            ch.ScanListIndex = index;
            ch.Tag = tag;
            return ch;
        }

        /// <summary>
        /// The live channels stand under one acquisition and one device node at the top of the
        /// scan list, before the recorded files; each channel node's Tag is its cache index.
        /// </summary>
        private void BuildScanList()
        {
            // The root node added by InitScope; file nodes under it are left alone.
            TreeNode root = PForm.ScanListTreeView.Nodes[0];
            PForm.ScanListTreeView.SelectedNodes = new ArrayList();
            // Only a first child tagged "live" is the old live node; with no channels there is
            // none to remove.
            if (root.Nodes.Count > 0 && root.Nodes[0].Tag as string == "live")
                root.Nodes.RemoveAt(0);
            if (Cache.Count == 0)
                return;
            // The acquisition and device names come from the first channel only.
            TreeNode acq = new TreeNode(Cache.Item[0].AcqName, (int)DCIconList.iidAcq, (int)DCIconList.iidAcq);
            acq.Tag = "live";
            TreeNode device = acq.Nodes.Add(Cache.Item[0].DeviceName);
            device.ImageIndex = device.SelectedImageIndex = (int)DCIconList.iidBoardDevice;
            for (int i = 0; i < Cache.Count; i++)
            {
                Channel c = Cache.Item[i];
                // Analog channels get the input icon, digital ones the port icon and all other
                // types the counter icon; disabled channels get the grey icon instead.
                int icon = c.Type == ChannelTypes.Analog ? (int)DCIconList.iidInputChannel : c.Type == ChannelTypes.Digital ? (int)DCIconList.iidPort : (int)DCIconList.iidCounterChannel;
                if (!c.Status)
                    icon = (int)DCIconList.iidInputChannelGrey;
                TreeNode node = device.Nodes.Add(c.Name);
                node.ImageIndex = node.SelectedImageIndex = icon;
                // The cache index as an int; LinkChannels reads display tree tags back with
                // int.Parse.
                node.Tag = i;
                c.Node = node;
            }
            // Inserted first, so LinkChannels can count live nodes ahead of file nodes.
            root.Nodes.Insert(0, acq);
            root.ExpandAll();
        }

        private void ForEachGraph(Action<GraphInterface> call)
        {
            foreach (Graph g in Graphs.Item)
            {
                // Skips empty slots and displays without a pane.
                if (g != null && g.Component != null)
                    call(g.Component);
            }
        }
        #endregion

        #region Acquisition
        public int InitializeAcqSettings(AcquisitionSettings AcqSettings)
        {
            RawData.Sim = AcqSettings.InSimMode;
            RawData.InAvgMode = AcqSettings.InAvgMode;
            RawData.AvgAmount = AcqSettings.AvgAmount;
            RawData.HWTrigSwitch = AcqSettings.HWTrigIndex;
            // An empty or null label keeps the previous one.
            if (!string.IsNullOrEmpty(AcqSettings.TimeLabel))
                RawData.TimeLabel = AcqSettings.TimeLabel;
            // Microseconds to the chosen unit. For example, 500 µs with a label starting "mil"
            // gives 500 / 1e6 × 1000 = 0.5, and with "Seconds" gives 0.0005.
            RawData.TimeBetweenUpdates = AcqSettings.uSecondsBetweenUpdates / 1e6 * UnitsPerSecond(RawData.TimeLabel);
            Trigger.PreScans = AcqSettings.Prescans;
            requestedscans = AcqSettings.numScans;
            UpdateCapture();
            return 1;
        }

        /// <summary>
        /// Matches on a case-insensitive prefix: "mil" gives 1000 per second, "min" 1/60, "ho"
        /// 1/3600, and any other label counts as seconds.
        /// </summary>
        private static double UnitsPerSecond(string label)
        {
            string l = label.ToLower();
            if (l.StartsWith("mil"))
                return 1000;
            if (l.StartsWith("min"))
                return 1 / 60.0;
            if (l.StartsWith("ho"))
                return 1 / 3600.0;
            return 1;
        }

        /// <summary>
        /// A capture is the host's scan count, pretrigger scans included, bounded by the scans the
        /// host's restrictions let each channel show; asking for more sets tenkviolated.
        /// </summary>
        private void UpdateCapture()
        {
            // A capture holds at least one scan past the pretrigger scans.
            int scans = Math.Max(requestedscans, Trigger.PreScans + 1);
            if (restrictions.MaxScans > 0 && scans > restrictions.MaxScans)
            {
                scans = restrictions.MaxScans;
                tenkviolated = true;
            }
            // At least one post-trigger scan always remains. For example, with 1000 requested, 600
            // prescans and MaxScans 500: scans becomes 500, PostScans 500 − min(600, 499) = 1 and
            // PreScans 499. With 200 prescans the result is 300 post and 200 pre.
            Trigger.PostScans = scans - Math.Min(Trigger.PreScans, scans - 1);
            Trigger.PreScans = scans - Trigger.PostScans;
            // With no channels the buffer still holds one value per scan.
            RawData.Data = new float[scans * Math.Max(1, Channels.Count)];
            capturefill = 0;
        }

        public int StartScope()
        {
            if (PForm.InvokeRequired)
                return (int)PForm.Invoke(new Func<int>(StartScope));
            PForm.ToolBarButton4.Enabled = false;
            PForm.ToolBarButton5.Enabled = true;
            // The trigger button is enabled only when the host has enabled triggering.
            PForm.toolBarButton24.Enabled = triggerenabled;
            PForm.StatusBarPanel1.Text = "Running";
            capturefill = 0;
            scancount = 0;
            // The time starts again at 0, and so does every scrolling display.
            ForEachGraph(delegate (GraphInterface g)
            {
                // Block displays keep their last capture until a new full one arrives.
                if (g.Type != ScopeModes.BlockUpdate)
                {
                    g.WaveformGraph1.ClearAllData();
                    g.WaveformGraph1.XAxes[0].Min = 0;
                }
            });
            charting = true;
            return 1;
        }

        public int StopScope()
        {
            if (PForm.InvokeRequired)
                return (int)PForm.Invoke(new Func<int>(StopScope));
            PForm.ToolBarButton4.Enabled = true;
            PForm.ToolBarButton5.Enabled = false;
            PForm.toolBarButton24.Enabled = false;
            PForm.StatusBarPanel1.Text = "Idle";
            // The buffer and capturefill are left as they are; the next StartScope resets them.
            charting = false;
            return 1;
        }

        public bool Charting
        {
            get { return charting; }
        }

        /// <summary>
        /// Data holds Scans scans of Channels.Count values each. They fill the capture buffer;
        /// scrolling displays draw each piece as it comes, and block displays draw a capture once
        /// it is complete.
        /// </summary>
        public int AddData(ref float[] Data, int Scans)
        {
            if (PForm.InvokeRequired)
                return (int)PForm.Invoke(new AddDataDel(AddScans), Data, Scans);
            return AddScans(Data, Scans);
        }

        private int AddScans(float[] Data, int Scans)
        {
            // Data is read as interleaved scans of this many values each, matching the live
            // channel count.
            int n = Math.Max(1, Channels.Count);
            int capture = RawData.Data.Length / n;
            int done = 0;
            while (done < Scans)
            {
                // Pieces end at capture boundaries. For example, with a 1000-scan capture,
                // capturefill 900 and 250 new scans: 100 scans go into slots 900–999, the full
                // capture goes to the block displays, and the other 150 start the next capture at
                // 0.
                int piece = Math.Min(Scans - done, capture - capturefill);
                Array.Copy(Data, done * n, RawData.Data, capturefill * n, piece * n);
                // The time of the first scan in this piece, counted from StartScope.
                double time = scancount * RawData.TimeBetweenUpdates;
                foreach (Graph g in Graphs.Item)
                {
                    // Scrolling displays draw only the new range of the buffer; LinkChannels runs
                    // for every piece and resets the statistics each time.
                    if (g != null && g.Component.Type != ScopeModes.BlockUpdate && LinkChannels(g))
                        g.Component.addforchart(capturefill, capturefill + piece, time);
                }
                capturefill += piece;
                scancount += piece;
                done += piece;
                if (capturefill == capture)
                {
                    // Reset before the block displays draw, so the next piece starts a new
                    // capture.
                    capturefill = 0;
                    foreach (Graph g in Graphs.Item)
                    {
                        if (g != null && g.Component.Type == ScopeModes.BlockUpdate && LinkChannels(g))
                            g.Component.addgraphdata(0, capture);
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Points a display's channels at the live channels its tree holds (Tag = scan-list index),
        /// marks their nodes with their trace colours and clears their statistics for the new
        /// data. Strip charts keep the channels they were given when they were dropped.
        /// </summary>
        private bool LinkChannels(Graph g)
        {
            TreeNode root = g.Component.TreeView1.Nodes[0];
            // Live nodes come first in a display's tree, so subtracting the file channels leaves
            // their count.
            int live = root.Nodes.Count - g.FileChannels.Count;
            if (live <= 0 || Channels.Count == 0)
                return false;
            // Strip charts keep their channel mapping; the other types take it from the tree each
            // time.
            if (g.Component.Type != ScopeModes.ScrollingUpdate)
            {
                for (int k = 0; k < live; k++)
                {
                    g.Channels.Item[k].ScanListIndex = int.Parse(root.Nodes[k].Tag.ToString());
                    // In Logic mode the top nodes keep their icons.
                    TreeNode icon = g.Axes.Y.Mode == YAxisModes.Logic ? null : root.Nodes[k];
                    if (icon != null)
                        icon.ImageIndex = icon.SelectedImageIndex = (int)DCIconList.iidTrace1 + k;
                }
                // A Logic display treats its first node as one channel and colours its bits
                // instead.
                g.Channels.Count = g.Axes.Y.Mode == YAxisModes.Logic ? 1 : live;
                if (g.Axes.Y.Mode == YAxisModes.Logic)
                {
                    foreach (TreeNode bit in root.Nodes[0].Nodes)
                        bit.ImageIndex = bit.SelectedImageIndex = (int)DCIconList.iidTrace1 + bit.Index;
                }
            }
            for (int k = 0; k < g.Channels.Count; k++)
            {
                ChannelValue v = g.Channels.Item[k].Value;
                v.Avg = v.RMS = 0;
                v.Min = double.PositiveInfinity;
                v.Max = double.NegativeInfinity;
                // A tag that points past the current list, for example 5 when only 4 channels
                // remain, keeps this display from drawing this data; the channels before it are
                // already reset.
                if (g.Channels.Item[k].ScanListIndex >= Channels.Count)
                    return false;
            }
            // True only when the display has at least one linked channel.
            return g.Channels.Count > 0;
        }
        #endregion

        #region Host flags and events
        public bool AutoRearm
        {
            get { return autorearm; }
            // Needs PForm and Trigger, so InitScope must run first; the value goes to the trigger,
            // the shared module flag and the toolbar button, and the host event follows.
            set
            {
                autorearm = value;
                Trigger.AutoRearm = value;
                Module1.AutoRearmAcquisition = value;
                PForm.ToolBarButton6.Pushed = value;
                Scope2 s = this as Scope2;
                if (s != null)
                    s.OnAutoRearmPressed(new StopEventArgs());
            }
        }

        public bool Record
        {
            get { return record; }
            set
            {
                // Also updates the shared module flag and the toolbar button before the host is
                // told.
                record = value;
                Module1.WriteDataToFile = value;
                PForm.toolBarButton22.Pushed = value;
                Scope2 s = this as Scope2;
                if (s != null)
                    s.OnRecordPressed(new StopEventArgs());
            }
        }

        public bool TriggerEnabled
        {
            get { return triggerenabled; }
            set
            {
                triggerenabled = value;
                // The button is enabled only while charting; StartScope applies the flag again
                // when charting starts.
                PForm.toolBarButton24.Enabled = value && charting;
            }
        }

        /// <summary>
        /// Empty here; a derived class can override these to react to the toolbar.
        /// </summary>
        public virtual void OnStartPressed(StartEventArgs e)
        {
        }

        public virtual void OnStopPressed(StopEventArgs e)
        {
        }

        public virtual void OnTiggerPressed(TriggerEventArgs e)
        {
        }
        #endregion

        #region Files
        private ArrayList OpenFiles()
        {
            // One entry per distinct file accessor, in order of first appearance.
            ArrayList files = new ArrayList();
            for (int i = 0; FileChannels != null && i < FileChannels.Count; i++)
            {
                cvtTurboAccessor f = ((FileChannel)FileChannels.Item[i]).File;
                if (!files.Contains(f))
                    files.Add(f);
            }
            return files;
        }

        public void OpenFile(string filename)
        {
            // The display name is the file name without its directory; each display tree is
            // rebuilt afterwards so the new channels show.
            AddFile(filename, System.IO.Path.GetFileName(filename));
            ForEachGraph(delegate (GraphInterface g) { g.ResetTreeView(); });
        }

        /// <summary>
        /// Opens a recorded file and lists its channels under an acquisition node of its own; a
        /// file that is open already is read again and redrawn.
        /// </summary>
        internal void AddFile(string file, string name)
        {
            try
            {
                foreach (cvtTurboAccessor open in OpenFiles())
                {
                    // The path is compared as an exact string, so the same file under another
                    // spelling is opened a second time.
                    if (open.File == file)
                    {
                        open.Refresh();
                        ForEachGraph(delegate (GraphInterface g) { g.RefreshFile(open); });
                        return;
                    }
                }
                cvtTurboAccessor f = new cvtTurboAccessor(file);
                Channel[] list = f.channellist();
                TreeNode acq = new TreeNode(list.Length > 0 ? list[0].AcqName : file, (int)DCIconList.iidAcq, (int)DCIconList.iidAcq);
                TreeNode device = acq.Nodes.Add(file);
                device.ImageIndex = device.SelectedImageIndex = (int)DCIconList.iidFile;
                f.FileNode = device;
                // Grows with 16 spare slots so that more files do not resize the array each time.
                if (FileChannels.Count + list.Length > FileChannels.Item.Length)
                    Array.Resize(ref FileChannels.Item, FileChannels.Count + list.Length + 16);
                // Every entry from channellist is cast to FileChannel here.
                foreach (FileChannel c in list)
                {
                    // -1 means no scan limit when the restrictions set none.
                    c.MaxScans = restrictions.MaxScans > 0 ? restrictions.MaxScans : -1;
                    TreeNode node = device.Nodes.Add(c.Name);
                    node.ImageIndex = node.SelectedImageIndex = c.Type == ChannelTypes.Analog ? (int)DCIconList.iidInputChannel : (int)DCIconList.iidPort;
                    node.Tag = c.Tag;
                    c.Node = node;
                    FileChannels.Item[FileChannels.Count++] = c;
                }
                // Added at the end, after the live node, which LinkChannels and BuildScanList
                // expect to come first.
                PForm.ScanListTreeView.Nodes[0].Nodes.Add(acq);
                acq.ExpandAll();
            }
            catch (Exception e)
            {
                // Any failure while opening or listing the file is shown with the display name in
                // front.
                PForm.ErrorBox.Show(name + ": " + e.Message);
                // The host hears of it too: -1, a recorded file that cannot be read.
                Scope2 s = this as Scope2;
                if (s != null)
                    s.OnErrorThrown(new ErrorEventArgs(-1));
            }
        }

        /// <summary>
        /// Takes a recorded file off every display and out of the scan list.
        /// </summary>
        internal void CloseFile(cvtTurboAccessor f, TreeNode node)
        {
            // The displays let go of the file's traces before its channels leave the list.
            ForEachGraph(delegate (GraphInterface g) { g.CloseFile(f); });
            int kept = 0;
            // Compacts in place and keeps the order of the remaining channels.
            for (int i = 0; i < FileChannels.Count; i++)
            {
                if (((FileChannel)FileChannels.Item[i]).File != f)
                    FileChannels.Item[kept++] = FileChannels.Item[i];
            }
            // The freed slots are cleared so the removed channels are no longer held.
            for (int i = kept; i < FileChannels.Count; i++)
                FileChannels.Item[i] = null;
            FileChannels.Count = kept;
            TreeNode acq = node.Parent;
            node.Remove();
            // The acquisition node goes too once its last child is removed.
            if (acq != null && acq.Nodes.Count == 0)
                acq.Remove();
            // The accessor is closed last, after nothing refers to it.
            f.Close();
        }
        #endregion
    }
}
