// Stand-in for the GIS SDK's attribute statistics: summary values (max, min, deviation) of a field over a record set.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;

namespace RalteTec.Analysis.StatAnalysis
{
    public class AttributeStat : IDisposable
    {
        private readonly List<int> fields = new List<int>();
        private readonly List<double[]> summaries = new List<double[]>();

        /// <summary>The records to count over.</summary>
        public RecordSet StatSet { get; set; }

        /// <summary>Adds the field (by index) to the fields counted; returns its class index.</summary>
        public int AppendClassFld(int fieldIndex, StatClassMode mode, DateStatClassMode dateMode)
        {
            fields.Add(fieldIndex);
            return fields.Count - 1;
        }

        /// <summary>Sets up the statistics of the fields appended (the summaries of an earlier run are dropped).</summary>
        public void BuildClassInfo()
        {
            summaries.Clear();
        }

        /// <summary>Reads every record of the set and works out each field's max, min, standard deviation and error.</summary>
        public void Statistic()
        {
            summaries.Clear();
            foreach (int field in fields)
            {
                List<double> values = new List<double>();
                if (StatSet != null && StatSet.MoveFirst())
                {
                    do
                    {
                        object v = StatSet.Att == null ? null : StatSet.Att.GetValue(field);
                        double d;
                        if (v != null && double.TryParse(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                            values.Add(d);
                    } while (StatSet.MoveNext());
                }
                double max = 0, min = 0, dev = 0, err = 0;
                if (values.Count > 0)
                {
                    double mean = 0;
                    max = double.MinValue;
                    min = double.MaxValue;
                    foreach (double d in values) { max = Math.Max(max, d); min = Math.Min(min, d); mean += d; }
                    mean /= values.Count;
                    foreach (double d in values) dev += (d - mean) * (d - mean);
                    dev = Math.Sqrt(dev / values.Count);
                    err = dev / Math.Sqrt(values.Count);
                }
                summaries.Add(new[] { max, min, dev, err });
            }
        }

        public void GetSummaryInfo(int classIndex, out double max, out double min, out double stdDev, out double stdErr)
        {
            double[] s = classIndex >= 0 && classIndex < summaries.Count ? summaries[classIndex] : new double[4];
            max = s[0]; min = s[1]; stdDev = s[2]; stdErr = s[3];
        }

        public void Dispose()
        {
        }
    }
}
