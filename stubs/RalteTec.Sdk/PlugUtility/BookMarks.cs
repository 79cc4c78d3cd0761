// Stand-in for the GIS SDK's book marks.
namespace RalteTec.PlugUtility
{
    public class BookMarks
    {
        private readonly System.Collections.Generic.List<BookMark> items = new System.Collections.Generic.List<BookMark>();

        /// <summary>Adds a bookmark; returns its index.</summary>
        public int Append(BookMark bookMark)
        {
            items.Add(bookMark);
            return items.Count - 1;
        }
        /// <summary>The i-th bookmark; null when out of range.</summary>
        public BookMark GetItem(int i)
        {
            return i >= 0 && i < items.Count ? items[i] : null;
        }
        public int Count
        {
            get { return items.Count; }
        }
    }
}
