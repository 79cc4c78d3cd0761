// Stands in for DevExpress.XtraEditors.SplitGroupPanel on WinForms: one side of a SplitContainerControl (a panel filling it).
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitGroupPanel : Panel
    {
        readonly SplitContainer owner;
        readonly bool first;

        internal SplitGroupPanel(SplitContainer owner, bool first)
        {
            this.owner = owner;
            this.first = first;
            Dock = DockStyle.Fill;
            (first ? owner.Panel1 : owner.Panel2).Controls.Add(this);
        }

        public int MinSize
        {
            get { return first ? owner.Panel1MinSize : owner.Panel2MinSize; }
            set { if (first) owner.Panel1MinSize = value; else owner.Panel2MinSize = value; }
        }
    }
}
