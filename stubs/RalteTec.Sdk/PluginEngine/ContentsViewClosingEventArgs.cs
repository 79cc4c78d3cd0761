// Stand-in for the host's plug-in contract: lets a plug-in cancel closing a contents view.
namespace RalteTec.PluginEngine
{
    public class ContentsViewClosingEventArgs
    {
        public bool Cancel { get; set; }
    }
}
