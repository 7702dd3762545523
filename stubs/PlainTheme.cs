// Stand-in for a DockPanelSuite theme package (the VS2003 to VS2015 themes are not served).
// A DockPanel cannot show content without a theme, so this one hands on the factories, skin,
// colours and services of the plain theme that a new DockPanel starts with. Panes then show
// without tabs or captions, and without the auto-hide strip: the panel lays that strip over its
// whole area, and under Mono, where a child window keeps no shaped region, it would hide the panes.
using WeifenLuo.WinFormsUI.Docking;

namespace SerialTool
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme(ThemeBase start)
        {
            Skin = start.Skin;
            ColorPalette = start.ColorPalette;
            ImageService = start.ImageService;
            PaintingService = start.PaintingService;
            Extender.DockPaneSplitterControlFactory = start.Extender.DockPaneSplitterControlFactory;
            Extender.WindowSplitterControlFactory = start.Extender.WindowSplitterControlFactory;
            Extender.DockWindowFactory = start.Extender.DockWindowFactory;
            Extender.DockPaneCaptionFactory = start.Extender.DockPaneCaptionFactory;
            Extender.DockPaneStripFactory = start.Extender.DockPaneStripFactory;
            Extender.AutoHideStripFactory = new HiddenAutoHideStripFactory(start.Extender.AutoHideStripFactory);
            Extender.AutoHideWindowFactory = start.Extender.AutoHideWindowFactory;
            Extender.PaneIndicatorFactory = start.Extender.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = start.Extender.PanelIndicatorFactory;
            Extender.DockOutlineFactory = start.Extender.DockOutlineFactory;
            Extender.DockIndicatorFactory = start.Extender.DockIndicatorFactory;
        }

        private class HiddenAutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
        {
            private readonly DockPanelExtender.IAutoHideStripFactory start;

            public HiddenAutoHideStripFactory(DockPanelExtender.IAutoHideStripFactory start)
            {
                this.start = start;
            }

            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                AutoHideStripBase strip = start.CreateAutoHideStrip(panel);
                strip.Visible = false;
                return strip;
            }
        }
    }
}
