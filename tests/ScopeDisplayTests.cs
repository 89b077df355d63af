/*
 * Checks how the scope window adds, limits and deletes displays and display pages, and how
 * channels are put on and taken off a display. A deleted display leaves a null slot in
 * s.Graphs.Item instead of shifting later ones, so Live filters those slots out. User actions are
 * reproduced through toolbar buttons, context menu items, and private handlers invoked by
 * reflection. The rights passed to Create set the option mask and the limits on displays and
 * traces, and Error reads back the message each refusal shows.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VScope;
using Xunit;
using static Tests.ScopeHost;

namespace Tests
{
    // 006: displays and display pages managed in the window, and channels put on and taken off them.
    public class ScopeDisplayTests
    {
        /// <summary>
        /// These flags reach GraphInterface's private drag-drop and key handlers.
        /// </summary>
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Null entries are slots left by deleted displays.
        /// </summary>
        static Scope.Graph[] Live(Scope2 s) => s.Graphs.Item.Where(g => g != null).ToArray();

        [Fact]
        public void AddScopeDisplayOffersTheDisplaysTheRightsShow()
        {
            // Option mask 0 is compared with 15: with options set, the analog submenu offers 8
            // entries instead of 1, and a spectrum display is offered.
            foreach (int optmsk in new[] { 0, 15 })
            {
                var s = ScopeHost.Create(ScopeHost.Rights(optmsk, displays: 20));
                using (var f = s.PForm)
                {
                    // ToolBarButton19 adds an analog display, here at index 1.
                    Toolbar(f, f.ToolBarButton19);
                    Assert.Equal(Scope.YAxisModes.Analog, s.Graphs.Item[1].Axes.Y.Mode);
                    Popup(f.ContextMenuScopeType);
                    var analog = f.ContextMenuScopeType.MenuItems[0].MenuItems[0].MenuItems;
                    Assert.Equal(optmsk == 0 ? 1 : 8, analog.Cast<MenuItem>().Count(m => m.Visible));
                    int before = s.Graphs.Count;
                    // This clicks every visible leaf item, descending one level into submenus, so
                    // each offered display type is added once.
                    foreach (MenuItem group in f.ContextMenuScopeType.MenuItems)
                        foreach (MenuItem item in group.MenuItems.Cast<MenuItem>().SelectMany(m => m.MenuItems.Count > 0 ? m.MenuItems.Cast<MenuItem>() : new[] { m }))
                            if (item.Visible)
                                item.PerformClick();
                    var added = Live(s).Skip(before).Select(g => g.Axes.Y.Mode + "/" + (g.Component.Type == Scope.ScopeModes.BlockUpdate ? "Block" : g.Component.Type.ToString())).ToArray();
                    // Clicking every visible leaf adds 10 displays without options and 17 with all
                    // four option bits.
                    Assert.Equal(optmsk == 0 ? 10 : 17, added.Length);
                    Assert.Contains("Logic/ScrollingUpdate", added);
                    Assert.Contains("Counts/ScrollingBlockUpdate", added);
                    Assert.Equal(optmsk != 0, added.Contains("AnalogSpectrum/Block"));
                    // Every display, including the new ones, shares the first display page.
                    Assert.All(Live(s), g => Assert.Same(s.Graphs.Item[0].Component.myPage, g.Component.myPage));
                }
            }
        }

        [Fact]
        public void DisplaysPastTheRightsAreRefusedAndDeletedOnesGo()
        {
            var s = ScopeHost.Create(ScopeHost.Rights(displays: 3));
            using (var f = s.PForm)
            {
                Toolbar(f, f.ToolBarButton19);
                Toolbar(f, f.ToolBarButton19);
                Toolbar(f, f.ToolBarButton19);
                // The first display plus two more reach the limit of 3, so the third click is
                // refused.
                Assert.Equal("You can only have 3 Scopes Visible at a time", Error(f));
                Assert.Equal(3, s.Graphs.Count);
                // Item 1 deletes display 1, which leaves its slot null.
                f.ContextMenu4.MenuItems[1].PerformClick();
                Assert.Null(s.Graphs.Item[1]);
                f.currentgraph = 2;
                // ToolBarButton20 deletes the current display, which is set to 2 just above.
                Toolbar(f, f.ToolBarButton20);
                Assert.Equal(new[] { "Analog Scope 1" }, Live(s).Select(g => g.Name));
                Assert.Equal(1, f.ContextMenu4.MenuItems.Count);
                // Only Analog Scope 1 remains in the display menu and among the option tabs, which
                // hold one tab more than there are displays.
                Assert.Equal(1, f.FormOptions.TabControl1.TabPages.Count - 1);
            }
        }

        [Fact]
        public void DisplayPagesAreAddedRemovedAndClosedWithTheirDisplays()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                f.Show();
                // Pump lets the shown window lay out its docking panel before pages are added.
                ScopeHost.Pump();
                // toolBarButton21 adds Display Page 2 and makes it the active document, so the
                // displays added next go onto it.
                Toolbar(f, f.toolBarButton21);
                ScopeHost.Pump();
                var pages = f.dockPanel1.DocumentsToArray();
                Assert.Equal("Display Page 2", pages[1].DockHandler.TabText);
                Assert.Same(pages[1], f.dockPanel1.ActiveDocumentPane.ActiveContent);
                Toolbar(f, f.ToolBarButton19);
                Toolbar(f, f.ToolBarButton19);
                Assert.Same(pages[1], s.Graphs.Item[2].Component.myPage);
                // Each display on a page gets an equal share of the page's height, at least 232.
                int before = s.Graphs.Item[1].Component.Height;
                f.Height += 400;
                ScopeHost.Pump();
                // The two displays on the page share the 400 extra pixels equally, 200 each,
                // within a pixel.
                Assert.Equal(before + 200, s.Graphs.Item[1].Component.Height, 1.0);
                Assert.Equal(s.Graphs.Item[1].Component.Height, s.Graphs.Item[2].Component.Height);
                // Removing the active page removes its displays too, so only Analog Scope 1 on the
                // first page remains.
                f.contextMenu7.MenuItems[1].PerformClick();
                Assert.Equal(1, f.dockPanel1.DocumentsCount);
                Assert.Equal(new[] { "Analog Scope 1" }, Live(s).Select(g => g.Name));
                Toolbar(f, f.toolBarButton21);
                ((WeifenLuo.WinFormsUI.Docking.DockContent)f.dockPanel1.DocumentsToArray()[0]).Close();
                // Closing the first page's tab removes its display. The remaining page cannot be
                // closed, since its close button is off.
                Assert.Equal("Display Page 2", f.dockPanel1.DocumentsToArray().Single().DockHandler.TabText);
                Assert.False(f.dockPanel1.DocumentsToArray()[0].DockHandler.CloseButton);
                Assert.Empty(Live(s));
            }
        }

        [Fact]
        public void ChannelsAreDroppedWithTheirColoursOrRefusedAndDeletedWithTheKey()
        {
            // The rights allow at most 2 traces per display.
            var s = ScopeHost.Create(ScopeHost.Rights(traces: 2));
            using (var f = s.PForm)
            {
                // Temp, in C, becomes scan list channel 4.
                s.AddChannel(ScopeHost.Channel("Temp", "C", ChannelTypes.Analog, 7, 100));
                var gi = s.Graphs.Item[0].Component;
                // Dragging Sine from the scan list onto the display's tree.
                var drag = new DataObject(new ArrayList { f.ScanListTreeView.Nodes[0].Nodes[0].Nodes[0].Nodes[0] });
                // This calls the private drop handler directly with the scan list's Sine node,
                // wrapped in an ArrayList.
                typeof(GraphInterface).GetMethod("TreeView1_DragDrop", Own).Invoke(gi, new object[] { gi.TreeView1, new DragEventArgs(drag, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
                ScopeHost.Drop(s, 0, 4);
                Assert.Equal("This Scope Displays V not C\r\nYou must add this to a Scope with the Correct Units", Error(f));
                // Channel 2 is not analog, so the analog display refuses it.
                ScopeHost.Drop(s, 0, 2);
                Assert.Equal("Only Analog Channels can be Added to an Analog Display", Error(f));
                ScopeHost.Drop(s, 0, 1);
                // Ramp is accepted. Sine is already there from the drag, so dropping it again is
                // refused by name.
                ScopeHost.Drop(s, 0, 0);
                Assert.Equal("A channel with that name is already in this chart", Error(f));
                // After the rename, Ramp passes the name check and runs into the 2-trace limit
                // instead.
                f.ScanListTreeView.Nodes[0].Nodes[0].Nodes[0].Nodes[1].Text = "Ramp B";
                ScopeHost.Drop(s, 0, 1);
                Assert.Equal("You may only view 2 channels on a single graph", Error(f));
                Assert.Equal(new[] { "Sine", "Ramp" }, gi.TreeView1.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The second trace takes the second colour of the preference list.
                Assert.Equal(f.DisplayPreference.TraceColors[1], gi.WaveformGraph1.Channels[1].Color);
                s.StartScope();
                var data = new float[200 * 5];
                // 200 scans of 5 channels, all zero.
                s.AddData(ref data, 200);
                Assert.Equal(33, gi.TreeView1.Nodes[0].Nodes[1].ImageIndex);
                s.StopScope();
                gi.TreeView1.SelectedNode = gi.TreeView1.Nodes[0].Nodes[0];
                // Delete on a selected channel node removes it from the tree, the plot and the
                // display's channel list at once.
                typeof(GraphInterface).GetMethod("TreeView1_KeyDown", Own).Invoke(gi, new object[] { gi.TreeView1, new KeyEventArgs(Keys.Delete) });
                Assert.Equal("Ramp", gi.TreeView1.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
                Assert.Equal(1, gi.WaveformGraph1.Channels.Count);
                Assert.Equal(1, s.Graphs.Item[0].Channels.Count);
            }
        }

        [Fact]
        public void GridlinesToggleOnEveryDisplay()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                Toolbar(f, f.ToolBarButton19);
                // ToolBarButton8 toggles grid lines on every live display: the first click turns
                // them off and the second turns them back on.
                Toolbar(f, f.ToolBarButton8);
                Assert.All(Live(s), g => Assert.False(g.Component.WaveformGraph1.YAxes[0].GridLines.Major.Visible));
                Toolbar(f, f.ToolBarButton8);
                Assert.All(Live(s), g => Assert.True(g.Component.WaveformGraph1.XAxes[0].GridLines.Minor.Visible));
            }
        }
    }
}
