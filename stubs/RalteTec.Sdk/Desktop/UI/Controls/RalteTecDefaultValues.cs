// Stand-in for the GIS SDK's default values: the default map fields (layer, length, area, perimeter) and the characters a name may not hold.
using System.Collections.Generic;
using RalteTec.GeoObjects.Att;

namespace RalteTec.Desktop.UI.Controls
{
    public static class RalteTecDefaultValues
    {
        public static Field DefaultFieldLayer
        {
            get { return new Field { FieldName = "Layer", FieldType = FieldType.CharString, MskLength = 32 }; }
        }

        public static Field DefaultFieldLength
        {
            get { return new Field { FieldName = "Length", FieldType = FieldType.Double, MskLength = 15, PointLength = 6 }; }
        }

        public static Field DefaultFieldArea
        {
            get { return new Field { FieldName = "Area", FieldType = FieldType.Double, MskLength = 15, PointLength = 6 }; }
        }

        public static Field DefaultFieldPerimeter
        {
            get { return new Field { FieldName = "Perimeter", FieldType = FieldType.Double, MskLength = 15, PointLength = 6 }; }
        }

        public static readonly List<char> InvalidNameChars = new List<char> { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '\'' };
    }
}
