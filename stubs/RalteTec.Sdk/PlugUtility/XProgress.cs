// Stand-in for the GIS SDK's progress helper: a small window showing a long operation's step and progress.
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.PlugUtility
{
    public static class XProgress
    {
        /// <summary>The progress window.</summary>
        public class WaitDialog : Form
        {
            private readonly Label label = new Label();
            private readonly ProgressBar bar = new ProgressBar();

            public WaitDialog(bool canCancel)
            {
                Text = "";
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                ControlBox = canCancel;
                Size = new Size(360, 110);
                StartPosition = FormStartPosition.CenterScreen;
                ShowInTaskbar = false;
                label.SetBounds(12, 10, 320, 20);
                bar.SetBounds(12, 36, 320, 20);
                Controls.Add(label);
                Controls.Add(bar);
                FormClosing += delegate { OperateCanceled = true; };
            }

            /// <summary>True once the user closed the window.</summary>
            public bool OperateCanceled { get; private set; }

            public void SetProgress(string caption, string hint, decimal pos, decimal total)
            {
                Text = caption ?? "";
                label.Text = hint ?? "";
                bar.Maximum = total > 0 ? (int)total : 100;
                bar.Value = System.Math.Max(0, System.Math.Min(bar.Maximum, (int)pos));
                Application.DoEvents();
            }

            public void close()
            {
                OperateCanceled = false;
                Dispose();
            }
        }

        public static WaitDialog CreateWaitDialog(bool canCancel, IWin32Window owner)
        {
            WaitDialog dialog = new WaitDialog(canCancel);
            // An owner that is no window of this program (a main window handle the platform does not give) is left out.
            Control window = owner != null ? Control.FromHandle(owner.Handle) : null;
            if (window != null)
                dialog.Show(window);
            else
                dialog.Show();
            return dialog;
        }

        public static WaitDialog CreateWaitDialog(IWin32Window owner)
        {
            return CreateWaitDialog(false, owner);
        }

        public static WaitDialog CreateWaitDialog()
        {
            WaitDialog dialog = new WaitDialog(false);
            dialog.Show();
            return dialog;
        }

        public static void SetProgress(WaitDialog waitDialog, string caption, string hint, decimal pos, decimal total, bool canCancel)
        {
            if (waitDialog != null && !waitDialog.IsDisposed)
                waitDialog.SetProgress(caption, hint, pos, total);
        }

        public static void CloseWaitDialog(ref WaitDialog waitDialog)
        {
            if (waitDialog != null)
                waitDialog.close();
            waitDialog = null;
        }
    }
}
