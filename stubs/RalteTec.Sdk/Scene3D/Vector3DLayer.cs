// Stand-in for the GIS SDK's 3D vector layer (points, lines, regions shown in 3D).
using RalteTec.GeoObjects;

namespace RalteTec.Scene3D
{
    public class Vector3DLayer : G3DLayer
    {
        public override GeomType GeometryType
        {
            get
            {
                object data = GetData();
                var property = data != null ? data.GetType().GetProperty("GeomType") : null;
                return property != null && property.PropertyType == typeof(GeomType) ? (GeomType)property.GetValue(data, null) : GeomType.Unknown;
            }
        }
        /// <summary>The system library the layer's symbols come from (Guid.Empty: the default one).</summary>
        public System.Guid SysLibraryGuid { get; set; }

        /// <summary>The system library the layer's colours come from (null: none given).</summary>
        public RalteTec.GeoMap.SystemLibrary SysLibrary { get; set; }

        private readonly Themes3D themes = new Themes3D();

        /// <summary>The layer's 3D themes.</summary>
        public Themes3D Get3DThemes()
        {
            return themes;
        }
    }
}
