// Stand-in for the GIS SDK's attribute record: one value per field of its field list.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RalteTec.GeoObjects.Att
{
    [Serializable]
    public class Record
    {
        private Fields fields;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Record()
        {
        }

        public Record(Fields fields)
        {
            this.fields = fields;
        }

        /// <summary>A copy of the record behind a native engine handle (a GCHandle to a Record; empty for any other).</summary>
        public Record(IntPtr handle)
        {
            Record other = null;
            try
            {
                other = handle != IntPtr.Zero ? System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Target as Record : null;
            }
            catch (InvalidOperationException)
            {
            }
            if (other != null)
            {
                fields = other.fields;
                foreach (var pair in other.values)
                    values[pair.Key] = pair.Value;
            }
        }

        public Fields Fields
        {
            get { return fields; }
            set { fields = value; }
        }

        private string NameOf(int index)
        {
            Field f = fields != null ? fields.GetItem(index) : null;
            return f != null ? f.FieldName : null;
        }

        public object get_FldVal(string name)
        {
            object v;
            return name != null && values.TryGetValue(name, out v) ? v : null;
        }

        public object get_FldVal(int index)
        {
            return get_FldVal(NameOf(index));
        }

        public void set_FldVal(string name, object value)
        {
            if (name != null)
                values[name] = value;
        }

        public void set_FldVal(int index, object value)
        {
            set_FldVal(NameOf(index), value);
        }

        public object GetValue(string name)
        {
            return get_FldVal(name);
        }

        public object GetValue(int index)
        {
            return get_FldVal(index);
        }

        public bool SetValue(string name, object value)
        {
            if (name == null || (fields != null && fields.FindField(name) < 0))
                return false;
            values[name] = value;
            return true;
        }

        public bool SetValue(int index, object value)
        {
            return SetValue(NameOf(index), value);
        }

        public bool get_IsFldNULL(string name)
        {
            return get_FldVal(name) == null;
        }

        public void set_IsFldNULL(string name, bool isNull)
        {
            if (isNull && name != null)
                values.Remove(name);
        }

        public string GetFldToStr(string name)
        {
            object v = get_FldVal(name);
            return v == null ? "" : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public bool SetFldFromStr(string name, string text)
        {
            Field f = fields != null ? fields.GetItem(name) : null;
            object v = text;
            try
            {
                if (f != null)
                {
                    switch (f.FieldType)
                    {
                        case FieldType.Boolean: v = Convert.ToBoolean(text); break;
                        case FieldType.Byte:
                        case FieldType.Short:
                        case FieldType.Int:
                        case FieldType.AutoID:
                        case FieldType.IDRef:
                        case FieldType.Color: v = Convert.ToInt32(text, CultureInfo.InvariantCulture); break;
                        case FieldType.Long: v = Convert.ToInt64(text, CultureInfo.InvariantCulture); break;
                        case FieldType.Float:
                        case FieldType.Double: v = Convert.ToDouble(text, CultureInfo.InvariantCulture); break;
                        case FieldType.Date:
                        case FieldType.Time:
                        case FieldType.DateTime: v = Convert.ToDateTime(text, CultureInfo.InvariantCulture); break;
                    }
                }
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                return false;
            }
            return SetValue(name, v);
        }

        public Record Clone()
        {
            var copy = new Record(fields);
            foreach (var pair in values)
                copy.values[pair.Key] = pair.Value;
            return copy;
        }

        /// <summary>Drops the values and the field list.</summary>
        public void DetachData()
        {
            values.Clear();
            fields = null;
        }

        public void Dispose()
        {
        }
    }
}
