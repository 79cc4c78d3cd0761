// Stand-in for the GIS SDK's 2D map control.
using System.Windows.Forms;

namespace RalteTec.GISControl
{
    public class MapControl : UserControl
    {
    }
}
