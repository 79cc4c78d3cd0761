// Stand-in for the GIS SDK's edit-history event data: the operation being undone or redone.
using System;

namespace RalteTec.GeoMap
{
    public class HistoryEventArgs : EventArgs
    {
        private readonly AtomOperData data;
        private readonly int replay;

        public HistoryEventArgs(AtomOperData data)
        {
            this.data = data;
        }

        /// <summary>The start of a step's replay, whose operation type is what the replay does (undo or redo).</summary>
        public HistoryEventArgs(AtomOperData data, OperationType replay)
            : this(data)
        {
            this.replay = (int)replay;
        }

        public int GetOperType()
        {
            return replay != 0 ? replay : data != null ? data.OperTypeValue : 0;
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
