// Stand-in for the host's application log: one named logger; what is logged goes to whoever listens.
namespace RalteTec.PluginEngine
{
    public interface IAppLog
    {
        event InfoFormatHandler1 InfoFormatEvent1;

        void InfoFormat(string format, object arg0);
    }
}
