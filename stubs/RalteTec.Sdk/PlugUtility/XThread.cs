// Stand-in for the GIS SDK's thread helper: runs an action on a control's UI thread.
using System.Windows.Forms;

namespace RalteTec.PlugUtility
{
    public static class XThread
    {
        public static void DoThreadSafe(Control control, MethodInvoker action)
        {
            if (control == null || control.IsDisposed)
                return;
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }
}
