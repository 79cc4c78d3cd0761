// Stand-in for the GIS SDK's sky.
namespace RalteTec.Scene3D
{
    public class Sky
    {
        public byte StartFlag { get; set; }
    }
}
