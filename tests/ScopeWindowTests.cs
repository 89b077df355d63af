/*
 * Tests that a scope window made by ScopeHost opens with the host's channels in its scan list and
 * one empty display page. They also check that closing it, either through MenuItem21 or through
 * CloseScope, raises Closing once and disposes the form, and that the scan list panel collapses,
 * reopens on hover and stays open once pinned again. Each test builds its own host and form.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VScope;
using Xunit;

namespace Tests
{
    // 006: the window a host opens, its scan list panel, and closing it.
    public class ScopeWindowTests
    {
        [Fact]
        public void InitScopeOpensTheWindowWithTheHostChannelsAndAnEmptyScope()
        {
            var s = ScopeHost.Create();
            var f = s.PForm;
            // Disposing the form at the end keeps one test's window from outliving it.
            using (f)
            {
                f.Show();
                ScopeHost.Pump();
                Assert.Equal("Test Scope", f.Text);
                // The live channels sit four levels down, under the first child at each level.
                var live = f.ScanListTreeView.Nodes[0].Nodes[0].Nodes[0].Nodes.Cast<TreeNode>();
                Assert.Equal(new[] { "Sine", "Ramp", "Counter", "Port A" }, live.Select(n => n.Text));
                var pages = f.dockPanel1.DocumentsToArray();
                Assert.Equal("Display Page 1", Assert.Single(pages).DockHandler.TabText);
                Assert.Equal(1, s.Graphs.Count);
                Assert.Equal("Analog Scope 1", s.Graphs.Item[0].Name);
                // The graph's page must be the very object the dock panel holds as its only
                // document.
                Assert.Same(pages[0], s.Graphs.Item[0].Component.myPage);
                Assert.Empty(s.Graphs.Item[0].Component.TreeView1.Nodes[0].Nodes);
                Assert.Equal("Idle", f.StatusBarPanel1.Text);
            }
        }

        [Fact]
        public void FileExitAndCloseScopeCloseTheWindowAndTellTheHost()
        {
            // Each close path gets a fresh host, since closing disposes the form.
            foreach (bool byHost in new[] { false, true })
            {
                var s = ScopeHost.Create();
                int closing = 0;
                s.Closing += (o, e) => closing++;
                s.Visible = true;
                ScopeHost.Pump();
                if (byHost)
                    Assert.Equal(1, s.CloseScope());
                else
                    s.PForm.MenuItem21.PerformClick();
                ScopeHost.Pump();
                Assert.Equal(1, closing);
                Assert.True(s.PForm.IsDisposed);
            }
        }

        [Fact]
        public void ScanListPanelAutoHidesAndPins()
        {
            var s = ScopeHost.Create();
            using (var f = s.PForm)
            {
                f.Show();
                ScopeHost.Pump();
                int open = f.TreeViewer.Width;
                f.TreeViewer.button1.PerformClick();
                // ImageIndex 1 with a width under 30 and a hidden panel1 marks the collapsed
                // state.
                ScopeHost.Pump(1500);
                Assert.Equal(1, f.TreeViewer.button1.ImageIndex);
                Assert.True(f.TreeViewer.Width < 30);
                Assert.False(f.TreeViewer.panel1.Visible);
                // OnMouseHover is protected, so reflection calls it to stand in for a real mouse
                // hover.
                typeof(Control).GetMethod("OnMouseHover", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.TreeViewer, new object[] { System.EventArgs.Empty });
                ScopeHost.Pump(1500);
                Assert.Equal(open, f.TreeViewer.Width);
                // A second click pins the panel: ImageIndex 0, the original width and a visible
                // panel1.
                f.TreeViewer.button1.PerformClick();
                ScopeHost.Pump(1500);
                Assert.Equal(0, f.TreeViewer.button1.ImageIndex);
                Assert.Equal(open, f.TreeViewer.Width);
                Assert.True(f.TreeViewer.panel1.Visible);
            }
        }
    }
}
