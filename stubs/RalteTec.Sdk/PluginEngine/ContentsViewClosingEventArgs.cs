// Stand-in for the host's plug-in contract: lets a plug-in cancel closing a contents view.
namespace RalteTec.PluginEngine
{
    public class ContentsViewClosingEventArgs
    {
        public bool Cancel { get; set; }

        /// <summary>Why the view closes (the view closed by itself or by the user: UserClosing).</summary>
        public System.Windows.Forms.CloseReason CloseReason { get; set; } = System.Windows.Forms.CloseReason.UserClosing;
    }
}
