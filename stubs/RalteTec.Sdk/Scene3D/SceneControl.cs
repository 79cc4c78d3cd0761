// Stand-in for the GIS SDK's 3D scene control.
using System.Windows.Forms;

namespace RalteTec.Scene3D
{
    public class SceneControl : UserControl
    {
    }
}
