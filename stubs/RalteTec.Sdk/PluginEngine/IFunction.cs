// Stand-in for the host's plug-in contract: a function one plug-in offers another, looked up by its type name.
namespace RalteTec.PluginEngine
{
    public interface IFunction
    {
        object Invoke(object obj, object arg);
    }
}
