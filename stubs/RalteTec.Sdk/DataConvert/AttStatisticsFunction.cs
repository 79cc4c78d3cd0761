// Stand-in for the maker's attribute statistics plug-in function (looked up by its type name): for the class a
// URL names, shows the number of objects and, per numeric field, the minimum, maximum and sum.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;

namespace RalteTec.DataConvert
{
    public class AttStatisticsFunction : IFunction
    {
        /// <summary>Shows the statistics of the class at the URL given as arg; returns the text, or null.</summary>
        public object Invoke(object obj, object arg)
        {
            string url = arg as string;
            IVectorCls cls = null;
            foreach (IVectorCls c in new IVectorCls[] { new SFeatureCls(), new AnnotationCls(), new ObjectCls() })
            {
                if (c.Open(url ?? ""))
                {
                    cls = c;
                    break;
                }
            }
            if (cls == null)
                return null;
            var text = new StringBuilder(cls.ClsName + ": " + cls.Count + "\r\n");
            Fields fields = cls.Fields;
            for (int i = 0; i < fields.Count; i++)
            {
                Field f = fields.GetItem(i);
                var values = new List<double>();
                RecordSet rows = cls.Select((QueryDef)null);
                for (rows.MoveFirst(); !rows.IsEOF; rows.MoveNext())
                {
                    double v;
                    Record att = rows.Att;
                    if (att != null && double.TryParse(att.GetFldToStr(f.FieldName), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                        values.Add(v);
                }
                if (values.Count > 0)
                {
                    double min = double.MaxValue, max = double.MinValue, sum = 0;
                    foreach (double v in values)
                    {
                        min = Math.Min(min, v);
                        max = Math.Max(max, v);
                        sum += v;
                    }
                    text.AppendLine(f.FieldName + ": min " + min + ", max " + max + ", sum " + sum);
                }
            }
            cls.Close();
            XMessageBox.Information(text.ToString());
            return text.ToString();
        }
    }
}
