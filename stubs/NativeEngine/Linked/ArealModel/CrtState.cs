// Stand-in for the C++/CLI runtime's startup state types (<CrtImplementationDetails>) of this module.
using System.Runtime.InteropServices;

namespace CrtImplementationDetails
{
    internal unsafe class Progress
    {
        public enum State
        {
            NotRun
        }
    }
}
