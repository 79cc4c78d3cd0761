// Stand-in for the GIS SDK's kinds of data a selection takes (callers spell each kind several ways; one value per kind;
// the kinds are bits that callers join, e.g. points and annotations).
namespace RalteTec.GeoMap
{
    public enum SelectDataType
    {
        All = 0, eSelDataGraphic = All, enumDataGeoFeature = All, Composite = All, DataType_Elem = All, DataTypeAll = All, E_ELEM = All, enumSelectDataTypeOrd = All, Fillet = All, Geo = All,
        GeomObjs = All, Insidious = All, LayerAll = All, LayerComplex = All, Map = All, Obj = All, OBJECT = All, ObjSelect = All, SameTypeData = All,
        sdt_GeoDataBase = All, sdtAny = All, sdtProj = All, sdtRecord = All, SelAllGeo = All, SelCompound = All, SelDataAll = All,
        SelDateType_Framework = All, SelectData = All, SelectData_SElem = All, SelectDataType_All = All, SelectFeatureData = All, SelFeature = All,
        ShowFeatureData = All, TYPE_OBJECT = All, Vector = All,
        Point = 1, Dot = Point, enumPoint = Point, LayerPoint = Point, POINT = Point, PointSelect = Point, sdtPoint = Point, seldatPnt = Point,
        SelectPnt = Point, SelectPoint = Point, SelectTypePoint = Point, SelPoint = Point, selPoint = Point,
        Line = 2, AnalysisLineType = Line, enumSELECTLine = Line, GeoLine = Line, LayerLine = Line, LIN = Line, LINE = Line, LineSelect = Line,
        LineSelectMask = Line, OnlyLine = Line, Polyline = Line, SDT_Line = Line, sdtLine = Line, SEL_DATA_LINE = Line,
        SELECT_LINE = Line, SelectDataType_Line = Line, SelectLine = Line, SelectLines = Line, SelectTypeLine = Line, SelLine = Line, selLine = Line,
        Region = 4, LayerRegion = Region, PolygonSelect = Region, Reg = Region, RegClsOnly = Region, RGN = Region, SDT_GeoPolygon = Region, SDT_GeoPolyline = Region,
        sdtArea = Region, SELDT_REGION = Region, Select_Region = Region, SelectData_Reg = Region, SelectRegion = Region, SelectRegs = Region,
        SelectTypeRegion = Region, SelRegion = Region, selRegion = Region,
        Annotation = 8, ANNOTATION = Annotation, AnnotationSelect = Annotation, dtGeoText = Annotation, dtTag = Annotation,
        enumAnnotation = Annotation, enumSelectDataLayerAnno = Annotation,
        LayerAnnotation = Annotation, PntText = Annotation, sdtAnnotation = Annotation, SelAnno = Annotation, selAnno = Annotation,
        seldatAnno = Annotation, SelectAnno = Annotation, SelectData_Ann = Annotation, SelectText = Annotation, SelectTypeSymbol = Annotation,
        SelectTypeText = Annotation, SelTypeText = Annotation, Symbol = Annotation, Text = Annotation,
        None = 16, sdtNone = None, SelectDataType_None = None, SelectNone = None, selUnknow = None,
    }
}
