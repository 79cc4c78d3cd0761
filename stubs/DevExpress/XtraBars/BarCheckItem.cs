// Stands in for DevExpress.XtraBars.BarCheckItem on WinForms: a bar button or menu command that toggles Checked when clicked.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarCheckItem : BarItem
    {
        bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Sync();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }

        public event ItemClickEventHandler CheckedChanged;

        internal override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }

        protected override void Show(ToolStripItem t, BarItemLink link)
        {
            base.Show(t, link);
            if (t is ToolStripButton b) b.Checked = isChecked;
            else if (t is ToolStripMenuItem m) m.Checked = isChecked;
        }
    }
}
