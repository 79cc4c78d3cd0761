// Stand-in for the GIS SDK's list of attribute fields (a class's attribute structure).
using System;
using System.Collections.Generic;

namespace RalteTec.GeoObjects.Att
{
    [Serializable]
    public class Fields : System.IDisposable
    {
        public Field this[int index]
        {
            get { return GetItem(index); }
        }

        private readonly List<Field> items = new List<Field>();

        public short Count
        {
            get { return (short)items.Count; }
        }

        [System.NonSerialized]
        private System.Runtime.InteropServices.GCHandle nativeHandle;

        /// <summary>The native engine's handle of this field list (a GCHandle to it).</summary>
        public IntPtr Handle
        {
            get
            {
                if (!nativeHandle.IsAllocated)
                    nativeHandle = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
                return System.Runtime.InteropServices.GCHandle.ToIntPtr(nativeHandle);
            }
        }

        /// <summary>A copy of the index-th field (as AppendField keeps a copy): changing it leaves the list as it is.</summary>
        public Field GetItem(int index)
        {
            return index >= 0 && index < items.Count ? items[index].Clone() : null;
        }

        /// <summary>A copy of the field of that name (case ignored), or null.</summary>
        public Field GetItem(string name)
        {
            int i = FindField(name);
            return i >= 0 ? items[i].Clone() : null;
        }

        /// <summary>Index of the field of that name (case ignored), or -1.</summary>
        public int FindField(string name)
        {
            return items.FindIndex(f => string.Compare(f.FieldName, name, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>Appends a copy of the field; returns its index, or -1 for an empty or repeated name.</summary>
        public int AppendField(Field field)
        {
            if (field == null || string.IsNullOrEmpty(field.FieldName) || FindField(field.FieldName) >= 0)
                return -1;
            Field copy = field.Clone();
            items.Add(copy);
            copy.PtcPosition = items.Count - 1;
            return items.Count - 1;
        }

        public bool DeleteField(string name)
        {
            int i = FindField(name);
            if (i < 0)
                return false;
            items.RemoveAt(i);
            for (int k = 0; k < items.Count; k++)
                items[k].PtcPosition = k;
            return true;
        }

        public bool DeleteField(int index)
        {
            if (index < 0 || index >= items.Count)
                return false;
            return DeleteField(items[index].FieldName);
        }

        public Fields Clone()
        {
            var copy = new Fields();
            foreach (Field f in items)
                copy.items.Add(f.Clone());
            return copy;
        }

        public void Dispose()
        {
        }
        /// <summary>Places the fields one after the other in a record: each field's position is the sum of the lengths before it.</summary>
        public void CalLengthOffset()
        {
            int offset = 0;
            foreach (Field f in items)
            {
                f.PtcPosition = offset;
                offset += f.FieldLength;
            }
        }
    }
}
