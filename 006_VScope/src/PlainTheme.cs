/*
 * Supplies the docking panel with a theme that reuses every part factory from a new DockPanel's
 * theme except the document tab strip. StripFactory hands out a TabStrip for each pane. TabStrip
 * lays its tabs in one row from the left edge, and GetTabBounds is the single source of each tab's
 * rectangle, which painting, hit testing and the drag outline all go through.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VScope
{
    /// <summary>
    /// The docking library shows no content without a theme, and it holds no public one. This
    /// plainest theme takes the library's own default parts and adds a document tab strip.
    /// </summary>
    internal class PlainTheme : ThemeBase
    {
        internal PlainTheme()
        {
            // A throwaway DockPanel is built only to read its theme's factories, and each is
            // copied so this theme behaves like the default one.
            DockPanelExtender defaults = new DockPanel().Theme.Extender;
            Extender.AutoHideStripFactory = defaults.AutoHideStripFactory;
            Extender.AutoHideWindowFactory = defaults.AutoHideWindowFactory;
            Extender.DockIndicatorFactory = defaults.DockIndicatorFactory;
            Extender.DockOutlineFactory = defaults.DockOutlineFactory;
            Extender.DockPaneCaptionFactory = defaults.DockPaneCaptionFactory;
            Extender.DockPaneFactory = defaults.DockPaneFactory;
            Extender.DockPaneSplitterControlFactory = defaults.DockPaneSplitterControlFactory;
            Extender.DockWindowFactory = defaults.DockWindowFactory;
            Extender.FloatWindowFactory = defaults.FloatWindowFactory;
            Extender.PaneIndicatorFactory = defaults.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = defaults.PanelIndicatorFactory;
            Extender.WindowSplitterControlFactory = defaults.WindowSplitterControlFactory;
            // This is the one factory replaced: every pane gets the plain TabStrip for its pages.
            Extender.DockPaneStripFactory = new StripFactory();
        }

        private class StripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new TabStrip(pane);
            }
        }

        /// <summary>
        /// One tab per document, as wide as its text; a click activates it, the right button
        /// opens the page menu.
        /// </summary>
        private class TabStrip : DockPaneStripBase
        {
            internal TabStrip(DockPane pane) : base(pane)
            {
                // Tab heights follow Height, so the whole strip repaints on resize; double
                // buffering hides the clear-then-draw done in OnPaint.
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override int MeasureHeight()
            {
                // The font height plus 8 pixels of room around the text.
                return Font.Height + 8;
            }

            /// <summary>
            /// Tabs always start at x 0 with no scroll offset, so there is nothing to move into
            /// view.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                // Widths are summed from the first tab on every call: tabs whose text measures 40
                // and 60 get x 0 width 56 and x 56 width 76.
                int x = 0;
                for (int i = 0; i < Tabs.Count; i++)
                {
                    int w = TextRenderer.MeasureText(Tabs[i].Content.DockHandler.TabText, Font).Width + 16;
                    if (Tabs[i] == tab)
                        return new Rectangle(x, 0, w, Height);
                    x += w;
                }
                // A tab that is not in Tabs gets an empty rectangle.
                return Rectangle.Empty;
            }

            protected override int HitTest(Point point)
            {
                // Returns the first tab containing the point, or -1 past the last tab or on an
                // empty strip; each test re-measures the tabs before it.
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (GetTabBounds(Tabs[i]).Contains(point))
                        return i;
                }
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                // The bounds are turned into screen coordinates for the outline, and index must be
                // a valid Tabs index.
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            protected override void OnRefreshChanges()
            {
                // Any change the pane reports, such as new tab text or another active page,
                // repaints the whole strip.
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (Tab tab in Tabs)
                {
                    Rectangle r = GetTabBounds(tab);
                    bool active = tab.Content == DockPane.ActiveContent;
                    // The top and right edges are inset by 2 pixels, leaving a gap between
                    // neighbouring tabs; the active page is filled with the window colour and the
                    // others lighter.
                    e.Graphics.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.ControlLight, r.X, r.Y + 2, r.Width - 2, r.Height - 2);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, r, SystemColors.ControlText);
                }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                // The base class handles the event first; only a left click on a tab activates it
                // here, and other buttons are left to the base.
                base.OnMouseUp(e);
                int i = HitTest(e.Location);
                if (i >= 0 && e.Button == MouseButtons.Left)
                    Tabs[i].Content.DockHandler.Activate();
            }
        }
    }
}
