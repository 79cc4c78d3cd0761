// Stand-in for the GIS SDK's layout-element event data.
using System;

namespace RalteTec.GeoMap
{
    public class ElementEventArgs : EventArgs
    {
        public ElementEventArgs(LayoutElement element)
        {
            Element = element;
        }

        public LayoutElement Element { get; private set; }
    }
}
