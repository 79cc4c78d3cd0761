// Stand-in for the GIS SDK's geometry kinds (callers spell each kind several ways; one value per kind).
namespace RalteTec.GeoObjects
{
    public enum GeomType
    {
        Unknown = 0, eGT_UnKnown = Unknown, eGTUnknown = Unknown, enumGeomTypeNull = Unknown, enumGeomTypeUnknown = Unknown, enumGeomUnknow = Unknown,
        enumUNK = Unknown, GeoAnyThing = Unknown, GeomAnyGeometry = Unknown, GeomEmpty = Unknown, GeomNone = Unknown, GeomNull = Unknown,
        GeomUnknow = Unknown, GeomUnknown = Unknown, geomUnknown = Unknown, geoNone = Unknown, GeoUndefined = Unknown, GTUnknown = Unknown,
        ModTypeNull = Unknown, None = Unknown, Null = Unknown, TUnknown = Unknown, UnknowGeom = Unknown, UnKnown = Unknown,

        Point = 1, Dot = Point, eGT_Point = Point, EM_POINT = Point, emPoint = Point, enmPoint = Point,
        enumGeomPnt = Point, enumGeomPoint = Point, enumGeomType_Pnt = Point, enumGeomTypePoint = Point, enumGEOPOINT = Point, enumGT_ModelPoint = Point,
        enumGTPoint = Point, enumPNT = Point, enumPOINT = Point, ePoint = Point, etPoint = Point, GEM_POINT = Point,
        GeoDot = Point, GEOM_POINT = Point, GEOM_POINT_TYPE = Point, GeomPnt = Point,
        geomPnt = Point, GeomPoint = Point, GeomType_Point = Point, GeomTypePoint = Point, geoPoint = Point, GEOPOINT = Point,
        GeoPoints = Point, GT_Point = Point, GT_Spot = Point, MapPoint = Point,
        Pnt = Point, PNT = Point, PntLayer = Point, PointExp = Point, PointGeom = Point, Points = Point,
        SFPoints = Point, TDot = Point, TYPE_PNT = Point, TypePoint = Point,
        // Region label points (012 makes their class for Label points merge, which takes point layers).
        eTextPoint = Point,

        Line = 2, Edge = Line, eGeoLine = Line, eGeomLine = Line,
        eGT_Polyline = Line, eGTLine = Line, eLine = Line, EM_LINE = Line, enmLine = Line,
        enumGeomLin = Line, enumGeomLine = Line, enumGEOMLINE = Line, enumGeomType_GeoLine = Line,
        enumGeomType_Lin = Line, enumGeomTypeLine = Line, enumGStructLine = Line, enumGTGeoline = Line, enumGTLin = Line, enumLIN = Line,
        enumLINE = Line, etLine = Line, geLine = Line, GEM_LINE = Line, geoArc = Line, GeoLin = Line,
        geoLine = Line, GeoLine = Line, GEOLINE = Line, GeoLines = Line, GEOM_LINE = Line,
        Geom_Line = Line, GeomLin = Line, geomLin = Line, GeomLine = Line, geomLine = Line,
        GeomPolyline = Line, GeomType_Line = Line, geoVarLine = Line, GT_GeoVarLine = Line, GT_Line = Line,
        gtARC = Line, GTLine = Line, Lin = Line, LIN = Line, LINE = Line, LineGeom = Line,
        Lines = Line, LinLayer = Line, MapPolyline = Line, ModTypeFaceOfLine = Line, TLine = Line,
        TYPE_LIN = Line,

        Region = 3, arcGeoPolygon = Region, eGT_Polygon = Region, EM_REGION = Region, enmRegion = Region,
        enumGeomReg = Region, enumGeomRegion = Region, enumGEOMREGION = Region, enumGeomType_Reg = Region, enumGeomTypeRegion = Region, enumGTReg = Region,
        enumREG = Region, enumREGION = Region, eRegion = Region, etPolygon = Region, geArea = Region, GEM_REGION = Region,
        GEOM_REGION = Region, geomEPolygon = Region, GeomPolygon = Region, GeomReg = Region, geomReg = Region,
        GeomRegion = Region, GeomType_Region = Region, geoPolygon = Region, GEOPOLYGON = Region,
        geoRegion = Region, GT_Polygon = Region, GT_Region = Region, GTRegion = Region, MapPolygon = Region,
        Polygon = Region, Reg = Region, REG = Region, RegionGeom = Region, TRegion = Region,

        Annotation = 4, Ann = Annotation, AnnGeom = Annotation, Anno = Annotation, ANNO = Annotation, eGT_Annotation = Annotation,
        enmTxtAnno = Annotation, enumANNOTATION = Annotation, enumGeomAnno = Annotation, enumGeomText = Annotation, enumGEOMTEXT = Annotation, enumGeomType_Ann = Annotation,
        enumGeomTypeAnno = Annotation, enumGeomTypeAnnotation = Annotation, enumGeomTypeText = Annotation, enumTEXT = Annotation, etAnnotation = Annotation,
        GEM_TEXT = Annotation, GEOANNO = Annotation, geomAnn = Annotation, GeomAnno = Annotation, GeomAnnotation = Annotation, geomLabel = Annotation,
        geomLblLine = Annotation, GeomText = Annotation, GeomType_Annotation = Annotation, GeoText = Annotation, geoText = Annotation, TAnnotation = Annotation,
        Text = Annotation, TextAnn = Annotation, TextAnno = Annotation, TypeTextAnno = Annotation,

        Surface = 5, eGeoSurface = Surface, eGT3DSection = Surface, eGT3DSectionUnit = Surface, eGTAnySurface = Surface, EM_SURFACE = Surface,
        enmSurface = Surface, enumGEOMETRYTYPE_3DMESH = Surface, enumGeomSurface = Surface, enumGeomTIN = Surface, enumGeomType3DSurface = Surface,
        enumGStructSurface = Surface, eSurface = Surface, GEM_TIN = Surface, GeoAnySurface = Surface, geoAnySurface = Surface, GEOM_STRUCTMESH = Surface,
        GeomAnySurface = Surface, GeomComplexAnySurface = Surface, GeomMultiSurface = Surface, GeomSurface = Surface, geomSurface = Surface,
        GeomTypeSurface = Surface, GeoMultiSurface = Surface, GeoSurface = Surface, geoSurface = Surface, geTriSurface = Surface, ggFace = Surface,
        MapSurface = Surface, simpleC = Surface, SimpleSurface = Surface, SURFACE3D = Surface, Terrain3D = Surface, TYP_ANYSURFACE = Surface,
        TYP_SURFACE = Surface, eGLineZ = Surface, GeomVolume = Surface, GeomMultiPoint = Surface, GeoAnyS = Surface, eBoreHole = Surface, GTPoint3 = Surface,
        // Callers build or pick 3D surfaces with these (013's surface builds, 006's surface-to-solid picks, 005's drag).
        enumGeom3DLine = Surface, enumGeomPolyline = Surface, GeomRgn = Surface, sfcls = Surface, GeoPolygon3D = Surface, geomRegion = Surface,

        Entity = 6, eGeoEntity = Entity, eGTAnyEntity = Entity, EM_ENTITY = Entity, enmEntity = Entity,
        ENT_LINE = Entity, ENT_POLYGON = Entity, ENT_VOL = Entity, entityClass = Entity, enumGeomEntity = Entity, enumGeomType3DEntity = Entity,
        enumGStructEntity = Entity, enumTUBE = Entity, GEM_SOLID = Entity, geoAnyBody = Entity, GeoAnyEntity = Entity, GeoEntity = Entity,
        geoEntity = Entity, GeomAnyEntity = Entity, GeomEntity = Entity, geomEntity = Entity, GeomPipe = Entity, GeomTypeEntity = Entity,
        GeoMultiEntity = Entity, MapEntity = Entity, ModTypeVector = Entity, GeomMultiLine = Entity,
        // 013's solid builds, and 006's current solid layer and solid storage layer for surface-to-solid.
        enumGeom3DReg = Entity, GeoLine3D = Entity, enumGeomAnySurface = Entity,

        Model = 7, geomModel = Model,

        CAD = 8,

        TCollection = 9,

        Node = 10,

        Arc = 11,

        GEOM_TIN = 12,

        // A 3D line class and an auxiliary (construction) class, told apart from plain lines by the 3D edit tools.
        LineZ = 13,

        Aux = 14,

        ModTypeFace = Surface, PART3D = Entity, GT_Geo = Unknown, geomNODE = Point,
        GeomDot = 101,
        geomCurve = 102,
    }
}
