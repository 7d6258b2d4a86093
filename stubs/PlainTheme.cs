// Stand-in for the DockPanelSuite theme packages (VS2015 themes and the like), which are not
// served here. It hands the panel the factories of the library's built-in default theme, so that
// content can be shown, and its own pane strip: one plain tab per window with the window's tab
// text; a click on a tab brings that window to the front. No captions, close buttons, menus,
// images or theme colours are drawn.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme(DockPanel panel)
        {
            DockPanelExtender initial = panel.Theme.Extender;
            Extender.AutoHideStripFactory = initial.AutoHideStripFactory;
            Extender.AutoHideWindowFactory = initial.AutoHideWindowFactory;
            Extender.DockIndicatorFactory = initial.DockIndicatorFactory;
            Extender.DockOutlineFactory = initial.DockOutlineFactory;
            Extender.DockPaneCaptionFactory = initial.DockPaneCaptionFactory;
            Extender.DockPaneSplitterControlFactory = initial.DockPaneSplitterControlFactory;
            Extender.DockPaneStripFactory = new PlainStripFactory();
            Extender.DockWindowFactory = initial.DockWindowFactory;
            Extender.PaneIndicatorFactory = initial.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = initial.PanelIndicatorFactory;
            Extender.WindowSplitterControlFactory = initial.WindowSplitterControlFactory;
        }

        private class PlainStripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new PlainStrip(pane);
            }
        }

        /// <summary>
        /// Draws one fixed-width tab per content of the pane; the base class activates the tab that HitTest names.
        /// </summary>
        private class PlainStrip : DockPaneStripBase
        {
            private const int TabWidth = 160;

            public PlainStrip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }

            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (GetTabBounds(Tabs[i]).Contains(point))
                    {
                        return i;
                    }
                }
                return -1;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                return new Rectangle(Tabs.IndexOf(tab) * TabWidth, 0, TabWidth, Height);
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                path.AddRectangle(DockPane.RectangleToScreen(DockPane.ClientRectangle));
                return path;
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                foreach (Tab tab in Tabs)
                {
                    Rectangle bounds = GetTabBounds(tab);
                    if (tab.Content == DockPane.ActiveContent)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
                    }
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
