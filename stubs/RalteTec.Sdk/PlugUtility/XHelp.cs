// Stand-in for the GIS SDK's desktop helpers.
using System;
using System.Linq;
using System.Windows.Forms;

namespace RalteTec.PlugUtility
{
    public static class XHelp
    {
        /// <summary>The handle of the program's main window (zero before it exists).</summary>
        public static IntPtr GetMainWindowHandle()
        {
            Form main = Application.OpenForms.OfType<RalteTec.AppLoader.MainForm>().FirstOrDefault();
            return main != null && !main.IsDisposed ? main.Handle : IntPtr.Zero;
        }
    }
}
