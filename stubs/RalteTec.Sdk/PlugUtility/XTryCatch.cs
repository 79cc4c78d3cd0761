// Stand-in for the GIS SDK's guarded call: runs an action and reports what it throws.
using System;
using System.Windows.Forms;

namespace RalteTec.PlugUtility
{
    public static class XTryCatch
    {
        /// <summary>Runs the action; an exception is written to the error output with the message given, not rethrown.</summary>
        public static bool DoTryCatch(string message, MethodInvoker action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine((string.IsNullOrEmpty(message) ? "" : message + ": ") + ex);
                return false;
            }
        }
    }
}
