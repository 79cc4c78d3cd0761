// Stand-in for the GIS SDK's top err type.
namespace RalteTec.GISControl.IATool
{
    public enum TopErrType
    {
        Typ_LtAsg,
        Typ_LtRepArc,
        Typ_LtShortArc,
    }
}
