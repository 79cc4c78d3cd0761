// Stand-in for the host's log manager: hands out one logger per name.
using System.Collections.Generic;

namespace RalteTec.PluginEngine
{
    public class AppLogManager
    {
        private readonly Dictionary<string, AppLog> loggers = new Dictionary<string, AppLog>();

        public IAppLog GetLogger(string name)
        {
            AppLog log;
            if (!loggers.TryGetValue(name ?? "", out log))
            {
                log = new AppLog();
                loggers[name ?? ""] = log;
            }
            return log;
        }

        private class AppLog : IAppLog
        {
            public event InfoFormatHandler1 InfoFormatEvent1;

            public void InfoFormat(string format, object arg0)
            {
                InfoFormatEvent1?.Invoke(format, arg0);
            }
        }
    }
}
