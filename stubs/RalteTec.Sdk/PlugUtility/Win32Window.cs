// Stand-in for the GIS SDK's window-handle wrapper (an owner for dialogs).
using System;
using System.Windows.Forms;

namespace RalteTec.PlugUtility
{
    public class Win32Window : IWin32Window
    {
        public Win32Window(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }
    }
}
