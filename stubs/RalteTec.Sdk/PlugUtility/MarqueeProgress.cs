// Stand-in for the GIS SDK's marquee progress.
namespace RalteTec.PlugUtility
{
    /// <summary>A small window with a running (marquee) progress bar, shown while a long job runs.</summary>
    public class MarqueeProgress : System.Windows.Forms.Form
    {
        public MarqueeProgress()
        {
            Text = "Please wait";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(260, 40);
            Controls.Add(new System.Windows.Forms.ProgressBar { Style = System.Windows.Forms.ProgressBarStyle.Marquee, Dock = System.Windows.Forms.DockStyle.Fill });
        }
    }
}
