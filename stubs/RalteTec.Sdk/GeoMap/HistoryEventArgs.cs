// Stand-in for the GIS SDK's edit-history event data: the operation being undone or redone.
using System;

namespace RalteTec.GeoMap
{
    public class HistoryEventArgs : EventArgs
    {
        private readonly AtomOperData data;

        public HistoryEventArgs(AtomOperData data)
        {
            this.data = data;
        }

        public int GetOperType()
        {
            return data != null ? data.OperTypeValue : 0;
        }

        public int GetDataType()
        {
            return data != null ? data.DataTypeValue : 0;
        }

        public MapLayer GetLayer()
        {
            return data != null ? data.Layer : null;
        }

        public long GetOID()
        {
            return data != null ? data.OID : 0;
        }
    }
}
