// Stand-in for the GIS SDK's resource3d.
namespace RalteTec.Desktop.UI.Controls
{
    public class Resource3D
    {
        public string GetClassName()
        {
            return default;
        }
        public byte[] GetData(int action)
        {
            return default;
        }
        public string GetFileName(bool arg1)
        {
            return default;
        }
        public int GetNo()
        {
            return default;
        }
    }
}
