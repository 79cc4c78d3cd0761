/*
 * Static helpers that reach the application's current state: system and colour libraries found by
 * Guid, the active map or layout view and its MapControl, loaded plugin functions and dock
 * windows, and the edit and snap parameters kept in the control's GisEnvironment. Most helpers
 * walk a chain of objects, such as application to active view to MapControl to active map, and
 * return a neutral value (null, Guid.Empty, false, -1 or an empty list) as soon as one link is
 * null. Settings are changed read-modify-write: the parameters are fetched into a fresh object,
 * one field is changed, and the whole object is written back. Selection and geometry helpers read
 * items, dots or dot lists from the library and dispose each one once its values have been read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;


namespace RalteTec.MapEditor
{
    /// <summary>
    /// 公用方法
    /// </summary>
    public class CommMethods
    {
        /// <summary>
        /// 取得默认的系统图库
        /// </summary>
        public static RalteTec.GeoMap.SystemLibrary GetDefaultLib()
        {
            // Looked up through GetSystemLib with Guid.Empty as the key, so the result is null
            // whenever that lookup finds nothing.
            return GetSystemLib(Guid.Empty);
        }
        /// <summary>
        /// 获取指定guid的系统库，若不存在,返回null
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static RalteTec.GeoMap.SystemLibrary GetSystemLib(Guid guid)
        {
            RalteTec.GeoMap.SystemLibrary sysLib = null;
            // When the library collection cannot be obtained, GetSystemLibrarys gives null and the
            // method returns null instead of throwing.
            RalteTec.GeoMap.SystemLibrarys syslibs = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys();
            if (syslibs != null)
            {
                sysLib = syslibs.GetSystemLibrary(guid);
            }
            return sysLib;
        }
        /// <summary>
        /// 获取系统图库的guid
        /// </summary>
        /// <returns></returns>
        public static Guid GetDefaultLibGuid()
        {
            // Returns Guid.Empty when GetDefaultLib finds no library; otherwise it returns that
            // library's own Guid, which can be passed back to GetSystemLib or GetColorLib.
            Guid guid = Guid.Empty;
            RalteTec.GeoMap.SystemLibrary sysLib = GetDefaultLib();
            if (sysLib != null)
            {
                guid = sysLib.Guid;
            }
            return guid;
        }
        /// <summary>
        /// 获取系统库的guid。若系统库错误，则返回Guid.Empty
        /// </summary>
        /// <param name="sysLib"></param>
        /// <returns></returns>
        public static Guid GetSystemLibGuid(RalteTec.GeoMap.SystemLibrary sysLib)
        {
            // Null-safe read of the library Guid, used by GetGraphicsDataSystemLibGuid so that a
            // missing library gives Guid.Empty.
            Guid guid = Guid.Empty;
            if (sysLib != null)
            {
                guid = sysLib.Guid;
            }
            return guid;
        }
        /// <summary>
        /// 获取指定guid的系统图库中的颜色系统库
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static RalteTec.GeoMap.ColorLibrary GetColorLib(Guid guid)
        {
            RalteTec.GeoMap.ColorLibrary clrLib = null;
            // The colour library is taken from the system library with the same Guid, so it is
            // null when that system library is not found.
            RalteTec.GeoMap.SystemLibrary sysLib = GetSystemLib(guid);
            if (sysLib != null)
            {
                clrLib = sysLib.GetColorLibrary();
            }
            return clrLib;
        }

        /// <summary>
        /// 获取与mapCtrl关联的地图的Graphics图层对应的系统库的Guid
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        internal static Guid GetGraphicsDataSystemLibGuid(RalteTec.PluginEngine.IApplication app)
        {
            // Walks app, then the active map view's MapControl, the active map, its GraphicsData
            // and that data's library. Guid.Empty is returned if any step is null, for example
            // when the active view is a layout view.
            System.Guid libguid = System.Guid.Empty;
            MapControl mapCtrl = GetMapControl(app);
            if (mapCtrl != null)
            {
                RalteTec.GeoMap.Map gBmap = mapCtrl.ActiveMap;
                if (gBmap != null)
                {
                    GraphicsData graphData = gBmap.GraphicsData;
                    if (graphData != null)
                    {
                        libguid = CommMethods.GetSystemLibGuid(graphData.SysLibrary);
                    }
                }
            }
            return libguid;
        }


        /// <summary>
        /// 单选模式下
        /// </summary>
        /// <param name="mapCtrl"></param>
        /// <param name="bUpdateSelSet">是否更新选择集</param>
        /// <param name="layer"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        public static bool SingleSelect(RalteTec.GeoMap.SelectSet selSet, MapControl mapCtrl, bool bUpdateSelSet,
            out RalteTec.GeoMap.MapLayer layer, out long oid)
        {
            // The outputs start as null and -1 and keep those values when selSet is null, holds no
            // ids, or the dialog is cancelled; true is returned only when an object is picked.
            bool bSelect = false;
            layer = null;
            oid = -1;
            if (selSet != null)
            {
                //------重叠时弹出供选择
                if (GetSelectCount(selSet) > 1)
                {
                    // GetSelectCount sums ids over all layers, so overlapping hits in one or
                    // several layers open this dialog. For example, 2 ids in one layer and 1 in
                    // another give 3, and the user then picks one object.
                    SingleSelectOidForm form = new SingleSelectOidForm(selSet, mapCtrl);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        layer = form.Layer;
                        oid = form.Oid;

                        //设置选择集
                        if (bUpdateSelSet)
                        {
                            // With bUpdateSelSet the selection is narrowed to the picked object:
                            // it is cleared, then a one-element id list is appended for the chosen
                            // layer.
                            selSet.Clear();
                            List<long> oids = new List<long>();
                            oids.Add(oid);
                            selSet.Append(layer, oids);
                        }

                        bSelect = true;
                    }
                    else //没有设置成功，则清空选择集
                    {
                        if (bUpdateSelSet)
                        {
                            selSet.Clear();
                        }
                    }
                    // The form is disposed on both outcomes, after layer and oid have been read
                    // from it.
                    form.Dispose();
                }
                else if (GetSelectCount(selSet) == 1)
                {
                    // Here the total count is one. The layer comes from the first item, and oid is
                    // read only when that item's id list holds exactly one id.
                    List<SelectSetItem> items = selSet.Get();
                    SelectSetItem item = items[0];
                    layer = item.Layer;
                    if (item.IDList != null && item.IDList.Count == 1)
                    {
                        oid = item.IDList[0];
                    }
                    // The selection set is left unchanged in this branch, even when bUpdateSelSet
                    // is true.
                    item.Dispose();

                    bSelect = true;
                }
            }
            return bSelect;
        }

        /// <summary>
        /// 统计选择集中所有的计数
        /// </summary>
        /// <param name="selSet"></param>
        /// <returns></returns>
        public static int GetSelectCount(RalteTec.GeoMap.SelectSet selSet)
        {
            // Sums the id counts of every item; for example, items with 3 and 2 ids give 5. A null
            // selSet or an empty item list gives 0.
            int count = 0;
            if (selSet != null)
            {
                List<SelectSetItem> items = selSet.Get();
                if (items != null && items.Count > 0)
                {
                    foreach (SelectSetItem item in items)
                    {
                        count += item.IDList.Count;
                        // Each item and its layer are disposed right after counting, because only
                        // the total leaves this method. SingleSelect calls Get() again when it
                        // needs the items.
                        item.Layer.Dispose();
                        item.Dispose();
                    }
                }
                if (items != null)
                {
                    items.Clear();
                }
                items = null;
            }

            return count;
        }

        /// <summary>
        /// 获取捕获半径
        /// </summary>
        /// <param name="mapCtrl"></param>
        /// <returns></returns>
        public static int GetSnapRadius(MapControl mapCtrl)
        {
            // 5 is the fallback when there is no control or GIS environment; otherwise
            // CaptureRadius from the environment's snap parameters is returned as is.
            int radius = 5;
            if (mapCtrl != null)
            {
                GisEnvironment gEnv = mapCtrl.GisEnvironment;
                if (gEnv != null)
                {
                    SnapDefParam snapDef = new SnapDefParam();
                    gEnv.GetSnapParam(ref snapDef);
                    radius = snapDef.CaptureRadius;
                }
            }
            return radius;
        }
        /// <summary>
        /// 获取LayoutEditor插件
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static RalteTec.PluginEngine.IFunction GetLayoutEditorFunction(RalteTec.PluginEngine.IApplication app)
        {
            RalteTec.PluginEngine.IFunction fun = null;
            if (app != null)
            {
                // TryGetValue leaves fun null when no function is registered under this key, and
                // HasLoadedLayoutEditor turns that into false.
                app.PluginContainer.Functions.TryGetValue("RalteTec.LayoutEditor.Plugin.InterFunction", out fun);
            }
            return fun;
        }
        /// <summary>
        /// 获取MapEditor插件
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static RalteTec.PluginEngine.IFunction GetMapEditorFunction(RalteTec.PluginEngine.IApplication app)
        {
            RalteTec.PluginEngine.IFunction fun = null;
            if (app != null)
            {
                // Same lookup with the map editor's key; HasLoadedMapEditor relies on the null
                // result.
                app.PluginContainer.Functions.TryGetValue("RalteTec.MapEditor.Plugin.InterFunction", out fun);
            }
            return fun;
        }
        /// <summary>
        /// 返回active的IMapContentsView接口
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static RalteTec.PluginEngine.IMapContentsView GetMapView(RalteTec.PluginEngine.IApplication app)
        {
            RalteTec.PluginEngine.IMapContentsView view = null;
            if (app != null)
            {
                // The as cast gives null when the active view is a layout view or any other
                // non-map view, so GetMapControl and every helper built on it also return null.
                view = app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView;
            }
            return view;
        }
        /// <summary>
        /// 返回active的MapControl控件
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static RalteTec.GISControl.MapControl GetMapControl(RalteTec.PluginEngine.IApplication app)
        {
            RalteTec.PluginEngine.IMapContentsView view = GetMapView(app);
            if (view != null)
            {
                return view.MapControl;
            }
            return null;
        }
        /// <summary>
        /// 返回active的ILayoutContentsView控件
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static RalteTec.PluginEngine.ILayoutContentsView GetLayoutView(RalteTec.PluginEngine.IApplication app)
        {
            RalteTec.PluginEngine.ILayoutContentsView view = null;
            if (app != null)
            {
                // As in GetMapView, the cast gives null when the active view is a map view or any
                // other non-layout view.
                view = app.ActiveContentsView as RalteTec.PluginEngine.ILayoutContentsView;
            }
            return view;
        }
        /// <summary>
        /// 是否是MapView
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static bool IsMapView(RalteTec.PluginEngine.IApplication app)
        {
            // Tests the active view's type without casting; IsMapView and IsLayoutView can both be
            // false.
            bool result = false;
            if (app != null)
            {
                result = app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView;
            }
            return result;
        }

        /// <summary>
        /// 是否Layout窗口
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static bool IsLayoutView(RalteTec.PluginEngine.IApplication app)
        {
            bool result = false;
            if (app != null)
            {
                result = app.ActiveContentsView is RalteTec.PluginEngine.ILayoutContentsView;
            }
            return result;
        }
        /// <summary>
        /// 判断LayoutEditor是否已经加载
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static bool HasLoadedLayoutEditor(RalteTec.PluginEngine.IApplication app)
        {
            return GetLayoutEditorFunction(app) != null;
        }
        /// <summary>
        /// 判断MapEditor是否已经加载
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static bool HasLoadedMapEditor(RalteTec.PluginEngine.IApplication app)
        {
            return GetMapEditorFunction(app) != null;
        }

        /// <summary>
        /// 创建或激活选择集视图
        /// </summary>
        /// <param name="app"></param>
        /// <param name="bActive"></param>
        public static void CreateOrActiveSelectSetView(RalteTec.PluginEngine.IApplication app, bool bActive)
        {
            if (app != null)
            {
                RalteTec.PluginEngine.IDockWindow dkWindow = null;
                // The dock window is keyed by the full type name of DwViewItemAttr, and the same
                // string is used to create it, so later calls find the window created here.
                app.PluginContainer.DockWindows.TryGetValue(typeof(RalteTec.MapEditor.Plugin.DwViewItemAttr).ToString(), out dkWindow);
                if (dkWindow == null)
                {
                    // A newly created window is always activated; an existing one is activated
                    // only when bActive is true.
                    dkWindow = app.PluginContainer.CreateDockWindow(typeof(RalteTec.MapEditor.Plugin.DwViewItemAttr).ToString());
                    app.PluginContainer.ActiveDockWindow(dkWindow);
                }
                else
                {
                    if (bActive)
                    {
                        app.PluginContainer.ActiveDockWindow(dkWindow);
                    }
                }
            }
        }
        /// <summary>
        /// 设置交互绘制缺省绘制颜色
        /// </summary>
        /// <param name="mapCtrl"></param>
        public static void SetXorColor(RalteTec.GISControl.MapControl mapCtrl)
        {
            if (mapCtrl != null)
            {
                // The display's system library is set to Guid.Empty before the pen is set. The pen
                // is then set to width 0.05 in the XorColor read from the edit parameters.
                mapCtrl.Display.SystemLib = System.Guid.Empty;
                RalteTec.GeoMap.EditUtility.EditDefParam editDef = new RalteTec.GeoMap.EditUtility.EditDefParam();
                mapCtrl.GisEnvironment.GetEditParam(ref editDef);
                mapCtrl.Display.SetPen(0.05, editDef.XorColor);
            }
        }
        /// <summary>
        /// 设置交互绘制缺省绘制颜色
        /// </summary>
        /// <param name="mapCtrl"></param>
        public static void SetBrushXorColor(RalteTec.GISControl.MapControl mapCtrl)
        {
            if (mapCtrl != null)
            {
                mapCtrl.Display.SystemLib = System.Guid.Empty;
                RalteTec.GeoMap.EditUtility.EditDefParam editDef = new RalteTec.GeoMap.EditUtility.EditDefParam();
                mapCtrl.GisEnvironment.GetEditParam(ref editDef);
                // Same steps as SetXorColor, but a brush in XorColor is set, with the other four
                // brush arguments all 0.
                mapCtrl.Display.SetBrush(editDef.XorColor, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Loads the object's sketch nodes and decides from the node type of the first node. It
        /// returns false for a null layer, an oid of 0 or below, or an object that yields no nodes.
        /// </summary>
        public static bool IsAnalysisGeom(RalteTec.GeoMap.MapLayer layer, long oid)
        {
            bool bAnalysisGeom = false;
            if (layer != null && oid > 0)
            {
                RalteTec.GeoMap.GisSketchList sketchList = new RalteTec.GeoMap.GisSketchList();
                List<SketchNode> skNodes = new List<SketchNode>();
                sketchList.LoadFrom(layer, oid, ref skNodes);
                if (skNodes != null && skNodes.Count > 0)
                {
                    List<RalteTec.GeoObjects.Geometry.Dots> dots;
                    NodeType nType;
                    skNodes[0].GetDots(out dots, out nType);
                    if (nType != RalteTec.GeoMap.NodeType.NodeAnalyse)
                    {
                        bAnalysisGeom = true;
                    }
                    if (dots != null)
                    {
                        // The dot lists handed out by GetDots are disposed here, and the sketch
                        // list is disposed after its nodes have been read.
                        foreach (RalteTec.GeoObjects.Geometry.Dots item in dots)
                        {
                            item.Dispose();
                        }
                    }
                }
                sketchList.Dispose();
            }
            return bAnalysisGeom;
        }
        //点对象转换
        public static RalteTec.GeoObjects.Geometry.Dots3D Dots2Dots3D(RalteTec.GeoObjects.Geometry.Dots dts)
        {
            // Each 2D dot becomes a 3D dot with Z = 0, and each dot from GetItem is disposed after
            // its coordinates are copied. Null input gives null, and an empty list gives an empty
            // Dots3D.
            RalteTec.GeoObjects.Geometry.Dots3D dts3d = null;
            if (dts != null)
            {
                dts3d = new RalteTec.GeoObjects.Geometry.Dots3D();
                int count = dts.Count;
                for (int i = 0; i < count; i++)
                {
                    RalteTec.GeoObjects.Geometry.Dot dot = dts.GetItem(i);
                    dts3d.Append(dot.X, dot.Y, 0);
                    dot.Dispose();
                }
            }
            return dts3d;
        }

        public static RalteTec.GeoObjects.Geometry.Dots Dots3D2Dots(RalteTec.GeoObjects.Geometry.Dots3D dts3d)
        {
            // The reverse conversion drops Z, so a 3D to 2D to 3D round trip keeps X and Y but
            // resets Z; for example, (1, 2, 7) comes back as (1, 2, 0).
            RalteTec.GeoObjects.Geometry.Dots dts = null;
            if (dts3d != null)
            {
                dts = new RalteTec.GeoObjects.Geometry.Dots();
                int count = dts3d.Count;
                for (int i = 0; i < count; i++)
                {
                    RalteTec.GeoObjects.Geometry.Dot3D dot3d = dts3d.GetItem(i);
                    dts.Append(dot3d.X, dot3d.Y);
                    dot3d.Dispose();
                }
            }
            return dts;
        }
        /// <summary>
        /// 启用/停用吸附
        /// </summary>
        /// <param name="mapCtrl"></param>
        /// <param name="enable"></param>
        /// <param name="oldEnable"></param>
        public static void EnableSnaptor(RalteTec.GISControl.MapControl mapCtrl, bool enable, out bool oldEnable)
        {
            // oldEnable is false when mapCtrl is null. Read-modify-write keeps the other snap
            // settings, so calling again with oldEnable restores the previous state.
            oldEnable = false;
            if (mapCtrl != null)
            {
                RalteTec.GeoMap.EditUtility.SnapDefParam snapParam = new RalteTec.GeoMap.EditUtility.SnapDefParam();
                mapCtrl.GisEnvironment.GetSnapParam(ref snapParam);
                oldEnable = snapParam.EnableSnaptor;
                snapParam.EnableSnaptor = enable;
                mapCtrl.GisEnvironment.SetSnapParam(snapParam);
                snapParam.Dispose();
            }
        }
        /// <summary>
        /// 获取处于编辑中的图层。若没有则为null
        /// </summary>
        /// <param name="mapCtrl"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static RalteTec.GeoMap.MapLayer GetActiveLayer(RalteTec.GISControl.MapControl mapCtrl, RalteTec.GeoMap.EditLayerType type)
        {
            RalteTec.GeoMap.MapLayer layer = null;
            // Only the first layer among the edit layers in the SelectLayerActive state is
            // returned; the result is null when that list is empty.
            List<RalteTec.GeoMap.MapLayer> layers = GetActiveLayer(mapCtrl, type, SelectLayerControl.SelectLayerActive);
            if (layers != null && layers.Count > 0)
            {
                layer = layers[0];
            }
            return layer;
        }
        /// <summary>
        /// 获取处于编辑中的图层,定位图层...。
        /// </summary>
        /// <param name="mapCtrl"></param>
        /// <param name="type"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static List<RalteTec.GeoMap.MapLayer> GetActiveLayer(RalteTec.GISControl.MapControl mapCtrl, RalteTec.GeoMap.EditLayerType type, RalteTec.GeoMap.SelectLayerControl state)
        {
            // Never returns null: an empty list is returned when there is no control, no active
            // map, or GetEditLayer gives null, so callers need to check only Count.
            List<RalteTec.GeoMap.MapLayer> layers = new List<RalteTec.GeoMap.MapLayer>();
            if (mapCtrl != null)
            {
                RalteTec.GeoMap.Map gBmap = mapCtrl.ActiveMap;
                if (gBmap != null)
                {
                    layers = gBmap.GetEditLayer(type, state);
                    if (layers == null)
                    {
                        layers = new List<MapLayer>();
                    }
                }
            }
            return layers;
        }
        public static void ReSetLastDot(RalteTec.GeoMap.SketchNode skNode)
        {
            List<RalteTec.GeoObjects.Geometry.Dots3D> dotList;
            NodeType type;
            skNode.GetDots(out dotList, out type);
            // When the first dot list has more than three dots, its last dot is deleted and the
            // first dot is appended in its place, so the sketch ends on its start point. For
            // example, with 5 dots index 4 is removed and dot 0 is appended, which keeps the count
            // at 5. Only the first list is changed, and all returned lists are disposed
            // afterwards.
            if (dotList.Count > 0 && dotList[0].Count > 3)
            {
                RalteTec.GeoObjects.Geometry.Dot3D endDot = dotList[0].GetItem(0);
                int idx = dotList[0].Count - 1;
                skNode.DeleteDot(idx, idx);
                skNode.AppendDot(endDot);
                endDot.Dispose();
            }
            if (dotList != null)
            {
                foreach (RalteTec.GeoObjects.Geometry.Dots3D item in dotList)
                {
                    item.Dispose();
                }
            }

        }
        public static bool CloseLine(RalteTec.GeoMap.SketchNode skNode)
        {
            bool closeLine = false;
            List<RalteTec.GeoObjects.Geometry.Dots3D> dotList;
            NodeType type;
            skNode.GetDots(out dotList, out type);
            // Returns true only when the first dot list has more than three dots and its first and
            // last dots match exactly in X, Y and Z. For example, 4 dots that start and end at (1,
            // 1, 0) give true, while a last dot off by any amount gives false.
            if (dotList.Count > 0 && dotList[0].Count > 3)
            {
                RalteTec.GeoObjects.Geometry.Dot3D startDot = dotList[0].GetItem(0);
                int idx = dotList[0].Count - 1;
                RalteTec.GeoObjects.Geometry.Dot3D endDot = dotList[0].GetItem(idx);
                if (startDot.X == endDot.X && startDot.Y == endDot.Y && startDot.Z == endDot.Z)
                {
                    closeLine = true;
                }
                startDot.Dispose();
                endDot.Dispose();
            }
            if (dotList != null)
            {
                foreach (RalteTec.GeoObjects.Geometry.Dots3D item in dotList)
                {
                    item.Dispose();
                }
            }
            return closeLine;
        }

        /// <summary>
        /// 弹出属性录入窗口
        /// </summary>
        /// <param name="mapCtrl"></param>
        /// <param name="layer"></param>
        /// <param name="oids"></param>
        public static void EditProperty(RalteTec.GISControl.MapControl mapCtrl, RalteTec.GeoMap.MapLayer layer, List<long> oids)
        {
            // Nothing happens unless the RealTimeInputAttr edit setting is on. When it is on, a
            // new SelectSet holding just this layer's oids is passed to
            // ModifyFieldValueEx.ShowForm.
            if (mapCtrl != null && layer != null && oids != null)
            {
                RalteTec.GeoMap.EditUtility.GisEnvironment gEnv = mapCtrl.GisEnvironment;
                if (gEnv != null)
                {
                    RalteTec.GeoMap.EditUtility.EditDefParam editDef = new RalteTec.GeoMap.EditUtility.EditDefParam();
                    gEnv.GetEditParam(ref editDef);
                    if (editDef.RealTimeInputAttr)
                    {
                        SelectSet selSet = new SelectSet();
                        selSet.Append(layer, oids);
                        ModifyFieldValueEx.ShowForm(mapCtrl, selSet);
                    }
                }
            }
        }
        public static void EditProperty(RalteTec.GISControl.MapControl mapCtrl, RalteTec.GeoMap.MapLayer layer, long[] oids)
        {
            if (oids != null)
            {
                // The array is copied into a list for the list overload; a null array does
                // nothing.
                List<long> lst = new List<long>();
                foreach (long item in oids)
                {
                    lst.Add(item);
                }
                EditProperty(mapCtrl, layer, lst);
            }
        }
        /// <summary>
        /// 返回是否录入实时属性
        /// </summary>
        /// <param name="mapCtrl"></param>
        /// <returns></returns>
        public static bool IsRealTimeInputAttr(RalteTec.GISControl.MapControl mapCtrl)
        {
            // Returns false when there is no control or GIS environment; otherwise it returns the
            // current RealTimeInputAttr edit setting.
            bool bRealTimeAttr = false;
            if (mapCtrl != null)
            {
                RalteTec.GeoMap.EditUtility.GisEnvironment gEnv = mapCtrl.GisEnvironment;
                if (gEnv != null)
                {
                    RalteTec.GeoMap.EditUtility.EditDefParam editDef = new RalteTec.GeoMap.EditUtility.EditDefParam();
                    gEnv.GetEditParam(ref editDef);
                    bRealTimeAttr = editDef.RealTimeInputAttr;
                }
            }
            return bRealTimeAttr;
        }
        /// <summary>
        /// 设置录入实时属性
        /// </summary>
        /// <param name="mapCtrl"></param>
        /// <param name="value"></param>
        public static void SetRealTimeInputAttr(RalteTec.GISControl.MapControl mapCtrl, bool value)
        {
            if (mapCtrl != null)
            {
                RalteTec.GeoMap.EditUtility.GisEnvironment gEnv = mapCtrl.GisEnvironment;
                if (gEnv != null)
                {
                    RalteTec.GeoMap.EditUtility.EditDefParam editDef = new RalteTec.GeoMap.EditUtility.EditDefParam();
                    // The edit parameters are fetched first, so writing them back changes only
                    // RealTimeInputAttr and leaves every other edit setting as it was.
                    gEnv.GetEditParam(ref editDef);
                    editDef.RealTimeInputAttr = value;
                    gEnv.SetEditParam(editDef);
                }
            }
        }
        public static string ReadInFilterAndRcat()
        {
            // File-dialog filter made of description and pattern pairs separated by "|". Here
            // there are three pairs: raster data sets with raster catalogs, MSI files, and all
            // files, with descriptions taken from localized resources.
            string strFilter = RalteTec.MapEditor.Plugin.Properties.Resources.String_RasterDataSet + "、"
                + RalteTec.MapEditor.Plugin.Properties.Resources.String_RasterCatalog
                + "|ras;rcat" +
                               "|MAPGISMSI(*.msi)|*.msi" +
                               "|" + RalteTec.MapEditor.Plugin.Properties.Resources.String_AllFiles + "|*.*";
            return strFilter;
        }

        public static string ReadInFilter()
        {
            // Same format as ReadInFilterAndRcat, without the raster catalog entry.
            string strFilter = RalteTec.MapEditor.Plugin.Properties.Resources.String_RasterDataSet
                + "|ras" +
                               "|MAPGISMSI(*.msi)|*.msi" +
                               "|" + RalteTec.MapEditor.Plugin.Properties.Resources.String_AllFiles + "|*.*";
            return strFilter;
        }
        public static string SaveOutFilter()
        {
            // Four pairs for saving: raster data set, MSI, GTiff and HFA. Unlike the read filters,
            // there is no all-files entry.
            string strFilter = RalteTec.MapEditor.Plugin.Properties.Resources.String_RasterDataSet
                + "|ras" +
                               "|MAPGISMSI (*.msi)|*.msi" +
                               "|GTiff (*.tif)|*.tif" +
                               "|HFA (*.img)|*.img";
            return strFilter;
        }

        public static EditLayerType GetEditLayerType(SelectDataType dataType)
        {
            // Passes pntAndAnn as false, so a point selection maps to the point-only layer type.
            return GetEditLayerType(dataType, false);
        }

        public static EditLayerType GetEditLayerType(SelectDataType dataType, bool pntAndAnn)
        {
            EditLayerType editType = EditLayerType.EditLayerUnknow;
            // pntAndAnn matters only for selPoint, where it gives the combined
            // point-and-annotation type. Any SelectDataType not listed keeps EditLayerUnknow.
            switch (dataType)
            {
                case SelectDataType.selPoint:
                    {
                        if (pntAndAnn)
                        {
                            editType = EditLayerType.EditLayerPointAndAnno;
                        }
                        else
                        {
                            editType = EditLayerType.EditLayerPoint;
                        }
                        break;
                    }
                case SelectDataType.selLine:
                    {
                        editType = EditLayerType.EditLayerLine;
                        break;
                    }
                case SelectDataType.selRegion:
                    {
                        editType = EditLayerType.EditLayerRegion;
                        break;
                    }
                case SelectDataType.selAnno:
                    {
                        editType = EditLayerType.EditLayerAnno;
                        break;
                    }
                case SelectDataType.selUnknow:
                    {
                        editType = EditLayerType.EditLayerUnknow;
                        break;
                    }
            }
            return editType;
        }
    }
}
