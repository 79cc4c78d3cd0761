// Stand-in for what the native engine keeps inside a geodatabase: data of the engine's own (its object catalogue) goes
// with the database, in the SDK stand-in's store of it, and so is written with the database's data file.
using System;
using RalteTec.GeoDataBase;

namespace NativeEngine
{
    public static class KeptData
    {
        /// <summary>The data the database of the handle keeps under the name; null when it keeps none.</summary>
        public static byte[] Get(IntPtr gdb, string name)
        {
            DataBaseStore store;
            byte[] data;
            return DataBaseStore.ByHandle.TryGetValue(gdb, out store) && store.EngineData.TryGetValue(name, out data) ? data : null;
        }

        /// <summary>Keeps the data under the name with the database of the handle, to be written with its data file.</summary>
        public static void Set(IntPtr gdb, string name, byte[] data)
        {
            DataBaseStore store;
            if (!DataBaseStore.ByHandle.TryGetValue(gdb, out store))
                return;
            store.EngineData[name] = data;
            store.Dirty = true;
        }
    }
}
