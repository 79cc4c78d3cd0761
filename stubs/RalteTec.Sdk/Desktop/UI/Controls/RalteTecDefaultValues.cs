// Stand-in for the GIS SDK's default values: the default map fields (mpLayer: the sub-layer number; mpLength, mpArea, mpPerimeter: the
// length, area and perimeter the SDK writes when a feature is stored) and the characters a name may not hold.
using System.Collections.Generic;
using RalteTec.GeoObjects.Att;

namespace RalteTec.Desktop.UI.Controls
{
    public static class RalteTecDefaultValues
    {
        public static Field DefaultFieldLayer
        {
            get { return new Field { FieldName = "mpLayer", FieldType = FieldType.Int, MskLength = 10 }; }
        }

        public static Field DefaultFieldLength
        {
            get { return new Field { FieldName = "mpLength", FieldType = FieldType.Double, MskLength = 15, PointLength = 6 }; }
        }

        public static Field DefaultFieldArea
        {
            get { return new Field { FieldName = "mpArea", FieldType = FieldType.Double, MskLength = 15, PointLength = 6 }; }
        }

        public static Field DefaultFieldPerimeter
        {
            get { return new Field { FieldName = "mpPerimeter", FieldType = FieldType.Double, MskLength = 15, PointLength = 6 }; }
        }

        public static readonly List<char> InvalidNameChars = new List<char> { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '\'' };
    }
}
