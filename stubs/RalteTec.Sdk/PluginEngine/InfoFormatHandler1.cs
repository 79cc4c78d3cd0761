// Stand-in for the host's application log: what a listener of a logger gets.
namespace RalteTec.PluginEngine
{
    public delegate void InfoFormatHandler1(string format, object arg0);
}
