// Stand-in for the native engine's std::string (28 bytes in the 32-bit layout): the characters on the heap, the length.
namespace NativeEngine
{
    public static unsafe class StdString
    {
        public static void Assign(NativeStdString* s, sbyte* chars)
        {
            Assign(s, Ansi.FromAnsi(chars));
        }

        public static void Assign(NativeStdString* s, string value)
        {
            if (s == null)
                return;
            sbyte* old = (sbyte*)Heap.Ptr(s->_chars);
            sbyte* chars = Ansi.ToAnsi(value ?? "");
            s->_chars = Heap.Word(chars);
            int n = 0;
            while (chars[n] != 0)
                n++;
            s->_Mysize = n;
            s->_Myres = n;
            Heap.Free(old);
        }

        public static string Get(NativeStdString* s)
        {
            if (s == null || s->_chars == 0)
                return "";
            return Ansi.FromAnsi((sbyte*)Heap.Ptr(s->_chars));
        }

        /// <summary>The characters (an empty string gets its own buffer, so the result is never null).</summary>
        public static sbyte* CStr(NativeStdString* s)
        {
            if (s->_chars == 0)
                Assign(s, "");
            return (sbyte*)Heap.Ptr(s->_chars);
        }

        public static void Copy(NativeStdString* dest, NativeStdString* src)
        {
            if (dest != src)
                Assign(dest, Get(src));
        }

        public static void Destroy(NativeStdString* s)
        {
            if (s == null)
                return;
            Heap.Free(Heap.Ptr(s->_chars));
            s->_chars = 0;
            s->_Mysize = 0;
            s->_Myres = 0;
        }
    }
}
