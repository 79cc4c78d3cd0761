// Stands in for DevExpress.XtraEditors.XtraScrollableControl on WinForms: a scrolling panel.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraScrollableControl : Panel
    {
        System.Windows.Forms.VScrollBar vScrollBar;

        public XtraScrollableControl() { AutoScroll = true; }

        // The vertical scroll bar, at the right edge, for controls that scroll their own drawing.
        public System.Windows.Forms.VScrollBar VScrollBar
        {
            get
            {
                if (vScrollBar == null)
                {
                    vScrollBar = new System.Windows.Forms.VScrollBar { Dock = DockStyle.Right };
                    Controls.Add(vScrollBar);
                }
                return vScrollBar;
            }
        }

        public int ScrollBarSmallChange
        {
            get { return VScrollBar.SmallChange; }
            set { VScrollBar.SmallChange = value; }
        }
    }
}
