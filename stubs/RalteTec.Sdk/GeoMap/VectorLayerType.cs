// Stand-in for the GIS SDK's kinds of vector layer (callers spell each kind several ways; one value per kind).
namespace RalteTec.GeoMap
{
    public enum VectorLayerType
    {
        SFClsLayer = 0, SFCls = SFClsLayer, sfcls = SFClsLayer, eSFCls = SFClsLayer, VCT_SimpleFeature = SFClsLayer, Simple = SFClsLayer,
        Feature = SFClsLayer, NORMAL = SFClsLayer, VECTORCLS = SFClsLayer, SFD = SFClsLayer, Geom = SFClsLayer, MultiType = SFClsLayer,
        LinVLayer = SFClsLayer, LayerLin = SFClsLayer, vltLine = SFClsLayer, Temp_Line = SFClsLayer, VectorLayerArc = SFClsLayer,
        VecReg = SFClsLayer, Region = SFClsLayer, MemCls = SFClsLayer, TopoLayer = SFClsLayer,

        Annotation = 1, ANNOTATION = Annotation, AnnVLayer = Annotation, VecAnno = Annotation, VectorAnnotationLayer = Annotation,
        anno = Annotation, vtAnno = Annotation, VCT_Anno = Annotation, AD = Annotation,

        MapXFileLayer = 2
    }
}
