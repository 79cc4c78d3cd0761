// Test helper: runs the program's main window (the host with every plug-in built beside the tests) on one
// UI thread, answers the dialogs a command opens, and hands its controls the mouse and keys.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalteTec.AppLoader;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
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

        /// <summary>Answers the next form whose type has the name (the parts' internal forms, "MessageBoxForm" for message boxes,
        /// "DialogForm" for file dialogs) that opens; stop the timer returned where the form may not open.</summary>
        public static System.Windows.Forms.Timer OnForm(string typeName, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = null;
            Ui(() =>
            {
                timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typeName);
                    if (form == null)
                        return;
                    timer.Stop();
                    answer(form);
                };
                timer.Start();
            });
            return timer;
        }

        /// <summary>Answers the next open or save file dialog with the path.</summary>
        public static void OnFileDialog(string path)
        {
            OnForm("DialogForm", form =>
            {
                ComboBox name = form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
                name.Text = path;
                form.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>Clicks an entry (by its class name) of the item's workspace-tree context menu, sub-menus opened.</summary>
        public static void ClickMenu(string menuItemClass, DocumentItem item)
        {
            Ui(() =>
            {
                Func<ToolStripItemCollection, ToolStripMenuItem> find = null;
                find = items => items.OfType<ToolStripMenuItem>().Select(i => i.Tag != null && i.Tag.GetType().Name == menuItemClass ? i : find(i.DropDownItems)).FirstOrDefault(i => i != null);
                find(RalteTec.WorkSpace.WorkSpacePanel.Tree.BuildMenu(item).Items).PerformClick();
            });
        }

        /// <summary>A name of the prefix and six characters no other test takes.</summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>A new database of the data source (the local one unless named), named of the prefix and six characters.</summary>
        public static RalteTec.GeoDataBase.DataBase NewDb(string prefix, string server = "RalteTecLocal", string user = "", string pwd = "")
        {
            var source = new RalteTec.GeoDataBase.Server();
            Xunit.Assert.True(source.Connect(server, user, pwd));
            return source.OpenGDB(source.CreateGDB(Unique(prefix), "", ""));
        }

        /// <summary>A line of the points (x, y pairs).</summary>
        public static GeoVarLine Line(params double[] xy)
        {
            var line = new GeoVarLine();
            for (int i = 0; i + 1 < xy.Length; i += 2)
                line.Append(new Dot(xy[i], xy[i + 1]));
            return line;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        public static IEnumerable<Control> Descendants(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Calls the object's method, such as a handler of a form as its button or menu item does (given no arguments, the
        /// handler's sender and event are null).</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return info.Invoke(target, args.Length == 0 ? new object[info.GetParameters().Length] : args);
        }

        /// <summary>Hands the control a window message (a mouse button or a key), as Mono's message loop does.</summary>
        public static void SendMessage(Control control, int message, IntPtr wParam, IntPtr lParam)
        {
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { Message.Create(control.Handle, message, wParam, lParam) });
        }

        /// <summary>Types the keys (characters, \t for Tab, \r for Return) one by one, each to the root's control holding the focus
        /// when it comes, as the keyboard does (none when no control holds it).</summary>
        public static void Type(Control root, string keys)
        {
            foreach (char key in keys)
                Ui(() =>
                {
                    Control focused = Descendants(root).FirstOrDefault(c => c.Focused);
                    if (focused == null)
                        return;
                    SendMessage(focused, 0x100, (IntPtr)char.ToUpperInvariant(key), IntPtr.Zero);
                    if (key != '\r' && key != '\t')
                        SendMessage(focused, 0x102, (IntPtr)key, IntPtr.Zero);
                });
        }

        /// <summary>Hands the control a mouse event of the left button (OnMouseDown, OnMouseMove, OnMouseUp) at its point.</summary>
        public static void Mouse(Control control, string name, Point at)
        {
            typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, name == "OnMouseDown" ? 1 : 0, at.X, at.Y, 0) });
        }

        /// <summary>Clicks the control at its point (a press and a release of the button).</summary>
        public static void Click(Control control, Point point, MouseButtons button = MouseButtons.Left)
        {
            var args = new MouseEventArgs(button, 1, point.X, point.Y, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }

        /// <summary>Picks the library's colour of the number in a colour box with the mouse: opens its drop-down with its button and
        /// clicks where the drop-down shows that colour.</summary>
        public static void PickColor(DevExpress.XtraEditors.PopupContainerEdit box, int colorNo)
        {
            Ui(() =>
            {
                box.Controls.OfType<Button>().Last().PerformClick();
                var swatches = Descendants(box.Properties.PopupControl).OfType<RalteTec.UI.Controls.ColorSelectUserControl>().Single();
                int color = swatches.ColorLibrary.GetColor(colorNo).ToArgb();
                using (var shown = new Bitmap(swatches.Width, swatches.Height))
                {
                    swatches.DrawToBitmap(shown, new Rectangle(Point.Empty, swatches.Size));
                    Click(swatches, Enumerable.Range(0, shown.Width * shown.Height).Select(i => new Point(i % shown.Width, i / shown.Width)).First(p => shown.GetPixel(p.X, p.Y).ToArgb() == color));
                }
            });
        }

        /// <summary>Posts the left button's release (at the control's point) to the control's thread, as the X server's event
        /// comes; it ends Mono's drag loop.</summary>
        public static void Release(Control control, Point at = default(Point))
        {
            Post(control, 0x202, IntPtr.Zero, (IntPtr)(at.Y << 16 | at.X));
        }

        /// <summary>Posts a window message (a key, a mouse button) to the control's thread, as the X server's events come: Mono's
        /// message loop hands it on (a drop-down holding the keyboard takes the keys, a key the form handles goes to it).</summary>
        public static void Post(Control control, int message, IntPtr wParam, IntPtr lParam)
        {
            var post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .First(m => m.Name == "PostMessage" && m.GetParameters().Length == 4);
            control.Invoke((MethodInvoker)(() => post.Invoke(null, new object[] { control.Handle, Enum.ToObject(post.GetParameters()[1].ParameterType, message), wParam, lParam })));
        }

        /// <summary>Waits (up to 10 s) until the condition, read on the calling thread, holds.</summary>
        public static bool Poll(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end; System.Threading.Thread.Sleep(50))
                if (done())
                    return true;
            return false;
        }
    }
}
