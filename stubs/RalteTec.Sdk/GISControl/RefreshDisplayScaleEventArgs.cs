// Stand-in for the GIS SDK's data of a map control's display scale change (raised as the view shown changes).
using System;

namespace RalteTec.GISControl
{
    public class RefreshDisplayScaleEventArgs : EventArgs
    {
    }
}
