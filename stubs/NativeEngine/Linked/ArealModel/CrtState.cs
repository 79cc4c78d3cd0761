// Stand-in for the C++/CLI runtime's startup state types (<CrtImplementationDetails>) of this module.
using System.Runtime.InteropServices;

namespace d
{
    internal unsafe class Progress
    {
        public enum State
        {
            NotRun
        }
    }
}
