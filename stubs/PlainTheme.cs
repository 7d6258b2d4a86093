// Stand-in for the DockPanelSuite theme packages (VS2015 themes and the like), which are not
// served here. It draws nothing of its own: it hands the panel the factories of the library's
// built-in default theme, so that content can be shown. No tabs or captions are drawn.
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
            Extender.DockPaneStripFactory = initial.DockPaneStripFactory;
            Extender.DockWindowFactory = initial.DockWindowFactory;
            Extender.PaneIndicatorFactory = initial.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = initial.PanelIndicatorFactory;
            Extender.WindowSplitterControlFactory = initial.WindowSplitterControlFactory;
        }
    }
}
