// Stand-in for the host's plug-in contract: what the host hands every plug-in in OnCreate.
namespace RalteTec.PluginEngine
{
    public interface IApplication
    {
        event ApplicationLoadedHandler ApplicationLoadedEvent;
        event ApplicationClosingHandler ApplicationClosingEvent;

        IContentsView ActiveContentsView { get; }
        PluginContainer PluginContainer { get; }
        StateManager StateManager { get; }
        RalteTec.GeoMap.Document Document { get; }
        RalteTec.WorkSpaceEngine.IWorkSpace WorkSpaceEngine { get; }
        RecentFileManager RecentFileManager { get; }
        string Title { get; set; }
        string[] args { get; }

        void CloseApplication();
        AppLogManager AppLogManager { get; }
    }
}
