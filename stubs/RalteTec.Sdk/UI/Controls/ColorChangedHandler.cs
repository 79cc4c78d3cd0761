// Stand-in for the GIS SDK's handler of a colour picked in a colour select control.
namespace RalteTec.UI.Controls
{
    public delegate void ColorChangedHandler();
}
