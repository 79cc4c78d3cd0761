/*
 * Lets the user draw a polyline over a region layer and split the polygons it crosses. Mouse and
 * key input goes to an internal line-drawing helper. When that helper raises Finish, line_finish
 * converts the drawn points into the region layer's coordinates, picks candidate regions and
 * builds a topology object over the region data. It then splits those regions inside one
 * edit-history transaction. The topology object reports each atomic change through CallBack, which
 * records it in the edit history for the layer the changed data belongs to. m_ActiveRegLayer and
 * m_ArcSfclsLayer are set in line_finish before splitting so that CallBack can map the reported
 * data back to a layer.
 */
using System;
using System.Collections.Generic;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Analysis.SpatialAnalysis;
using System.Windows.Forms;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Hooks the base tool's Active, Unactive, Cancel and PostRefresh events in its constructor and
    /// forwards them to the line helper.
    /// </summary>
    public class SplitRegByDrawLine : GISBasTool
    {
        /// <summary>
        /// Raised once after a split succeeds, before the client is refreshed.
        /// </summary>
        public event DataChangedHandler DataChanged;
        private MapControl m_control;
        //操作类对象
        private IALine m_IALine;
        //编辑的线矢量图层
        private VectorLayer m_ArcSfclsLayer;
        /// <summary>
        /// Region layer used by the most recent split. It stays set after line_finish returns, and
        /// GetLayerBySfcls reads it to decide whether a callback belongs to the region data.
        /// </summary>
        private MapLayer m_ActiveRegLayer;
        /// <summary>
        /// Tip message created with code 12. It is advanced at construction, on each left click, on
        /// the cancel hotkey and when a line finishes.
        /// </summary>
        private RegOperTipMessage operRegTipMessage = null;
        /// <summary>
        /// True after a left click and false again after the cancel hotkey, so cancelling advances
        /// the tip only when something was clicked.
        /// </summary>
        private bool hasClicked = false;
        /// <summary>
        /// Last mouse position in window coordinates. OnKeyDown uses it to prefill the coordinate
        /// dialog and to place the simulated right click.
        /// </summary>
        private Dot ptMove = new Dot(0, 0);

        #region 类的事件处理函数
        public SplitRegByDrawLine(MapControl control, Transformation trans)
        {
            m_control = control;
            m_control.Focus();

            //定义绘线工具操作类
            m_IALine = new IALine(control, null, true, null, null, true);
            // Splitting happens entirely in this Finish handler; the mouse handlers only feed the
            // helper.
            m_IALine.Finish += new GeoMap.ToolEventHandler(line_finish);

            Active += new ToolEventHandler(tool_Active);
            Unactive += new ToolEventHandler(tool_Unactive);
            Cancel += new ToolEventHandler(tool_Cancel);
            PostRefresh += new ToolEventHandler(tool_PostRefresh);
            
            operRegTipMessage = new RegOperTipMessage(12, control);
            operRegTipMessage.Process();
        }

        private void tool_Active(object sender, GeoMap.GISEventArgs e)
        {
            // Ends any running flash before the helper starts, then flashes the current selection
            // set again.
            m_control.EndFlash();
            m_IALine.Start();
            m_control.FlashSelectSet();
        }
        private void tool_Unactive(object sender, GeoMap.GISEventArgs e)
        {
            // Deactivation only pauses the helper; cancelling is handled separately in
            // tool_Cancel.
            m_IALine.Pause();
        }
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            m_IALine.Cancel();
        }
        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            m_IALine.PostRefresh();
        }
        #endregion

        #region 交互处理事件
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Only a left click advances the tip, but every button is still passed on to the
            // helper.
            if (e.Button == MouseButtons.Left && operRegTipMessage != null)
            {
                operRegTipMessage.Process();
                hasClicked = true;
            }
            return m_IALine.OnMouseDown(sender, e);
        }
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            return m_IALine.OnMouseUp(sender, e);
        }
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // With a null argument, ptMove keeps the previous position and the helper still
            // receives the call.
            if (e != null)
            {
                ptMove.X = e.X;
                ptMove.Y = e.Y;
            }
            return m_IALine.OnMouseMove(sender, e);
        }
        /// <summary>
        /// Double clicks are swallowed here and never reach the helper.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Wheel events are likewise consumed without reaching the helper.
        /// </summary>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {

            if (m_IALine != null)
            {
                double mx = 0;
                double my = 0;
                // The first loaded editable region layer supplies the coordinate system for
                // converting ptMove into map coordinates that prefill the dialog.
                MapLayer layer = this.GetAcitveLayer(EditLayerType.elRegLayer);

                CoordinateTran.WpToMp(m_control.Transformation, layer, ptMove.X, ptMove.Y, ref mx, ref my);
                HotKeyHelp help = new HotKeyHelp(m_control.HotKeyManage);
                if (help.IsHotKey(help.InputEditGroup.AccurateInput,e))
                {
                    //数字键输入坐标
                    InputLocationForm frm = new InputLocationForm(Resources.String_InputCoordinate, mx, my); ;
                    // The typed map coordinates are converted back to window coordinates and
                    // truncated to int. For example, a window position of 120.7 becomes 120, so
                    // the added point lands on a whole pixel.
                    if (DialogResult.OK == frm.ShowDialog())
                    {
                        Dot pt = CoordinateTran.Mp2Wp(m_control.Transformation, layer, new Dot(frm.X, frm.Y));
                        // Calls this tool's OnMouseDown, not the helper's, so the tip message and
                        // hasClicked update as for a real click.
                        OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 0, (int)pt.X, (int)pt.Y, 0));
                    }
                    frm.Dispose();
                }
                else if (help.IsHotKey(help.InputEditGroup.Finish, e))
                {
                    //根据快捷键行为，确认生成线
                    m_IALine.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 0, (int)(ptMove.X), (int)(ptMove.Y), 0));
                    m_IALine.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 0, (int)(ptMove.X), (int)(ptMove.Y), 0));
                    return 1;
                }
                else if (help.IsHotKey(help.InputEditGroup.Cancel, e))
                {
                    // The tip is reset with the right button only if a left click happened since
                    // the last reset. The key then still falls through to the helper.
                    if (hasClicked && operRegTipMessage != null)
                    {
                        operRegTipMessage.Process(MouseButtons.Right);
                        hasClicked = false;
                    }
                }
                // The accurate-input and cancel paths, and any other key, reach the helper here;
                // only the finish hotkey returns early.
                return m_IALine.OnKeyDown(sender, e);
            }
            return 0;
        }
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (m_IALine != null)
            {
                return m_IALine.OnKeyUp(sender, e);
            }
            return 0;
        }
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }
        public override int SubType
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region 绘线完成事件处理函数
        /// <summary>
        /// Runs when the helper finishes a line. Every finish, including an empty or unusable
        /// geometry, ends by resetting the tip message.
        /// </summary>
        private void line_finish(object sender, ToolEventArgs e)
        {

            if (e.Geom != null)
            {
                #region 从e中取出相关几何图形数据
                GeoVarLine anyLine = e.Geom as GeoVarLine;
                if (anyLine != null)
                {
                    // A line needs at least two points. With fewer points, nothing is split.
                    Dots pts = anyLine.Get2Dots();
                    Map pMap = m_control.ActiveMap;

                    if (pMap != null && pts.Count > 1)
                    {
                        //开始，到达，绘线都是以 线图层的构造【用户区】为标准
                        var layerList = pMap.GetEditLayer(EditLayerType.elRegLayer, SelectLayerControl.slLoad);
                        if (layerList != null && layerList.Count > 0)
                        {
                            var vl = layerList[0] as VectorLayer;

                            m_ActiveRegLayer = vl;
                            // Temporarily sets the transformation's source spatial reference to
                            // the region layer's. The Mp2Lp calls with a null SRefData then
                            // convert into that layer's coordinates, and ResumeSourceSRef restores
                            // the previous setting right after the loop.
                            var oldSfTrans = OperTransformation.SetSourceSRef(m_control.Transformation, vl);

                            Dots newPts = new Dots();
                            //世界坐标转换为区层用户坐标
                            for (int i = 0; i < pts.Count; i++)
                            {
                                var tmp = pts.GetItem(i);
                                var ll = CoordinateTran.Mp2Lp(m_control.Transformation, (SRefData)null, tmp);
                                // A point that fails to convert becomes (0,0), so newPts keeps the
                                // same count as pts.
                                if (ll == null)
                                    ll = new Dot(0, 0);
                                newPts.Append(new Dot(ll.X, ll.Y));
                            }
                            OperTransformation.ResumeSourceSRef(oldSfTrans);

                            GeoVarLine newLine = new GeoVarLine(newPts);

                            if (vl != null && vl.ClsType == XClsType.ftRegionCls)
                            {
                                // Candidate regions come from CalSelRegElem. When none match, no
                                // history transaction is opened.
                                var oids = this.CalSelRegElem(vl, newLine);
                                if (oids.Count > 0)
                                {
                                    // Everything until End is one undoable step. The map and,
                                    // later, the temporary arc layer are registered as
                                    // environments of this step.
                                    m_control.EditHistory.Start("Split Reg");
                                    m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);

                                    SFeatureCls orgSfcls = vl.GetData() as SFeatureCls;
                                    //操作的线矢量数据源
                                    SFeatureCls lsfc = MapLayerIs6x(vl);

                                    TopoSFCls t = null;
                                    if (lsfc == null)
                                    {
                                        t = new TopoSFCls(orgSfcls, newLine.CalRect());
                                    }
                                    else
                                    {
                                        //带线矢量的构建拓扑
                                        t = new TopoSFCls(orgSfcls, lsfc);
                                    }
                                    //构建矢量结构拓扑
                                    t.ReSetConstructTopo();
                                    
                                    //线构造矢量状态的回调事件
                                    t.CallBackEvent += new CallBackHandle(CallBack);
                                    //是否在线矢量底图上操作，单独加载线矢量数据
                                    m_ArcSfclsLayer = new VectorLayer(VectorLayerType.vtAnno);
                                    m_ArcSfclsLayer.AttachData(t.GetArcSfcls());

                                    m_control.EditHistory.AppendDevEnv(m_ArcSfclsLayer.Handle);

                                    EditDefParam env = new EditDefParam();
                                    m_control.GisEnvironment.GetEditParam(ref env);
                                    // The same clean radius is used as the tolerance in
                                    // CalSelRegElem, so selection and splitting agree on what
                                    // touches.
                                    t.SetTolerace(env.CleanRadius);

                                    #region 设定区域结构
                                    //设定区域结构：从相关区域集合中，获取轮廓线段绘线打断后，是否增加结点、拓扑化分区后，哪一片不会发生变化
                                    ObjectIDs regOids = new ObjectIDs();
                                    // Converts the plain ids into ObjectIDs for SpliteRegion.
                                    foreach (long id in oids)
                                    {
                                        ObjectID oid = new ObjectID();
                                        oid.Int64Val = id;
                                        regOids.Append(oid);
                                    }

                                    //拓扑打断区域重建后的多边形
                                    ObjectIDs newRes = null;

                                    //将绘制的优弧线，打断相关区域，并区域区域内的插入结点
                                    if (t.SpliteRegion(regOids, newLine, out newRes) > 0 || (newRes != null && newRes.Count > 0))
                                    {
                                        for (int i = 0; i < newRes.Count; i++)
                                        {
                                            double sarea = 0, slength = 0;
                                            EditOperate.CalcSFeatureAreaAndLength(orgSfcls, newRes.GetItem(i).Int64Val, 0, 1, out sarea, out slength);
                                        }

                                        // Listeners are notified before the refresh attempt,
                                        // whether or not the refresh succeeds.
                                        if (DataChanged != null)
                                            DataChanged(this, EventArgs.Empty);   
                                        //更新客户端
                                        if (m_control.TryRefresh() <= 0)
                                        {
                                            //闪烁拆分后的多边形(刷新客户端并绘制闪烁)
                                            for (int i = 0; i < newRes.Count; i++)
                                            {
                                                EditXORDraw.DrawElem(m_control.Display, vl, newRes.GetItem(i).Int64Val, EditDrawMode.emNormal, true);
                                            }
                                            m_IALine.PostRefresh();
                                        }
                                    }
                                    #endregion
                                    // The topology is closed and the transaction ended before the
                                    // temporary arc layer is detached and removed from the history
                                    // environments.
                                    t.Close();
                                    m_control.EditHistory.End();
                                    if (m_ArcSfclsLayer != null)
                                    {
                                        m_ArcSfclsLayer.DetachData();
                                        m_control.EditHistory.DeleteDevEnv(m_ArcSfclsLayer.Handle);
                                        m_ArcSfclsLayer = null;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            if (operRegTipMessage != null)
            {
                operRegTipMessage.Process(MouseButtons.Right);
            }
        }

        /// <summary>
        /// Called by the topology object for each change. A negative nop removes the previous
        /// history data and returns 1. Otherwise nop is cast to an OperationType and appended as an
        /// atomic record, and 0 is returned.
        /// </summary>
        private int CallBack(SFeatureCls sfcls, long oid, short nop)
        {
            short ret = 0;

            if (nop < 0)
            {
                m_control.EditHistory.RemovePreData();
                ret = 1;
            }
            else
            {
                if (sfcls != null)
                {
                    // Changes in data belonging to neither known layer produce no history record.
                    var vl = GetLayerBySfcls(sfcls);
                    var geo = sfcls.GetGeometry(oid);
                    if (geo != null && vl != null)
                    {
                        VectorAtomOperData data = new VectorAtomOperData();
                        data.OperType = (OperationType)nop;
                        data.OperDataType = CvtClsType2UndoType(geo.Type);
                        data.SetOperData(vl, oid, true);

                        m_control.EditHistory.Append(data);
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// Matches by data handle, checking the region layer before the temporary arc layer, and
        /// returns null when neither matches.
        /// </summary>
        private MapLayer GetLayerBySfcls(SFeatureCls sfcls)
        {
            if (sfcls != null)
            {
                if (this.m_ActiveRegLayer != null)
                {
                    var cls = this.m_ActiveRegLayer.GetData();
                    if (cls != null && cls.Handle == sfcls.Handle)
                    {
                        return m_ActiveRegLayer;
                    }
                }
                //提前打开的线矢量图层
                if (m_ArcSfclsLayer != null)
                {
                    var cls = m_ArcSfclsLayer.GetData();
                    if (cls != null && cls.Handle == sfcls.Handle)
                    {
                        return m_ArcSfclsLayer;
                    }
                }
            }
            //其他数据源不进入数据回退列表
            return null;
        }
        /// <summary>
        /// Maps a geometry type to its undo data type; any type not listed falls back to
        /// odtPolygon. For example, enumGeomGeoLines gives odtArcLine and enumGeomGeoPolygons gives
        /// odtRegion.
        /// </summary>
        private OperationDataType CvtClsType2UndoType(GeometryType geomType)
        {
            OperationDataType ret = OperationDataType.odtPolygon;
            switch (geomType)
            {
                case GeometryType.enumGeomDot:
                    ret = OperationDataType.odtPoint;
                    break;
                case GeometryType.enumGeomGeoLines:
                    ret = OperationDataType.odtArcLine;
                    break;
                case GeometryType.enumGeomGeoNodes:
                    ret = OperationDataType.odtNode;
                    break;
                case GeometryType.enumGeomGeoPolygon:
                    ret = OperationDataType.odtPolygon;
                    break;
                case GeometryType.enumGeomGeoPolygons:
                    ret = OperationDataType.odtRegion;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// First queries features whose extent intersects the line's bounding rectangle, then keeps
        /// only those a polygon of which intersects, contains or overlaps the line within the clean
        /// radius. For example, if five features hit the rectangle but only two pass the exact
        /// test, two ids are returned.
        /// </summary>
        private List<long> CalSelRegElem(VectorLayer vl, GeoVarLine anyLine)
        {
            EditDefParam param = new EditDefParam();
            m_control.GisEnvironment.GetEditParam(ref param);

            List<long> ret = new List<long>();

            if (vl.ClsType == XClsType.ftRegionCls)
            {
                SFeatureCls sfcls = vl.GetData() as SFeatureCls;
                if (sfcls != null)
                {
                    Rect rect = anyLine.CalRect();
                    QueryDef m_sfQueryDef = new QueryDef();
                    m_sfQueryDef.SetRect(rect, SpaQueryMode.sqmtIntersect);
                    // A static cursor is requested for walking the result set; the set is detached
                    // once the walk ends.
                    m_sfQueryDef.CursorType = SetCursorType.ctStatic;
                    RecordSet result = sfcls.Select(m_sfQueryDef);

                    if (result != null)
                    {
                        result.MoveFirst();
                        while (result.IsEOF == false)
                        {
                            long oid = result.CurrentID;
                            RalteTec.GeoObjects.GeometryType type = sfcls.GetGeometryType(oid);
                            if (type == GeometryType.enumGeomGeoPolygon)
                            {
                                GeoPolygon poly = sfcls.GetGeometry(oid) as GeoPolygon;
                                // The three tests are combined with OR, so a line lying entirely
                                // inside a polygon is also selected.
                                if (poly.Intersects(anyLine, param.CleanRadius) || poly.Contains(anyLine, param.CleanRadius) ||
                                    poly.Overlaps(anyLine, param.CleanRadius))
                                {
                                    ret.Add(oid);
                                }
                            }
                            else if (type == GeometryType.enumGeomGeoPolygons)
                            {
                                GeoPolygons polys = sfcls.GetGeometry(oid) as GeoPolygons;
                                if (polys != null)
                                {
                                    int c = polys.Count;
                                    for (var i = 0; i < c; i++)
                                    {
                                        GeoPolygon poly = polys[i];
                                        if (poly != null)
                                        {
                                            if (poly.Intersects(anyLine, param.CleanRadius) || poly.Contains(anyLine, param.CleanRadius) ||
                                                poly.Overlaps(anyLine, param.CleanRadius))
                                            {
                                                ret.Add(oid);
                                                // A multi-polygon feature is added once on its first
                                                // matching part, so ids in the list do not repeat.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            result.MoveNext();
                        }
                        result.Detach();
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// For enumGeomGeoLines, returns the geometry when it is a GeoVarLine. For
        /// enumGeomGeoNodes, returns the first member of a GeoLines cast to GeoVarLine. Any other
        /// type, failed cast or empty collection gives null.
        /// </summary>
        private GeoVarLine GetAnyLineFromElement(SFeatureCls sfcls, int oid)
        {
            RalteTec.GeoObjects.GeometryType ot = sfcls.GetGeometryType(oid);
            switch (ot)
            {
                case GeometryType.enumGeomGeoLines:
                    GeoVarLine anyLine = sfcls.GetGeometry(oid) as GeoVarLine;
                    if (anyLine != null)
                    {
                        return anyLine;
                    }
                    break;
                case GeometryType.enumGeomGeoNodes:
                    GeoLines lines = sfcls.GetGeometry(oid) as GeoLines;
                    if (lines != null && lines.Count > 0)
                    {
                        return lines[0] as GeoVarLine;
                    }
                    break;
            }
            return null;
        }
        /// <summary>
        /// Returns the first loaded editable layer of the requested type, or null when there is no
        /// control, no active map or no such layer.
        /// </summary>
        private RalteTec.GeoMap.MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            MapLayer pLayer = null;
            Map pMap = null;

            if (m_control != null)
            {
                pMap = m_control.ActiveMap;
                if (pMap != null)
                {
                    List<MapLayer> pltmp = pMap.GetEditLayer(dataType, SelectLayerControl.slLoad);
                    if (pltmp != null)
                    {
                        if (pltmp.Count > 0)
                        {
                            pLayer = pltmp[0];
                        }
                    }
                }
            }
            return pLayer;
        }
        #endregion
        /// <summary>
        /// Looks at the layer's parent. If that parent is a FileLayer6x, it returns the data of the
        /// first sibling vector layer with arc geometry; otherwise, or when there is no arc layer,
        /// it returns null.
        /// </summary>
        internal static SFeatureCls MapLayerIs6x(MapLayer mapLayer)
        {
            SFeatureCls ret = null;

            FileLayer6x fl = mapLayer.Parent as FileLayer6x;
            if (fl != null)
            {
                for (int i = 0; i < fl.Count; i++)
                {
                    VectorLayer vl = fl[i] as VectorLayer;
                    if (vl != null && vl.GeometryType == RalteTec.GeoObjects.GeomType.gtARC)
                    {
                        ret = vl.GetData() as SFeatureCls;
                        break;
                    }
                }
            }
            return ret;
        }
    }
}
