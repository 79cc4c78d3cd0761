// Test helper: runs the program's main window (the host with every plug-in built beside the tests) on one
// UI thread, and answers the dialogs a command opens.
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RalteTec.AppLoader;
using RalteTec.PluginEngine;

namespace RalteTec.Tests
{
    public static class TestHost
    {
        private static readonly object gate = new object();
        private static Form marshal;
        private static MainForm app;

        /// <summary>The main window, created once, as the program's start creates it.</summary>
        public static MainForm App
        {
            get
            {
                Start();
                return app;
            }
        }

        private static void Start()
        {
            lock (gate)
            {
                if (marshal != null)
                    return;
                var ready = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    marshal = new Form { ShowInTaskbar = false };
                    var handle = marshal.Handle;
                    app = new MainForm(new string[0]);
                    app.Show();
                    ready.Set();
                    System.Windows.Forms.Application.Run();
                });
                AppDomain.CurrentDomain.ProcessExit += delegate
                {
                    try
                    {
                        marshal.Invoke((MethodInvoker)delegate
                        {
                            app.Dispose();
                            System.Windows.Forms.Application.ExitThread();
                        });
                    }
                    catch (Exception)
                    {
                    }
                };
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
        }

        /// <summary>Runs an action on the UI thread and waits for it.</summary>
        public static void Ui(Action action)
        {
            Start();
            Exception error = null;
            marshal.Invoke((MethodInvoker)delegate
            {
                try
                {
                    action();
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            if (error != null)
                throw new Exception(error.Message, error);
        }

        public static T Ui<T>(Func<T> func)
        {
            T result = default(T);
            Ui(() => { result = func(); });
            return result;
        }

        /// <summary>The plug-in the host registered under the type's full name.</summary>
        public static T Plugin<T>() where T : class
        {
            string key = typeof(T).ToString();
            var container = App.PluginContainer;
            IPlugin plugin;
            if (container.Plugins.TryGetValue(key, out plugin))
                return plugin as T;
            IDockWindow dockWindow;
            if (container.DockWindows.TryGetValue(key, out dockWindow))
                return dockWindow as T;
            return null;
        }

        /// <summary>Clicks a command as its menu item does.</summary>
        public static void Click<T>() where T : class, ICommand
        {
            Ui(() => Plugin<T>().OnClick());
        }

        /// <summary>
        /// Answers the next dialog of type TForm that opens on the UI thread: the answer fills it in and
        /// closes it (sets DialogResult or clicks its button).
        /// </summary>
        public static void OnDialog<TForm>(Action<TForm> answer) where TForm : Form
        {
            Ui(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    var form = System.Windows.Forms.Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                        return;
                    timer.Stop();
                    timer.Dispose();
                    answer(form);
                };
                timer.Start();
            });
        }
    }
}
