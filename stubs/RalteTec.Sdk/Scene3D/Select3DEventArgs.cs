// Stand-in for the GIS SDK's scene selection result: whether anything was selected, and the selection.
using System;

namespace RalteTec.Scene3D
{
    public class Select3DEventArgs : EventArgs
    {
        public Select3DEventArgs(bool isSuccess, Select3DSet selSet)
        {
            IsSuccess = isSuccess;
            SelSet = selSet;
        }

        public bool IsSuccess { get; private set; }
        public Select3DSet SelSet { get; private set; }
    }
}
