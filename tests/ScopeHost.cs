using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VScope;

namespace Tests
{
    // Drives Scope2 the way an acquisition host does: rights, four channels, 1 kHz settings, data.
    static class ScopeHost
    {
        internal static Restrictions Rights(int optmsk = 0, int displays = 4, int traces = 4, int maxscans = 10000)
        {
            return new Restrictions { OptMsk = optmsk, NumDisplays = displays, NumTraces = (byte)traces, MaxScans = maxscans };
        }

        internal static Scope2 Create(Restrictions rights = null, int scans = 200, int prescans = 20)
        {
            var s = new Scope2();
            s.InitScope("Test Scope", rights ?? Rights());
            var list = new[]
            {
                Channel("Sine", "V", ChannelTypes.Analog, 0, 10),
                Channel("Ramp", "V", ChannelTypes.Analog, 1, 10),
                Channel("Counter", "Counts", ChannelTypes.Counter, 0, 65535),
                Channel("Port A", "Bits", ChannelTypes.Digital, 0, 255),
            };
            s.AddChannels(ref list);
            s.InitializeAcqSettings(new Scope.AcquisitionSettings { numScans = scans, Prescans = prescans, uSecondsBetweenUpdates = 1000, TimeLabel = "Seconds" });
            return s;
        }

        internal static Scope.ScanListChannel Channel(string name, string units, ChannelTypes type, int number, double high)
        {
            return new Scope.ScanListChannel { Name = name, Units = units, Type = type, TypeNumber = number, AcqName = "Acq", DeviceName = "Dev", Range = new Scope.ChannelRange { Low = -high, High = high } };
        }

        // scans of the four channels from scan first on: 5 V 10 Hz sine, ramp t, scan count, port = scan % 256.
        internal static void Feed(Scope2 s, int scans, long first = 0)
        {
            var data = new float[scans * 4];
            for (int i = 0; i < scans; i++)
            {
                double t = (first + i) / 1000.0;
                data[i * 4] = (float)(5 * Math.Sin(2 * Math.PI * 10 * t));
                data[i * 4 + 1] = (float)t;
                data[i * 4 + 2] = first + i;
                data[i * 4 + 3] = (first + i) % 256;
            }
            s.AddData(ref data, scans);
        }

        // Puts scan-list channels on a display the way Move To does.
        internal static void Drop(Scope2 s, int display, params int[] channels)
        {
            var f = s.PForm;
            f.ScanListTreeView.SelectedNodes.Clear();
            foreach (int c in channels)
                f.ScanListTreeView.SelectedNodes.Add(f.ScanListTreeView.Nodes[0].Nodes[0].Nodes[0].Nodes[c]);
            foreach (MenuItem m in f.contextMenu8.MenuItems[0].MenuItems)
                if (m.Text.EndsWith(" " + (display + 1)))
                    m.PerformClick();
        }

        // A click on a button of the window's toolbar.
        internal static void Toolbar(Form1 f, ToolBarButton b) => f.ToolBar1_ButtonClick(f.ToolBar1, new ToolBarButtonClickEventArgs(b));

        // A click on the graph toolbar's button with this tooltip (a toggle button flips first, as on screen).
        internal static ToolBarButton Click(GraphInterface c, string tip)
        {
            var bar = (ToolBar)c.toolBarButton11.Parent;
            var b = bar.Buttons.Cast<ToolBarButton>().First(x => x.ToolTipText == tip);
            if (b.Style == ToolBarButtonStyle.ToggleButton)
                b.Pushed = !b.Pushed;
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(b) });
            return b;
        }

        // Opens a context menu as a right click does, running its Popup handler.
        internal static void Popup(Menu m) => typeof(ContextMenu).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m, new object[] { EventArgs.Empty });

        // The error box's text, or null when it is not showing; the box is hidden again.
        internal static string Error(Form1 f)
        {
            string text = f.ErrorBox.Visible ? f.ErrorBox.textBox1.Text : null;
            f.ErrorBox.Hide();
            return text;
        }

        internal static void Pump(int ms = 100)
        {
            for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }
    }
}
