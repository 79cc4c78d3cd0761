// Stand-in for the GIS SDK's document event data: which property of which document changed.
using System;

namespace RalteTec.GeoMap
{
    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(Document document, string propertyName)
        {
            Document = document;
            PropertyName = propertyName;
        }

        public Document Document { get; private set; }
        public string PropertyName { get; private set; }
    }
}
