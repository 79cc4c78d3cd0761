// Stand-in for the GIS SDK's themes3d.
namespace RalteTec.Scene3D
{
    public class Themes3D
    {
        public string ToXML()
        {
            return default;
        }
        public int Count { get; set; }
    }
}
