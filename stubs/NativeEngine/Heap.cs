// Stand-in for the native engine's heap (operator new/delete, malloc/free): zeroed blocks below 2 GB, so the
// 32-bit pointers the decompiled code keeps in int fields stay valid in a 64-bit process.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NativeEngine
{
    public static unsafe class Heap
    {
        private const int Header = 16;
        private const long ArenaSize = 512L << 20;
        private static readonly object gate = new object();
        private static readonly Dictionary<uint, Stack<IntPtr>> freeBlocks = new Dictionary<uint, Stack<IntPtr>>();
        private static byte* arena;
        private static long used;

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        private static void Reserve()
        {
            // PROT_READ|PROT_WRITE, MAP_PRIVATE|MAP_ANONYMOUS|MAP_NORESERVE; the address is a hint below 2 GB.
            for (long hint = 0x10000000; hint < 0x60000000 && arena == null; hint += 0x8000000)
            {
                IntPtr p = mmap(new IntPtr(hint), new UIntPtr((ulong)ArenaSize), 3, 0x22 | 0x4000, -1, IntPtr.Zero);
                if (p != new IntPtr(-1) && (long)p + ArenaSize <= int.MaxValue)
                    arena = (byte*)p;
            }
            if (arena == null)
                throw new OutOfMemoryException("no native heap below 2 GB");
        }

        /// <summary>A zeroed block of size bytes (at least one), or null when size is 0xFFFFFFFF.</summary>
        public static void* Alloc(uint size)
        {
            if (size == uint.MaxValue)
                return null;
            uint rounded = (Math.Max(size, 1u) + 15u) & ~15u;
            lock (gate)
            {
                if (arena == null)
                    Reserve();
                byte* block;
                Stack<IntPtr> stack;
                if (freeBlocks.TryGetValue(rounded, out stack) && stack.Count > 0)
                {
                    block = (byte*)stack.Pop();
                    Zero(block + Header, rounded);
                }
                else
                {
                    if (used + Header + rounded > ArenaSize)
                        throw new OutOfMemoryException();
                    block = arena + used;
                    used += Header + rounded;
                }
                *(uint*)block = rounded;
                *(uint*)(block + 4) = 0x4E45u;
                return block + Header;
            }
        }

        /// <summary>Clears count bytes at p.</summary>
        public static void Zero(void* p, uint count)
        {
            byte* b = (byte*)p;
            for (uint i = 0; i < count; i++)
                b[i] = 0;
        }

        /// <summary>Frees a block of Alloc; null, and memory the heap never handed out, are ignored.</summary>
        public static void Free(void* p)
        {
            byte* block = (byte*)p - Header;
            lock (gate)
            {
                if (p == null || arena == null || block < arena || block >= arena + used || *(uint*)(block + 4) != 0x4E45u)
                    return;
                *(uint*)(block + 4) = 0;
                uint rounded = *(uint*)block;
                Stack<IntPtr> stack;
                if (!freeBlocks.TryGetValue(rounded, out stack))
                    freeBlocks[rounded] = stack = new Stack<IntPtr>();
                stack.Push((IntPtr)block);
            }
        }

        /// <summary>Whether p points into a live block of this heap.</summary>
        public static bool Owns(void* p)
        {
            byte* block = (byte*)p - Header;
            lock (gate)
                return p != null && arena != null && block >= arena && block < arena + used && *(uint*)(block + 4) == 0x4E45u;
        }

        /// <summary>The usable size of a live block.</summary>
        public static uint SizeOf(void* p)
        {
            return Owns(p) ? *(uint*)((byte*)p - Header) : 0u;
        }

        /// <summary>A 32-bit pointer kept in an int field, widened back.</summary>
        public static void* Ptr(int word)
        {
            return (void*)(nint)word;
        }

        /// <summary>A pointer narrowed to the 32-bit word the native layouts keep.</summary>
        public static int Word(void* p)
        {
            return (int)(nint)p;
        }
    }
}
