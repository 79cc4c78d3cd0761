// Stand-in for the GIS SDK's 3D label layer (an annotation class shown in a scene).
using RalteTec.GeoObjects;

namespace RalteTec.Scene3D
{
    public class LabelLayer : G3DLayer
    {
        public override GeomType GeometryType
        {
            get { return GeomType.Annotation; }
        }
    }
}
