// Stand-in for the GIS SDK's multi class theme.
namespace RalteTec.GeoMap
{
    public class MultiClassTheme : Theme
    {
        public void AppendExpression(string exp, ClassItemType classItemType)
        {
        }
        public void AppendSubItem(string exp, ClassItemValue cv)
        {
        }
        public void ClearSubItems(string exp)
        {
        }
        public string GetExpression(int i)
        {
            return default;
        }
        public ClassItemType GetExpressionClassItemType(string exp)
        {
            return default;
        }
        public MultiClassThemeInfo GetItem(int i)
        {
            return default;
        }
        public int GetSubItemCount(string fieldExp)
        {
            return default;
        }
        public ClassItemValue GetSubItemValue(string fieldExp, int i)
        {
            return default;
        }
        public bool Make(bool arg1)
        {
            return default;
        }
        public void RemoveExpression(string exp)
        {
        }
        public void SetItem(int i, MultiClassThemeInfo info)
        {
        }
        public int ExpCount { get; set; }
        public int ItemCount { get; set; }
        public ThemeInfo GetDefaultInfo()
        {
            return default;
        }
        public void SetDefaultInfo(ThemeInfo info)
        {
        }
    }
}
