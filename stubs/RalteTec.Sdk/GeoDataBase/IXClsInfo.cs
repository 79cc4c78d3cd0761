// Stand-in for the GIS SDK's description of a geodatabase class (any kind).
using RalteTec.GeoObjects;

namespace RalteTec.GeoDataBase
{
    public interface IXClsInfo
    {
        int ID { get; }
        string Name { get; }
        XClsType Type { get; }
        int DsID { get; }
        int SrID { get; }
        GeomType GetGeoType();
        void Dispose();
    }
}
