// Stand-in for the GIS SDK's book mark.
namespace RalteTec.PlugUtility
{
    public class BookMark
    {
        public string Name { get; set; }
    }
}
