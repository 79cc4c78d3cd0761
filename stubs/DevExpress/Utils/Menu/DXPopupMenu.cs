// Stands in for DevExpress.Utils.Menu.DXPopupMenu on WinForms: a list of DXMenuItems shown as a ContextMenuStrip.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXPopupMenu : IDXDropDownControl
    {
        ContextMenuStrip strip;

        public Collection<DXMenuItem> Items { get; } = new Collection<DXMenuItem>();

        void IDXDropDownControl.Show(IDXMenuManager manager, Control control, Point pos)
        {
            strip?.Dispose();
            strip = new ContextMenuStrip();
            foreach (DXMenuItem item in Items)
            {
                DXMenuItem i = item;
                strip.Items.Add(i.Caption, null, (s, e) => i.OnClick());
            }
            strip.Show(control, pos);
        }

        void IDXDropDownControl.Hide() { strip?.Close(); }
    }
}
