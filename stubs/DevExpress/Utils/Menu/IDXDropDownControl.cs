// Stands in for DevExpress.Utils.Menu.IDXDropDownControl on WinForms: something a DropDownButton drops down.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public interface IDXDropDownControl
    {
        // Shows the drop-down at a point in the control's client coordinates.
        void Show(IDXMenuManager manager, Control control, Point pos);
        void Hide();
    }
}
