// Stand-in for the GIS SDK's print layout control.
using System.Windows.Forms;

namespace RalteTec.GISControl
{
    public class LayoutControl : UserControl
    {
    }
}
