// Stand-in for the GIS SDK's multi class theme3d.
namespace RalteTec.GeoMap
{
    public class MultiClassTheme3D : RalteTec.Scene3D.Theme3D
    {
        public void AddExpression(string exp, ClassItemType classItemType)
        {
        }
        public void AddSubItem(string exp, ClassItemValue cv)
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
        public int GetExpressionCount()
        {
            return default;
        }
        public MultiClassThemeInfo GetItem(int i)
        {
            return default;
        }
        public int GetItemCount()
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
        public int MakeItems(bool arg1)
        {
            return default;
        }
        public void RemoveExpression(string exp)
        {
        }
        public void SetItem(int i, MultiClassThemeInfo info)
        {
        }
        public ThemeInfo GetDefaultInfo()
        {
            return default;
        }
        public void SetDefaultInfo(ThemeInfo info)
        {
        }
    }
}
