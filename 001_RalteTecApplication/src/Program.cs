/*
 * Starts the program by passing the command-line arguments, unchanged, to the loader's
 * ShowMainGISForm method.
 */
using System;
using System.Windows.Forms;
using RalteTec.AppLoader;

namespace RalteTecApplication
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            RalteTec.AppLoader.Program.ShowMainGISForm(args);
        }
    }
}
