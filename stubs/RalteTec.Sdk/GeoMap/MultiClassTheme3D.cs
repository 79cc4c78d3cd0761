// Stand-in for the GIS SDK's 3D multi-class theme: the 2D multi-class theme's classes and items under the 3D names.
namespace RalteTec.GeoMap
{
    public class MultiClassTheme3D : RalteTec.Scene3D.Theme3D
    {
        private readonly MultiClassTheme classes = new MultiClassTheme();

        public MultiClassTheme3D()
        {
            Type = Theme3DType.MutilPart;
        }

        public void AddExpression(string exp, ClassItemType classItemType)
        {
            classes.AppendExpression(exp, classItemType);
        }
        public void AddSubItem(string exp, ClassItemValue cv)
        {
            classes.AppendSubItem(exp, cv);
        }
        public void ClearSubItems(string exp)
        {
            classes.ClearSubItems(exp);
        }
        public string GetExpression(int i)
        {
            return classes.GetExpression(i);
        }
        public ClassItemType GetExpressionClassItemType(string exp)
        {
            return classes.GetExpressionClassItemType(exp);
        }
        public int GetExpressionCount()
        {
            return classes.ExpCount;
        }
        public MultiClassThemeInfo GetItem(int i)
        {
            return classes.GetItem(i);
        }
        public int GetItemCount()
        {
            return classes.ItemCount;
        }
        public int GetSubItemCount(string fieldExp)
        {
            return classes.GetSubItemCount(fieldExp);
        }
        public ClassItemValue GetSubItemValue(string fieldExp, int i)
        {
            return classes.GetSubItemValue(fieldExp, i);
        }
        /// <summary>Builds the items (one a combination of classes); their number (0 when an expression has no class).</summary>
        public int MakeItems(bool arg1)
        {
            return classes.Make(arg1) ? classes.ItemCount : 0;
        }
        public void RemoveExpression(string exp)
        {
            classes.RemoveExpression(exp);
        }
        public void SetItem(int i, MultiClassThemeInfo info)
        {
            classes.SetItem(i, info);
        }
        public ThemeInfo GetDefaultInfo()
        {
            return classes.GetDefaultInfo();
        }
        public void SetDefaultInfo(ThemeInfo info)
        {
            classes.SetDefaultInfo(info);
        }
    }
}
