// Stand-in for the GIS SDK's strap control: a dividing strap (an etched line across the middle) between a dialog's groups.
namespace RalteTec.PlugUtility
{
    public class StrapControl : DevExpress.XtraEditors.XtraUserControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = ClientSize.Height / 2;
            System.Windows.Forms.ControlPaint.DrawBorder3D(e.Graphics, 0, y - 1, ClientSize.Width, 2, System.Windows.Forms.Border3DStyle.Etched, System.Windows.Forms.Border3DSide.Top);
        }
    }
}
