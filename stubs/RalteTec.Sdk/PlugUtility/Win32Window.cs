// Stand-in for the GIS SDK's window-handle wrapper (an owner for dialogs). A zero handle (what the process's main
// window handle is under Mono) stands for the program's main window, as XHelp.GetMainWindowHandle gives it.
using System;
using System.Windows.Forms;

namespace RalteTec.PlugUtility
{
    public class Win32Window : IWin32Window
    {
        public Win32Window(IntPtr handle)
        {
            Handle = handle != IntPtr.Zero ? handle : XHelp.GetMainWindowHandle();
        }

        public IntPtr Handle { get; private set; }
    }
}
