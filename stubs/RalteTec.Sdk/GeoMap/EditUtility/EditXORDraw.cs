// Stand-in for the GIS SDK's edit xordraw.
namespace RalteTec.GeoMap.EditUtility
{
    public class EditXORDraw
    {
        public EditXORDraw(RalteTec.GeoMap.Display display)
        {
        }
        public void Begin(System.IntPtr zero)
        {
        }
        public void Begin()
        {
        }
        public void Dispose()
        {
        }
        public void DrawArc(RalteTec.GeoObjects.Geometry.Dot center, double rrr, double arg3, double arg4, bool arg5)
        {
        }
        public void DrawArrorwOnLine(RalteTec.GeoObjects.Geometry.Dot dot, RalteTec.GeoObjects.Geometry.Dot dot2, double arg3)
        {
        }
        public void DrawCircleFill(RalteTec.GeoObjects.Geometry.Dot m_InDot, int arg2)
        {
        }
        public void DrawCircleFill(RalteTec.GeoObjects.Geometry.Dot tmpdot, double arg2, bool arg3)
        {
        }
        public void DrawCross(RalteTec.GeoObjects.Geometry.Dot dt, int arg2, bool arg3)
        {
        }
        public static void DrawElem(RalteTec.GeoMap.Display display, RalteTec.GeoMap.MapLayer m_MapLayer, long m_Oid, EditDrawMode drawModeNormal)
        {
        }
        public static void DrawElem(RalteTec.GeoMap.Display display, RalteTec.GeoMap.MapLayer mapLayer, long label, EditDrawMode drawModeFillColor, bool arg5)
        {
        }
        public static void DrawElem(RalteTec.GeoMap.Display display, RalteTec.GeoMap.MapLayer layer, long id)
        {
        }
        public void DrawLine(RalteTec.GeoObjects.Geometry.Dot m_PrePnt, RalteTec.GeoObjects.Geometry.Dot m_NextPnt)
        {
        }
        public void DrawLine(RalteTec.GeoObjects.Geometry.Dot dotDown, RalteTec.GeoObjects.Geometry.Dot dotMove, bool arg3)
        {
        }
        public void DrawPoint(RalteTec.GeoObjects.Geometry.Dot dot, RalteTec.GeoObjects.Info.PntInfo ptInfo, object arg3, bool arg4)
        {
        }
        public void DrawPolyPolyLine(RalteTec.GeoObjects.Geometry.Dots pDotBuffer, bool arg2)
        {
        }
        public void DrawRect(RalteTec.GeoObjects.Geometry.Rect rect, bool arg2)
        {
        }
        public void DrawReg(RalteTec.GeoObjects.Geometry.GeoPolygon geoPolygon, RalteTec.GeoObjects.Info.RegInfo regInfo, int arg3, bool arg4)
        {
        }
        public void DrawSelectSet(double arg1, double arg2, RalteTec.GeoMap.SelectSet selSet, bool isProjTrans, RalteTec.GeoObjects.SpatialRef.SRefData sRefData, bool arg6)
        {
        }
        public static void DrawSelectSet(RalteTec.GeoMap.Display display, RalteTec.GeoMap.SelectSet sel, object edmErase, bool arg4)
        {
        }
        public void DrawZoomHandle(RalteTec.GeoObjects.Geometry.Rect rect, int arg2)
        {
        }
        public void EndAndBlt()
        {
        }
        public void EndNoBlt()
        {
        }
        public void RotateSelectSet(double x, double y, double angle, RalteTec.GeoMap.SelectSet selSet, bool isProj, RalteTec.GeoObjects.SpatialRef.SRefData sRefData)
        {
        }
        public void SetBrush(int arg1, int arg2, int arg3, int arg4, int arg5)
        {
        }
        public void SetOriginPnt(RalteTec.GeoObjects.Geometry.Dot dot)
        {
        }
        public void SetPen(double arg1, int arg2)
        {
        }
        public void SetSymmetryLine(RalteTec.GeoObjects.Geometry.Dot dtHead, RalteTec.GeoObjects.Geometry.Dot dtEnd)
        {
        }
        public void SetUnitMode(RalteTec.GeoMap.UnitMode lP)
        {
        }
        public void ZoomSelectSet(double x, double y, double xScale, double yScale, RalteTec.GeoMap.SelectSet selSet, bool bComputePrjTran, RalteTec.GeoObjects.SpatialRef.SRefData srefData)
        {
        }
        public void SetBrush(int arg1, int arg2, int arg3, int arg4, float arg5)
        {
        }
        public void SetPen(double arg1, RalteTec.GeoObjects.Att.PenStyle psMappingMode)
        {
        }
    }
}
