// Stand-in for the GIS SDK's geo data conv3d.
namespace RalteTec.G3DAnalysis.Convert
{
    public class GeoDataConv3D
    {
        public void Close()
        {
        }
        public int Convert()
        {
            return default;
        }
        public void SetOption(bool arg1, bool arg2)
        {
        }
        public void SetSymDataSrc(string fileName, RalteTec.GeoMap.Symbol3DLibrary symbol3DLib)
        {
        }
    }
}
