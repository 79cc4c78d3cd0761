// Stand-in for the native engine's runtime functions that part 011 calls through Global.
using NativeEngine;

internal static unsafe class Global
{
    internal static void delete_(void* p) { Heap.Free(p); }

    internal static void deletechar_(sbyte* p) { Heap.Free(p); }

    internal static sbyte* ManagedString2UnmanagedStringA(string s) { return Ansi.ToAnsi(s); }

    internal static void StdString_assign_charp(NativeStdString* s, sbyte* chars) { StdString.Assign(s, chars); }

    internal static sbyte* StdString_c_str(NativeStdString* s) { return StdString.CStr(s); }

    internal static void StdString_destroy(NativeStdString* s) { StdString.Destroy(s); }
}
