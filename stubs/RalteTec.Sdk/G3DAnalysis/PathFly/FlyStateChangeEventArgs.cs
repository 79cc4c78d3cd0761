// Stand-in for the GIS SDK's fly-through state change data.
using System;

namespace RalteTec.G3DAnalysis.PathFly
{
    public class FlyStateChangeEventArgs : EventArgs
    {
        public FlyStateChangeEventArgs(FlyStateType state)
        {
            State = state;
        }

        public FlyStateType State { get; private set; }
    }
}
