// Stand-in for the native engine's volume data functions that part 011 calls through V3mdinterop.
using NativeEngine;

internal static unsafe class V3mdinterop
{
    internal static sbyte* ManagedString2UnmanagedStringA(string s) { return Ansi.ToAnsi(s); }

    internal static void free(sbyte* p) { Heap.Free(p); }

    internal static void Copystr(NativeStdString* s, sbyte* chars) { StdString.Assign(s, chars); }

    internal static sbyte* CStr(NativeStdString* s) { return StdString.CStr(s); }

    internal static void delete(VolumeDataHeadInfo* p) { Heap.Free(p); }

    /// <summary>The base information of a volume data base (kept at its offset 0).</summary>
    internal static VolumeBaseInfo* getVolumeBaseInfo(CVolumeDataBase* db) { return db == null ? null : *(VolumeBaseInfo**)db; }

    internal static void File_ReAssignVolumeBaseInfo(VolumeBaseInfo* dest, VolumeBaseInfo* src)
    {
        if (dest == null || src == null || dest == src)
            return;
        NativeStdString mld = dest->szMld, desc = dest->szDescribe, time = dest->CreateTime;
        *dest = *src;
        dest->szMld = mld;
        dest->szDescribe = desc;
        dest->CreateTime = time;
        StdString.Copy(&dest->szMld, &src->szMld);
        StdString.Copy(&dest->szDescribe, &src->szDescribe);
        StdString.Copy(&dest->CreateTime, &src->CreateTime);
    }

    internal static void File_ReAssignVolumeHeadInfo(VolumeDataHeadInfo* dest, VolumeDataHeadInfo* src)
    {
        if (dest != null && src != null)
            *dest = *src;
    }

    internal static void release_data(VolumeDataInfo* p, int flags)
    {
        if (p != null)
        {
            Heap.Free(p->posunit);
            Heap.Free(p->sizeunit);
            p->posunit = null;
            p->sizeunit = null;
        }
    }

    internal static void closeVolume(CVolumeDataBase* db)
    {
        VolumeBaseInfo* info = getVolumeBaseInfo(db);
        if (info != null)
            Module1.dit(info, 1u);
        Heap.Free(db);
    }
}
