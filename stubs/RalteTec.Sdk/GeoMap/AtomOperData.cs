// Stand-in for the GIS SDK's edit operation record: one undoable change kept in an edit history.
using System;

namespace RalteTec.GeoMap
{
    public abstract class AtomOperData
    {
        public virtual IntPtr Handle
        {
            get { return IntPtr.Zero; }
        }

        /// <summary>The layer the change was made in, if any.</summary>
        public virtual MapLayer Layer
        {
            get { return null; }
        }

        public virtual long OID
        {
            get { return 0; }
        }

        public virtual int OperTypeValue
        {
            get { return 0; }
        }

        public virtual int DataTypeValue
        {
            get { return 0; }
        }

        /// <summary>Takes the change back (a kind of operation that records a change overrides it).</summary>
        protected internal virtual void Undo()
        {
        }

        /// <summary>Makes the change again.</summary>
        protected internal virtual void Redo()
        {
        }
    }
}
