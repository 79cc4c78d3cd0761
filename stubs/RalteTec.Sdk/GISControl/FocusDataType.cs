// Stand-in for the GIS SDK's focus data type.
namespace RalteTec.GISControl
{
    public enum FocusDataType
    {
        Geometry,
        SelectLayer,
        FOUCUSDATAONLY,
        FdtEditSelObj,
        fdtFeature,
    }
}
