// Stands in for DevExpress.XtraBars.BarButtonItem on WinForms: a button on a bar or a command in a menu.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
        public IDXDropDownControl DropDownControl { get; set; }

        bool down;

        // Whether a check-style button is pressed.
        public bool Down
        {
            get { return down; }
            set { down = value; Sync(); }
        }

        internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check) Down = !Down;
            base.OnClick(link);
            if (DropDownControl != null && Manager?.Form != null)
                DropDownControl.Show(Manager, Manager.Form, Manager.Form.PointToClient(Cursor.Position));
        }

        protected override void Show(ToolStripItem t, BarItemLink link)
        {
            base.Show(t, link);
            if (t is ToolStripButton b) b.Checked = down;
            else if (t is ToolStripMenuItem m) m.Checked = down;
        }
    }
}
