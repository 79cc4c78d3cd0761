// Stand-in for the GIS SDK's kinds of layer an edit or query works on, as combinable bits (callers spell each kind several
// ways; one value per kind). A scene reads Point, Line and Region of 3D vector layers, Raster of terrain, and the model bits of model layers.
using System;

namespace RalteTec.GeoMap
{
    [Flags]
    public enum EditLayerType
    {
        Unknown = 0, EditLayerUnknow = Unknown,
        Point = 1, APoint = Point, CurrentPnt = Point, EditLayerPoint = Point, EditPntLayer = Point, editPntLayer = Point, EditPointLayer = Point,
        EditPointVector = Point, Label = Point, NodeLayer = Point, PointEditLayer = Point, POINTLAYER = Point, PointLayer = Point, TYPE_POINT = Point,
        Line = 2, ALine = Line, CurrentLin = Line, EDIT_LINELAYER = Line, EditLayerLine = Line, EditLineLayer = Line,
        EditLineVector = Line, editLinLayer = Line, edtLine = Line, G3DLINE = Line, LAYER_LINE = Line,
        LayerModifiableLineMask = Line, LINE = Line, LineEditLayer = Line, LineLayer = Line, LinLayerType = Line, SceneVectorLine = Line,
        SimpleLineLayer = Line, TYPE_LINE = Line, Bound = Line,
        Region = 4, ARegion = Region, Arc = Region, CurrentReg = Region, EditLayerRegion = Region, EditRegionLayer = Region,
        EditRegionVector = Region, ELY_Curve = Region, editRegLayer = Region, edtRegion = Region, elRegLayer = Region, G3DREGION = Region, LAYER_REGION = Region,
        Polygon = Region, PolygonLayer = Region, Reg = Region, RegDB = Region, REGION = Region, RegionEditLayer = Region, RegionLayer = Region,
        rlRegEdit = Region, SceneVectorReg = Region, TYPE_POLYGON = Region, XSectionLayerType = Region,
        Annotation = 8, AnnLayer = Annotation, Anno = Annotation, AnnoLayer = Annotation, AnnotationCls = Annotation, AnnotationLayer = Annotation,
        AText = Annotation, CurrentAnn = Annotation, eAnnotationLayer = Annotation, editAnnLayer = Annotation, EditAnnoLayer = Annotation,
        EditLayerAnno = Annotation, EditTextAnnLayer = Annotation, EditTextVector = Annotation, EDT_ANNO = Annotation, eExpressLayer = Annotation,
        ELTText = Annotation, enumAnno = Annotation, PntAnnotation = Annotation, SELECT_ANNOTATIONCLS = Annotation,
        TextAnn = Annotation, TextEditLayer = Annotation, TYPE_TEXT = Annotation,
        Raster = 0x10, CatalogLayer = Raster, RasterDatasetLayer = Raster, RasterLayer = Raster,
        SurfaceModel = 0x20, GlidLine = SurfaceModel, SL = SurfaceModel, SMDataLayer = SurfaceModel,
        EntityModel = 0x40, GlidFace = EntityModel, SMPointLayer = EntityModel,
        Terrain = 0x80, AssemblyLayer = Terrain, eDEMLayer = Terrain, EditLayerType_Terrain = Terrain, SceneTerrain = Terrain,
        Dynamic = 0x100, ObjLayer = Dynamic,
        Net = 0x200, NetLayer = Net,
        Vector = Point | Line | Region | Annotation, AllVector = Vector, AtvOneGeoLayer = Vector, EditableVectorLayer = Vector, EditAttribute = Vector,
        EditVector = Vector, EditVectorLayer = Vector, EDL_CurGeoLayer = Vector, ELT_VECTOR = Vector, emAllVectorLayer = Vector,
        enumEditLayerVectorOrRasVectorTag = Vector, eVectorLayer = Vector, FeaLayer = Vector, L_VECTORLAYER = Vector, LAYER_SELECT = Vector,
        OnlyVector = Vector, SelectableSpatial = Vector, SelectEditLayer = Vector, SVectorSreenD = Vector, VecLayer = Vector, VECTOR_LAYER = Vector,
        VectorLayer = Vector,
        Model = SurfaceModel | EntityModel, CompoundMask = Model, EditModelLayer = Model, EditModelLayerType = Model, eModelLayer = Model,
        GeoModelLayer = Model, LayerType_GLayer3DModel = Model, MGSfclsFile = Model, SFeatureClsAndSTinYes = Model,
        Feature = Vector | Model, EditableSFcls = Feature, ELT_G3DVECTOR = Feature,
        PointAnno = Point | Annotation, EditLayerPointAndAnno = PointAnno,
        All = 0x3FF, AllEditable = All, GisMap = All, LayerOperateAll = All, SELMULTILAYER = All,
    }
}
