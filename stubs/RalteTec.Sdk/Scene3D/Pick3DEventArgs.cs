// Stand-in for the GIS SDK's pick result: whether a model was hit, and the models hit.
using System;

namespace RalteTec.Scene3D
{
    public class Pick3DEventArgs : EventArgs
    {
        public Pick3DEventArgs(bool isSuccess, Result3DSet sel3DSet)
        {
            IsSuccess = isSuccess;
            Sel3DSet = sel3DSet;
        }

        public bool IsSuccess { get; private set; }
        public Result3DSet Sel3DSet { get; private set; }
    }
}
