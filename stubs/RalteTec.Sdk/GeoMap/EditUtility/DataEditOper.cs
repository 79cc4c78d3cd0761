// Stand-in for the GIS SDK's data edit oper.
namespace RalteTec.GeoMap.EditUtility
{
    public class DataEditOper
    {
        public DataEditOper(RalteTec.GeoMap.SelectSet selectSet, RalteTec.GeoMap.EditHistory editHistory)
        {
        }
        public bool Abstract(double m_Eps, RalteTec.GeoObjects.SpatialRef.SRefData sRSInfo)
        {
            return default;
        }
        public void Align(RalteTec.GeoObjects.Geometry.Dot dot, EditAlignMode aliginModel, object arg3)
        {
        }
        public int AttributeUpdate(RalteTec.GeoObjects.Att.Record rcd)
        {
            return default;
        }
        public void AttributeUpdate(RalteTec.GeoMap.MapLayer layer, long id, RalteTec.GeoObjects.Att.Record att)
        {
        }
        public void ClearRepeatPoint(RalteTec.GeoMap.MapLayer lyr, object cleanRadius)
        {
        }
        public bool Combinate(long arg1, bool arg2)
        {
            return default;
        }
        public System.Collections.Generic.List<RalteTec.GeoMap.SelectSetItem> Copy()
        {
            return default;
        }
        public bool Decompose()
        {
            return default;
        }
        public bool Delete()
        {
            return default;
        }
        public void Dispose()
        {
        }
        public RalteTec.GeoObjects.Geometry.GeoAnno GetAnnDat(RalteTec.GeoMap.MapLayer layer, long arg2)
        {
            return default;
        }
        public RalteTec.GeoObjects.Att.Record GetAttribute(RalteTec.GeoMap.MapLayer layer, long id)
        {
            return default;
        }
        public void GetGeomPos(RalteTec.GeoMap.MapLayer layer, long objID, out RalteTec.GeoObjects.Geometry.Dot[] dotPos)
        {
            dotPos = default;
        }
        public RalteTec.GeoObjects.Info.PntInfo GetPntInfo(RalteTec.GeoMap.MapLayer layer, long itemID)
        {
            return default;
        }
        public RalteTec.GeoObjects.Geometry.Rect GetRect(bool isProj, RalteTec.GeoObjects.SpatialRef.SRefData sRefData)
        {
            return default;
        }
        public RalteTec.GeoObjects.Geometry.Rect GetRect()
        {
            return default;
        }
        public int MirrorSetlin(RalteTec.GeoObjects.Geometry.Dot dtHead, RalteTec.GeoObjects.Geometry.Dot dtEnd, bool arg3, RalteTec.GeoMap.Transformation trans)
        {
            return default;
        }
        public void Move(RalteTec.GeoObjects.Geometry.Dot dot, bool arg2, RalteTec.GeoMap.Transformation trans)
        {
        }
        public void NodeConcent(RalteTec.GeoObjects.Geometry.Dot m_CenterDot, RalteTec.GeoObjects.Geometry.Rect rect, object arg3, RalteTec.GeoObjects.SpatialRef.SRefData sRSInfo)
        {
        }
        public System.Collections.Generic.List<RalteTec.GeoMap.SelectSetItem> Paste()
        {
            return default;
        }
        public System.Collections.Generic.List<RalteTec.GeoMap.SelectSetItem> Paste(RalteTec.GeoMap.MapLayer pNodeLayer)
        {
            return default;
        }
        public bool Rotate(RalteTec.GeoObjects.Geometry.Dot dotCenter, double rotateAngle, bool arg3, RalteTec.GeoMap.Transformation trans)
        {
            return default;
        }
        public bool Smooth(double m_Radius, RalteTec.GISControl.IATool.SmoothMode m_SmoothMode, RalteTec.GeoObjects.SpatialRef.SRefData sRSInfo)
        {
            return default;
        }
        public bool UpdateAnnString(RalteTec.GeoMap.MapLayer layer, long arg2, RalteTec.GeoObjects.Geometry.GeoAnno theAnno)
        {
            return default;
        }
        /// <summary>Writes the graphic info of one feature.</summary>
        public void UpdateInfo(RalteTec.GeoMap.MapLayer layer, long oid, RalteTec.GeoObjects.Info.GeomInfo info)
        {
            RalteTec.GeoDataBase.IVectorCls cls = layer == null ? null : layer.GetData() as RalteTec.GeoDataBase.IVectorCls;
            if (cls != null && info != null)
                cls.UpdateInfo(oid, info);
        }
        public void UpdateInfo(RalteTec.GeoMap.MapLayer layer, long oid, RalteTec.GeoObjects.Info.PntInfo pntInfo)
        {
        }
        public bool UpdateInfo(RalteTec.GeoObjects.Info.PntInfo pntInfo, RalteTec.GeoObjects.Info.LinInfo linInfo, RalteTec.GeoObjects.Info.RegInfo regInfo, RalteTec.GeoObjects.Geometry.GeoAnno annData)
        {
            return default;
        }
        public void Zoom(RalteTec.GeoObjects.Geometry.Dot pt, double arg2, double arg3, bool arg4, RalteTec.GeoMap.Transformation trans)
        {
        }
        public void UpdateInfo(RalteTec.GeoMap.MapLayer layer, long oid, RalteTec.GeoObjects.Info.LinInfo lInfo)
        {
        }
        public void UpdateInfo(RalteTec.GeoMap.MapLayer layer, long oid, RalteTec.GeoObjects.Info.RegInfo rInfo)
        {
        }
        public void UpdateInfo(RalteTec.GeoMap.MapLayer layer, long oid, RalteTec.GeoObjects.Geometry.GeoAnno geoAnno)
        {
        }
        public void UpdateInfo(RalteTec.GeoMap.MapLayer layer, long oid, RalteTec.GeoObjects.Geometry.TextAnno textAnno)
        {
        }
    }
}
