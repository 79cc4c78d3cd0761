// Stand-in for the GIS SDK's graphics data: a map's drawing layers (point, line, region, annotation), each over a class
// in a temporary database, made when first asked for.
namespace RalteTec.GeoMap
{
    public class GraphicsData
    {
        private MapLayer annLayer, linLayer, pntLayer, regLayer;

        public MapLayer AnnLayer
        {
            get
            {
                if (annLayer == null)
                {
                    var cls = new RalteTec.GeoDataBase.AnnotationCls(RalteTec.GeoDataBase.DataBase.OpenTempDB());
                    cls.Create("GraphicsAnn" + System.Guid.NewGuid().ToString("N"));
                    annLayer = NewLayer(cls, cls.URL, "Ann");
                }
                return annLayer;
            }
            set { annLayer = value; }
        }

        public MapLayer LinLayer
        {
            get { return linLayer ?? (linLayer = NewLayer(RalteTec.GeoObjects.GeomType.Line, "Lin")); }
            set { linLayer = value; }
        }

        public MapLayer PntLayer
        {
            get { return pntLayer ?? (pntLayer = NewLayer(RalteTec.GeoObjects.GeomType.Point, "Pnt")); }
            set { pntLayer = value; }
        }

        public MapLayer RegLayer
        {
            get { return regLayer ?? (regLayer = NewLayer(RalteTec.GeoObjects.GeomType.Region, "Reg")); }
            set { regLayer = value; }
        }

        public SystemLibrary SysLibrary { get; set; }

        private static MapLayer NewLayer(RalteTec.GeoObjects.GeomType type, string name)
        {
            var cls = new RalteTec.GeoDataBase.SFeatureCls(RalteTec.GeoDataBase.DataBase.OpenTempDB());
            cls.Create("Graphics" + name + System.Guid.NewGuid().ToString("N"), type);
            return NewLayer(cls, cls.URL, name);
        }

        private static MapLayer NewLayer(RalteTec.GeoDataBase.IVectorCls cls, string url, string name)
        {
            var layer = new VectorLayer(VectorLayerType.SFClsLayer) { Name = "Graphics" + name, URL = url };
            layer.AttachData(cls);
            layer.State = LayerState.Editable;
            return layer;
        }
    }
}
