/*
 * Lets the user pick two vector layers to join and a third line layer that holds the shared edge,
 * then checks and performs the join through JoinEdgeOperate. InitUI fills the three layer combo
 * boxes from the active map's editable vector layers, and InitFields lists the field names the two
 * join layers share. The Check button validates the choices, converts the tolerance, picks one
 * edge line and stores the resulting JoinEdgeInfo array both as tree nodes and in infoTree.Tag.
 * The Join button reads that array back from infoTree.Tag, so Check must run first. midLayer, set
 * by Check, is later read when a tree row is focused, and map_RemoveLayer prunes the combos and
 * discards stale results when a line layer leaves the map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 接边节点对话框
    /// </summary>
    public partial class JoinEdgeForm : XtraForm
    {
        /// <summary>
        /// Wraps a MapLayer so the combo boxes show the layer name through ToString; each combo box
        /// gets its own wrapper instance for the same layer.
        /// </summary>
        private class MyMapLayer
        {
            public MapLayer layer;

            public MyMapLayer(MapLayer layer)
            {
                this.layer = layer;
            }

            /// <summary>
            /// Falls back to the type name when no layer is wrapped, so the combo never shows an
            /// empty entry.
            /// </summary>
            public override string ToString()
            {
                if (layer != null)
                {
                    return layer.Name;
                }
                return base.ToString();
            }
        }

        /// <summary>
        /// Supplies the active map, the display transformation and the flash and focus calls used
        /// throughout the form.
        /// </summary>
        private MapControl mapControl;
        /// <summary>
        /// Edge layer of the most recent Check; infoTree_FocusedNodeChanged converts each entry's
        /// NearDot with it, so it stays null until Check has run.
        /// </summary>
        private MapLayer midLayer;
        private IApplication app;
        /// <summary>
        /// Map whose RemoveLayer event was subscribed, kept so the handler is removed from that
        /// same map even if the active map changes.
        /// </summary>
        private RalteTec.GeoMap.Map subscribedMap;

        /// <summary>
        /// InitializeComponent must run before InitUI, because InitUI fills combo boxes created
        /// there.
        /// </summary>
        public JoinEdgeForm(MapControl mapControl, IApplication app)
        {
            InitializeComponent();
            this.mapControl = mapControl;
            this.app = app;
            InitUI();
        }

        /// <summary>
        /// Closes this form together with the plugin's contents view, unless an earlier handler
        /// already cancelled that close.
        /// </summary>
        private void PluginContainer_ContentsViewClosingEvent(IContentsView contentsView, ContentsViewClosingEventArgs args)
        {
            if (args.Cancel == false)
            {
                this.Close();
            }
        }
        /// <summary>
        /// 隶属图层 移除监听函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void map_RemoveLayer(object sender, GroupLayerEventArgs e)
        {
            // Only removal of a line vector layer triggers a refresh; removing a layer of any
            // other geometry type leaves the combos and results untouched.
            if (e != null && e.RemovedLayer is VectorLayer)
            {
                VectorLayer vLayer = e.RemovedLayer as VectorLayer;
                if (vLayer.GeometryType == GeomType.GeoLine)
                {
                    List<MapLayer> layers = new List<MapLayer>();

                    MyMapLayer l1 = this.comboBoxEdit_LeftLayer.SelectedItem as MyMapLayer;
                    MyMapLayer l2 = this.comboBoxEdit_RightLayer.SelectedItem as MyMapLayer;

                    MyMapLayer l3 = this.comboBoxEdit_IoinLinLayer.SelectedItem as MyMapLayer;
                    // A selection is cleared when nothing is selected, its layer is no longer
                    // valid, or it is the removed layer; layers are compared by document handle,
                    // not by reference.
                    if (l1 == null || l1.layer.IsValid == false || ((DocumentItem)l1.layer).Handle == ((DocumentItem)vLayer).Handle)
                    {
                        this.comboBoxEdit_LeftLayer.Text = "";
                    }
                    if (l2 == null || l2.layer.IsValid == false || ((DocumentItem)l2.layer).Handle == ((DocumentItem)vLayer).Handle)
                    {
                        this.comboBoxEdit_RightLayer.Text = "";
                    }
                    if (l3 == null || l3.layer.IsValid == false || ((DocumentItem)l3.layer).Handle == ((DocumentItem)vLayer).Handle)
                    {
                        this.comboBoxEdit_IoinLinLayer.Text = "";
                    }
                    // The lists are rebuilt from the map, and the removed layer is skipped by
                    // handle in case the map still returns it.
                    this.comboBoxEdit_LeftLayer.Properties.Items.Clear();
                    this.comboBoxEdit_RightLayer.Properties.Items.Clear();
                    this.comboBoxEdit_IoinLinLayer.Properties.Items.Clear();
                    RalteTec.GeoMap.Map map = mapControl.ActiveMap;
                    if (map != null)
                    {
                        // This list is also used below to find the layers of the stored check
                        // results; without an active map it stays empty and no result is matched.
                        layers = map.GetEditLayer(EditLayerType.Vector, SelectLayerControl.SelectDisableAndStopFlash);
                        if (layers != null)
                        {
                            foreach (RalteTec.GeoMap.MapLayer layer in layers)
                            {
                                // 是否被删除了
                                if (((DocumentItem)layer).Handle != ((DocumentItem)vLayer).Handle)
                                {
                                    this.comboBoxEdit_LeftLayer.Properties.Items.Add(new MyMapLayer(layer));
                                    this.comboBoxEdit_RightLayer.Properties.Items.Add(new MyMapLayer(layer));
                                    this.comboBoxEdit_IoinLinLayer.Properties.Items.Add(new MyMapLayer(layer));
                                }
                            }
                        }
                    }
                    // With no edge layer left selected, the previous check results no longer apply
                    // and are discarded.
                    if (this.comboBoxEdit_IoinLinLayer.Text == "")
                    {
                        this.infoTree.Nodes.Clear();
                        this.infoTree.Tag = null;
                        return;
                    }

                    // Results are discarded only if the removed layer owns the left or right class
                    // of some stored entry; otherwise the tree and its array are kept.
                    RalteTec.GeoMap.EditUtility.JoinEdgeInfo[] infos = this.infoTree.Tag as RalteTec.GeoMap.EditUtility.JoinEdgeInfo[];
                    if (infos != null && infos.Length > 0)
                    {
                        int count = infos.Length;
                        for (int i = 0; i < count; i++)
                        {
                            MapLayer linLayer = FindLayer(infos[i].LeftLin, layers);
                            if (linLayer != null && ((DocumentItem)linLayer).Handle == ((DocumentItem)vLayer).Handle)
                            {
                                this.infoTree.Nodes.Clear();
                                this.infoTree.Tag = null;
                                return;
                            }
                            linLayer = FindLayer(infos[i].RightLin, layers);
                            if (linLayer != null && ((DocumentItem)linLayer).Handle == ((DocumentItem)vLayer).Handle)
                            {
                                this.infoTree.Nodes.Clear();
                                this.infoTree.Tag = null;
                                return;
                            }
                        }
                    }
                }
            }
        }

        // 初始化2D控件
        private void InitUI()
        {
            // Removed again in JoinEdgeForm_FormClosed.
            app.PluginContainer.ContentsViewClosingEvent += new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);

            RalteTec.GeoMap.Map map = mapControl.ActiveMap;
            if (map != null)
            {
                // Subscribed only when there is an active map; the map is remembered so that
                // JoinEdgeForm_FormClosed unsubscribes from the same map.
                map.RemoveLayer += new Map.RemoveLayerHandle(map_RemoveLayer);
                subscribedMap = map;
           
                // The same layer list feeds all three combo boxes, so each offers every editable
                // vector layer.
                List<RalteTec.GeoMap.MapLayer> layers = map.GetEditLayer(EditLayerType.Vector, SelectLayerControl.SelectDisableAndStopFlash);
                if (layers != null)
                {
                    foreach (RalteTec.GeoMap.MapLayer layer in layers)
                    {
                        this.comboBoxEdit_LeftLayer.Properties.Items.Add(new MyMapLayer(layer));
                        this.comboBoxEdit_RightLayer.Properties.Items.Add(new MyMapLayer(layer));

                        this.comboBoxEdit_IoinLinLayer.Properties.Items.Add(new MyMapLayer(layer));
                    }
                }
                // Defaults pick the first, second and third layers, giving three distinct layers
                // when at least three exist; with two layers only left and right are set, with one
                // only left.
                if (this.comboBoxEdit_LeftLayer.Properties.Items.Count > 0)
                {
                    this.comboBoxEdit_LeftLayer.SelectedIndex = 0;
                }
                if (this.comboBoxEdit_RightLayer.Properties.Items.Count > 1)
                {
                    this.comboBoxEdit_RightLayer.SelectedIndex = 1;
                }
                if (this.comboBoxEdit_IoinLinLayer.Properties.Items.Count > 2)
                {
                    this.comboBoxEdit_IoinLinLayer.SelectedIndex = 2;
                }
                // Builds the common field list for the preselected left and right pair.
                InitFields();
            }
        }

        // 根据左右边图层获取共同字段
        private void InitFields()
        {
            this.comboBoxEdit_Fields.Text = "";
            this.comboBoxEdit_Fields.Properties.Items.Clear();
            MyMapLayer leftLayer = this.comboBoxEdit_LeftLayer.SelectedItem as MyMapLayer;
            MyMapLayer rightLayer = this.comboBoxEdit_RightLayer.SelectedItem as MyMapLayer;
            if (leftLayer != null && rightLayer != null)
            {
                SFeatureCls leftCls = leftLayer.layer.GetData() as SFeatureCls;
                SFeatureCls rightCls = rightLayer.layer.GetData() as SFeatureCls;
                if (leftCls != null && rightCls != null)
                {
                    Fields leftFields = leftCls.Fields;
                    Fields rightFields = rightCls.Fields;
                    if (leftFields != null && rightFields != null)
                    {
                        int lCount = leftFields.Count;
                        int rCount = rightFields.Count;
                        for (int i = 0; i < lCount; i++)
                        {
                            Field fld1 = leftFields.GetItem(i);
                            for (int j = 0; j < rCount; j++)
                            {
                                Field fld2 = rightFields.GetItem(j);
                                if (fld1.FieldName.ToLower() == fld2.FieldName.ToLower())
                                {
                                    this.comboBoxEdit_Fields.Properties.Items.Add(fld1.FieldName);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // 初始化
            if (this.comboBoxEdit_Fields.Properties.Items.Count > 0)
            {
                this.comboBoxEdit_Fields.SelectedIndex = 0;
            }
        }

        // 获取边线弧段
        private GeoVarLine GetLin(SFeatureCls leftCls, SFeatureCls rightCls, SFeatureCls lin)
        {
            GeoVarLine line = null;
            if (leftCls != null && rightCls != null && lin != null)
            {
                // 选取范围内的边线
                Dot dot = null;
                // The probe point is the centre of whichever range exists, or the mean of both
                // centres. Example: X ranges 0..10 and 10..30 give (0+10+10+30)/4 = 12.5, midway
                // between centres 5 and 20.
                Rect rect1 = leftCls.Range;
                Rect rect2 = rightCls.Range;
                if (rect1 == null && rect2 != null)
                {
                    dot = new Dot((rect2.XMin + rect2.XMax) / 2, (rect2.YMin + rect2.YMax) / 2);
                }
                else if (rect1 != null && rect2 == null)
                {
                    dot = new Dot((rect1.XMin + rect1.XMax) / 2, (rect1.YMin + rect1.YMax) / 2);
                }
                else if (rect1 != null && rect2 != null)
                {
                    dot = new Dot((rect1.XMin + rect1.XMax + rect2.XMin + rect2.XMax) / 4, (rect1.YMin + rect1.YMax + rect2.YMin + rect2.YMax) / 4);
                }
                if (dot != null)
                {
                    RalteTec.GeoObjects.Geometry.IGeoLine geoLine = null;
                    // 先进行近距离处理
                    QueryDef queryDef = new QueryDef();
                    // Near query around the probe point with both distances zero; the first record
                    // of the result is taken.
                    queryDef.SetNear(dot, 0, 0);
                    queryDef.CursorType = SetCursorType.Dynamic;
                    RecordSet record = lin.Select(queryDef);
                    if (record != null)
                    {
                        // 按排序类取出来的结果，第一条记录为结果记录
                        record.MoveFirst();
                        geoLine = record.Geometry as RalteTec.GeoObjects.Geometry.IGeoLine;
                        record.Detach();
                    }
                    // Fallback when the near query yields no line: the first record of an
                    // unfiltered selection of the edge class.
                    if (geoLine == null)
                    {
                        QueryDef queryDef2 = new QueryDef();
                        queryDef2.CursorType = SetCursorType.Dynamic;
                        record = lin.Select(queryDef2);//第一条正向弧段
                        if (record != null)
                        {
                            // 按排序类取出来的结果，第一条记录为结果记录
                            record.MoveFirst();
                            geoLine = record.Geometry as RalteTec.GeoObjects.Geometry.IGeoLine;
                            record.Detach();
                        }
                    }
                    if (geoLine != null)
                    {
                        // A clone is returned so the result is detached from the record set; it is
                        // null if the geometry is not a GeoVarLine.
                        line = ((IGeometry)geoLine).Clone() as GeoVarLine;
                    }
                }
            }
            return line;
        }

        /// <summary>
        /// Converts the tolerance length from the edge class's spatial reference into the map's by
        /// transforming (0,0) and (tol,0) and taking the absolute X distance. Example: if the
        /// transformation scales X by 1000, a tolerance of 0.5 becomes 500. Only the X axis is
        /// measured.
        /// </summary>
        private double TransTol(SFeatureCls lin, double tol)
        {

            Transformation trans = new Transformation();
            trans.IsProjTrans = true;
            trans.SetTargetSRef(GetRefData());
            trans.SetSourceSRef(GetDataRef(lin));
            double xMin = 0;
            double yMin = 0;
            double xMin2 = 0;
            double yMin2 = 0;

            double xMax = tol;
            double yMax = 0;
            double xMax2 = 0;
            double yMax2 = 0;

            trans.MpToLp(xMin, yMin, ref xMin2, ref yMin2);
            trans.MpToLp(xMax, yMax, ref xMax2, ref yMax2);
            tol = System.Math.Abs(xMax2 - xMin2);
            return tol;
        }

        // 获取视图空间参考
        private SRefData GetRefData()
        {
            SRefData refData = null;
            RalteTec.GeoMap.Map map = mapControl.ActiveMap;
            if (map != null)
            {
                refData = map.IsProjTrans ? map.GetProjTrans() : map.SRSInfo;
            }
            return refData;
        }

        // 获取数据的空间参考
        private SRefData GetDataRef(IBasCls cls)
        {
            SRefData refData = null;
            if (cls != null)
            {
                int srId = 0;
                SFeatureCls fCls = cls as SFeatureCls;
                if (fCls != null)
                {
                    srId = fCls.SrID;
                }
                DataBase dataBase = cls.GDataBase;
                if (dataBase != null)
                {
                    refData = dataBase.SpatialRefMng.Get(srId);
                }
            }
            return refData;
        }

        // 查找要素隶属的图层
        private RalteTec.GeoMap.MapLayer FindLayer(SFeatureCls cls)
        {
            RalteTec.GeoMap.MapLayer layerFind = null;
            if (cls != null)
            {
                foreach (object obj in this.comboBoxEdit_LeftLayer.Properties.Items)
                {
                    MyMapLayer layer = obj as MyMapLayer;
                    if (layer != null)
                    {
                        SFeatureCls getCls = layer.layer.GetData() as SFeatureCls;
                        if (getCls != null && getCls.HasOpen() && getCls.URL.ToLower() == cls.URL.ToLower())
                        {
                            layerFind = layer.layer;
                            break;
                        }
                    }
                }
            }
            return layerFind;
        }

        // 查找要素隶属的图层
        private RalteTec.GeoMap.MapLayer FindLayer(SFeatureCls cls, List<RalteTec.GeoMap.MapLayer> layers)
        {
            RalteTec.GeoMap.MapLayer layerFind = null;
            if (cls != null && layers != null)
            {
                foreach (RalteTec.GeoMap.MapLayer layer in layers)
                {
                    if (layer != null)
                    {
                        SFeatureCls getCls = layer.GetData() as SFeatureCls;
                        if (getCls != null && getCls.HasOpen() && getCls.Handle == cls.Handle)
                        {
                            layerFind = layer;
                            break;
                        }
                    }
                }
            }
            return layerFind;
        }

        /// <summary>
        /// Returns the union of the two features' rectangles; if only one exists it is returned
        /// alone, if neither, null. Example: left (0,0)-(10,10) and right (5,-2)-(20,8) give
        /// (0,-2)-(20,10).
        /// </summary>
        private Rect GetJoinRect(RalteTec.GeoMap.MapLayer layerL, long oidl, RalteTec.GeoMap.MapLayer layerR, long oidr)
        {
            Rect rect = null;
            Rect lrect = null;
            Rect rrect = null;
            if (layerL != null)
            {
                IVectorCls cls = layerL.GetData() as IVectorCls;
                if (cls != null)
                {
                    lrect = cls.GetRect(oidl);
                }
            }
            if (layerR != null)
            {
                IVectorCls cls = layerR.GetData() as IVectorCls;
                if (cls != null)
                {
                    rrect = cls.GetRect(oidr);
                }
            }
            rect = lrect;
            if (rrect != null)
            {
                if (rect == null)
                {
                    rect = rrect;
                }
                else
                {
                    rect.XMin = System.Math.Min(rect.XMin, rrect.XMin);
                    rect.YMin = System.Math.Min(rect.YMin, rrect.YMin);
                    rect.XMax = System.Math.Max(rect.XMax, rrect.XMax);
                    rect.YMax = System.Math.Max(rect.YMax, rrect.YMax);
                }
            }
            return rect;
        }
        
        // 所有接边信息有效
        private bool AllInfoValid(RalteTec.GeoMap.EditUtility.JoinEdgeInfo[] infos)
        {
            bool bValid = true;
            if (infos != null && infos.Length > 0)
            {
                foreach (RalteTec.GeoMap.EditUtility.JoinEdgeInfo info in infos)
                {
                    if (info.LeftLin == null && info.RightLin == null)
                    {
                        bValid = false;
                        break;
                    }
                    if (info.LeftLin != null && info.LeftLin.HasOpen() == false)
                    {
                        bValid = false;
                        break;
                    }
                    if (info.RightLin != null && info.RightLin.HasOpen() == false)
                    {
                        bValid = false;
                        break;
                    }
                }
            }
            else
            {
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// Rejects an edit that is null, fails to parse or is negative, so the box keeps its
        /// previous value; after a parse failure tol stays 0, so the negative check cannot undo the
        /// cancel.
        /// </summary>
        private void textEdit_Tolerance_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                double tol = 0;
                try
                {
                    tol = Convert.ToDouble(e.NewValue.ToString());
                }
                catch
                {
                    e.Cancel = true;
                }
                if (tol < 0)
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Guards against re-entry, since setting Checked inside a CheckedChanged handler raises
        /// the event again.
        /// </summary>
        private bool isUpdating = false;

        /// <summary>
        /// Makes the two check boxes behave like radio buttons: any change to Field leaves Field
        /// checked, Geom unchecked and the field combo enabled, even if the user tried to uncheck
        /// Field.
        /// </summary>
        private void checkEdit_Field_CheckedChanged(object sender, EventArgs e)
        {
            if (isUpdating == false)
            {
                isUpdating = true;

                this.checkEdit_Geom.Checked = false;
                this.checkEdit_Field.Checked = true;
                this.comboBoxEdit_Fields.Enabled = true;

                isUpdating = false;
            }
        }

        /// <summary>
        /// Mirror of the Field handler: Geom stays checked, Field unchecked, and the field combo is
        /// disabled because geometry mode ignores fields.
        /// </summary>
        private void checkEdit_Geom_CheckedChanged(object sender, EventArgs e)
        {
            if (isUpdating == false)
            {
                isUpdating = true;

                this.checkEdit_Geom.Checked = true;
                this.checkEdit_Field.Checked = false;
                this.comboBoxEdit_Fields.Enabled = false;

                isUpdating = false;
            }
        }

        /// <summary>
        /// The common field list depends on both join layers, so either selection change rebuilds
        /// it.
        /// </summary>
        private void comboBoxEdit_LeftLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitFields();
        }

        private void comboBoxEdit_RightLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitFields();
        }

        /// <summary>
        /// Highlights one check result: both features and the near point are pushed for flashing,
        /// and the view jumps to the union of the two features' rectangles.
        /// </summary>
        private void infoTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (e.Node != null)
            {
                RalteTec.GeoMap.EditUtility.JoinEdgeInfo info = e.Node.Tag as RalteTec.GeoMap.EditUtility.JoinEdgeInfo;
                if (info != null)
                {
                    SRefData refData = GetRefData();

                    Transformation trans = mapControl.Transformation;

                    RalteTec.GeoMap.MapLayer layerL = FindLayer(info.LeftLin);
                    RalteTec.GeoMap.MapLayer layerR = FindLayer(info.RightLin);
                    GeoPoint node = null;
                    // NearDot is converted through midLayer, the edge layer of the last Check that
                    // produced these entries.
                    Dot nd = CoordinateTran.Lp2Mp(trans, midLayer, info.NearDot);
                    if (nd != null)
                    {
                        node = new GeoPoint(new Dot3D(nd.X, nd.Y,0));
                    }
                    // Flashing is stopped while the new focus data are pushed and started again at
                    // the end of this handler.
                    mapControl.EndFlash();
                    mapControl.PushFocusData(layerL, info.LeftOID);
                    mapControl.PushFocusData(layerR, info.RightOID);

                    if (node != null)
                    {
                        mapControl.PushFocusData(node, (GeomInfo)null, Guid.Empty);
                    }
                    // 跳转到Mp点
                    Rect rect = GetJoinRect(layerL, info.LeftOID, layerR, info.RightOID);
                    if (rect != null)
                    {
                        // Each corner is converted on its own, and min and max are taken again
                        // because the converted corners may come out in either order.
                        Dot dot1 = CoordinateTran.Lp2Dp(trans, refData, new Dot(rect.XMin, rect.YMin));
                        Dot dot2 = CoordinateTran.Lp2Dp(trans, refData, new Dot(rect.XMax, rect.YMax));
                        rect.XMin = System.Math.Min(dot1.X, dot2.X);
                        rect.YMin = System.Math.Min(dot1.Y, dot2.Y);
                        rect.XMax = System.Math.Max(dot1.X, dot2.X);
                        rect.YMax = System.Math.Max(dot1.Y, dot2.Y);
                        mapControl.JumpTo(rect);
                    }
                    mapControl.StartFlash();
                }
            }
        }

        /// <summary>
        /// Validates left, right and edge layers in that order, each for selection and then
        /// validity; the first failure shows its message and nothing is checked.
        /// </summary>
        private void simpleButton_Check_Click(object sender, EventArgs e)
        {
            MyMapLayer l1 = this.comboBoxEdit_LeftLayer.SelectedItem as MyMapLayer;
            MyMapLayer l2 = this.comboBoxEdit_RightLayer.SelectedItem as MyMapLayer;
            MyMapLayer l3 = this.comboBoxEdit_IoinLinLayer.SelectedItem as MyMapLayer;

            if (l1 == null)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_SelectFirstJoinLayer);
                return;
            }
            if (l1.layer.IsValid == false)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_InvaildFirstJoinLayer);
                return;
            }
            if (l2 == null)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_SelectSecondJoinLayer);
                return;
            }
            if (l2.layer.IsValid == false)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_InvaildSecondJoinLayer);
                return;
            }
            if (l3 == null)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_SelectEdgeLayer);
                return;
            }
            if (l3.layer.IsValid == false)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_InvaildEdgeLayer);
                return;
            }
            // All three layers must be distinct, compared by URL ignoring case.
            if (l1.layer.URL.ToLower() == l2.layer.URL.ToLower() ||
                l1.layer.URL.ToLower() == l3.layer.URL.ToLower() ||
                l2.layer.URL.ToLower() == l3.layer.URL.ToLower())
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_JoinLayersNotSame);
                return;
            }
            // Field mode needs a chosen common field.
            if (this.checkEdit_Field.Checked && this.comboBoxEdit_Fields.SelectedIndex < 0)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_FieldNotEmpty);
                return;
            }

            // 先清空
            this.infoTree.Nodes.Clear();
            this.infoTree.Tag = null;

            SFeatureCls leftCls = l1.layer.GetData() as SFeatureCls;
            SFeatureCls rightCls = l2.layer.GetData() as SFeatureCls;
            SFeatureCls selLinCls = l3.layer.GetData() as SFeatureCls;

            // Kept for infoTree_FocusedNodeChanged, which converts result points with this layer.
            this.midLayer = l3.layer;

            // 转换容限
            double tol = TransTol(selLinCls, Convert.ToDouble(this.textEdit_Tolerance.Text));

            // An empty field name selects geometry-only matching.
            string field = this.comboBoxEdit_Fields.Text;
            if (this.checkEdit_Geom.Checked)
            {
                field = "";
            }

            // 1 获取范围内弧段要素
            GeoVarLine line = GetLin(leftCls, rightCls, selLinCls);

            // 2 检查接边
            RalteTec.GeoMap.EditUtility.JoinEdgeOperate joinOp = new RalteTec.GeoMap.EditUtility.JoinEdgeOperate();

            RalteTec.GeoMap.EditUtility.JoinEdgeInfo[] infos = null;

            // Rows are numbered by array index, so a null entry leaves a gap in the numbering
            // rather than shifting later rows.
            bool bOk = joinOp.CheckJoinEdge(leftCls, null, rightCls, null, line, field, tol, out infos);
            if (bOk)
            {
                if (joinOp != null)
                {
                    int infoCount = infos.Length;
                    for (int i = 0; i < infoCount; i++)
                    {
                        RalteTec.GeoMap.EditUtility.JoinEdgeInfo info = infos[i];
                        if (info != null)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode node = this.infoTree.AppendNode(new object[] { i.ToString(), info.LeftOID.ToString(), info.RightOID.ToString(), info.Description }, null);
                            node.Tag = info;
                        }
                    }
                }
            }
            else
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_NoJoinItemInRange);
            }
            // The array is stored even when the check fails; Join then rejects it if it is null or
            // empty.
            this.infoTree.Tag = infos;
        }

        /// <summary>
        /// Joins the entries stored by the last Check; the tolerance is re-read and converted from
        /// the current text, so editing it after Check changes the join tolerance.
        /// </summary>
        private void simpleButton_Join_Click(object sender, EventArgs e)
        {
            MyMapLayer l3 = this.comboBoxEdit_IoinLinLayer.SelectedItem as MyMapLayer;
            if (l3 != null)
            {
                if (l3.layer.IsValid == false)
                {
                    XMessageBox.Information(Plugin.Properties.Resources.String_InvaildEdgeLayer);
                    return;
                }

                SFeatureCls selLinCls = l3.layer.GetData() as SFeatureCls;

                RalteTec.GeoMap.EditUtility.JoinEdgeInfo[] infos = this.infoTree.Tag as RalteTec.GeoMap.EditUtility.JoinEdgeInfo[];

                // Converted against the current edge layer, which may differ from the one used by
                // Check if the selection changed since.
                double tol = TransTol(selLinCls, Convert.ToDouble(this.textEdit_Tolerance.Text));

                if (infos != null && infos.Length > 0)
                {
                    if (AllInfoValid(infos))
                    {
                        RalteTec.GeoMap.EditUtility.JoinEdgeOperate joinOp = new RalteTec.GeoMap.EditUtility.JoinEdgeOperate();
                        if (joinOp.JoinEdge(infos, tol))
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_JoinSuccessfully);
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_JoinFaily);
                        }
                        // The tree is rebuilt from the same array, with the same numbering as in
                        // Check, and the array stays in Tag for a further Join.
                        this.infoTree.Nodes.Clear();
                        this.infoTree.Tag = infos;
                        int infoCount = infos.Length;
                        for (int i = 0; i < infoCount; i++)
                        {
                            RalteTec.GeoMap.EditUtility.JoinEdgeInfo info = infos[i];
                            if (info != null)
                            {
                                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.infoTree.AppendNode(new object[] { i.ToString(), info.LeftOID.ToString(), info.RightOID.ToString(), info.Description }, null);
                                node.Tag = info;
                            }
                        }
                    }
                    else
                    {
                       XMessageBox.Information(Plugin.Properties.Resources.String_JoinItemInvalid);
                    }
                }
                else
                {
                    XMessageBox.Information(Plugin.Properties.Resources.String_NoJoinItem);
                 }
            }
            else
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_SelectEdgeLayer);
            }
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            // Sets Cancel as the dialog result before closing, for callers that show the form
            // modally.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Undoes both subscriptions made in InitUI, so a closed form no longer receives plugin or
        /// map events.
        /// </summary>
        private void JoinEdgeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            app.PluginContainer.ContentsViewClosingEvent -= new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
            RalteTec.GeoMap.Map map = subscribedMap;
            if (map != null)
            {
                map.RemoveLayer -= new Map.RemoveLayerHandle(map_RemoveLayer);
            }
        }
    }
}
