// Stand-in for the native engine's narrow (char*) strings: conversions to and from managed strings on its heap.
using System.Text;

namespace NativeEngine
{
    public static unsafe class Ansi
    {
        /// <summary>A NUL-terminated copy of s on the engine heap (null for null).</summary>
        public static sbyte* ToAnsi(string s)
        {
            if (s == null)
                return null;
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            byte* p = (byte*)Heap.Alloc((uint)bytes.Length + 1);
            for (int i = 0; i < bytes.Length; i++)
                p[i] = bytes[i];
            return (sbyte*)p;
        }

        /// <summary>The managed string of a NUL-terminated char buffer (null for null).</summary>
        public static string FromAnsi(sbyte* p)
        {
            if (p == null)
                return null;
            int n = 0;
            while (p[n] != 0)
                n++;
            return Encoding.UTF8.GetString((byte*)p, n);
        }

        /// <summary>Copies at most count bytes of src to dest and pads with zeros, as strncpy does.</summary>
        public static void CopyN(sbyte* dest, sbyte* src, uint count)
        {
            uint i = 0;
            for (; i < count && src != null && src[i] != 0; i++)
                dest[i] = src[i];
            for (; i < count; i++)
                dest[i] = 0;
        }
    }
}
