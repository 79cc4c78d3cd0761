// Stand-in for the GIS SDK's handler of a colour picked in a colour select box.
namespace RalteTec.Desktop.UI.Controls
{
    public delegate void ColorChangedHandler();
}
