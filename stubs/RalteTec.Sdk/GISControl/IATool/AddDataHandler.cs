// Stand-in for the GIS SDK's add data handler.
namespace RalteTec.GISControl.IATool
{
    public delegate void AddDataHandler(SelectEventArgs e);
}
