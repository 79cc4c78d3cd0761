/*
 * Loads the data behind the selected workspace-tree node into a 2D map, a 3D scene or an attribute
 * grid, keeps the three in step, and shows a class's metadata. DisplayGraphOrFields reads the
 * class type from the URL in the node Tag, connects a matching layer or opens the class, and puts
 * the results in the Tags of mapControl1, sceneControl1 and attControl1. The check-box handlers
 * read those Tags later, so graphics or attributes can be turned on without connecting the data
 * again. A click on a grid row finds the 2D layer by class ID, or the 3D layer by URL, and jumps
 * to and highlights that object. For metadata, GetMetadata opens a class just long enough to read
 * it, DisplayMetadataInfo saves it as a temporary XML file, and DisplayMetadata renders that file
 * with an XSL style sheet, while ResetMetadataUI switches the toolbar between viewing and editing.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using static RalteTec.Desktop.Resources;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PlugUtility;

using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Metadata;
using RalteTec.GeoMap;
using RalteTec.UI.Controls;
using RalteTec.Scene3D;
using RalteTec.GISControl;
using DevExpress.XtraVerticalGrid.Events;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 数据库中矢量类（固有要素类、对象类、关系类）
    /// 栅格数据集和影像目录、图集类的综合信息管理控件类
    /// </summary>
    internal partial class XClsInfoView : XtraUserControl
    {
        /// <summary>
        /// 显示指定节点对象的图形或栅格列表数据
        /// </summary>
        private void DisplayGraphOrFields()
        {
            CloseCurrentData();

            // The map is made visible for every node type; only the mesh/TIN branch below hides it
            // again and shows the scene control instead.
            mapControl1.Visible = true;
            //图形数据
            if (selTrNode.Tag is string)
            {
                // Class nodes may sit directly under the database node or one level deeper, so the
                // parent is tried first and then the grandparent; if neither Tag is a DataBase,
                // nothing is loaded.
                DataBase db = selTrNode.ParentNode.Tag is DataBase ? selTrNode.ParentNode.Tag as DataBase : selTrNode.ParentNode.ParentNode.Tag as DataBase;
                if (db != null)
                {
                    string url = selTrNode.Tag as string;
                    // The class type comes from the URL string held in the node Tag, not from the
                    // node's level or its text.
                    XClsType type = RalteTec.Desktop.UI.Controls.WorkSpaceTree.GetTypeFromUrl(url);

                    // When the graph/attribute panel is hidden, both flags are true and everything
                    // is shown; otherwise the check boxes decide. Example: panel visible, Graph
                    // checked, Att unchecked gives bGraph true and bAtt false, so the layer is
                    // still connected and stored, but the grid is not filled.
                    bool bGraph = !panelControl_GraphAndAtt.Visible || checkEdit_Graph.Checked;
                    bool bAtt = !panelControl_GraphAndAtt.Visible || checkEdit_Att.Checked;

                    switch (type)
                    {
                        case XClsType.XCLST_SimpleFeature:
                            // Column 2 of the tree node holds the class ID as a boxed int; the
                            // cast throws if that cell holds anything else.
                            int clsID = (int)selTrNode[2];
                            SFClsInfo sfClsInfo = db.GetXclsInfo(XClsType.XCLST_SimpleFeature, clsID) as SFClsInfo;
                            if (sfClsInfo != null)
                            {
                                // Point, line and region classes go to the 2D map, while
                                // structured-mesh and TIN classes go to the 3D scene control; any
                                // other geometry type loads nothing.
                                switch (sfClsInfo.FType)
                                {
                                    case GeomType.GEOM_POINT: //点类型要素类
                                    case GeomType.GEOM_LINE: //线类型要素类
                                    case GeomType.GEOM_REGION: //区类型要素类
                                        // The scene control is created only when the first 3D
                                        // class is shown, so it can still be null here; when it
                                        // exists it is hidden so the map is visible.
                                        if (sceneControl1 != null)
                                        {
                                            sceneControl1.Visible = false;
                                        }

                                        VectorLayer layer = new VectorLayer(VectorLayerType.VCT_SimpleFeature);
                                        layer.URL = selTrNode.Tag as string;
                                        if (layer.ConnectData())
                                        {
                                            // The connected layer is kept in mapControl1.Tag even
                                            // when there is no active map to append it to.
                                            mapControl1.Tag = layer;
                                            Map curMap = mapControl1.ActiveMap;
                                            if (curMap != null)
                                            {
                                                curMap.Append(layer);
                                            }

                                            IVectorCls layerData = layer.GetData() as IVectorCls;
                                            // The class goes into attControl1.Tag even when
                                            // attributes are off, so checkEdit_Att_CheckedChanged
                                            // can bind it later without connecting again.
                                            attControl1.Tag = layerData;
                                            if (bAtt)
                                            {
                                                attControl1.SetXCls(layerData);
                                            }
                                        }
                                        break;
                                    case GeomType.GEOM_STRUCTMESH: //三维体对象类
                                    case GeomType.GEOM_TIN: //TIN对象类
                                        {
                                            // The scene control is built once and then reused for
                                            // later 3D classes. It is docked into Panel1 of the
                                            // split container, the same panel that holds the
                                            // graphics.
                                            if (sceneControl1 == null)
                                            {
                                                //let splitePanel1 Conatins 3dControl
                                                sceneControl1 = new SceneControl();
                                                sceneControl1.Dock = DockStyle.Fill;
                                                sceneControl1.Name = "sceneControl1";
                                                sceneControl1.Size = new Size(287, 211);
                                                splitContainerControl1.Panel1.Controls.Add(sceneControl1);
                                            }

                                            // Only one graphics view is shown at a time: the map
                                            // is hidden while a 3D class is displayed.
                                            mapControl1.Visible = false;
                                            sceneControl1.Visible = true;

                                            //以下代码显示图形为三维体

                                            ModelLayer layer1 = new ModelLayer();
                                            layer1.URL = selTrNode.Tag as string;
                                            if (layer1.ConnectData())
                                            {
                                                layer1.State = LayerState.Visible;

                                                // The layer is kept in sceneControl1.Tag so
                                                // checkEdit_Graph_CheckedChanged can build a scene
                                                // from it if graphics are turned on later.
                                                sceneControl1.Tag = layer1;

                                                // A new scene is built and stored in currentScene
                                                // only when graphics are wanted; GetG3DLayer later
                                                // searches this scene when syncing grid clicks.
                                                if (bGraph)
                                                {
                                                    currentScene = new RalteTec.Scene3D.Scene();
                                                    currentScene.Mode = SceneMode.Model;
                                                    currentScene.Append(layer1);

                                                    // The control's mode is copied from the scene before
                                                    // the scene is appended and the view is reset, so
                                                    // both are in Model mode.
                                                    sceneControl1.Mode = currentScene.Mode;
                                                    sceneControl1.Append(currentScene);
                                                    sceneControl1.Reset();

                                                }
                                                IVectorCls layerData1 = layer1.GetData() as IVectorCls;
                                                // As in the 2D branch, the 3D class's data goes into
                                                // attControl1.Tag whether or not attributes are
                                                // shown.
                                                attControl1.Tag = layerData1;
                                                if (bAtt)
                                                {
                                                    attControl1.SetXCls(layerData1);
                                                }

                                            }

                                            break;
                                        }
                                }
                            }
                            break;
                        case XClsType.XCLST_Anno:
                            {
                                VectorLayer layer = new VectorLayer(VectorLayerType.VCT_Anno);
                                layer.URL = selTrNode.Tag as string;
                                if (layer.ConnectData())
                                {
                                    mapControl1.Tag = layer;
                                    Map curMap = mapControl1.ActiveMap;
                                    if (curMap != null)
                                    {
                                        curMap.Append(layer);
                                    }

                                    IVectorCls layerData = layer.GetData() as IVectorCls;
                                    attControl1.Tag = layerData;
                                    if (bAtt)
                                    {
                                        attControl1.SetXCls(layerData);
                                    }
                                }
                                break;
                            }
                        case XClsType.XCLST_ObjectCls:
                            {
                                //绑定ObjectCls数据
                                ObjectCls tbl = new RalteTec.GeoDataBase.ObjectCls(db);
                                // Object classes have no geometry, so they only feed the attribute
                                // grid; the opened class is also kept in xCls.
                                if (tbl.Open((int)selTrNode[2], 0))
                                {
                                    xCls = tbl;
                                    attControl1.Tag = tbl;
                                    if (bAtt)
                                    {
                                        attControl1.SetXCls(tbl);
                                    }
                                }
                                break;
                            }
                        case XClsType.XCLST_Relate:
                            {
                                //绑定RelationCls数据
                                RelationCls table = new RalteTec.GeoDataBase.RelationCls(db);
                                // Relation classes are handled the same way as object classes: the
                                // opened table goes into xCls and attControl1.Tag, and the grid is
                                // bound only when attributes are on.
                                if (table.Open((int)selTrNode[2], 0))
                                {
                                    xCls = table;

                                    attControl1.Tag = table;
                                    if (bAtt)
                                    {
                                        attControl1.SetXCls(table);
                                    }
                                }
                                break;
                            }
                        case XClsType.XCLST_Net:
                            {
                                // Network, mapset, raster catalog and raster dataset nodes only
                                // add a layer to the map; this method sets no attControl1.Tag for
                                // them.
                                NetClsLayer netLayer = new NetClsLayer();
                                netLayer.URL = selTrNode.Tag as string;
                                if (netLayer.ConnectData())
                                {
                                    mapControl1.Tag = netLayer;
                                    Map curMap = mapControl1.ActiveMap;
                                    if (curMap != null)
                                    {
                                        curMap.Append(netLayer);
                                    }
                                }
                                break;
                            }
                        case XClsType.XCLST_Mapset:
                            MapSetLayer mslayer = new MapSetLayer();
                            mslayer.URL = selTrNode.Tag as string;
                            if (mslayer.ConnectData())
                            {
                                mapControl1.Tag = mslayer;
                                Map curMap = mapControl1.ActiveMap;
                                if (curMap != null)
                                {
                                    curMap.Append(mslayer);
                                }

                                // Runs right after the mapset layer is appended, so the table/data
                                // check boxes take effect on first display; SetMapsetDisplayMode
                                // inspects layer 0 of the active map.
                                SetMapsetDisplayMode();
                            }
                            break;

                        case XClsType.XCLST_GeoRaster: //栅格目录
                            {
                                RasCatalogLayer rclayer = new RasCatalogLayer();
                                rclayer.URL = selTrNode.Tag as string;
                                if (rclayer.ConnectData())
                                {
                                    mapControl1.Tag = rclayer;
                                    Map curMap = mapControl1.ActiveMap;
                                    if (curMap != null)
                                    {
                                        curMap.Append(rclayer);
                                    }
                                }
                                break;
                            }
                        case XClsType.XCLST_RasDataset: //栅格数据集
                            {
                                RasterLayer rlayer = new RasterLayer();
                                rlayer.URL = selTrNode.Tag as string;
                                if (rlayer.ConnectData())
                                {
                                    mapControl1.Tag = rlayer;
                                    Map curMap = mapControl1.ActiveMap;
                                    if (curMap != null)
                                    {
                                        curMap.Append(rlayer);
                                    }
                                }
                                break;
                            }
                    }

                    // Restore runs for every type when bGraph is true, including object and
                    // relation classes, which add nothing to the map.
                    if (bGraph)
                    {
                        mapControl1.Restore();
                    }
                }
            }
        }

        /// <summary>
        /// 是否可显示属性表格
        /// </summary>
        /// <returns></returns>
        private bool AttributeCanVisible()
        {
            bool rtn = false;
            // Only nodes deeper than level 2 whose Tag is a URL string qualify. Of those, simple
            // feature, annotation, object and relation classes return true; for example, a mapset
            // node at level 3 returns false.
            if (selTrNode.Level > 2 && selTrNode.Tag is string)
            {
                string url = selTrNode.Tag as string;
                XClsType type = RalteTec.Desktop.UI.Controls.WorkSpaceTree.GetTypeFromUrl(url);

                switch (type)
                {
                    //固有要素类
                    case XClsType.XCLST_SimpleFeature:
                    //注记类
                    case XClsType.XCLST_Anno:
                    //对象类
                    case XClsType.XCLST_ObjectCls:
                    //关系类
                    case XClsType.XCLST_Relate:
                        rtn = true;
                        break;
                }
            }

            return rtn;
        }

        /// <summary>
        /// 是否可显示图形数据
        /// </summary>
        /// <returns></returns>
        private bool GraphicCanVisible()
        {
            bool rtn = false;

            // Same node test as AttributeCanVisible, but object and relation classes are excluded
            // and network, mapset and raster types are included. Mesh and TIN classes return true
            // too, because only the URL type is checked.
            if (selTrNode.Level > 2 && selTrNode.Tag is string)
            {
                string url = selTrNode.Tag as string;
                XClsType type = RalteTec.Desktop.UI.Controls.WorkSpaceTree.GetTypeFromUrl(url);

                switch (type)
                {
                    //固有要素类
                    case XClsType.XCLST_SimpleFeature:
                    //注记类
                    case XClsType.XCLST_Anno:
                    //网络类
                    case XClsType.XCLST_Net:
                    //图集类
                    case XClsType.XCLST_Mapset:
                    //栅格目录
                    case XClsType.XCLST_GeoRaster:
                    //栅格数据集
                    case XClsType.XCLST_RasDataset:
                        rtn = true;
                        break;
                }
            }

            return rtn;
        }

        #region "GIS图形基本操作支持"

        /// <summary>
        /// Walks up the Parent chain recursively and returns the first Map it finds; returns null
        /// when item is null or the chain ends without a Map.
        /// </summary>
        private Map GetMap(DocumentItem item)
        {
            Map curMap = null;
            if (item is Map)
            {
                curMap = item as Map;
            }
            else if (item != null)
            {
                curMap = GetMap(item.Parent);
            }

            return curMap;
        }

        #endregion


        #region "基于当前地图和属性表格，取数据相关项"

        /// <summary>
        /// 获取当前的地图图层对象
        /// </summary>
        /// <returns>如果调用正确，且存在相应的图层对象，将返回它</returns>
        private MapLayer GetMapLayer()
        {
            MapLayer dstLayer = null;

            IVectorCls cls = null; RecordSet rs = null;
            // Only a class bound to the attribute grid can be matched; if the grid has none, or
            // there is no active map, null is returned.
            if (attControl1.GetXCls(ref cls, ref rs) && cls != null)
            {
                Map curMap = mapControl1.ActiveMap;
                if (curMap != null)
                {
                    LayerEnum layerEnum = curMap.LayerEnum;
                    if (layerEnum != null)
                    {
                        // The enumerator is rewound before scanning; the loop stops at the first
                        // layer whose data has the grid class's ID, or when Next returns null.
                        layerEnum.MoveToFirst();
                        MapLayer curLayer = layerEnum.Next();
                        while (curLayer != null)
                        {
                            IBasCls curBaseCls = curLayer.GetData();
                            if (curBaseCls != null && curBaseCls.ClsID == cls.ClsID)
                            {
                                dstLayer = curLayer;
                                break;
                            }

                            curLayer = layerEnum.Next();
                        }
                    }
                }
            }

            // The record set returned by GetXCls is the attribute view's own, still in use, so it
            // is left open, as is the class object.
            return dstLayer;
        }

        private G3DLayer GetG3DLayer()
        {
            // The 3D layer is matched by exact equality between its URL and the selected node's
            // Tag string; null is returned when no scene exists or no layer matches.
            G3DLayer dstLayer = null;
            if (currentScene != null)
            {
                string url = selTrNode.Tag as string;
                for (int i = 0; i < currentScene.LayerCount; i++)
                {
                    G3DLayer curLayer = currentScene.GetLayer(i);
                    if (curLayer.URL == url)
                    {
                        dstLayer = curLayer;
                        break;
                    }
                }
            }

            return dstLayer;
        }

        /// <summary>
        /// 读取图层或地物的框象限
        /// </summary>
        /// <param name="layer">地物的当前父图层</param>
        /// <param name="oid">地物的ID</param>
        /// <returns>如果调用成功，将返回对应的象限；否则返回null</returns>
        private Rect GetItemRect(MapLayer layer, long oid)
        {
            // Returns the bounding rectangle of object oid in map (logical) coordinates, read from
            // the layer's vector class; null if the layer is null or its data is not a vector
            // class.
            Rect dstRect = null;
            if (layer != null)
            {
                IVectorCls cls = layer.GetData() as IVectorCls;
                if (cls != null)
                {
                    dstRect = cls.GetRect(oid);
                }
            }

            return dstRect;
        }

        /// <summary>
        /// 逻辑坐标转设备坐标
        /// </summary>
        /// <param name="tran"></param>
        /// <param name="lpRect"></param>
        /// <returns></returns>
        private Rect Lp2Dp(Transformation tran, Rect lpRect)
        {
            Rect dpRect = null;
            if (tran != null && lpRect != null)
            {
                double x1 = 0, y1 = 0, x2 = 0, y2 = 0;
                // The two corners are converted separately and used as given, so any axis flip
                // made by the transformation is kept in the result; the midpoint computed by the
                // caller does not depend on which corner is larger.
                tran.LpToDp(lpRect.XMin, lpRect.YMin, ref x1, ref y1);
                tran.LpToDp(lpRect.XMax, lpRect.YMax, ref x2, ref y2);

                dpRect = new RalteTec.GeoObjects.Geometry.Rect(x1, y1, x2, y2);
            }

            return dpRect;
        }

        #endregion

        #region 地图集显示方式

        private void SetMapsetDisplayMode()
        {
            Map curMap = mapControl1.ActiveMap;
            // Acts only when the first layer of the active map is a MapSetLayer, the layer
            // DisplayGraphOrFields appends for mapset nodes.
            if (curMap != null && curMap.LayerCount > 0)
            {
                MapSetLayer mapSetLayer = curMap.get_Layer(0) as MapSetLayer;
                if (mapSetLayer != null)
                {
                    bool bTbl = checkEdit_TableDsp.Checked;
                    bool bDat = checkEdit_DataDsp.Checked;
                    // Both boxes checked gives TableAndData, table only gives Table, and data only
                    // gives Data. With neither checked, the layer is hidden and its display info
                    // is left unchanged.
                    if (bTbl || bDat)
                    {
                        mapSetLayer.State = LayerState.Visible;

                        MapSetDspInfo dspInfo = mapSetLayer.GetDispInfo();
                        // A layer without display info gets a new one, which SetDispInfo then
                        // stores on the layer.
                        if (dspInfo == null)
                        {
                            dspInfo = new MapSetDspInfo();
                        }

                        if (bTbl)
                        {
                            dspInfo.DspMode = bDat ? MapSetDspMode.TableAndData : MapSetDspMode.Table;
                        }
                        else if (bDat)
                        {
                            dspInfo.DspMode = MapSetDspMode.Data;
                        }

                        mapSetLayer.SetDispInfo(dspInfo);
                    }
                    else
                    {
                        mapSetLayer.State = LayerState.Hidden;
                    }

                    // The map is redrawn after either change so the new mode or the hidden state
                    // is shown at once.
                    mapControl1.TryRefresh();
                }
            }
        }

        #endregion

        #region "面板控制事件"

        /// <summary>
        /// 显示属性和显示图形标识变化，
        /// 或当前面板更新，调整MPSPLITTER控制条的显示状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_Graph_CheckedChanged(object sender, EventArgs e)
        {
            // The flag suppresses this handler while code elsewhere sets the check box, so a
            // programmatic update does not reload graphics.
            if (!bUpdatingGraphicCheck)
            {
                if (selTrNode != null)
                {
                    if (checkEdit_Graph.Checked)
                    {
                        string url = selTrNode.Tag as string;
                        XClsType type = RalteTec.Desktop.UI.Controls.WorkSpaceTree.GetTypeFromUrl(url);

                        // Repeats DisplayGraphOrFields' geometry test, because mesh and TIN
                        // classes are drawn in the scene control rather than the map.
                        bool bIs3DCls = false;
                        if (type == XClsType.XCLST_SimpleFeature)
                        {
                            DataBase db = selTrNode.ParentNode.Tag is DataBase ? selTrNode.ParentNode.Tag as DataBase : selTrNode.ParentNode.ParentNode.Tag as DataBase;
                            if (db != null)
                            {
                                int clsID = (int)selTrNode[2];
                                SFClsInfo info = db.GetXclsInfo(XClsType.XCLST_SimpleFeature, clsID) as SFClsInfo;
                                if (info != null)
                                {
                                    bIs3DCls = info.FType == GeomType.GEOM_STRUCTMESH || info.FType == GeomType.GEOM_TIN;
                                }
                            }
                        }

                        if (bIs3DCls)
                        {
                            // A fresh scene is built from the layer that DisplayGraphOrFields
                            // stored in sceneControl1.Tag, and it replaces currentScene, which the
                            // grid-click sync searches.
                            currentScene = new RalteTec.Scene3D.Scene();
                            currentScene.Mode = SceneMode.Model;
                            currentScene.Append(sceneControl1.Tag as G3DLayer);

                            sceneControl1.Mode = currentScene.Mode;
                            sceneControl1.Append(currentScene);
                            sceneControl1.Reset();
                        }
                        else
                        {
                            mapControl1.Restore();
                        }

                        // Graphics live in Panel1 (where the scene control is added) and
                        // attributes in Panel2. With Graph on and Att on, both panels show; with
                        // Graph on only, Panel1 shows; with Graph off and Att on, Panel2 shows;
                        // with both off, the whole split container is hidden.
                        splitContainerControl1.PanelVisibility = checkEdit_Att.Checked ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel1;
                        splitContainerControl1.Visible = true;
                    }
                    else
                    {
                        if (checkEdit_Att.Checked)
                        {
                            splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;
                        }

                        splitContainerControl1.Visible = checkEdit_Att.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 显示属性和显示图形标识变化，
        /// 或当前面板更新，调整MPSPLITTER控制条的显示状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_Att_CheckedChanged(object sender, EventArgs e)
        {
            if (!bUpdatingAttributeCheck)
            {
                if (selTrNode != null)
                {
                    if (checkEdit_Att.Checked)
                    {
                        IVectorCls cls = null;
                        RecordSet rs = null;
                        // The grid is bound only if it holds no class yet, using the class that
                        // DisplayGraphOrFields kept in attControl1.Tag, so a second check does not
                        // rebind.
                        if (!attControl1.GetXCls(ref cls, ref rs) || cls == null)
                        {
                            attControl1.SetXCls(attControl1.Tag as IVectorCls);
                        }

                        // Mirrors the graph handler: Att on shows Both when Graph is also on and
                        // Panel2 otherwise, and Att off leaves Panel1 visible only when Graph is
                        // on.
                        splitContainerControl1.PanelVisibility = checkEdit_Graph.Checked ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel2;
                        splitContainerControl1.Visible = true;
                    }
                    else
                    {
                        if (checkEdit_Graph.Checked)
                        {
                            splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
                        }

                        splitContainerControl1.Visible = checkEdit_Graph.Checked;
                    }
                }
            }
        }

        #endregion

        #region "进行地图和属性控制的同步交互"

        private void attControl1_AttLButtonDown(object sender, AttCommEventArgs e)
        {
            //同步地图和属性信息
            MapLayer curLayer = GetMapLayer();
            // A CurRow of -1 means no row was hit, and an OID of -1 means the row has no object;
            // either case skips the 2D sync.
            if (curLayer != null && e.CurRow > -1)
            {
                long oid = attControl1.GetOIDByRow(e.CurRow);
                if (oid > -1)
                {
                    Rect rect = GetItemRect(curLayer, oid);
                    if (rect != null)
                    {
                        // The map centres on the midpoint of the object's rectangle in device
                        // coordinates. Example: device corners (100,40) and (300,200) give a jump
                        // to (200,120).
                        Rect dpRect = Lp2Dp(mapControl1.Transformation, rect);
                        mapControl1.JumpTo(new Dot((dpRect.XMin + dpRect.XMax) / 2, (dpRect.YMin + dpRect.YMax) / 2));

                        // Any earlier flash is ended before the clicked object starts flashing, so
                        // only one object flashes at a time.
                        mapControl1.EndFlash();
                        mapControl1.StartFlash(curLayer, oid);
                    }
                }
            }

            //同步三维地图部分
            G3DLayer curG3DLayer = GetG3DLayer();
            // The 3D sync runs independently of the 2D sync above, so one click can update both
            // views when both hold the class.
            if (curG3DLayer != null && sceneControl1 != null && currentScene != null)
            {
                int renderIndex = curG3DLayer.GetLayerRenderIndex();
                if (e.CurRow > -1)
                {
                    long oid = attControl1.GetOIDByRow(e.CurRow);
                    if (oid > -1)
                    {
                        // The render index and OID are passed as uint, and only after the OID
                        // check above has ruled out -1.
                        sceneControl1.Jump2(currentScene, (uint)renderIndex, (uint)oid);
                        // The previous custom display is stopped first, so only the clicked object
                        // stays selected.
                        sceneControl1.StopCustomDisplay();
                        sceneControl1.StartCustomDisplay(currentScene, (uint)renderIndex, new uint[] { (uint)oid }, CustomDisplayType.Select);
                    }
                }
            }
        }
        #endregion

        #region "地图集，影像目录，栅格数据集"

        private void checkEdit_MapsetDsp_CheckedChanged(object sender, EventArgs e)
        {
            // Recomputes the mode from both mapset check boxes, whichever one changed.
            SetMapsetDisplayMode();
        }

        #endregion

        #region 元数据查询和导入支持

        #region 关闭及保存元数据

        /// <summary>
        /// 在面板已经关闭之前，进行元数据保存
        /// </summary>
        public void CloseAndSaveMetadata()
        {
            if(metadataUI != null)
            {
                // Asks the user only when the editor reports unsaved content. On Yes, the editor's
                // result is stored through SetMetadata before the editor is closed.
                if (metadataUI.ShouldSerialize())
                {
                    if (System.Windows.Forms.DialogResult.Yes == XMessageBox.QuestionEx(Plugin.Properties.Resources.String_SaveMetadataTip))
                    {
                        //强制最后一次保存
                        SetMetadata(metadataUI.Save());
                    }
                }

                // Runs whether or not anything was saved; switching back to view mode also clears
                // metadataUI, so a second call does nothing.
                ResetMetadataUI(false);
            }
        }

        #endregion

        /// <summary>
        /// 显示当前类(数据)的元信息
        /// </summary>
        private void DisplayMetadataInfo()
        {
            // The stored temp path is cleared first, so if loading fails no stale file is kept for
            // a later restyle.
            webBrowser_Metadata.Tag = null;
            if (selTrNode != null && selTrNode.Tag is string)
            {
                DataBase db = selTrNode.ParentNode.Tag is DataBase ? selTrNode.ParentNode.Tag as DataBase : selTrNode.ParentNode.ParentNode.Tag as DataBase;
                if (db != null)
                {
                    XClsType type = RalteTec.Desktop.UI.Controls.WorkSpaceTree.GetTypeFromUrl(selTrNode.Tag as string);

                    // Column 2 holds the class ID; GetMetadata returns null for IDs of zero or
                    // less, and then nothing is displayed.
                    int clsID = (int)selTrNode[2];

                    curMetadata = GetMetadata(db, type, clsID);
                    if (curMetadata != null)
                    {
                        //在临时目录中创建元数据XML文件
                        string tempDir = RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Temp;
                        // Falls back to the system temp folder when the configured GIS temp
                        // directory does not exist.
                        if (!System.IO.Directory.Exists(tempDir))
                        {
                            tempDir = System.IO.Path.GetTempPath();
                        }
                        // The file name joins the database name, the type URL part and the class
                        // name, so the same class always maps to the same temp path.
                        string tempName = db.Name + "_" + GlobalFunctions.GetTypeUrl(type) + "_" + db.GetXclsName(type, clsID) + ".xml";
                        string tempPath = System.IO.Path.Combine(tempDir, tempName);

                        curMetadata.SaveAsFile(tempPath);

                        //记录当前文件，以便重新调整显示风格后重新查看
                        webBrowser_Metadata.Tag = tempPath;

                        //显示Metadata，使用XslCompiledTransform及所选的样式文件
                        DisplayMetadata(tempPath);
                    }
                }
            }
        }

        /// <summary>
        /// 应用XML样式文件显示XML元数据文件
        /// </summary>
        /// <param name="xmlPath">XML元数据文件路径</param>
        private void DisplayMetadata(string xmlPath)
        {
            // Nothing happens when the file is missing; File.Exists also returns false for a null
            // path.
            if (System.IO.File.Exists(xmlPath))
            {
                string XslFile = "RalteTec_Metadata.xsl";
                // Index 1 selects the FGDC style sheet. Any other index, including -1, uses the
                // RalteTec style sheet.
                int xslIndex = comboBoxEdit_MSDisplayMode.SelectedIndex;
                // Only index 1 chooses a different style sheet; every other index, including -1
                // when nothing is selected, keeps the default.
                if (xslIndex == 1)
                {
                    XslFile = "FGDC_Metadata.xsl";
                }

                // Style sheets are looked up in the Metadata subfolder of the Styles configuration
                // directory. If the file is missing, the user gets a message and the browser
                // content is left as it was.
                string cfgDir = RalteTec.GeoDataBase.Config.EnvConfig.GetConfigDirectory(RalteTec.GeoDataBase.Config.SysConfigDirType.Styles);
                cfgDir = System.IO.Path.Combine(cfgDir, "Metadata\\" + XslFile);
                if (!System.IO.File.Exists(cfgDir))
                {
                    XMessageBox.Information(Plugin.Properties.Resources.String_NoStyleTableFile + "“" + cfgDir + "”。");
                    return;
                }

                try
                {
                    var xslt = new System.Xml.Xsl.XslCompiledTransform();
                    // XsltSettings(true, true) allows the document() function and embedded script
                    // in the style sheet; the null resolver is passed straight to Load.
                    var settings = new System.Xml.Xsl.XsltSettings(true, true);
                    xslt.Load(cfgDir, settings, null);

                    var memoryStream = new System.IO.MemoryStream();
                    var xw = System.Xml.XmlWriter.Create(memoryStream, xslt.OutputSettings);
                    // The transform writes into memory using the style sheet's own output
                    // settings. The stream is then rewound to position 0 and read back as text in
                    // the system default encoding.
                    xslt.Transform(xmlPath, xw);

                    memoryStream.Position = 0;
                    string content = new System.IO.StreamReader(memoryStream, Encoding.Default).ReadToEnd();
                    webBrowser_Metadata.DocumentText = content;

                    xw.Close();
                    memoryStream.Close();
                }
                catch (Exception ex)
                {
                    // Any failure while loading or transforming is shown as a message, and the
                    // browser keeps its previous content.
                    XMessageBox.Information(ex.Message);
                }
            }
        }

        /// <summary>
        /// 获取当前类(数据)的元对象
        /// </summary>
        /// <param name="db">数据库对象</param>
        /// <param name="clsType">类类型</param>
        /// <param name="clsID">类ID</param>
        /// <returns>返回GeoObjects对象库中的元对象类GeoMetadata的实例</returns>
        private GeoMetadata GetMetadata(DataBase db, XClsType clsType, int clsID)
        {
            GeoMetadata md = null;
            // Returns null for a null database, a class ID of zero or less, a type not listed
            // below, or a failed open. Each listed type is opened with its own class, read with
            // GetMetadata(false) and closed again before returning.
            if (db != null && clsID > 0)
            {
                switch (clsType)
                {
                    //固有要素类
                    case XClsType.XCLST_SimpleFeature:
                        {
                            //以元对象方式读入数据
                            RalteTec.GeoDataBase.SFeatureCls xc = new RalteTec.GeoDataBase.SFeatureCls(db);
                            if (xc.Open(clsID, 0))
                            {
                                md = xc.GetMetadata(false);
                                xc.Close();
                            }
                        }
                        break;
                    //注记类
                    case XClsType.XCLST_Anno:
                        {
                            //以元对象方式读入数据
                            RalteTec.GeoDataBase.AnnotationCls xc = new RalteTec.GeoDataBase.AnnotationCls(db);
                            if (xc.Open(clsID, 0))
                            {
                                md = xc.GetMetadata(false);
                                xc.Close();
                            }
                            break;
                        }
                    //对象类
                    case XClsType.XCLST_ObjectCls:
                        {
                            //以元对象方式读入数据
                            RalteTec.GeoDataBase.ObjectCls xc = new RalteTec.GeoDataBase.ObjectCls(db);
                            if (xc.Open(clsID, 0))
                            {
                                md = xc.GetMetadata(false);
                                xc.Close();
                            }
                            break;
                        }
                    //关系类
                    case XClsType.XCLST_Relate:
                        {
                            //以元对象方式读入数据
                            RalteTec.GeoDataBase.RelationCls xc = new RalteTec.GeoDataBase.RelationCls(db);
                            if (xc.Open(clsID, 0))
                            {
                                md = xc.GetMetadata(false);
                                xc.Close();
                            }
                            break;
                        }
                    //网络类
                    case XClsType.XCLST_Net:
                        {
                            //以元对象方式读入数据
                            RalteTec.GeoDataBase.Net.NetCls xc = new RalteTec.GeoDataBase.Net.NetCls(db);
                            if (xc.Open(clsID, 0))
                            {
                                md = xc.GetMetadata(false);
                                xc.Close();
                            }
                            break;
                        }
                    //地图集
                    case XClsType.XCLST_Mapset:
                        {
                            //以元对象方式读入数据
                            RalteTec.GeoDataBase.MapSet xc = new RalteTec.GeoDataBase.MapSet(db);
                            if (xc.Open(clsID, 0))
                            {
                                md = xc.GetMetadata(false);
                                xc.Close();
                            }
                            break;
                        }
                    //影像目录
                    case XClsType.XCLST_GeoRaster:
                        {
                            //以元对象方式读入数据
                            RalteTec.GeoDataBase.GeoRaster.RasterCatalog xc = new RalteTec.GeoDataBase.GeoRaster.RasterCatalog(db);
                            // The raster catalog's Open takes only the class ID.
                            if (xc.Open(clsID))
                            {
                                md = xc.GetMetadata(false);
                                xc.Close();
                            }
                            break;
                        }
                    //栅格数据集
                    case XClsType.XCLST_RasDataset:
                        {
                            //以元对象方式读入数据
                            RalteTec.GeoDataBase.GeoRaster.RasterDataSet xc = new RalteTec.GeoDataBase.GeoRaster.RasterDataSet(db);
                            // The raster dataset is opened by the name in node column 0 with
                            // shared access rather than by ID, although clsID must still be
                            // greater than zero to reach this point.
                            if (xc.Open(selTrNode[0] as string, RalteTec.GeoDataBase.GeoRaster.RasAccessType.XCLSAT_SHARED))
                            {
                                md = xc.GetMetadata(false);
                                xc.Close();
                            }
                            break;
                        }
                }
            }

            return md;
        }

        #endregion

        #region 元数据编辑支持

        private void ResetMetadataUI(bool bEdit)
        {
            // Edit mode shows the edit panel in place of the browser and leaves only Save and
            // Cancel on the toolbar; view mode reverses this and shows Synch, Edit, Validate,
            // Import and Export.
            panelControl_MetadataEdit.Visible = bEdit;
            webBrowser_Metadata.Visible = !bEdit;

            barButtonItem_MDSynch.Visibility = bEdit ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            barButtonItem_MDEdit.Visibility = bEdit ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            barButtonItem_MDValidate.Visibility = bEdit ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            barButtonItem_MDImport.Visibility = bEdit ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            barButtonItem_MDExport.Visibility = bEdit ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;

            barButtonItem_MDSave.Visibility = bEdit ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            barButtonItem_MDCancel.Visibility = bEdit ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

            if (!bEdit)
            {
                // Leaving edit mode drops the editor reference, and CloseAndSaveMetadata uses that
                // null value to tell that no edit is open.
                metadataUI = null;
            }
        }

        #endregion
    }
}
