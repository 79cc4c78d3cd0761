// Stand-in for the GIS SDK's GIS arithmetic helpers.
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.GeoMap.EditUtility
{
    public static class GisMath
    {
        /// <summary>Metres per degree of longitude at the equator of the reference's ellipsoid (WGS84 when none is given).</summary>
        public static double GetDegreeToMeterVal(SRefData sref)
        {
            const double equatorRadius = 6378137.0;
            return 2 * System.Math.PI * equatorRadius / 360.0;
        }
        public static int ArcSelfCross(RalteTec.GeoObjects.Geometry.Dots dotsTemp, ref RalteTec.GeoMap.EditUtility.CrossStruct[] crossStruct)
        {
            return default;
        }
        public static double CaculateTMDis(RalteTec.GeoObjects.Geometry.Dots newArcDts)
        {
            return default;
        }
        public static double Cal_2PIAngle(RalteTec.GeoObjects.Geometry.Dot dotCenter, RalteTec.GeoObjects.Geometry.Dot orgDot)
        {
            return default;
        }
        public static void CalArcParam(RalteTec.GeoObjects.Geometry.Dot dot, RalteTec.GeoObjects.Geometry.Dot secendDot, RalteTec.GeoObjects.Geometry.Dot dot3, out RalteTec.GeoObjects.Geometry.Dot center, out double startAngle, out double swingAngle, out double roundRadius, out bool clockWise)
        {
            center = default;
            startAngle = default;
            swingAngle = default;
            roundRadius = default;
            clockWise = default;
        }
        public static int CalTwoSegmentIntersectionFromDots2(RalteTec.GeoObjects.Geometry.Dot dt1, RalteTec.GeoObjects.Geometry.Dot dt2, RalteTec.GeoObjects.Geometry.Dot dbStart, RalteTec.GeoObjects.Geometry.Dot dbEnd, out RalteTec.GeoObjects.Geometry.Dot dtCross)
        {
            dtCross = default;
            return default;
        }
        public static void ComputeAngle(RalteTec.GeoObjects.Geometry.Dot lAnchorDot, RalteTec.GeoObjects.Geometry.Dot mouseDownDot, out double tanAngle)
        {
            tanAngle = default;
        }
        public static double DisOfPt2Line(double x, double y, double x3, double y4, double inX, double inY)
        {
            return default;
        }
        public static double DisOfPt2Segment(double x, double y, double x3, double y4, double x5, double y6)
        {
            return default;
        }
        public static RalteTec.GeoObjects.Geometry.Dots DisperseArc(object smoothRadius, RalteTec.GeoObjects.Geometry.Dot center, double roundRadius, double startAngle, double swingAngle, bool clockWise)
        {
            return default;
        }
        public static double DistanceOf2Pnt(double x, double y, double x3, double y4)
        {
            return default;
        }
        public static int GetAVectDot(RalteTec.GeoObjects.Geometry.Dot tempdot1, RalteTec.GeoObjects.Geometry.Dot tempdot2, RalteTec.GeoObjects.Geometry.Dot tempdot3, out RalteTec.GeoObjects.Geometry.Dot tempdot4)
        {
            tempdot4 = default;
            return default;
        }
        public static bool GetDotByDistance(double x, double y, double x3, double y4, double sumLength, ref double x6, ref double y7)
        {
            return default;
        }
        public static void GetPntOrAnnRange(RalteTec.GeoMap.MapLayer layer, long oid, RalteTec.GeoMap.Transformation trans, ref RalteTec.GeoObjects.Geometry.Rect r, ref RalteTec.GeoObjects.Geometry.GeoPolygon geoReg)
        {
        }
        public static bool IsPntOnSegment(RalteTec.GeoObjects.Geometry.Dot dt, RalteTec.GeoObjects.Geometry.Dot dt0, RalteTec.GeoObjects.Geometry.Dot dt1, double radius)
        {
            return default;
        }
        public static bool LineCrossCom(double x, double y, double x3, double y4, double x5, double y6, double x7, double y8, ref double dx, ref double dy)
        {
            return default;
        }
        public static void ParallelLine(RalteTec.GeoObjects.Geometry.Dots dts, out RalteTec.GeoObjects.Geometry.Dots newdts, double arg3, bool bDirect)
        {
            newdts = default;
        }
        public static void RotateDot(ref double x1, ref double y1, double x, double y, double rAngle)
        {
        }
        public static Dots SmoothLine(Dots drawDots, double m_Radius, RalteTec.GISControl.IATool.SmoothMode m_SmoothMode)
        {
            return default;
        }
        public static bool VerticalPtInLine(double x, double y, double x3, double y4, double inX, double inY)
        {
            return default;
        }
        public static void ZoomDot(ref double left, ref double bottom, double x, double y, double xScale, double yScale)
        {
        }
    }
}
