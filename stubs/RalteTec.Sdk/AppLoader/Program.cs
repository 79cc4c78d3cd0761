// Stand-in for the desktop host's start: opens the main window and keeps it up until it is closed.
using System;
using System.Windows.Forms;

namespace RalteTec.AppLoader
{
    public static class Program
    {
        [STAThread]
        public static void ShowMainGISForm(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new MainForm(args));
        }
    }
}
