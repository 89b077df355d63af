// A plain stand-in for the device driver library (DAQCOMLib) of the acquisition device, written from its
// callers (005_PDaq3KAnalogInput2/src/Form1.cs): only the types and members Form1.cs calls. No device is
// driven. Two devices are listed (a PersonalDaq3001 and one of another type). Analog input k reads the k-th
// comma-separated entry of the environment variable PDAQ3K_VOLTS (default below): a list of volts, one per
// scan, repeated (scan n reads entry n mod length); inputs beyond the list read 0 V. Scans accrue at
// Config.ScanRate from Arm until Disarm. Collections are indexed from 1.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace DAQCOMLib
{
    public enum DeviceType { dtPersonalDaq3001, dtPersonalDaq3002, dtPersonalDaq3003, dtOther }
    public enum AnalogInputType { daqDifferential }
    public enum DeviceModulePosition { dpModuleFixed }
    public enum DeviceSetPointCriteria { daqLE, daqGE }
    public enum DeviceSetPointOutput { daqSetDigitalPort1 }
    public enum DigitalIOType { daqP3KBoard, daqTwinSetPoints }
    public enum DeviceBaseAddress { base0, base4 }
    public enum StartType { daqStartOnSoftwareCommand }
    public enum StopType { daqStopOnSoftwareCommand }

    public class Items<T>
    {
        internal readonly List<T> list = new List<T>();
        public int Count => list.Count;
        public T this[int index] => list[index - 1];
    }

    public interface DaqSystem
    {
        Acq Add();
        void Close();
    }

    public class DaqSystemClass : DaqSystem
    {
        readonly List<Acq> acqs = new List<Acq>();
        public Acq Add() { var a = new Acq(); acqs.Add(a); return a; }
        public void Close() => acqs.ForEach(a => a.Disarm());
    }

    public class Acq
    {
        const string DefaultVolts = "0.5 1.5 2.5 3.5 4.5,-1 1,2.5,4.75 -4.75";
        readonly Stopwatch clock = new Stopwatch();
        double rate;
        internal float[][] Volts;

        public Acq()
        {
            AvailableDevices = new AvailableDevices(this);
            DataStore = new DataStore(this);
        }
        public Config Config { get; } = new Config();
        public AvailableDevices AvailableDevices { get; }
        public DataStore DataStore { get; }
        public Starts Starts { get; } = new Starts();
        public Stops Stops { get; } = new Stops();
        public int AcquiredScans => (int)(clock.Elapsed.TotalSeconds * rate);

        // Starts a new acquisition (software start): scans accrue at the scan rate until Disarm.
        public void Arm()
        {
            if (!(Config.ScanRate > 0))
                throw new InvalidOperationException("The device cannot scan at " + Config.ScanRate + " Hz.");
            Volts = (Environment.GetEnvironmentVariable("PDAQ3K_VOLTS") ?? DefaultVolts).Split(',')
                .Select(s => s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
            rate = Config.ScanRate;
            clock.Restart();
        }

        public void Disarm() => clock.Stop();
    }

    public class Config
    {
        public ScanList ScanList { get; } = new ScanList();
        public int ScanCount { get; set; }
        public float ScanRate { get; set; }
    }

    public class ScanList : Items<ScanEntry> { }

    // What AddToScanList puts in the scan list: the channel, port or status object itself.
    public abstract class ScanEntry
    {
        internal readonly object Owner;
        readonly Device device;
        internal float Value;

        internal ScanEntry(object owner, Device device, string name)
        {
            Owner = owner;
            this.device = device;
            Name = name;
        }
        public string Name { get; set; }
        public void AddToScanList() => device.Acq.Config.ScanList.list.Add(this);
        internal virtual float Read(long scan, float[][] volts) => Value;
    }

    public class DataStore
    {
        readonly Acq acq;
        internal DataStore(Acq acq) { this.acq = acq; }
        public bool AutoSizeBuffers { get; set; }
        /// <summary>
        /// These buffer settings are stored but never read: AvailableScans keeps growing with
        /// elapsed time and no overrun can happen, whereas the driver keeps acquired scans in a
        /// buffer of bounded size.
        /// </summary>
        public int BufferSizeInScans { get; set; }
        public bool IgnoreDataStoreOverruns { get; set; }
        public bool PeekNewest { get; set; }
        public int AvailableScans => acq.AcquiredScans;

        // Copies scans (the newest ones with PeekNewest) into data without removing them, one value per
        // scan-list entry in scan-list order; returns the number of scans copied.
        public int PeekData(ref Array data, int numScans)
        {
            var entries = acq.Config.ScanList.list;
            int avail = AvailableScans, n = Math.Min(numScans, avail);
            long first = PeekNewest ? avail - n : 0;
            for (int s = 0; s < n; s++)
                for (int e = 0; e < entries.Count; e++)
                    data.SetValue(entries[e].Read(first + s, acq.Volts), s * entries.Count + e);
            return n;
        }
    }

    public class Starts
    {
        internal StartType Chosen;
        public Start get_ItemByType(StartType type) => new Start(this, type);
    }

    public class Start
    {
        readonly Starts starts;
        readonly StartType type;
        internal Start(Starts starts, StartType type) { this.starts = starts; this.type = type; }
        public void UseAsAcqStart() => starts.Chosen = type;
    }

    public class Stops
    {
        internal StopType Chosen;
        public Stop get_ItemByType(StopType type) => new Stop(this, type);
    }

    public class Stop
    {
        readonly Stops stops;
        readonly StopType type;
        internal Stop(Stops stops, StopType type) { this.stops = stops; this.type = type; }
        public void UseAsAcqStop() => stops.Chosen = type;
    }

    public class AvailableDevices : Items<Device>
    {
        internal AvailableDevices(Acq acq)
        {
            list.Add(new Daq3xxx(acq, DeviceType.dtPersonalDaq3001));
            list.Add(new Device(acq, DeviceType.dtOther));
        }
        public Device CreateFromIndex(int index) => this[index];
    }

    public class Devices { }

    public class Device
    {
        internal readonly Acq Acq;
        bool open;

        internal Device(Acq acq, DeviceType type)
        {
            Acq = acq;
            DeviceType = type;
            AnalogInputs = new AnalogInputs(this);
            DigitalIOs = new DigitalIOs(this);
        }
        public string Name => DeviceType.ToString().Substring(2);
        public DeviceType DeviceType { get; }
        public AnalogInputs AnalogInputs { get; }
        public AvailableBaseChannels AvailableBaseChannels { get; } = new AvailableBaseChannels();
        public DigitalIOs DigitalIOs { get; }
        /// <summary>
        /// Open only sets a flag that nothing reads, so it succeeds with no hardware attached; the
        /// driver opens a connection to the device and reports an error when it cannot.
        /// </summary>
        public void Open() => open = true;
        public void Close() => open = false;
    }

    public class Daq3xxx : Device
    {
        internal Daq3xxx(Acq acq, DeviceType type) : base(acq, type) { }
        public SetPoints SetPoints { get; } = new SetPoints();
    }

    public class AvailableBaseChannels
    {
        public BaseChannel this[int index] => new Base { BaseChannel = index };
        class Base : BaseChannel { public int BaseChannel { get; set; } }
    }

    public interface BaseChannel
    {
        int BaseChannel { get; }
    }

    // Each new input takes the next position on the device (1, 2, ...), whatever base channel it is given.
    public class AnalogInputs : Items<AnalogInput>
    {
        readonly Device device;
        internal AnalogInputs(Device device) { this.device = device; }

        public AnalogInput Add(AnalogInputType type, int baseChannel, DeviceModulePosition position)
        {
            var input = new AnalogInput();
            input.Channels.list.Add(new Channel(this, device, list.Count + 1));
            list.Add(input);
            return input;
        }

        public void RemoveAll()
        {
            list.Clear();
            device.Acq.Config.ScanList.list.RemoveAll(e => e.Owner == this);
        }
    }

    public class AnalogInput
    {
        public Items<Channel> Channels { get; } = new Items<Channel>();
    }

    public class Channel : ScanEntry
    {
        readonly int position;
        internal Channel(object owner, Device device, int position) : base(owner, device, "CH" + position) { this.position = position; }

        internal override float Read(long scan, float[][] volts)
        {
            if (position > volts.Length || volts[position - 1].Length == 0)
                return 0f;
            var list = volts[position - 1];
            return list[scan % list.Length];
        }
    }

    public class SetPoints : Items<SetPoint>
    {
        public SetPoint Add() { var sp = new SetPoint(); list.Add(sp); return sp; }
        public void RemoveAll() => list.Clear();
    }

    /// <summary>
    /// The criteria, limits and outputs are only stored: nothing in this stub compares an input
    /// channel with them or changes a digital port, unlike the device library, where a set point
    /// drives the chosen output when its input meets the criteria.
    /// </summary>
    public class SetPoint
    {
        public Channel InputChannel { get; set; }
        public DeviceSetPointCriteria Criteria { get; set; }
        public bool EvaluateHighWord { get; set; }
        public float LimitA { get; set; }
        public float LimitB { get; set; }
        public DeviceSetPointOutput OutputChannel { get; set; }
        public float OutputMask1 { get; set; }
        public float OutputValue1 { get; set; }
        public float OutputMask2 { get; set; }
        public float OutputValue2 { get; set; }
    }

    public class DigitalIOs : Items<DigitalIO>
    {
        readonly Device device;
        internal DigitalIOs(Device device) { this.device = device; }

        // A P3K board has ports 1-3; the twin set-point status has none and is itself a scan-list entry.
        public DigitalIO Add(DigitalIOType type, DeviceBaseAddress address, DeviceModulePosition position)
        {
            var io = new DigitalIO(this, device, type.ToString().Substring(3));
            for (int p = 1; type == DigitalIOType.daqP3KBoard && p <= 3; p++)
                io.Ports.list.Add(new Port(this, device, io.Name + " port " + p));
            list.Add(io);
            return io;
        }

        public void RemoveAll()
        {
            list.Clear();
            device.Acq.Config.ScanList.list.RemoveAll(e => e.Owner == this);
        }
    }

    public class DigitalIO : ScanEntry
    {
        internal DigitalIO(object owner, Device device, string name) : base(owner, device, name) { }
        public Items<Port> Ports { get; } = new Items<Port>();
    }

    public class Port : ScanEntry
    {
        internal Port(object owner, Device device, string name) : base(owner, device, name) { }
        public void Write(int value) => Value = value;
    }
}
