// Stand-in for the GIS SDK's render mode of a volume model (slices, volume, bricks, solid).
namespace RalteTec.GeoObjects
{
    public enum VolumeRenderMode
    {
        Slice = 0,
        Volume = 1,
        Bricks = 2,
        Solid = 3
    }
}
