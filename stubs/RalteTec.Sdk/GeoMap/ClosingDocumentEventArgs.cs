// Stand-in for the GIS SDK's document-closing event data (a handler may cancel the close).
using System;

namespace RalteTec.GeoMap
{
    public class ClosingDocumentEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}
