// Stand-in for the native engine's C++ standard library types (vectors, lists, trees, strings) under their
// decompiled names. Fields are reached by byte offset; a size is given where pointer arithmetic needs it.
using System.Runtime.InteropServices;

namespace std
{
    public unsafe struct DotResStruVector { }
    public unsafe struct LineResStruVector { }
    public unsafe struct _Nonscalar_ptr_iterator_tag { }
    public unsafe struct _Range_checked_iterator_tag { }
    public unsafe struct _Swap_move_tag { }
    public unsafe struct ah { }
    public unsafe struct ai { }
    public unsafe struct ak { }
    public unsafe struct ao { }
    public unsafe struct ce
    {
        public System.IntPtr _Mycont;
        public NativeStdString* _Myptr;
    }
    public unsafe struct eb
    {
        public System.IntPtr _Mycont;
        public D_DOT* _Myptr;
    }
    public unsafe struct ef
    {
        public System.IntPtr _Mycont;
        public D_DOT* _Myptr;
    }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct eq
    {
        [FieldOffset(4)] public int _first;
        [FieldOffset(8)] public int _last;
        [FieldOffset(12)] public int _end;
        public void* _First { get { return (void*)(nint)_first; } set { _first = (int)(nint)value; } }
        public void* _Last { get { return (void*)(nint)_last; } set { _last = (int)(nint)value; } }
        public void* _End { get { return (void*)(nint)_end; } set { _end = (int)(nint)value; } }
        public unsafe struct _Node { }
    }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct ew
    {
        [FieldOffset(4)] public int _first;
        [FieldOffset(8)] public int _last;
        [FieldOffset(12)] public int _end;
        public byte* _First { get { return (byte*)(nint)_first; } set { _first = (int)(nint)value; } }
        public byte* _Last { get { return (byte*)(nint)_last; } set { _last = (int)(nint)value; } }
        public byte* _End { get { return (byte*)(nint)_end; } set { _end = (int)(nint)value; } }
    }
    public unsafe struct fn
    {
        public System.IntPtr _Mycont;
        public D_3DOT* _Myptr;
    }
    public unsafe struct fo
    {
        public int _Alval;
        public std.fs._Node* _Head;
        public uint _Mysize;
    }
    public unsafe struct forward_iterator_tag { }
    public unsafe struct fp { }
    public unsafe struct fq { }
    public unsafe struct fs
    {
        public unsafe struct _Node
        {
            public std.fs._Node* _Left;
            public std.fs._Node* _Parent;
            public std.fs._Node* _Right;
            public std.fq _Myval;
            public sbyte _Color;
            public sbyte _Isnil;
        }
    }
    public unsafe struct fu { }
    public unsafe struct fv
    {
        public System.IntPtr _Mycont;
        public D_3DOT* _Myptr;
    }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct ge
    {
        [FieldOffset(4)] public int _first;
        [FieldOffset(8)] public int _last;
        [FieldOffset(12)] public int _end;
        public std.hm* _First { get { return (std.hm*)(nint)_first; } set { _first = (int)(nint)value; } }
        public std.hm* _Last { get { return (std.hm*)(nint)_last; } set { _last = (int)(nint)value; } }
        public std.hm* _End { get { return (std.hm*)(nint)_end; } set { _end = (int)(nint)value; } }
    }
    public unsafe struct he
    {
        public std.hm _Myval;
    }
    public unsafe struct hf
    {
        public std.hm _Myval;
    }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct hg
    {
        [FieldOffset(4)] public int _first;
        [FieldOffset(8)] public int _last;
        [FieldOffset(12)] public int _end;
        public void* _First { get { return (void*)(nint)_first; } set { _first = (int)(nint)value; } }
        public void* _Last { get { return (void*)(nint)_last; } set { _last = (int)(nint)value; } }
        public void* _End { get { return (void*)(nint)_end; } set { _end = (int)(nint)value; } }
    }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct hh
    {
        [FieldOffset(4)] public int _first;
        [FieldOffset(8)] public int _last;
        [FieldOffset(12)] public int _end;
        public void* _First { get { return (void*)(nint)_first; } set { _first = (int)(nint)value; } }
        public void* _Last { get { return (void*)(nint)_last; } set { _last = (int)(nint)value; } }
        public void* _End { get { return (void*)(nint)_end; } set { _end = (int)(nint)value; } }
    }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct hi
    {
        [FieldOffset(4)] public int _first;
        [FieldOffset(8)] public int _last;
        [FieldOffset(12)] public int _end;
        public byte* _First { get { return (byte*)(nint)_first; } set { _first = (int)(nint)value; } }
        public byte* _Last { get { return (byte*)(nint)_last; } set { _last = (int)(nint)value; } }
        public byte* _End { get { return (byte*)(nint)_end; } set { _end = (int)(nint)value; } }
    }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct hj
    {
        [FieldOffset(4)] public int _first;
        [FieldOffset(8)] public int _last;
        [FieldOffset(12)] public int _end;
        public void* _First { get { return (void*)(nint)_first; } set { _first = (int)(nint)value; } }
        public void* _Last { get { return (void*)(nint)_last; } set { _last = (int)(nint)value; } }
        public void* _End { get { return (void*)(nint)_end; } set { _end = (int)(nint)value; } }
    }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct hk
    {
        [FieldOffset(4)] public int _first;
        [FieldOffset(8)] public int _last;
        [FieldOffset(12)] public int _end;
        public std.hl* _First { get { return (std.hl*)(nint)_first; } set { _first = (int)(nint)value; } }
        public std.hl* _Last { get { return (std.hl*)(nint)_last; } set { _last = (int)(nint)value; } }
        public std.hl* _End { get { return (std.hl*)(nint)_end; } set { _end = (int)(nint)value; } }
    }
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct hl
    {
        [FieldOffset(4)] public int _first;
        [FieldOffset(8)] public int _last;
        [FieldOffset(12)] public int _end;
        public void* _First { get { return (void*)(nint)_first; } set { _first = (int)(nint)value; } }
        public void* _Last { get { return (void*)(nint)_last; } set { _last = (int)(nint)value; } }
        public void* _End { get { return (void*)(nint)_end; } set { _end = (int)(nint)value; } }
    }
    public unsafe struct hm { }
    public unsafe struct vector_DotResStru_1_ { }
    public unsafe struct vector_LineResStru_1_ { }
    public unsafe struct vector_SurfResStru_1_ { }
}
