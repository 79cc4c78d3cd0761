// Stand-in for the host's plug-in contract: the arguments of the event raised after the program has closed.
namespace RalteTec.PluginEngine
{
    public class ApplicationClosedEventArgs
    {
    }
}
