// Stand-in for the native engine's ATL types.
using System.Runtime.InteropServices;

namespace ATL
{
    public unsafe struct bt { }
}
