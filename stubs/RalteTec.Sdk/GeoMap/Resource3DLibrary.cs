// Stand-in for the GIS SDK's resource3dlibrary.
namespace RalteTec.GeoMap
{
    public class Resource3DLibrary
    {
        public void AddResource(RalteTec.Desktop.UI.Controls.Resource3D res)
        {
        }
        public int FormResource(string desFile, byte[] data, int action, ref RalteTec.Desktop.UI.Controls.Resource3D res)
        {
            return default;
        }
        public string GetPath()
        {
            return default;
        }
        public void GetResource(RalteTec.Desktop.UI.Controls.Resource3DType texture, int resID, ref RalteTec.Desktop.UI.Controls.Resource3D res3D)
        {
        }
        public void Save()
        {
        }
    }
}
