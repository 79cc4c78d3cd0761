// Stand-in for the GIS SDK's font library: the fonts of a system library by number (a TrueType font in a slot, or
// a vector font), kept in memory.
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoMap
{
    public class FontLibrary
    {
        private readonly List<Font> fonts = new List<Font>();

        /// <summary>The system library the fonts belong to.</summary>
        internal SystemLibrary Owner { get; set; }

        /// <summary>Puts the font in the slot (the number); a font already there is replaced.</summary>
        public void AddFont(int row, RalteTec.GeoObjects.Info.TrueTypeFont tf)
        {
            if (tf == null)
                return;
            fonts.RemoveAll(f => f.FontNo == row);
            tf.FontNo = row;
            fonts.Add(tf);
        }
        public void Dispose()
        {
        }
        /// <summary>The i-th font (by number).</summary>
        public Font GetFont(int i)
        {
            List<Font> ordered = fonts.OrderBy(f => f.FontNo).ToList();
            return i >= 0 && i < ordered.Count ? ordered[i] : null;
        }
        public Font GetFontByNo(int i)
        {
            return fonts.FirstOrDefault(f => f.FontNo == i);
        }
        /// <summary>The number of the font of the name (or English name); -1 when there is none.</summary>
        public int GetFontNo(string name)
        {
            Font font = fonts.FirstOrDefault(f => f.Name == name || f.EnName == name);
            return font != null ? font.FontNo : -1;
        }
        public SystemLibrary GetSystemLibrary()
        {
            return Owner;
        }
        public void RemoveFont(object fontNo)
        {
            int no = System.Convert.ToInt32(fontNo);
            fonts.RemoveAll(f => f.FontNo == no);
        }
        /// <summary>Stores the font at its number.</summary>
        public void UpdateFont(Font ttf)
        {
            if (ttf == null)
                return;
            int index = fonts.FindIndex(f => f.FontNo == ttf.FontNo);
            if (index >= 0)
                fonts[index] = ttf;
            else
                fonts.Add(ttf);
        }
        public int Count
        {
            get { return fonts.Count; }
        }
        /// <summary>The library's native handle: one per library.</summary>
        public object Handle { get; set; } = new object();
        public RalteTec.GeoObjects.Info.FontLibType LibType { get; set; }
        public string FilePath { get; set; }
    }
}
