// Stands in for DevExpress.XtraBars.Bar on WinForms: a toolbar (or main menu, or status bar) of a BarManager, shown as a ToolStrip.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class Bar
    {
        public Bar()
        {
            ItemLinks = new BarItemLinkCollection();
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        internal BarManager Manager { get; set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        internal BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();

        // Makes the ToolStrip that shows the bar: a MenuStrip for the main menu, a StatusStrip for the status bar.
        internal ToolStrip CreateStrip()
        {
            bool menu = Manager.MainMenu == this, status = Manager.StatusBar == this;
            ToolStrip strip = menu ? new MenuStrip() : status ? new StatusStrip() : new ToolStrip();
            strip.Dock = System.Windows.Forms.DockStyle.Top;
            strip.Text = Text ?? BarName;
            ItemLinks.Fill(strip.Items, Manager, menu, status);
            return strip;
        }
    }

    public class BarOptions
    {
        public bool UseWholeRow { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawSizeGrip { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool AllowRename { get; set; }
        public bool AllowDelete { get; set; }
    }
}
