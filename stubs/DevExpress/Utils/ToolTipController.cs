// Stands in for DevExpress.Utils.ToolTipController on WinForms: shows hints on demand through a ToolTip.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        IWin32Window shownOn;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public ToolTipControllerShowEventArgs CreateShowArgs() { return new ToolTipControllerShowEventArgs(); }

        public void ShowHint(ToolTipControllerShowEventArgs args, Control control)
        {
            tip.IsBalloon = args.ShowBeak;
            tip.ToolTipTitle = args.Title;
            tip.ToolTipIcon = args.IconType == ToolTipIconType.Error || args.IconType == ToolTipIconType.Hand ? ToolTipIcon.Error : ToolTipIcon.None;
            Show(args.ToolTip, control, args.ToolTipLocation == ToolTipLocation.TopLeft ? new Point(0, -control.Height) : new Point(0, control.Height));
        }

        public void ShowHint(string text, Control control, ToolTipLocation location)
        {
            Show(text, control, location == ToolTipLocation.TopLeft ? new Point(0, -control.Height) : new Point(0, control.Height));
        }

        // Shows the hint at a point on the screen, over the active form.
        public void ShowHint(string text, Point screenPoint)
        {
            Form form = Form.ActiveForm;
            if (form != null) Show(text, form, form.PointToClient(screenPoint));
        }

        void Show(string text, IWin32Window window, Point at)
        {
            shownOn = window;
            tip.Show(text, window, at);
        }

        public void HideHint() { if (shownOn != null) tip.Hide(shownOn); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
