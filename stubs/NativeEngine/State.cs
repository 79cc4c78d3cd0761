// Stand-in for the members of the native engine's objects that the decompiled code never reaches by offset:
// each native object (by address) keeps them in a managed record here.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NativeEngine
{
    public static unsafe class State
    {
        private static readonly Dictionary<IntPtr, object> states = new Dictionary<IntPtr, object>();

        /// <summary>The record of the object at p (made on first use).</summary>
        public static T Of<T>(void* p) where T : class, new()
        {
            lock (states)
            {
                object o;
                if (!states.TryGetValue((IntPtr)p, out o) || !(o is T))
                    states[(IntPtr)p] = o = new T();
                return (T)o;
            }
        }

        /// <summary>The record of the object at p, or null when it has none.</summary>
        public static T Find<T>(void* p) where T : class
        {
            lock (states)
            {
                object o;
                return states.TryGetValue((IntPtr)p, out o) ? o as T : null;
            }
        }

        /// <summary>Forgets the record of a destroyed object.</summary>
        public static void Drop(void* p)
        {
            lock (states)
                states.Remove((IntPtr)p);
        }

        /// <summary>
        /// The managed SDK object behind a handle the SDK handed out as a GCHandle (Dot3D, Dots3D, GeoAnySurface...);
        /// null when p is no such handle.
        /// </summary>
        public static T Managed<T>(void* p) where T : class
        {
            if (p == null)
                return null;
            try
            {
                return GCHandle.FromIntPtr((IntPtr)p).Target as T;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>A GCHandle (weak) to o, as the handle the engine gives back for a managed object.</summary>
        public static void* HandleOf(object o)
        {
            return o == null ? null : (void*)GCHandle.ToIntPtr(GCHandle.Alloc(o, GCHandleType.Normal));
        }
    }
}
