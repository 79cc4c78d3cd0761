/*
 * Shows the results of a rule check for one map layer in a grid and lets the user locate or delete
 * the features that broke a rule. ListRuleErrors fills a DataTable whose four columns (RuleID,
 * OID, RuleDes, Object) the other handlers read by index; Object holds either an integer class ID
 * worked out by GetRuleDescription or a GeoPolygon from the extended results. Focusing a row
 * flashes its feature or polygon on the active map control, double-clicking also centres the map
 * on it, and the right-click menu deletes one matching feature or all of them. The layer, map
 * control and map view captured by ListRuleErrors are shared by every handler, and workspace-tree
 * and contents-view events clear the list when the layer or view it refers to goes away.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using RalteTec.WorkSpace;
using RalteTec.WorkSpace.Plugin;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// RulesCheckedResults 的摘要说明。
    /// </summary>
    internal class RulesCheckedResults : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RuleID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_OID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RuleDes;
        private DevExpress.XtraEditors.LabelControl labelControl_NonError;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Del;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Clear;
        private DevExpress.XtraBars.PopupMenu popupMenu_ConRule;
        private IApplication app = null;			    // 接口
        /// <summary>
        /// Layer whose check results are listed; set by each ListRuleErrors call and used by every
        /// handler to decide between the plain vector and network branches.
        /// </summary>
        private MapLayer mapLayer = null;               // 要素层
        /// <summary>
        /// Column order is fixed by the constructor: index 1 is the OID and index 3 the Object
        /// cell, and the handlers read them only by these indexes.
        /// </summary>
        private DataTable dataTable = null;             // 数据表
        /// <summary>
        /// Captured from the active map view in ListRuleErrors and reset to null when that view is
        /// left, which stops FocusedRowChanged from flashing anything until the list is filled
        /// again.
        /// </summary>
        private MapControl mapControl = null;           // 当前地图控件
        /// <summary>
        /// Kept so ContentsViewChangedEvent can tell whether the view being left or entered is the
        /// one the listed results belong to.
        /// </summary>
        private IMapContentsView mapView = null;        // “地图”内容视图

        protected override void Dispose(bool disposing)
        {
            // Undoes the subscriptions made in the constructor under the same conditions; without
            // this the application's plugin container and the workspace tree would keep calling
            // handlers on a disposed control.
            if (disposing && this.app != null)
            {
                this.app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                IDockWindow dockWnd = null;
                // The workspace dock window is looked up again by its type name, so the tree
                // events are only unsubscribed when they could have been subscribed.
                this.app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out dockWnd);
                if (dockWnd is DwWorkSpace)
                {
                    WorkSpacePanel.Tree.Layer_PropertyChanged -= new MapLayer.PropertyChangeHandle(Tree_Layer_PropertyChanged);
                    WorkSpacePanel.Tree.Map_RemoveLayer -= new Map.RemoveLayerHandle(Tree_Map_RemoveLayer);
                    WorkSpacePanel.Tree.Group_RemoveLayer -= new GroupLayer.RemoveLayerHandle(Tree_Group_RemoveLayer);
                }
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulesCheckedResults));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_RuleID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_OID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RuleDes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_NonError = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_Del = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Clear = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu_ConRule = new DevExpress.XtraBars.PopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_ConRule)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseDoubleClick);
            this.gridControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseUp);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.Empty.BackColor")));
            this.gridView1.Appearance.Empty.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.Row.BackColor")));
            this.gridView1.Appearance.Row.Options.UseBackColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_RuleID,
            this.gridColumn_OID,
            this.gridColumn_RuleDes});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.IndicatorWidth = 36;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // gridColumn_RuleID
            // 
            this.gridColumn_RuleID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_RuleID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_RuleID, "gridColumn_RuleID");
            this.gridColumn_RuleID.FieldName = "RuleID";
            this.gridColumn_RuleID.Name = "gridColumn_RuleID";
            this.gridColumn_RuleID.OptionsColumn.AllowMove = false;
            this.gridColumn_RuleID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_RuleID.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn_OID
            // 
            this.gridColumn_OID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_OID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_OID, "gridColumn_OID");
            this.gridColumn_OID.FieldName = "OID";
            this.gridColumn_OID.Name = "gridColumn_OID";
            this.gridColumn_OID.OptionsColumn.AllowMove = false;
            this.gridColumn_OID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_OID.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn_RuleDes
            // 
            resources.ApplyResources(this.gridColumn_RuleDes, "gridColumn_RuleDes");
            this.gridColumn_RuleDes.FieldName = "RuleDes";
            this.gridColumn_RuleDes.Name = "gridColumn_RuleDes";
            this.gridColumn_RuleDes.OptionsColumn.AllowMove = false;
            this.gridColumn_RuleDes.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_RuleDes.OptionsFilter.AllowFilter = false;
            // 
            // labelControl_NonError
            // 
            resources.ApplyResources(this.labelControl_NonError, "labelControl_NonError");
            this.labelControl_NonError.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelControl_NonError.Appearance.BackColor")));
            this.labelControl_NonError.Name = "labelControl_NonError";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_Del,
            this.barButtonItem_Clear});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barButtonItem_Del
            // 
            resources.ApplyResources(this.barButtonItem_Del, "barButtonItem_Del");
            this.barButtonItem_Del.Id = 0;
            this.barButtonItem_Del.Name = "barButtonItem_Del";
            this.barButtonItem_Del.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Del_ItemClick);
            // 
            // barButtonItem_Clear
            // 
            resources.ApplyResources(this.barButtonItem_Clear, "barButtonItem_Clear");
            this.barButtonItem_Clear.Id = 1;
            this.barButtonItem_Clear.Name = "barButtonItem_Clear";
            this.barButtonItem_Clear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Clear_ItemClick);
            // 
            // popupMenu_ConRule
            // 
            this.popupMenu_ConRule.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Del),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_Clear, DevExpress.XtraBars.BarItemPaintStyle.Standard)});
            this.popupMenu_ConRule.Manager = this.barManager1;
            this.popupMenu_ConRule.Name = "popupMenu_ConRule";
            // 
            // RulesCheckedResults
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl_NonError);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RulesCheckedResults";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_ConRule)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="app">接口</param>
        public RulesCheckedResults(IApplication app)
        {
            InitializeComponent();

            // With a null application no events are hooked, so the list then never clears itself
            // when layers or views change.
            this.app = app;
            if (this.app != null)
            {
                this.app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                IDockWindow dockWnd = null;
                this.app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out dockWnd);
                // The three tree events below are the only way the list learns that its layer was
                // removed or its state changed.
                if (dockWnd is DwWorkSpace)                 // 使用工作空间时才能正常工作
                {
                    WorkSpacePanel.Tree.Layer_PropertyChanged += new MapLayer.PropertyChangeHandle(Tree_Layer_PropertyChanged);
                    WorkSpacePanel.Tree.Map_RemoveLayer += new Map.RemoveLayerHandle(Tree_Map_RemoveLayer);
                    WorkSpacePanel.Tree.Group_RemoveLayer += new GroupLayer.RemoveLayerHandle(Tree_Group_RemoveLayer);
                }
            }

            // Column 3 is typed object so it can hold either the int class ID or a GeoPolygon;
            // RuleDes gets the default string type.
            dataTable = new DataTable();
            dataTable.Columns.Add("RuleID", typeof(int));
            dataTable.Columns.Add("OID", typeof(int));
            dataTable.Columns.Add("RuleDes");
            dataTable.Columns.Add("Object", typeof(object));
            gridControl1.DataSource = dataTable;
        }

        /// <summary>
        /// 列表规则违反要素
        /// </summary>
        /// <param name="layer">要素层</param>
        /// <param name="checkedResults">检查结果</param>
        /// <param name="checkedResultsEx">检查结果（扩展）</param>
        public void ListRuleErrors(MapLayer layer, Dictionary<int, List<RuleError>> checkedResults, Dictionary<int, GeoPolygons> checkedResultsEx)
        {
            // Old results are cleared before anything is checked, so a call with a null layer, a
            // layer without a database or no active map view leaves an empty list and shows the
            // no-error label.
            dataTable.Rows.Clear();
            mapLayer = layer;
            if (mapLayer != null)
            {
                IBasCls ibc = mapLayer.GetData();
                if (ibc != null && ibc.GDataBase != null)
                {
                    DataBase db = ibc.GDataBase;
                    // Results are only listed while a map view is active, because the map control
                    // taken from it is what the row handlers flash and move.
                    if (app != null && app.ActiveContentsView is IMapContentsView)                     // “地图”内容视图
                    {
                        // 当前地图控件
                        mapView = app.ActiveContentsView as IMapContentsView;
                        mapControl = mapView.MapControl;

                        // Either dictionary may be null; a null entry list or polygon set for a
                        // rule is skipped rather than listed.
                        if (checkedResults != null)
                        {
                            // 分类列表错误对象
                            foreach (int ruleID in checkedResults.Keys)
                            {
                                List<RuleError> ruleErrors = checkedResults[ruleID];
                                if (ruleErrors != null)
                                {
                                    foreach (RuleError ruleError in ruleErrors)
                                    {
                                        int objClsID;
                                        // The class ID returned here becomes the Object cell; it
                                        // stays 0 for attribute and topology rules, which the
                                        // handlers treat as a feature of the listed layer itself.
                                        string ruleDes = GetRuleDescription(db, ruleError, out objClsID);
                                        dataTable.Rows.Add(ruleID, ruleError.OID, ruleDes, objClsID);
                                    }
                                }
                            }
                        }

                        if (checkedResultsEx != null)
                        {
                            // 分类列表错误对象（扩展）
                            foreach (int ruleID in checkedResultsEx.Keys)
                            {
                                GeoPolygons plgs = checkedResultsEx[ruleID];
                                if (plgs != null)
                                {
                                    // The counter is advanced inside the Add call, so the labels
                                    // are numbered from 1: three polygons for one rule give the
                                    // resource string followed by " 1", " 2" and " 3". These rows
                                    // have no OID, only the polygon.
                                    for (int ii = 0; ii < plgs.Count; )
                                    {
                                        GeoPolygon plg = plgs[ii];
                                        dataTable.Rows.Add(ruleID, null, RalteTec.MapEditor.Plugin.Properties.Resources.String_RegionChink + " " + ++ii, plg);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The label is shown for zero rows, which also covers the cases above where nothing
            // could be listed.
            labelControl_NonError.Visible = (dataTable.Rows.Count == 0);

            // Widens the row indicator by 6 pixels per digit of the row count beyond two: 150 rows
            // have 3 digits, giving 36 + 6 = 42; 99 rows stay at 36; 0 rows give one digit and 30.
            int verticalNum = dataTable.Rows.Count.ToString().Length;
            gridView1.IndicatorWidth = 36 + 6 * (verticalNum - 2);
        }

        #region GridView事件

        /// <summary>
        /// 列表记录号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles are not data rows, so only data rows get a 1-based number: handle 0
            // shows 1.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// 焦点位置改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Nothing happens while no map control is captured, for example after the user
            // switched away from the map view.
            if (e.FocusedRowHandle >= 0 && mapControl != null)
            {
                DataRow row = gridView1.GetFocusedDataRow();
                // Polygon rows are flashed as temporary focus data on the control rather than as a
                // feature of a layer.
                if (row[3] is GeoPolygon)                               // 当前对象是空间范围
                {
                    GeoPolygon plg = row[3] as GeoPolygon;

                    #region 投影转换
                    Map map = mapControl.ActiveMap;
                    // The polygon is in the listed layer's spatial reference; when the map
                    // reprojects on the fly it is transformed to the map's projection first so the
                    // flash lines up with what is drawn.
                    if (map.IsProjTrans)
                    {
                        plg = plg.TransSRS(mapLayer.GetSrefInfo(), map.GetProjTrans()) as GeoPolygon;       // 动态投影转换
                    }
                    #endregion

                    // The running flash is ended before new focus data is pushed, so only the
                    // current row's polygon blinks; the same flash parameters are used by every
                    // flash call in this class.
                    mapControl.EndFlash();
                    mapControl.PushFocusData(plg, new RegInfo(), Guid.NewGuid());
                    mapControl.StartFlash(500, 5, 6);
                }
                else if (row[3] is int)                                 // 当前对象是要素类
                {
                    int clsID = (int)row[3];

                    if (mapLayer is VectorLayer)                    // 普通矢量层
                    {
                        mapControl.EndFlash();
                        // A class ID of 0 or less means the rule gave no class of its own, so the
                        // OID is flashed on the listed layer directly.
                        if (clsID <= 0)                             // 文件型图层
                        {
                            mapControl.StartFlash(mapLayer, Convert.ToInt64(row[1]), 500, 5, 6);
                        }
                        else                                        // 库型图层
                        {
                            IBasCls ibc = mapLayer.GetData();
                            if (ibc != null)
                            {
                                // If the row's class is not the listed layer's class, the feature
                                // lives in another class of the same database, so a visible layer
                                // showing it in the current map is searched for; when none is
                                // found nothing flashes.
                                if (ibc.ClsID == clsID)
                                {
                                    mapControl.StartFlash(mapLayer, Convert.ToInt64(row[1]), 500, 5, 6);
                                }
                                else
                                {
                                    MapLayer tLayer = GetLayerInCurrentMap(ibc.GDataBase.URL, clsID);
                                    if (tLayer != null)
                                    {
                                        mapControl.StartFlash(tLayer, Convert.ToInt64(row[1]), 500, 5, 6);
                                    }
                                }
                            }
                        }
                    }
                    else if (mapLayer is NetClsLayer)                // 网络要素类图层
                    {
                        // For a network layer the row's class ID picks the sub-layer; only the
                        // first sub-layer with that class flashes, and a class not present in the
                        // network flashes nothing.
                        NetClsLayer netLayer = mapLayer as NetClsLayer;
                        for (int ii = 0; ii < netLayer.Count; ii++)
                        {
                            MapLayer tLayer = netLayer[ii];
                            if (tLayer != null)
                            {
                                IBasCls ibc = tLayer.GetData();
                                if (ibc != null && ibc.ClsID == clsID)
                                {
                                    long oid = Convert.ToInt64(row[1]);

                                    mapControl.EndFlash();
                                    mapControl.StartFlash(tLayer, oid, 500, 5, 6);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 查询子层（查询指定要素类图层）
        /// </summary>
        /// <param name="dbURL">数据库URL</param>
        /// <param name="clsID">要素类ID</param>
        /// <returns></returns>
        private MapLayer GetLayerInCurrentMap(string dbURL, int clsID)
        {
            MapLayer tLayer = null;
            // Returns null without searching when there is no map control, no database URL or a
            // class ID of 0 or less, as such rows have no other layer to find.
            if (mapControl != null && !string.IsNullOrEmpty(dbURL) && clsID > 0)
            {
                Map map = mapControl.ActiveMap;
                if (map != null)
                {
                    // A trailing slash makes the prefix test match whole database paths only: with
                    // a URL ending in "db1" and no slash, a layer under "db10/" would also match,
                    // while "db1/" rules it out. The comparison ignores case.
                    if (!dbURL.EndsWith("/"))
                    {
                        dbURL = dbURL + "/";
                    }
                    // Layers are searched in map order and the first visible vector layer of the
                    // right class and database wins, including ones found inside group layers.
                    for (int ii = 0; ii < map.LayerCount; ii++)
                    {
                        MapLayer layer = map.get_Layer(ii);

                        // Hidden layers are skipped, so a class shown only by a hidden layer is
                        // treated as not found.
                        if (layer is VectorLayer &&
                           layer.State != LayerState.HIDE &&
                           layer.URL.StartsWith(dbURL, StringComparison.CurrentCultureIgnoreCase))      // 矢量要素层
                        {
                            IBasCls ibc = layer.GetData();
                            if (ibc == null || ibc.ClsID != clsID)                                      // 判断要素类
                            {
                                continue;
                            }

                            tLayer = layer;
                            break;
                        }
                        else if (layer is GroupLayer &&
                                !(layer is MapSetLayer) &&
                                !(layer is FileLayer6x) &&
                                !(layer is NetClsLayer))        // 组合图层
                        {
                            // Map sets, FileLayer6x layers and network layers are group layers
                            // too, but are not searched; only plain group layers are descended
                            // into.
                            tLayer = GetLayerInGroupLayer(dbURL, clsID, layer as GroupLayer);
                            if (tLayer != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return tLayer;
        }

        /// <summary>
        /// 查询指定组合图层中的子层（查询指定要素类图层）
        /// </summary>
        /// <param name="dbURL">数据库URL</param>
        /// <param name="clsID">要素类ID</param>
        /// <param name="gLayer">组合层</param>
        /// <returns></returns>
        private MapLayer GetLayerInGroupLayer(string dbURL, int clsID, GroupLayer gLayer)
        {
            MapLayer tLayer = null;
            // Applies the same rules as GetLayerInCurrentMap one level down; the slash is added
            // again here, which makes no change when called from there, as the URL already ends
            // with one.
            if (!string.IsNullOrEmpty(dbURL) && clsID > 0 && gLayer != null)
            {
                if (!dbURL.EndsWith("/"))
                {
                    dbURL = dbURL + "/";
                }
                for (int ii = 0; ii < gLayer.Count; ii++)
                {
                    MapLayer layer = gLayer[ii];
                    if (layer is VectorLayer &&
                        layer.State != LayerState.HIDE &&
                        layer.URL.StartsWith(dbURL, StringComparison.CurrentCultureIgnoreCase))  // 矢量要素层
                    {
                        IBasCls ibc = layer.GetData();
                        if (ibc == null || ibc.ClsID != clsID)                                  // 判断要素类
                        {
                            continue;
                        }

                        tLayer = layer;
                        break;
                    }
                    else if (layer is GroupLayer &&
                                !(layer is MapSetLayer) &&
                                !(layer is FileLayer6x) &&
                                !(layer is NetClsLayer))                                        // 组合图层
                    {
                        // Nested groups are searched depth first, and the search stops at the
                        // first sub-group that yields a layer.
                        tLayer = GetLayerInGroupLayer(dbURL, clsID, layer as GroupLayer);
                        if (tLayer != null)
                        {
                            break;
                        }
                    }
                }
            }

            return tLayer;
        }

        /// <summary>
        /// 双击结果时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Acts on the focused row, which a left click has already moved to the row under the
            // cursor.
            if (e.Button == MouseButtons.Left)
            {
                DataRow row = gridView1.GetFocusedDataRow();
                if (row != null)
                {
                    if (row[3] is GeoPolygon)                               // 当前对象是空间范围
                    {
                        GeoPolygon plg = row[3] as GeoPolygon;

                        mapControl.EndFlash();
                        // The centre comes from the polygon's bounding rectangle in the listed
                        // layer's coordinates, converted by LpToDp before any reprojection; a
                        // rectangle from 10 to 30 in X and 0 to 40 in Y gives the point (20, 20).
                        Rect rect = CoordinateTran.LpToDp(mapControl.Transformation, mapLayer, plg.CalRect());
                        if (rect != null)
                        {
                            mapControl.JumpTo(new Dot((rect.XMin + rect.XMax) / 2, (rect.YMin + rect.YMax) / 2));
                        }

                        #region 投影转换
                        Map map = mapControl.ActiveMap;
                        // As in FocusedRowChanged, the polygon is only reprojected for flashing,
                        // after the jump has been made.
                        if (map.IsProjTrans)
                        {
                            plg = plg.TransSRS(mapLayer.GetSrefInfo(), map.GetProjTrans()) as GeoPolygon;       // 动态投影转换
                        }
                        #endregion

                        mapControl.PushFocusData(plg, new RegInfo(), Guid.NewGuid());
                        mapControl.StartFlash(500, 5, 6);
                    }
                    else if (mapLayer is VectorLayer)               // 普通矢量层
                    {
                        // Feature rows of a plain vector layer are centred using the row's class
                        // (the listed layer's own class, or the visible layer of another class)
                        // and the row's OID.
                        long oid = Convert.ToInt64(row[1]);

                        mapControl.EndFlash();
                        MapLayer tLayer = mapLayer;
                        IBasCls ibc = mapLayer.GetData();
                        if (ibc != null && row[3] is int && (int)row[3] > 0 && ibc.ClsID != (int)row[3])
                        {
                            tLayer = GetLayerInCurrentMap(ibc.GDataBase.URL, (int)row[3]);
                            // When no visible layer of the row's class exists, both the layer and
                            // its data end up null, so the map neither moves nor flashes.
                            ibc = (tLayer != null) ? tLayer.GetData() : null;
                        }
                        // The feature's extent is read from its vector class by OID; classes that
                        // are not vector classes are flashed without moving the map.
                        if (ibc is IVectorCls)
                        {
                            Rect rect = (ibc as IVectorCls).GetRect(oid);
                            rect = CoordinateTran.LpToDp(mapControl.Transformation, tLayer, rect);
                            if (rect != null)
                            {
                                mapControl.JumpTo(new Dot((rect.XMin + rect.XMax) / 2, (rect.YMin + rect.YMax) / 2));
                            }
                        }
                        if (tLayer != null)
                        {
                            mapControl.StartFlash(tLayer, oid, 500, 5, 6);
                        }
                    }
                    else if (mapLayer is NetClsLayer && row[3] is int)      // 网络要素类图层
                    {
                        NetClsLayer netLayer = mapLayer as NetClsLayer;
                        // Only rows holding an int reach here, so polygon rows of a network layer
                        // do nothing on double-click.
                        int clsID = Convert.ToInt32(row[3]);

                        for (int ii = 0; ii < netLayer.Count; ii++)
                        {
                            MapLayer tlayer = netLayer[ii];
                            if (tlayer != null)
                            {
                                IBasCls ibc = tlayer.GetData();
                                // The matching sub-layer's own class gives the extent, and its
                                // layer is used for the coordinate conversion, not the network
                                // layer.
                                if (ibc is IVectorCls && ibc.ClsID == clsID)
                                {
                                    long oid = Convert.ToInt64(row[1]);
                                    mapControl.EndFlash();
                                    Rect rect = (ibc as IVectorCls).GetRect(oid);
                                    rect = CoordinateTran.LpToDp(mapControl.Transformation, tlayer, rect);
                                    if (rect != null)
                                    {
                                        mapControl.JumpTo(new Dot((rect.XMin + rect.XMax) / 2, (rect.YMin + rect.YMax) / 2));
                                    }
                                    mapControl.StartFlash(tlayer, oid, 500, 5, 6);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 在列表视窗中 单击鼠标右键时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu only opens on a right click over a valid hit whose row holds a class ID;
            // polygon rows and empty areas open no menu.
            if (e.Button == MouseButtons.Right)
            {
                GridHitInfo info = gridView1.CalcHitInfo(e.Location);

                if (info != null && info.IsValid)
                {
                    DataRow row = gridView1.GetDataRow(info.RowHandle);

                    if (row != null && row[3] is int)
                    {
                        int clsID = Convert.ToInt32(row[3]);
                        // The caption is reset to the plain delete text on every opening, so a
                        // caption set for a network edge or node does not carry over to a later
                        // row.
                        barButtonItem_Del.Caption = RalteTec.MapEditor.Plugin.Properties.Resources.String_Delete;

                        if (mapLayer is NetClsLayer)                // 网络要素类图层
                        {
                            NetClsLayer netLayer = mapLayer as NetClsLayer;

                            for (int ii = 0; ii < netLayer.Count; ii++)
                            {
                                MapLayer tlayer = netLayer[ii];
                                if (tlayer != null)
                                {
                                    IBasCls ibc = tlayer.GetData();
                                    if (ibc is IVectorCls && ibc.ClsID == clsID)
                                    {
                                        // Edge and node sub-layers get their own captions; any
                                        // other geometry type keeps the plain text. The geometry
                                        // type is also stored in both menu items' tags.
                                        GeomType geomType = tlayer.GeometryType;
                                        switch (geomType)
                                        {
                                            case GeomType.Edge:
                                                barButtonItem_Del.Caption = RalteTec.MapEditor.Plugin.Properties.Resources.String_DeleteEdge;
                                                break;
                                            case GeomType.Node:
                                                barButtonItem_Del.Caption = RalteTec.MapEditor.Plugin.Properties.Resources.String_DeleteNode;
                                                break;
                                            default: break;
                                        }
                                        barButtonItem_Del.Tag = geomType;
                                        barButtonItem_Clear.Tag = geomType;
                                        break;
                                    }
                                }
                            }
                        }

                        // The hit location is relative to the grid, so it is converted to screen
                        // coordinates for the popup.
                        Point pt = gridControl1.PointToScreen(e.Location);
                        popupMenu_ConRule.ShowPopup(pt);
                    }
                }
            }
        }

        /// <summary>
        /// 删除选择的要素
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_Del_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Deletes the feature of the focused row, not necessarily the row that was
            // right-clicked.
            DataRow row = gridView1.GetFocusedDataRow();
            if (row != null)
            {
                IVectorCls ivClsDel = null;

                if (mapLayer is VectorLayer)                        // 普通矢量层
                {
                    IBasCls ibcDel = mapLayer.GetData();
                    ivClsDel = ibcDel as IVectorCls;
                    // As in the double-click handler, a positive class ID other than the listed
                    // layer's is resolved to a visible layer in the current map; if none exists
                    // nothing is deleted.
                    if (ibcDel != null && row[3] is int && (int)row[3] > 0 && ibcDel.ClsID != (int)row[3])
                    {
                        MapLayer tLayer = GetLayerInCurrentMap(ibcDel.GDataBase.URL, (int)row[3]);
                        ivClsDel = (tLayer != null) ? tLayer.GetData() as IVectorCls : null;
                    }
                }
                else if (mapLayer is NetClsLayer)                   // 网络要素类图层
                {
                    // The network branch finds the first sub-layer whose data is a vector class
                    // with the row's class ID.
                    int clsID = Convert.ToInt32(row[3]);
                    NetClsLayer netLayer = mapLayer as NetClsLayer;

                    for (int ii = 0; ii < netLayer.Count; ii++)
                    {
                        MapLayer tlayer = netLayer[ii];
                        IVectorCls ibc = tlayer.GetData() as IVectorCls;
                        if (ibc != null && ibc.ClsID == clsID)
                        {
                            ivClsDel = ibc;
                            break;
                        }
                    }
                }

                // The row leaves the list only when the class reports a successful delete, so a
                // failed delete keeps the result visible.
                if (ivClsDel != null && ivClsDel.Delete(Convert.ToInt64(row[1])))
                {
                    dataTable.Rows.Remove(row);
                    mapControl.TryRefresh();
                }
            }
        }

        /// <summary>
        /// 清除所有相似的要素
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_Clear_ItemClick(object sender, ItemClickEventArgs e)
        {
            // For a plain vector layer the whole list is swept, not just rows of the focused rule.
            if (mapLayer is VectorLayer)                        // 普通矢量层
            {
                IVectorCls ivClsDel = mapLayer.GetData() as IVectorCls;
                if (ivClsDel != null)
                {
                    // Rows are visited from the end so removing one does not shift rows still to
                    // be visited: with five rows, removing row 4 and then row 3 leaves rows 0 to 2
                    // in place.
                    for (int ii = dataTable.Rows.Count - 1; ii >= 0; ii--)
                    {
                        DataRow row = dataTable.Rows[ii];

                        // Every feature row of the listed layer's class is deleted, whatever its
                        // rule; rows of other classes stay. Gap rows
                        // are skipped because their Object is a GeoPolygon. A row stays listed
                        // when Delete returns false.
                        if (row[3] is int && ((int)row[3] <= 0 || (int)row[3] == ivClsDel.ClsID) && ivClsDel.Delete(Convert.ToInt64(row[1])))
                        {
                            dataTable.Rows.Remove(row);
                        }
                    }
                    // The map is refreshed once after the sweep rather than per deleted feature.
                    mapControl.TryRefresh();
                }
            }
            else if (mapLayer is NetClsLayer)                   // 网络要素类图层
            {
                // For a network layer the focused row picks which class is cleared; without a
                // focused row nothing happens.
                DataRow row = gridView1.GetFocusedDataRow();
                if (row != null)
                {
                    int clsID = Convert.ToInt32(row[3]);
                    NetClsLayer netLayer = mapLayer as NetClsLayer;

                    for (int ii = 0; ii < netLayer.Count; ii++)
                    {
                        MapLayer tlayer = netLayer[ii];
                        IVectorCls ibc = tlayer.GetData() as IVectorCls;
                        if (ibc != null && ibc.ClsID == clsID)
                        {
                            // Every listed row of that class is deleted from the matching
                            // sub-layer's class, again from the end, and the map is refreshed
                            // once.
                            for (int jj = dataTable.Rows.Count - 1; jj >= 0; jj--)
                            {
                                DataRow rowA = dataTable.Rows[jj];

                                if (Convert.ToInt32(rowA[3]) == clsID && ibc.Delete(Convert.ToInt64(rowA[1])))
                                {
                                    dataTable.Rows.Remove(rowA);
                                }
                            }
                            mapControl.TryRefresh();
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region 控制联动

        /// <summary>
        /// 内容视图变化
        /// </summary>
        /// <param name="contentsView"></param>
        /// <param name="oldContentsView"></param>
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // Leaving the view the results belong to stops any flash, unless the control is
            // already disposed, and drops the control so the focus handler stops drawing on it.
            if (oldContentsView == mapView && mapControl != null)
            {
                if (!mapControl.IsDisposed)
                {
                    mapControl.EndFlash();
                }
                mapControl = null;
            }

            // Entering any other view clears the results; mapView is kept, so coming back finds an
            // empty list, and mapControl stays null until ListRuleErrors runs again.
            if (contentsView != mapView)
            {
                dataTable.Rows.Clear();
            }
        }

        /// <summary>
        /// 从组合图层中删除图层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Tree_Group_RemoveLayer(object sender, GroupLayerEventArgs e)
        {
            // Layers are compared by Handle; if the listed layer leaves a group, its OIDs can no
            // longer be shown, so the list is emptied.
            if (mapLayer != null && e.RemovedLayer.Handle == mapLayer.Handle)
            {
                dataTable.Rows.Clear();
            }
        }

        /// <summary>
        /// 从地图中删除图层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Tree_Map_RemoveLayer(object sender, GroupLayerEventArgs e)
        {
            // Same rule as for group removal, for a layer removed directly from the map.
            if (mapLayer != null && e.RemovedLayer.Handle == mapLayer.Handle)
            {
                dataTable.Rows.Clear();
            }
        }

        /// <summary>
        /// 地图图层属性树控件属性信息发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Tree_Layer_PropertyChanged(object sender, LayerEventArgs e)
        {
            // Only a change to the listed layer's State property clears the results; any property
            // change on any layer stops the running flash.
            if (mapLayer != null && e.Layer.Handle == mapLayer.Handle && e.PropertyName == "State")
            {
                dataTable.Rows.Clear();
            }
            if (mapControl != null)
            {
                mapControl.EndFlash();
            }
        }

        #endregion

        /// <summary>
        /// 获取规则描述
        /// </summary>
        /// <param name="db">数据库</param>
        /// <param name="ruleError">错误实体</param>
        /// <param name="clsIDofNet">网络要素类ID</param>
        /// <returns></returns>
        private string GetRuleDescription(DataBase db, RuleError ruleError, out int clsIDofNet)
        {
            // Returns an empty description and class ID 0 when there is no database or error, when
            // the rule is not found, and for rule types not handled below.
            string ruleDes = "";
            clsIDofNet = 0;

            if (db != null && ruleError != null)
            {
                int xClsID;
                // The rule lookup also yields the ID of the class the rule belongs to, which the
                // relationship case uses to read the relationship class info.
                IRule rule = db.RuleMng.Get(Convert.ToInt32(ruleError.ruleID), out xClsID);

                if (rule != null)
                {
                    switch (rule.Type)
                    {
                        case RuleType.AttributeRule:                        // 属性规则
                            #region 属性规则
                            AttRule attRule = rule as AttRule;
                            // Names the field and the domain whose value set it breaks, each
                            // wrapped in full-width quotes between resource strings; the domain is
                            // looked up by the rule's domain ID.
                            ruleDes = RalteTec.MapEditor.Plugin.Properties.Resources.String_Field + "“" + attRule.FldName +
                                    "”" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ValueNotInDomain + "“" +
                                    db.DomainMng.Get(attRule.DmnID).Name + "”" + RalteTec.MapEditor.Plugin.Properties.Resources.String_In;
                            #endregion
                            break;
                        case RuleType.TopologyRule:                         // 拓扑规则
                            #region 拓扑规则
                            // Topology rules are described by their name and keep class ID 0, so
                            // their rows point at the listed layer.
                            ruleDes = (rule as TopoRule).Name;
                            #endregion
                            break;
                        case RuleType.Element2ElementRule:                  // E->E
                            #region E->E
                            // Network rules use the rule's help text; for edge-to-edge rules the
                            // row is tied to the rule's from-class.
                            ruleDes = rule.HelpString;
                            clsIDofNet = (rule as E2ERule).FromClsID;
                            #endregion
                            break;
                        case RuleType.Element2NodeRule:                     // E->N
                            #region E->N
                            ruleDes = rule.HelpString;
                            // The error itself records which side broke an edge-to-node rule: the
                            // edge class is chosen for edge errors, otherwise the node class.
                            clsIDofNet = ruleError.clsIDType == RuleClsIDType.IDOFEDGECLS ?
                                        (rule as E2NRule).EdgeClsID : (rule as E2NRule).NodeClsID;
                            #endregion
                            break;
                        case RuleType.RelationshipRule:                     // 关系规则
                            #region 关系规则
                            // The relationship class info supplies the origin and destination
                            // class IDs; if it cannot be read the class ID stays 0.
                            RClsInfo rClsInfo = db.GetXclsInfo(XClsType.RCLASS, xClsID) as RClsInfo;
                            RelRule relRule = rule as RelRule;
                            // The description gives the minimum and maximum cardinality allowed on
                            // the side named by the error; other side values leave both the
                            // description and class ID unset.
                            switch (ruleError.clsIDType)
                            {
                                case RuleClsIDType.IDOFDESTCLS:
                                    clsIDofNet = (rClsInfo != null) ? rClsInfo.DestClsID : 0;
                                    ruleDes = RalteTec.MapEditor.Plugin.Properties.Resources.String_DestClsMappingNotIn + " " + relRule.DestMinCard + " " +
                                              RalteTec.MapEditor.Plugin.Properties.Resources.String_And + " " + relRule.DestMaxCard + " " + RalteTec.MapEditor.Plugin.Properties.Resources.String_Between;
                                    break;
                                case RuleClsIDType.IDOFORIGCLS:
                                    clsIDofNet = (rClsInfo != null) ? rClsInfo.OrigClsID : 0;
                                    ruleDes = RalteTec.MapEditor.Plugin.Properties.Resources.String_OrigClsMappingNotIn + " " + relRule.OrigMinCard + " " +
                                              RalteTec.MapEditor.Plugin.Properties.Resources.String_And + " " + relRule.OrigMaxCard + " " + RalteTec.MapEditor.Plugin.Properties.Resources.String_Between;
                                    break;
                                default: break;
                            }
                            #endregion
                            break;
                        default: break;
                    }
                }
            }

            // The description fills the RuleDes column, and the out class ID is what the row
            // handlers later use to pick the layer to act on.
            return ruleDes;
        }
    }
}
