// Stand-in for the GIS SDK's editsubtype.
namespace RalteTec.GISControl.IATool
{
    public enum EDITSUBTYPE
    {
        EST_NULL,
    }
}
