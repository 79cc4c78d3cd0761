// Stand-in for the GIS SDK's reg edge oper type.
namespace RalteTec.GeoMap
{
    public enum RegEdgeOperType
    {
        AddPnt,
        Sparse,
        Smooth,
        DelPnt,
        MovePnt,
    }
}
