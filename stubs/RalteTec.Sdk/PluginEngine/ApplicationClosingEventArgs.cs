// Stand-in for the host's plug-in contract: lets a plug-in cancel closing the program.
namespace RalteTec.PluginEngine
{
    public class ApplicationClosingEventArgs
    {
        public bool Cancel { get; set; }
    }
}
