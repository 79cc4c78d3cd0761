// Stand-in for the GIS SDK's sketch node kinds: one value per kind (free line, point, annotation, region, analytic shapes),
// each spelling the callers use an alias of it. A free line is also the "analysed" (discretised) kind. The rotate tool
// keeps the TEXT and PMARKER nodes of the lines and regions it turns: the free line and region kinds a feature loads as.
namespace RalteTec.GeoMap
{
    public enum NodeType
    {
        NullType = 0, ntNone = NullType, NTNone = NullType, NODE_NULL = NullType, E_NULL_NODE = NullType, gwNull = NullType, NODE_INVALID = NullType, NODE_UNDEF = NullType, UNDEFINE = NullType, UNKNOWN = NullType, TYPE_UNKNOWN = NullType, LNT_UNKNOWN = NullType, ERRORNODE = NullType,
        Normal = 1, NormalNode = Normal, NORMALLINE = Normal, NODE_LINE = Normal, NT_LinkNode = Normal, E_LINE_NODE = Normal, eLine = Normal, enumNodeLINE = Normal, enumNODELine = Normal, GeoLine = Normal, gwLine = Normal, Line = Normal, LINENODE = Normal, LineOrArc = Normal, nlLine = Normal, NODE_LINES = Normal, NODE_POLYLINE = Normal, NODE_3DLINE = Normal, NT_GeoLine = Normal, NTLin = Normal, POLYLINE = Normal, SNT_Line = Normal, TYPE_LINE = Normal, ntSketch = Normal, gwCenterSketch = Normal, NODE_DEFAULT = Normal, NODE_LINEMID = Normal, NT_Guide = Normal, NodeAnalyse = Normal, ANALYCISLINE = Normal, NDT_From = Normal, TEXT = Normal,
        Point = 2, NODE_POINT_TYPE = Point, NT_Point = Point, POINT_NODE = Point, Single = Point,
        ND_ANNO = 3, NODE_ANN = ND_ANNO, NODE_ANNO = ND_ANNO,
        PolygonNode = 4, NDT_Polygon = PolygonNode, NODE_3DPOLYGON = PolygonNode, NT_Gon = PolygonNode, ntPolygon = PolygonNode, Region = PolygonNode, NDT_Ring = PolygonNode, SKETCH_LINE_AND_AREA = PolygonNode, PMARKER = PolygonNode,
        Arc = 5, ArcNode = Arc, eArc = Arc, NDT_Arc = Arc, NODE_ARC = Arc, NODE_ARC2 = Arc, NT_Arc1 = Arc, NTArc = Arc, NODE_3DARC = Arc, NODE_ARCLINE = Arc, NODE_ARCLINEMID = Arc,
        Arc3DotNode = 6, ArcThreePnt = Arc3DotNode, NODE_ARC3 = Arc3DotNode, NT_Arc3 = Arc3DotNode, NTArcThrPnt = Arc3DotNode, NDT_ThreeDotRound = Arc3DotNode, NODE_3DTHREEDOTARC = Arc3DotNode,
        Circle = 7, CircleNode = Circle, NDT_Circle = Circle, NODE_CIRCLE = Circle, NODE_CIRCLE2 = Circle, NT_Circle1 = Circle, NTCircle = Circle, NTCircleFp = Circle, NODE_3DCIRCLE = Circle,
        Circle3DotNodeIn = 8, CircleInscribedThreePnt = Circle3DotNodeIn, NDT_ThreeDotCircleIn = Circle3DotNodeIn, NT_Circle3In = Circle3DotNodeIn, NODE_CIRCLE3 = Circle3DotNodeIn, NODE_3DINSCRIBEDCIRCLE = Circle3DotNodeIn,
        Circle3DotNodeOut = 9, CircleCircumThreePnt = Circle3DotNodeOut, NDT_ThreeDotCircleOut = Circle3DotNodeOut, NT_Circle3Out = Circle3DotNodeOut, NTCircleOut = Circle3DotNodeOut, NODE_CIRCLE4 = Circle3DotNodeOut, NODE_3DCIRCUMCIRCLE = Circle3DotNodeOut,
        Ellipse = 10, EllipseNode = Ellipse, NDT_Ellipse = Ellipse, NODE_ELLIPSE = Ellipse, NT_Ell = Ellipse, NT_Ellipse = Ellipse, NTEllipseArc = Ellipse, NODE_3DELLIPSE = Ellipse,
        Rectangle = 11, NT_Rect = Rectangle, NODE_RECT = Rectangle, NODE_RECTANGLE = Rectangle, RectNode = Rectangle, NTRect = Rectangle,
        Rectangle1 = 12, NT_Rect1 = Rectangle1, NODE_VRECT = Rectangle1,
        ALL = 13, SNT_All = ALL,
    }
}
