// Stand-in for the GIS SDK's symbol classes.
namespace RalteTec.GeoMap
{
    public class SymbolClasses
    {
        public void Append(string text)
        {
        }
        public string GetClassName(int i)
        {
            return default;
        }
        public int Count { get; set; }
    }
}
