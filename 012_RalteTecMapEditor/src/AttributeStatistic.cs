using System.Collections.Generic;
using RalteTec.GeoDataBase;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 属性统计：字段在记录集上的不同取值
    /// </summary>
    public class AttributeStatistic
    {
        private RecordSet recordSet;

        /// <summary>
        /// 设置统计的记录集
        /// </summary>
        public void Init(RalteTec.GeoDataBase.RecordSet rset)
        {
            recordSet = rset;
        }

        /// <summary>
        /// 字段的不同取值（按记录顺序，空值记为 null）；maxCount 大于 0 时至多取这么多个
        /// </summary>
        public List<object> CalcSingleValue(string fieldName, int maxCount)
        {
            List<object> values = new List<object>();
            if (recordSet == null || string.IsNullOrEmpty(fieldName))
                return values;
            int pos = recordSet.CursorPos;
            for (recordSet.MoveFirst(); !recordSet.IsEOF; recordSet.MoveNext())
            {
                object value = recordSet.Att != null ? recordSet.Att.get_FldVal(fieldName) : null;
                if (value is System.DBNull)
                    value = null;
                if (!values.Contains(value))
                {
                    values.Add(value);
                    if (maxCount > 0 && values.Count >= maxCount)
                        break;
                }
            }
            recordSet.CursorPos = pos;
            return values;
        }
    }
}
