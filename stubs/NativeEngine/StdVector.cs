// Stand-in for the native engine's std::vector (16 bytes in the 32-bit layout: first, last, end at 4, 8, 12).
namespace NativeEngine
{
    public static unsafe class StdVector
    {
        public static byte* First(void* v) { return (byte*)Heap.Ptr(((int*)v)[1]); }

        public static int Count(void* v, int elemSize)
        {
            int* w = (int*)v;
            return w[1] == 0 ? 0 : (w[2] - w[1]) / elemSize;
        }

        public static byte* At(void* v, int index, int elemSize)
        {
            return First(v) + index * elemSize;
        }

        /// <summary>Makes room for count more elements (zeroed) at the end and returns the first of them.</summary>
        public static byte* Grow(void* v, int count, int elemSize)
        {
            int* w = (int*)v;
            int n = Count(v, elemSize);
            int cap = w[1] == 0 ? 0 : (w[3] - w[1]) / elemSize;
            if (n + count > cap)
            {
                int newCap = System.Math.Max(n + count, cap * 2);
                byte* buf = (byte*)Heap.Alloc((uint)(newCap * elemSize));
                byte* old = First(v);
                for (int i = 0; i < n * elemSize; i++)
                    buf[i] = old[i];
                Heap.Free(old);
                w[1] = Heap.Word(buf);
                w[3] = w[1] + newCap * elemSize;
            }
            w[2] = w[1] + (n + count) * elemSize;
            return At(v, n, elemSize);
        }

        /// <summary>Appends a byte copy of the element at elem.</summary>
        public static void PushBack(void* v, void* elem, int elemSize)
        {
            byte* dst = Grow(v, 1, elemSize);
            for (int i = 0; i < elemSize; i++)
                dst[i] = ((byte*)elem)[i];
        }

        /// <summary>Frees the buffer and leaves the vector empty.</summary>
        public static void Clear(void* v)
        {
            int* w = (int*)v;
            Heap.Free(Heap.Ptr(w[1]));
            w[1] = w[2] = w[3] = 0;
        }
    }
}
