// Stand-in for the host's plug-in contract: a group of a ribbon page (kept as data: the host shows classic bars).
namespace RalteTec.PluginEngine
{
    public interface IRibbonPageGroup
    {
        string Name { get; }
        string Text { get; }
        string PageKey { get; }
        string ClickKey { get; }
        bool ShowCaptionButton { get; }
        IItem[] IItems { get; }
    }
}
