// Stand-in for the GIS SDK's event data of a view's basic tool changing.
using System;

namespace RalteTec.GISControl
{
    public class BasToolChangedEventArgs : EventArgs
    {
        public BasToolChangedEventArgs(GISBasTool oldTool, GISBasTool newTool)
        {
            OldTool = oldTool;
            NewTool = newTool;
        }

        public GISBasTool OldTool { get; private set; }
        public GISBasTool NewTool { get; private set; }
    }
}
