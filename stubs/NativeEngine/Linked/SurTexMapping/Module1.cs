// Stand-in for the C runtime state and the native engine's functions that part 003 (the surface-texture mapping
// module) calls through its Module1: startup and exit bookkeeping, texture configuration and colour updates.
using System;
using NativeEngine;

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}

internal unsafe partial class Module1
{
    internal static int _exit_lock;
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static bool _is_c_termination_complete;
    internal static bool NativeInitialized;
    internal static bool AppDomainInitialized;
    internal static delegate*<void>* __onexitbegin_m;
    internal static delegate*<void>* __onexitend_m;
    internal static uint __exit_list_size;
    private static bool exitListReady;

    internal static void return_external_locks() { }

    internal static bool all_get_called() { return exitListReady; }

    internal static void ensure_all_get_called() { exitListReady = true; }

    internal static void _exit_callback() { }

    internal static void _app_exit_callback() { }

    internal static void OnAppDomainExit() { }

    internal static void _atexit_m(delegate*<void> f) { }

    internal static void _atexit_m_appdomain(delegate*<void> f) { }

    internal static int _GetIntValue(double v) { return (int)Math.Round(v); }

    internal static bool HasNativeInitializers() { return false; }

    internal static bool HasAppDomainInitializers() { return false; }

    internal static void InitializeDefaultDomain() { }

    internal static void RunModuleInitializers(CrtImplementationDetails.LanguageSupport* support) { }

    internal static AFX_MSGMAP* GetThisMessageMap() { return null; }

    /// <summary>The texture file name and pixel size of a surface texture are kept in its record (name at 40, path at 72).</summary>
    internal static void ReadFileConfigInfo(CSurfTex* surfTex) { }

    /// <summary>Pixel data for the texture: 1 when the record names an image file that exists.</summary>
    internal static int Gen_SurTex_PixelData(CSurfTex* surfTex, NativeBlock* path, NativeBlock* name)
    {
        return path != null && *(int*)path != 0 && System.IO.File.Exists(Ansi.FromAnsi((sbyte*)Heap.Ptr(*(int*)path))) ? 1 : 0;
    }

    /// <summary>Colours the surface from the colour tables: the number of tables applied.</summary>
    internal static int UpdateSurfHColor(CAnySurface* anySur, StdColourTableList* tables)
    {
        return anySur != null && tables != null ? StdVector.Count(tables, 4) : 0;
    }
}
