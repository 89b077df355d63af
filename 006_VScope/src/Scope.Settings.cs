/*
 * Turns the scope's pages and displays into an XML string and back, copying settings objects field
 * by field through reflection. Serialize walks the dock panel's documents in order and, for each
 * one, the graphs whose page is that document. AntiSerialize first reads the whole string into
 * throwaway objects, then removes every display and every page but the first, and replays the
 * pages in order through the main window's own add calls. Write and Read mirror each other: the
 * attribute and element names Write produces are the field names Read looks up, and Text and Value
 * convert each value the same invariant way.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using WeifenLuo.WinFormsUI.Docking;

namespace VScope
{
    /// <summary>
    /// The scope's settings as one XML string: the display preferences, then each display page
    /// with its displays (type, scrolling mode, axes, processing parameters and the live channels
    /// on it).
    /// </summary>
    public partial class Scope
    {
        /// <summary>
        /// Write and Read list fields with the same flags, so every field written, private ones
        /// included, is one Read looks for.
        /// </summary>
        private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Pages are written even when empty, so the same number of pages comes back; the result is
        /// the root element's markup without an XML declaration.
        /// </summary>
        public string Serialize()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Scope");
            doc.AppendChild(root);
            Write(Child(root, "Preferences"), PForm.DisplayPreference);
            foreach (IDockContent page in PForm.dockPanel1.DocumentsToArray())
            {
                XmlElement p = Child(root, "Page");
                foreach (Graph g in Graphs.Item)
                {
                    // Graphs.Item can hold null slots, and each graph is written only under the
                    // page it sits on.
                    if (g == null || g.Component.myPage != page)
                        continue;
                    XmlElement d = Child(p, "Display");
                    d.SetAttribute("Type", g.Axes.Y.Mode.ToString());
                    d.SetAttribute("Mode", g.Component.Type.ToString());
                    Write(Child(d, "Axes"), g.Axes);
                    Write(Child(d, "Processing"), g.Processing);
                    TreeNode tree = g.Component.TreeView1.Nodes[0];
                    // Only the first Count minus FileChannels.Count nodes are written: 5 nodes
                    // with 2 file channels writes nodes 0 to 2. Their Tag is the channel index
                    // that AntiSerialize reads back.
                    for (int i = 0; i < tree.Nodes.Count - g.FileChannels.Count; i++)
                        Child(d, "Channel").SetAttribute("Tag", tree.Nodes[i].Tag.ToString());
                }
            }
            return root.OuterXml;
        }

        /// <summary>
        /// Rebuilds the pages and displays of a Serialize string through the window's own
        /// calls; a string it cannot read, or holding a display type that the host's rights don't
        /// show, is refused (0) and changes nothing.
        /// </summary>
        public int AntiSerialize(String Settings)
        {
            XmlElement root;
            // Anything thrown here, such as a bad enum name or a number that won't parse, ends in
            // 0 before the scope is touched.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Settings);
                root = doc.DocumentElement;
                if (root.Name != "Scope" || root["Preferences"] == null)
                    return 0;
                // Everything is read once into spare objects first, so that a bad value refuses
                // the string before anything is removed.
                Read(root["Preferences"], new DisplayPreferences());
                foreach (XmlElement d in root.SelectNodes("Page/Display"))
                {
                    YAxisModes type = (YAxisModes)Enum.Parse(typeof(YAxisModes), d.GetAttribute("Type"));
                    // Parsed only so that an unknown Mode throws; the value itself is used in the
                    // rebuild below.
                    Enum.Parse(typeof(ScopeModes), d.GetAttribute("Mode"));
                    // The paid types need the OptMsk bit that shows them in the type menu: 1, 2 and
                    // 4 for Averaged, Decimated and RMS Time, 8 for Windowed Time to Spectrum Analysis.
                    int bit = type > YAxisModes.AnalogRMS && type <= YAxisModes.AnalogSpectrum ? 8 : type > YAxisModes.Analog && type <= YAxisModes.AnalogRMS ? 1 << (type - YAxisModes.AnalogAveraged) : 0;
                    // For Analog and other types bit is 0 and the check always passes;
                    // AnalogAveraged shifts by 0 to give 1.
                    if ((PForm.AuthRestrictions.OptMsk & bit) != bit)
                        return 0;
                    // A Display with no Axes or Processing element fails here, since Read
                    // dereferences the missing element.
                    Read(d["Axes"], new XYAxis { X = new XAxis(), Y = new YAxis() });
                    Read(d["Processing"], new DataProcessing());
                    foreach (XmlElement c in d.SelectNodes("Channel"))
                        int.Parse(c.GetAttribute("Tag"));
                }
            }
            catch (Exception)
            {
                return 0;
            }
            // One item is removed from the front of each of these two menus for every display
            // deleted.
            for (int i = 0; i < Graphs.Item.Length; i++)
            {
                if (Graphs.Item[i] != null)
                {
                    PForm.contextMenu8.MenuItems[0].MenuItems.RemoveAt(0);
                    PForm.ContextMenu4.MenuItems.RemoveAt(0);
                    PForm.DeleteGraphDisplay(Graphs.Item[i].Name);
                }
            }
            // Pages are closed from the last, so the first document stays and is reused for the
            // first Page.
            while (PForm.dockPanel1.DocumentsCount > 1)
                ((DockContent)PForm.dockPanel1.DocumentsToArray()[PForm.dockPanel1.DocumentsCount - 1]).Close();
            // Preferences are applied after the old displays are gone and before any new ones are
            // built.
            Read(root["Preferences"], PForm.DisplayPreference);
            bool first = true;
            foreach (XmlElement p in root.SelectNodes("Page"))
            {
                // The first Page reuses the remaining document; each later Page calls
                // menuItem29_Click before its displays are added.
                if (first)
                    PForm.dockPanel1.DocumentsToArray()[0].DockHandler.Activate();
                else
                    PForm.menuItem29_Click(PForm, EventArgs.Empty);
                first = false;
                foreach (XmlElement d in p.SelectNodes("Display"))
                {
                    int count = Graphs.Count;
                    PForm.AddGraphDisplay("", (YAxisModes)Enum.Parse(typeof(YAxisModes), d.GetAttribute("Type")), (ScopeModes)Enum.Parse(typeof(ScopeModes), d.GetAttribute("Mode")));
                    // AddGraphDisplay may add nothing, and an unchanged Count skips this Display;
                    // otherwise Graphs.Current is taken as the new one.
                    if (Graphs.Count == count)
                        continue;
                    Graph g = Graphs.Current;
                    Read(d["Axes"], g.Axes);
                    Read(d["Processing"], g.Processing);
                    foreach (XmlElement c in d.SelectNodes("Channel"))
                    {
                        int k = int.Parse(c.GetAttribute("Tag"));
                        // Tags at or past the present channel count are dropped, so a string saved
                        // with more channels still loads.
                        if (k >= Channels.Count)
                            continue;
                        // A copy of the cached node goes into the tree before HandleDroppedNode
                        // runs, and is taken out again when that call returns false.
                        TreeNode node = (TreeNode)Cache.Item[k].Node.Clone();
                        node.Tag = k + "";
                        g.Component.TreeView1.Nodes[0].Nodes.Add(node);
                        if (!g.Component.HandleDroppedNode(k, false))
                            node.Remove();
                    }
                    // OptionsChanged runs once per display after its axes, processing and channels
                    // are set; OptionsClosed then runs once for the whole window.
                    g.Component.OptionsChanged();
                }
            }
            PForm.OptionsClosed(PForm, new System.ComponentModel.CancelEventArgs());
            return 1;
        }

        private static XmlElement Child(XmlElement parent, string name)
        {
            return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
        }

        /// <summary>
        /// Values go to attributes named after their fields (colours as ARGB, arrays joined with
        /// ';'); the settings objects inside go to child elements.
        /// </summary>
        private static void Write(XmlElement e, object o)
        {
            // Fields that are null or float[] are not written, so Read leaves those at their
            // present values.
            foreach (FieldInfo f in o.GetType().GetFields(Fields))
            {
                object v = f.GetValue(o);
                if (v == null || f.FieldType == typeof(float[]))
                    continue;
                if (f.FieldType.IsArray)
                {
                    string[] items = new string[((Array)v).Length];
                    // For example, an int[] holding 1, 2 and 3 becomes "1;2;3".
                    for (int i = 0; i < items.Length; i++)
                        items[i] = Text(((Array)v).GetValue(i));
                    e.SetAttribute(f.Name, string.Join(";", items));
                }
                else if (f.FieldType.IsClass && f.FieldType != typeof(string))
                    Write(Child(e, f.Name), v);
                else
                    e.SetAttribute(f.Name, Text(v));
            }
        }

        /// <summary>
        /// Fills an existing object in place. Fields with no matching attribute or child element
        /// keep their values, and nested objects are entered only when both the element and a
        /// non-null field value exist; none is ever created.
        /// </summary>
        private static void Read(XmlElement e, object o)
        {
            foreach (FieldInfo f in o.GetType().GetFields(Fields))
            {
                if (f.FieldType.IsClass && f.FieldType != typeof(string) && !f.FieldType.IsArray)
                {
                    if (e[f.Name] != null && f.GetValue(o) != null)
                        Read(e[f.Name], f.GetValue(o));
                }
                else if (e.HasAttribute(f.Name))
                {
                    string s = e.GetAttribute(f.Name);
                    if (f.FieldType.IsArray)
                    {
                        // Arrays keep their length: "1;2;3" read into a two-item array sets only
                        // the first two items, and a shorter list leaves the tail unchanged.
                        string[] items = s.Split(';');
                        Array a = (Array)f.GetValue(o);
                        for (int i = 0; i < items.Length && i < a.Length; i++)
                            a.SetValue(Value(f.FieldType.GetElementType(), items[i]), i);
                    }
                    else
                        f.SetValue(o, Value(f.FieldType, s));
                }
            }
        }

        private static string Text(object v)
        {
            // A Color goes out as its signed ARGB integer, so opaque red is -65536; everything
            // else uses the invariant culture, so a float reads back the same under any locale.
            if (v is Color)
                return ((Color)v).ToArgb().ToString(CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static object Value(Type t, string s)
        {
            // This is the reverse of Text. A bad string throws here, which AntiSerialize's first
            // pass turns into a 0.
            if (t == typeof(Color))
                return Color.FromArgb(int.Parse(s, CultureInfo.InvariantCulture));
            if (t.IsEnum)
                return Enum.Parse(t, s);
            return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }
    }
}
