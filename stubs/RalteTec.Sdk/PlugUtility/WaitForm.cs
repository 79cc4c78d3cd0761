// Stand-in for the GIS SDK's wait form: shows the progress a worker thread reports (title, message, bar); its button
// cancels (when the form may cancel and CanCancel allows) and, once the work ends, closes it. Every member may be called
// from the worker thread.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.PlugUtility
{
    public class WaitForm : Form
    {
        /// <summary>Asked when the user cancels: true lets the form close at once, false keeps it open until the work stops.</summary>
        public delegate bool CanCancelHandler();

        private readonly Label messageLabel = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Button button = new Button();
        private readonly bool autoClose, canCancel;
        private bool ended, closeAsked;

        public event CanCancelHandler CanCancel;

        /// <param name="autoClose">Close by itself when the work ends well (else the button closes it).</param>
        /// <param name="canCancel">The work may be cancelled from the button.</param>
        public WaitForm(bool autoClose = false, bool canCancel = true)
        {
            this.autoClose = autoClose;
            this.canCancel = canCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(380, 110);
            messageLabel.SetBounds(12, 10, 356, 36);
            progressBar.SetBounds(12, 48, 356, 18);
            button.SetBounds(288, 76, 80, 26);
            button.Text = "取消";
            button.Enabled = canCancel;
            button.Click += Button_Click;
            Controls.AddRange(new Control[] { messageLabel, progressBar, button });
        }

        /// <summary>Set once the user has asked to cancel; the worker polls it.</summary>
        public bool Canceled { get; private set; }

        public void SetText(string title, string message)
        {
            OnUi(() =>
            {
                Text = title;
                messageLabel.Text = message;
            });
        }

        public void SetMessage(string message)
        {
            OnUi(() => messageLabel.Text = message);
        }

        /// <summary>Shows the step reached; finished or failed ends the work (a failure keeps the form open to be read).</summary>
        public void SetProgress(string title, string message, int position, int? maximum, bool finished = false, bool failed = false)
        {
            OnUi(() =>
            {
                Text = title;
                messageLabel.Text = message;
                progressBar.Maximum = Math.Max(1, maximum ?? 100);
                progressBar.Value = Math.Max(0, Math.Min(progressBar.Maximum, position));
                if (finished || failed)
                {
                    ended = true;
                    button.Text = "关闭";
                    button.Enabled = true;
                    if (finished && !failed && autoClose)
                        CloseNow();
                }
            });
        }

        /// <summary>Closes the form (from any thread; before it shows, it closes as soon as it does).</summary>
        public new void Close()
        {
            OnUi(CloseNow);
        }

        private void CloseNow()
        {
            closeAsked = true;
            if (IsHandleCreated && Visible)
                base.Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (closeAsked)
                base.Close();
        }

        private void Button_Click(object sender, EventArgs e)
        {
            if (ended)
            {
                base.Close();
                return;
            }
            if (!canCancel)
                return;
            Canceled = true;
            if (CanCancel == null || CanCancel())
                base.Close();
        }

        // Runs the change on the form's thread; before the form has a window (or after it closed) it is made at once.
        private void OnUi(Action action)
        {
            if (IsDisposed)
                return;
            try
            {
                if (IsHandleCreated && InvokeRequired)
                    BeginInvoke(action);
                else
                    action();
            }
            catch (InvalidOperationException)
            {
                // The form closed meanwhile: nothing left to show.
            }
        }
    }
}
