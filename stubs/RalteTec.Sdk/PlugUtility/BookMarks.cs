// Stand-in for the GIS SDK's book marks.
namespace RalteTec.PlugUtility
{
    public class BookMarks
    {
        public BookMark GetItem(int i)
        {
            return default;
        }
        public int Count { get; set; }
    }
}
