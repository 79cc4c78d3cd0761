// Stand-in for the native engine's section map tree functions that part 015 calls through its Module1: the
// sections put into the application frame's map tree, the current one, its top region and its 3D conversion.
using System;
using System.Collections.Generic;
using NativeEngine;

internal static unsafe class Module1
{
    internal sealed class SectionTree
    {
        public readonly List<string> Sections = new List<string>();
        public string Current;
        public bool TopRegionActive;
        public readonly List<string> ConvertedTo3D = new List<string>();
    }

    private static IntPtr frame;

    /// <summary>The application's main frame window (one per process).</summary>
    internal static IntPtr AppFrm()
    {
        if (frame == IntPtr.Zero)
            frame = (IntPtr)Heap.Alloc(4);
        return frame;
    }

    internal static SectionTree Tree(IntPtr frm) { return State.Of<SectionTree>((void*)frm); }

    /// <summary>Puts the section feature classes at path into the map tree (once); makes it current when active. False for no path.</summary>
    internal static bool SectMapTreeOpe_SectFdClsToMapTree(IntPtr frm, sbyte* path, bool active)
    {
        string p = Ansi.FromAnsi(path);
        if (frm == IntPtr.Zero || string.IsNullOrEmpty(p))
            return false;
        SectionTree t = Tree(frm);
        if (!t.Sections.Contains(p))
            t.Sections.Add(p);
        if (active)
        {
            t.Current = p;
            t.TopRegionActive = false;
        }
        return true;
    }

    /// <summary>Activates the top region of the current section; false when no section is current.</summary>
    internal static bool SectMapTreeOpe_ActiveSectTopReg(IntPtr frm)
    {
        SectionTree t = Tree(frm);
        t.TopRegionActive = t.Current != null;
        return t.TopRegionActive;
    }

    /// <summary>Turns the current section into 3D; false when no section is current.</summary>
    internal static bool Sect2D3D_ActiveCurSectTo3D(IntPtr frm)
    {
        SectionTree t = Tree(frm);
        if (t.Current == null)
            return false;
        if (!t.ConvertedTo3D.Contains(t.Current))
            t.ConvertedTo3D.Add(t.Current);
        return true;
    }
}
