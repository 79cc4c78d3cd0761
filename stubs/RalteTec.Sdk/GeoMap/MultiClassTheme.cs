// Stand-in for the GIS SDK's multi-class theme: class expressions (fields), each with its classes (ranges or single
// values); Make builds an item for each combination of one class per expression, keeping the styles of items that
// were there before.
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoMap
{
    public class MultiClassTheme : Theme
    {
        private readonly List<string> expressions = new List<string>();
        private readonly Dictionary<string, ClassItemType> types = new Dictionary<string, ClassItemType>();
        private readonly Dictionary<string, List<ClassItemValue>> subItems = new Dictionary<string, List<ClassItemValue>>();
        private List<MultiClassThemeInfo> items = new List<MultiClassThemeInfo>();
        private ThemeInfo defaultInfo = new ThemeInfo();

        public MultiClassTheme()
        {
            Type = ThemeType.MutilPart;
            Visible = true;
        }

        public void AppendExpression(string exp, ClassItemType classItemType)
        {
            if (!expressions.Contains(exp))
                expressions.Add(exp);
            types[exp] = classItemType;
            if (!subItems.ContainsKey(exp))
                subItems[exp] = new List<ClassItemValue>();
        }
        public void AppendSubItem(string exp, ClassItemValue cv)
        {
            if (subItems.ContainsKey(exp) && cv != null)
                subItems[exp].Add(cv);
        }
        public void ClearSubItems(string exp)
        {
            if (subItems.ContainsKey(exp))
                subItems[exp].Clear();
        }
        public string GetExpression(int i)
        {
            return i >= 0 && i < expressions.Count ? expressions[i] : null;
        }
        public ClassItemType GetExpressionClassItemType(string exp)
        {
            ClassItemType type;
            return exp != null && types.TryGetValue(exp, out type) ? type : ClassItemType.EClassItemType_Unique;
        }
        public MultiClassThemeInfo GetItem(int i)
        {
            return i >= 0 && i < items.Count ? items[i] : null;
        }
        public int GetSubItemCount(string fieldExp)
        {
            List<ClassItemValue> list;
            return fieldExp != null && subItems.TryGetValue(fieldExp, out list) ? list.Count : 0;
        }
        public ClassItemValue GetSubItemValue(string fieldExp, int i)
        {
            List<ClassItemValue> list;
            return fieldExp != null && subItems.TryGetValue(fieldExp, out list) && i >= 0 && i < list.Count ? list[i] : null;
        }
        /// <summary>Builds the items (one a combination of classes); false when an expression has no class.</summary>
        public bool Make(bool arg1)
        {
            if (expressions.Count == 0 || expressions.Any(e => subItems[e].Count == 0))
                return false;
            IEnumerable<ClassItemValue[]> combinations = new[] { new ClassItemValue[0] };
            foreach (string exp in expressions)
            {
                List<ClassItemValue> classes = subItems[exp];
                combinations = combinations.SelectMany(c => classes.Select(v => c.Concat(new[] { v }).ToArray())).ToList();
            }
            var made = new List<MultiClassThemeInfo>();
            foreach (ClassItemValue[] values in combinations)
            {
                string caption = string.Join(";", values.Select(v => v.Type == ClassItemType.EClassItemType_Interval ? v.StartValue + "-" + v.EndValue : v.StartValue));
                MultiClassThemeInfo old = items.FirstOrDefault(i => i.Caption == caption);
                made.Add(new MultiClassThemeInfo { Caption = caption, Values = values, GeoInfo = old != null ? old.GeoInfo : (defaultInfo.GeoInfo != null ? defaultInfo.GeoInfo.Clone() : null) });
            }
            items = made;
            return true;
        }
        public void RemoveExpression(string exp)
        {
            expressions.Remove(exp);
            types.Remove(exp);
            subItems.Remove(exp);
        }
        public void SetItem(int i, MultiClassThemeInfo info)
        {
            if (info != null && i >= 0 && i < items.Count)
                items[i] = info;
        }
        public int ExpCount
        {
            get { return expressions.Count; }
        }
        public int ItemCount
        {
            get { return items.Count; }
        }
        public ThemeInfo GetDefaultInfo()
        {
            return defaultInfo;
        }
        public void SetDefaultInfo(ThemeInfo info)
        {
            if (info != null)
                defaultInfo = info;
        }
    }
}
