using System;
using System.Windows.Forms;
using VScope;

namespace VScopeHost
{
    /// <summary>
    /// A short example host: it does what an acquisition program does with the scope component
    /// (channels, settings, start and stop, data) and feeds it signals it computes itself. It runs
    /// as an unregistered installation: 10,000 scans, no paid options, no clipboard copy, four
    /// displays and four traces.
    /// </summary>
    static class Program
    {
        const int Rate = 1000, Block = 50;
        static Scope2 scope;
        static Timer timer = new Timer();
        static long scan;

        [STAThread]
        static void Main(string[] args)
        {
            scope = new Scope2();
            Restrictions rights = new Restrictions();
            rights.NumDisplays = 4;
            rights.NumTraces = 4;
            rights.MaxScans = 10000;
            rights.OptMsk = 0;
            rights.ClipboardCopy = false;
            scope.InitScope("VScope Example Host", rights);

            Scope.ScanListChannel[] channels = new Scope.ScanListChannel[]
            {
                Channel("Sine", "V", ChannelTypes.Analog, 0, -10, 10),
                Channel("Ramp", "V", ChannelTypes.Analog, 1, -10, 10),
                Channel("Counter", "Counts", ChannelTypes.Counter, 0, 0, 65535),
                Channel("Port A", "Bits", ChannelTypes.Digital, 0, 0, 255),
            };
            scope.AddChannels(ref channels);

            Scope.AcquisitionSettings settings = new Scope.AcquisitionSettings();
            settings.numScans = 1000;
            settings.Prescans = 100;
            settings.uSecondsBetweenUpdates = 1e6 / Rate;
            settings.TimeLabel = "Seconds";
            scope.InitializeAcqSettings(settings);

            scope.StartPressed += delegate { scan = 0; scope.StartScope(); timer.Start(); };
            scope.StopPressed += delegate { timer.Stop(); scope.StopScope(); };
            scope.Closing += delegate { timer.Stop(); Application.ExitThread(); };
            timer.Interval = 1000 * Block / Rate;
            timer.Tick += delegate { Feed(); };

            foreach (string file in args)
                scope.OpenFile(file);
            scope.Visible = true;
            Application.Run();
        }

        static Scope.ScanListChannel Channel(string name, string units, ChannelTypes type, int number, double low, double high)
        {
            Scope.ScanListChannel c = new Scope.ScanListChannel();
            c.Name = name;
            c.Units = units;
            c.Type = type;
            c.TypeNumber = number;
            c.AcqName = "Example Acquisition";
            c.DeviceName = "Signal Generator";
            c.Range = new Scope.ChannelRange();
            c.Range.Low = low;
            c.Range.High = high;
            c.Status = true;
            return c;
        }

        /// <summary>
        /// One block of scans: a 10 Hz sine of 5 V, a ramp rising 10 V a second, the scan count,
        /// and a port whose bits count tenths of a second.
        /// </summary>
        static void Feed()
        {
            float[] data = new float[Block * 4];
            for (int i = 0; i < Block; i++, scan++)
            {
                double t = (double)scan / Rate;
                data[i * 4] = (float)(5 * Math.Sin(2 * Math.PI * 10 * t));
                data[i * 4 + 1] = (float)(10 * (t % 2) - 10);
                data[i * 4 + 2] = scan % 65536;
                data[i * 4 + 3] = (scan * 10 / Rate) % 256;
            }
            scope.AddData(ref data, Block);
        }
    }
}
