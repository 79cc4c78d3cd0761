// Stand-in for the GIS SDK's symbol3dclasses.
namespace RalteTec.GeoMap
{
    public class Symbol3DClasses
    {
        public string GetClassName(int i)
        {
            return default;
        }
        public int Count { get; set; }
        public void Append(string catagory)
        {
        }
    }
}
