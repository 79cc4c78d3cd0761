// Stand-in for the GIS SDK's attribute view event data: the row the user clicked.
using System;

namespace RalteTec.GISControl
{
    public class AttCommEventArgs : EventArgs
    {
        public AttCommEventArgs(int curRow)
        {
            CurRow = curRow;
        }

        /// <summary>The clicked row, or -1 when the click was not on a data row.</summary>
        public int CurRow { get; private set; }
    }
}
