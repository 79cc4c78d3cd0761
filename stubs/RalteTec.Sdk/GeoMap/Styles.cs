// Stand-in for the GIS SDK's styles.
namespace RalteTec.GeoMap
{
    public class Styles
    {
        private readonly System.Collections.Generic.List<Style> items = new System.Collections.Generic.List<Style>();

        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>Adds a style; returns its number.</summary>
        public int Append(Style style)
        {
            items.Add(style);
            return items.Count - 1;
        }

        /// <summary>Removes the style of that number (the later ones move up one); false when there is none.</summary>
        internal bool Delete(int pos)
        {
            if (pos < 0 || pos >= items.Count)
                return false;
            items.RemoveAt(pos);
            return true;
        }

        /// <summary>The style of that number; null when there is none.</summary>
        public object GetStyleByNo(int pos)
        {
            return pos >= 0 && pos < items.Count ? items[pos] : null;
        }
        /// <summary>The styles live in the library's store in memory as they are changed: nothing is left to write.</summary>
        public void Save()
        {
        }
        public bool UpdateStyleByNo(int pos, LegendBoardStyle legendBoardStyle)
        {
            if (pos < 0 || pos >= items.Count || legendBoardStyle == null)
                return false;
            items[pos] = legendBoardStyle;
            return true;
        }
    }
}
