// Stand-in for the GIS SDK's data of a map control's display scale change (raised after each refresh).
using System;

namespace RalteTec.GISControl
{
    public class RefreshDisplayScaleEventArgs : EventArgs
    {
    }
}
