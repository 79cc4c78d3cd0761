// Stand-in for the GIS SDK's font library.
namespace RalteTec.GeoMap
{
    public class FontLibrary
    {
        public void AddFont(int row, RalteTec.GeoObjects.Info.TrueTypeFont tf)
        {
        }
        public void Dispose()
        {
        }
        public Font GetFont(int i)
        {
            return default;
        }
        public Font GetFontByNo(int i)
        {
            return default;
        }
        public int GetFontNo(string name)
        {
            return default;
        }
        public SystemLibrary GetSystemLibrary()
        {
            return default;
        }
        public void RemoveFont(object fontNo)
        {
        }
        public void UpdateFont(Font ttf)
        {
        }
        public int Count { get; set; }
        public object Handle { get; set; }
        public RalteTec.GeoObjects.Info.FontLibType LibType { get; set; }
        public string FilePath { get; set; }
    }
}
