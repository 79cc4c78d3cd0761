// Stand-in for the GIS SDK's terrain analysis event data (raised when an analysis has new results).
using System;

namespace RalteTec.Scene3D
{
    public class TerrainAnalyzeArgs : EventArgs
    {
    }
}
