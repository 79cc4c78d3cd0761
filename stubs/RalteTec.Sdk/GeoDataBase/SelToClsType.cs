// Stand-in for the GIS SDK's sel to cls type.
namespace RalteTec.GeoDataBase
{
    public enum SelToClsType
    {
        SaveFeatureWithSelState,
        SELTOCLS_SOURCE_STRICTCLS,
        SelFetchFType,
        SC_ATTRIB,
        SC_GEO,
        SC_GEOMETRY,
    }
}
