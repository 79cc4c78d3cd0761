// Stand-in for the GIS SDK's pick result: the models under the mouse, nearest first.
using System.Collections.Generic;

namespace RalteTec.Scene3D
{
    public class Result3DSet
    {
        private readonly List<Result3DItem> items = new List<Result3DItem>();

        public int Num
        {
            get { return items.Count; }
        }

        public Result3DItem this[int index]
        {
            get { return items[index]; }
        }

        internal void Add(Result3DItem item)
        {
            items.Add(item);
        }
    }
}
