// Stand-in for the GIS SDK's marquee progress.
namespace RalteTec.PlugUtility
{
    public class MarqueeProgress
    {
        public void Close()
        {
        }
        public void Show()
        {
        }
        public bool IsDisposed { get; set; }
    }
}
