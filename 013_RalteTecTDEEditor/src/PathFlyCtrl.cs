/*
 * Builds an editor for fly-through paths that sits beside a scene window. Nodes are added by
 * double-clicking the scene or from the grid's context menu, edited in the grid, given bulk
 * height, angle and speed settings, saved to or loaded from .pat files, and then flown.
 * nodeInfoLst holds the live nodes and is kept index-aligned with the DataTable rows behind the
 * grid, while nodeInfoLstOld keeps each node's unmodified height and angles so bulk overrides can
 * be undone. Edits travel from a control to a grid cell, then through gridView1_CellValueChanged
 * into the node, after which G3DPathOperate is cleared, fed the nodes and InsertValueInfo, and
 * redrawn. isInit mutes handlers during programmatic UI updates, and flag stops paired check boxes
 * from re-entering each other's handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.PlugUtility;
using RalteTec.G3DAnalysis.PathFly;
using Properties = RalteTec.TDEEditor.Plugin.Properties;


namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 飞行浏览
    /// </summary>
    public class PathFlyCtrl : DevExpress.XtraEditors.XtraUserControl
    {
        #region 内部成员变量

        // 应用程序接口
        private IApplication      app;
        // 场景窗口
        private SceneControl      ctrl;
        // 场景
        private RalteTec.Scene3D.Scene scene;

        // 路径飞行文件
        private G3DPathFlyFile pathFile;
        /// <summary>
        /// Live path nodes, one per grid row in the same order; every handler that edits the grid
        /// writes through to these objects, and they are what gets drawn, saved and flown.
        /// </summary>
        private List<PathFlyNodeInfo> nodeInfoLst;
        /// <summary>
        /// Parallel list holding each node as first created, before height or angle overrides, so
        /// unchecking an override can write the earlier values back into the grid by the same
        /// index.
        /// </summary>
        private List<PathFlyNodeInfo> nodeInfoLstOld;
        /// <summary>
        /// Interpolation settings shared by drawing, saving and flying; a negative StartScale or
        /// EndScale marks the first smoothing way for Hermite interpolation, and RefreshUIInfo
        /// reads that sign back.
        /// </summary>
        private InsertValueInfo insertValueInfo;

        // 飞行浏览
        private G3DPathFly pathFly;
        /// <summary>
        /// Model used only for third-person flights; replaced when the user picks another in the
        /// model dialog.
        /// </summary>
        private ModelInfo model;
        /// <summary>
        /// Speed mode for the whole flight; SpeedType_Unknown means per-node speeds from the grid
        /// apply, while Distance or Time make the Speed column read-only and show "--".
        /// </summary>
        private SpeedInfo speedInfo;
        /// <summary>
        /// Scene camera copied by ctrl.GetCamera in InitInfo; the same object is handed to the path
        /// operator and to every CreatePathFly call.
        /// </summary>
        private Camera camera;

        // 路径操作器
        private G3DPathOperate pathOper;

        // 路径列表数据集
        private DataTable dt;

        // 视角类型
        private FlyViewType flyViewType;

        /// <summary>
        /// Chosen from the scene mode each time a flight starts; the invalid value only holds until
        /// the first start.
        /// </summary>
        private FlyType flyType = FlyType.FlyType_Invalid;

        // ui控件当前操作状态
        private bool isInit;
        /// <summary>
        /// Re-entrancy guard for the speed and height check-box pairs: while a handler runs it is
        /// false, so the CheckedChanged raised by unchecking the partner box does nothing.
        /// </summary>
        private bool flag = true;

        #endregion


        #region 构造析构函数

        /// <summary>
        /// Everything past InitializeComponent depends on a non-null application; with a null one
        /// the DataTable, path operator and fly objects stay null and most handlers would fail.
        /// </summary>
        public PathFlyCtrl(IApplication hk)
        {
            InitializeComponent();

            this.app = hk;

            if (app != null)
            {
                // 初始化ui控件
                this.dt = new DataTable();
                // Column order is relied on by gridView1_CellValueChanged, which maps visible
                // index 0 to 6 onto X, Y, Z, rotate, pitch, slope and speed.
                this.dt.Columns.Add("Pos_X", typeof(float));
                this.dt.Columns.Add("Pos_Y", typeof(float));
                this.dt.Columns.Add("Pos_Z", typeof(float));
                this.dt.Columns.Add("RotateAngle", typeof(float));
                this.dt.Columns.Add("PitchAngle", typeof(float));
                this.dt.Columns.Add("SlopeAngle", typeof(float));
                // Speed is left untyped, so a cell can hold either a number or the "--" text shown
                // when a whole-flight speed mode is active.
                this.dt.Columns.Add("Speed");
                this.gridControl1.DataSource = dt;

                // 添加场景窗口鼠标双击事件
                if (app.ActiveContentsView != null &&
                    app.ActiveContentsView is ISceneContentsView)
                {
                    // The double-click hook and InitInfo only run when the active view is a scene
                    // view; otherwise pathOper and pathFly stay null and the null checks in the
                    // handlers skip drawing and flying.
                    this.ctrl = (app.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (ctrl != null)
                    {
                        ctrl.MouseDoubleClick += new MouseEventHandler(ctrl_MouseDoubleClick);
                        // 初始化相关信息
                        InitInfo();
                    }
                }

                // Refreshes the enabled state of the Add and Delete items each time the context
                // menu opens.
                popupMenu1.BeforePopup += new CancelEventHandler(popupMenu1_BeforePopup);
            }
        }

        /// <summary>
        /// Must be called by the owner before closing: Dispose only unhooks the scene event, while
        /// this method erases the drawn path, disposes the operator and ends and destroys any
        /// flight.
        /// </summary>
        public void OnDestroy()
        {
            if (pathOper != null)
            {
                pathOper.ClearDraw();
                pathOper.Dispose();
            }

            if (pathFly != null)
            {
                pathFly.End();
                pathFly.DistroyPathFly();
            }
        }

        #endregion


        #region PathFlyCtrl ——事件处理

        /// <summary>  窗体界面初始加载事件 </summary>
        private void PathFlyCtrl_Load(object sender, EventArgs e)
        {
            // Gives the navigation bar focus when the control loads.
            this.navBarControl1.Focus();
        }

        #endregion


        #region ——初始化和刷新界面函数

        // 初始化一些相关信息
        private void InitInfo()
        {
            if (ctrl != null)
            {
                // Only the first scene of the control is used, both for terrain checks and for the
                // fallback extent.
                scene = ctrl.GetScene(0);

                // 路径飞行文件管理对象
                pathFile = new G3DPathFlyFile();
                // Both lists start empty; they are replaced wholesale when a .pat file is loaded.
                nodeInfoLstOld = new List<PathFlyNodeInfo>();
                nodeInfoLst = new List<PathFlyNodeInfo>();

                // 路径插值参数
                insertValueInfo = new InsertValueInfo();
                // Same defaults as simpleButton_Clear_Click; the two places set identical
                // interpolation values and are meant to match.
                insertValueInfo.InsertValueType = InterpolationType.InterpType_Linear; // 插值类型
                insertValueInfo.IsPassControlPnt = true;   // 是否经过控制点
                insertValueInfo.StartScale = 0.2f;         // 插值起始速度   
                insertValueInfo.EndScale = 0.2f;           // 插值终止速度
                insertValueInfo.SmoothValue = PathSmoothType.PathSmoothType_LinearSlow;  // 插值平滑系数

                // 飞行设置
                pathFly = new G3DPathFly();
                // Fly state changes lock the editing UI while flying and unlock it afterwards.
                pathFly.FlyStateChange += new G3DPathFly.FlyStateChangeHandler(pathFly_FlyStateChange);

                // 飞行模型
                model = new ModelInfo();
                // The mesh file name is built from the resource string plus ".mesh", and the same
                // string is the name shown in buttonEdit_Model.
                model.ModelName = Properties.Resources.String_FlyingModel1 + ".mesh";
                model.ModelSize = 10.0f;
                model.ModelShowName = Properties.Resources.String_FlyingModel1;

                // 飞行速度
                speedInfo = new SpeedInfo();
                speedInfo.Type = SpeedType.SpeedType_Unknown;

                // 场景相机
                camera = new Camera();
                // Fills the camera from the scene by reference before the path operator is built
                // on it.
                ctrl.GetCamera(ref camera);

                // 路径操作器
                pathOper = new G3DPathOperate(camera);

                // 刷新界面
                RefreshUIInfo();
            }
        }

        // 通过缓冲信息刷新ui界面上的内容
        private void RefreshUIInfo()
        {
            // 标志界面当前正在初始化
            this.isInit = true;

            // Rebuilds the grid from nodeInfoLst with isInit raised, so the controls changed below
            // do not write back into the settings they are displaying.
            this.dt.Rows.Clear();

            for (int i = 0; i < nodeInfoLst.Count; i++)
            {
                PathFlyNodeInfo nodeInfo = nodeInfoLst[i];
                DataRow nData = this.dt.NewRow();
                nData.ItemArray = new object[] { nodeInfo.Pos.X, nodeInfo.Pos.Y, nodeInfo.Pos.Z,
                                                 nodeInfo.RotateAngle, nodeInfo.PitchAngle,
                                                 nodeInfo.SlopeAngle, nodeInfo.Speed};
                this.dt.Rows.Add(nData);
            }

            // 飞行速度相关界面
            if (speedInfo.Type == RalteTec.G3DAnalysis.PathFly.SpeedType.SpeedType_Distance)
            {
                // Checking a speed box here runs checkEdit_SpeedInfo_CheckedChanged, which also
                // unchecks the other box and switches the Speed column to "--".
                this.checkEdit_Speed.Checked = true;
                this.spinEdit_Speed.EditValue = speedInfo.SpeedValue;
            }
            else if (speedInfo.Type == RalteTec.G3DAnalysis.PathFly.SpeedType.SpeedType_Time)
            {
                this.checkEdit_Time.Checked = true;
                this.spinEdit_Time.EditValue = speedInfo.TimeValue;
            }
            else
            {
                // Unknown speed mode: both boxes unchecked and the Speed column made an editable
                // spin column again.
                this.checkEdit_Speed.Checked = false;
                this.checkEdit_Time.Checked = false;
                this.gridColumn_Speed.ColumnEdit = repositoryItemSpinEdit_Speed;
                this.gridColumn_Speed.OptionsColumn.ReadOnly = false;
            }

            // 高度相关界面
            this.checkEdit_UseTerrain.Checked = false;
            // Height and angle overrides are always reset to unchecked; because isInit is true,
            // the uncheck handlers do not restore heights or angles from nodeInfoLstOld.
            this.checkEdit_FixedVlaue.Checked = false;

            // 角度相关界面
            this.checkEdit_RotateAngle.Checked = false;
            this.checkEdit_PitchAngle.Checked = false;
            this.checkEdit_SlopeAngle.Checked = false;

            // 高级相关界面
            if (insertValueInfo.InsertValueType == InterpolationType.InterpType_Linear)
            {
                // Index 0 is linear and index 1 is Hermite; any other interpolation type leaves
                // the combo box unchanged.
                this.comboBoxEdit_InterType.SelectedIndex = 0;
            }
            else if (insertValueInfo.InsertValueType == InterpolationType.InterpType_Hermite)
            {
                this.comboBoxEdit_InterType.SelectedIndex = 1;
            }

            //插值起始速度与终止速度的值
            if (insertValueInfo.StartScale >= 0 && insertValueInfo.EndScale >= 0)
            {
                // Signs decide the smoothing way: both scales zero or positive gives index 1, and
                // a negative one gives index 0; for example StartScale 0.2 and EndScale 0.2 select
                // index 1.
                this.comboBoxEdit_SmoothWay.SelectedIndex = 1;
            }
            else
            {
                this.comboBoxEdit_SmoothWay.SelectedIndex = 0;
            }


            // Inverse of the mapping in comboBoxEdit_SmoothEffect_SelectedIndexChanged, index =
            // (value - 1) / 2 - 1; an enum value of 5 gives (5 - 1) / 2 - 1 = 1, and 9 gives 3.
            this.comboBoxEdit_SmoothEffect.SelectedIndex = (Convert.ToInt32(insertValueInfo.SmoothValue) - 1) / 2 - 1;

            //插值过渡范围
            this.spinEdit_StartScale.EditValue = Math.Abs(insertValueInfo.StartScale);
            // The spin boxes always show magnitudes; the sign lives only in insertValueInfo and is
            // shown through the smoothing-way combo box.
            this.spinEdit_EndScale.EditValue = Math.Abs(insertValueInfo.EndScale);

            //是否经过控制点，当为线性经过控制点
            this.checkEdit_IsPassControlPnt.Checked = insertValueInfo.IsPassControlPnt;


            // 标志界面当前没有初始化
            this.isInit = false;
        }

        /// <summary>
        /// Returns the extent used to place new nodes: the first editable terrain layer, else the
        /// first visible terrain layer, else the extent of the whole scene.
        /// </summary>
        private Rect3D GetRange()
        {
            Rect3D range = new Rect3D(0, 0, 0, 0, 0, 0);

            // StartFly至少存在一个编辑的地形，先获取编辑的地形，否则获取所有的地形，否则获取Scene的外包
            TerrainLayer layer = null;
            // 寻找编辑的地形
            List<G3DLayer> layerLst = CommMethod.GetEditLayers(ctrl, EditLayerType.EditLayerType_Terrain, SelectLayerControl.Editable);
            // Only the first matching layer is used when several qualify.
            if (layerLst != null && layerLst.Count > 0)
            {
                layer = layerLst[0] as TerrainLayer;
            }
            else
            {
                // 寻找所有的地形
                List<G3DLayer> layerLst2 = CommMethod.GetEditLayers(ctrl, EditLayerType.EditLayerType_Terrain, SelectLayerControl.Visible);
                if (layerLst2 != null && layerLst2.Count > 0)
                {
                    layer = layerLst2[0] as TerrainLayer;
                }
            }

            if (layer != null)
            {
                // When no terrain layer exists the all-zero rectangle is passed to scene.GetExtent
                // to be filled.
                range = layer.GetExtent();
            }
            else
            {
                // 场景外包盒子
                scene.GetExtent(ref range);
            }

            return range;
        }

        /// <summary>
        /// Same editable-then-visible terrain lookup as GetRange, returning the layer itself or
        /// null when the scene has no terrain layer.
        /// </summary>
        private TerrainLayer GetTerrainLayer()
        {
            TerrainLayer terrainlayer = null;

            // StartFly至少存在一个编辑的地形，先获取编辑的地形，否则获取所有的地形，否则获取Scene的外包
            // 寻找编辑的地形
            List<G3DLayer> layerLst = CommMethod.GetEditLayers(ctrl, EditLayerType.EditLayerType_Terrain, SelectLayerControl.Editable);
            if (layerLst != null && layerLst.Count > 0)
            {
                terrainlayer = layerLst[0] as TerrainLayer;
            }
            else
            {
                // 寻找所有的地形
                List<G3DLayer> layerLst2 = CommMethod.GetEditLayers(ctrl, EditLayerType.EditLayerType_Terrain, SelectLayerControl.Visible);
                if (layerLst2 != null && layerLst2.Count > 0)
                {
                    terrainlayer = layerLst2[0] as TerrainLayer;
                }
            }

            return terrainlayer;
        }

        #endregion


        #region 飞行操作事件处理

        private void pathFly_FlyStateChange(object sender, FlyStateChangeEventArgs e)
        {
            // While flying, the grid turns read-only, the settings tabs and the view panel are
            // disabled, and the button switches to its stop caption; other handlers read that
            // caption to know whether a flight is running.
            if (e.State == FlyStateType.FlyState_Fly)
            {
                this.gridView1.OptionsBehavior.ReadOnly = true;
                this.xtraTabControl1.Enabled = false;
                this.navBarGroupControlContainer2.Enabled = false;                             
                this.simpleButton_StartEndFly.Text = Properties.Resources.String_StopFlying;
            }
            else if (e.State == FlyStateType.FlyState_EndFly)
            {
                // On the end of a flight everything locked above is re-enabled and the start
                // caption is restored.
                this.gridView1.OptionsBehavior.ReadOnly = false;
                this.xtraTabControl1.Enabled = true;
                this.navBarGroupControlContainer2.Enabled = true;
                this.simpleButton_StartEndFly.Text = Properties.Resources.String_StartFlying;
            }
        }

        #endregion


        #region 菜单按钮事件处理

        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            if (pathFly != null)
            {
                // Adding or deleting nodes in mid-flight is blocked by disabling both menu items
                // before the popup shows.
                bool enabled = !pathFly.IsFlying();
                this.barBtnItem_Add.Enabled = enabled;
                this.barBtnItem_Del.Enabled = enabled;
            }
        }

        private void ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // 处于StartFly状态，在路径列表界面，显示路径线状态
            if (e.Button == MouseButtons.Left
                && pathFly != null
                && this.simpleButton_StartEndFly.Text == Properties.Resources.String_StartFlying
                && this.checkEdit_ShowPath.Checked == true)
            {
                Dot3D pnt = ctrl.WpToLp(e.X, e.Y);
                // 拾取到的点为空，不做处理，直接返回
                if (pnt == null || (pnt.X == 0 && pnt.Y == 0 && pnt.Z == 0))
                {
                    return;
                }

                // 获取范围
                Rect3D range = GetRange();
                // New nodes start at the top of the terrain or scene extent, so a double-clicked
                // node sits at the range's maximum height before any override.
                pnt.Z = range.ZMax;

                PathFlyNodeInfo oldNodeInfo = new PathFlyNodeInfo();
                // The restore copy is cloned before the height and angle overrides below, so it
                // keeps the ZMax height and zero angles that unchecking an override writes back.
                oldNodeInfo.Pos = pnt.Clone();
                oldNodeInfo.RotateAngle = 0.0f;
                oldNodeInfo.PitchAngle = 0.0f;
                oldNodeInfo.SlopeAngle = 0.0f;
                // New nodes get a default speed of 5 and zero angles, the same defaults the Add
                // menu item uses.
                oldNodeInfo.Speed = 5.0f;
                this.nodeInfoLstOld.Add(oldNodeInfo);

                PathFlyNodeInfo nodeInfo = new PathFlyNodeInfo();
                nodeInfo.Pos = pnt;
                nodeInfo.RotateAngle = 0.0f;
                nodeInfo.PitchAngle = 0.0f;
                nodeInfo.SlopeAngle = 0.0f;
                nodeInfo.Speed = 5.0f;

                // 高度信息
                if (this.checkEdit_UseTerrain.Checked == true)
                {
                    // With both height boxes they are mutually exclusive, so at most one of these
                    // two overrides applies; the spin text is parsed as a float.
                    pnt.Z = Convert.ToSingle(spinEdit_TerrainAddVal.Text);
                }
                if (this.checkEdit_FixedVlaue.Checked == true)
                {
                    pnt.Z = Convert.ToSingle(spinEdit_FixedVal.Text);
                }
                // 角度信息
                if (this.checkEdit_RotateAngle.Checked == true)
                {
                    // Each checked angle override replaces the zero default on the live node only,
                    // never on the restore copy.
                    nodeInfo.RotateAngle = Convert.ToSingle(spinEdit_RotateAngle.Value);
                }
                if (this.checkEdit_PitchAngle.Checked == true)
                {
                    nodeInfo.PitchAngle = Convert.ToSingle(spinEdit_PitchAngle.Value);
                }
                if (this.checkEdit_SlopeAngle.Checked == true)
                {
                    nodeInfo.SlopeAngle = Convert.ToSingle(spinEdit_SlopeAngle.Value);
                }              
                nodeInfo.Pos = pnt;
                this.nodeInfoLst.Add(nodeInfo);

                // nodeInfoLst同步信息到ui界面控件上
                DataRow nData = this.dt.NewRow();
                object[] data = null;
                // While a whole-flight speed mode is active the new row shows "--" instead of the
                // node's speed, matching the other rows.
                if (speedInfo.Type != SpeedType.SpeedType_Unknown)
                {
                    data = new object[] { nodeInfo.Pos.X, nodeInfo.Pos.Y, nodeInfo.Pos.Z,
                                                 nodeInfo.RotateAngle, nodeInfo.PitchAngle,
                                                 nodeInfo.SlopeAngle, "--"};
                }
                else
                {
                    data = new object[] { nodeInfo.Pos.X, nodeInfo.Pos.Y, nodeInfo.Pos.Z,
                                                 nodeInfo.RotateAngle, nodeInfo.PitchAngle,
                                                 nodeInfo.SlopeAngle, nodeInfo.Speed};
                }

                nData.ItemArray = data; 
                this.dt.Rows.Add(nData);

                // Each path change follows the same sequence: erase the old drawing, pass the
                // nodes with the terrain flag, pass the interpolation settings, then draw.
                if (pathOper != null)
                {
                    pathOper.ClearDraw();
                    pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                    pathOper.SetInsertInfo(insertValueInfo);
                    pathOper.DrawPathInfo();
                }
            }
        }

        /// <summary>
        /// Adds a node at the minimum X and Y and maximum Z of the range, with zero angles and
        /// speed 5, to the grid, nodeInfoLst and nodeInfoLstOld so all three stay aligned.
        /// </summary>
        private void barBtnItem_Add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 获取范围
            Rect3D range = GetRange();

            // nodeInfoLst同步信息到ui界面控件上
            DataRow nData = this.dt.NewRow();
            // Unlike the double-click path, no height, angle or speed-mode override is applied to
            // a node added here.
            nData.ItemArray = new object[] { range.XMin, range.YMin, range.ZMax, 0, 0, 0, 5 };
            this.dt.Rows.Add(nData);

            // 添加路径信息
            PathFlyNodeInfo oldNodeInfo = new PathFlyNodeInfo();
            oldNodeInfo.Pos = new Dot3D(range.XMin, range.YMin, range.ZMax);
            oldNodeInfo.RotateAngle = 0.0f;
            oldNodeInfo.PitchAngle = 0.0f;
            oldNodeInfo.SlopeAngle = 0.0f;
            oldNodeInfo.Speed = 5.0f;
            this.nodeInfoLstOld.Add(oldNodeInfo);

            PathFlyNodeInfo nodeInfo = new PathFlyNodeInfo();
            nodeInfo.Pos = new Dot3D(range.XMin, range.YMin, range.ZMax);
            nodeInfo.RotateAngle = 0.0f;
            nodeInfo.PitchAngle = 0.0f;
            nodeInfo.SlopeAngle = 0.0f;
            nodeInfo.Speed = 5.0f;
            this.nodeInfoLst.Add(nodeInfo);

            if (pathOper != null)
            {
                pathOper.ClearDraw();
                pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                pathOper.SetInsertInfo(insertValueInfo);
                pathOper.DrawPathInfo();
            }
        }

        private void barBtnItem_Del_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Multi-select is enabled on the grid, so several rows can be removed at once; handles
            // outside the node list are skipped.
            int[] rows = this.gridView1.GetSelectedRows();
            if (rows.Length > 0)
            {
                List<PathFlyNodeInfo> nodeInfos = new List<PathFlyNodeInfo>();
                List<PathFlyNodeInfo> oldNodeInfos = new List<PathFlyNodeInfo>();

                for (int i = 0; i < rows.Length; i++)
                {
                    int index = rows[i];
                    if (index >= 0 && index < nodeInfoLst.Count)
                    {
                        // Nodes are collected first and removed by reference afterwards, because
                        // removing by index inside the loop would shift the later indexes.
                        nodeInfos.Add(nodeInfoLst[index]);
                        oldNodeInfos.Add(nodeInfoLstOld[index]);
                    }
                }

                foreach (var lst in nodeInfos)
                {
                    // The matching restore nodes are taken from nodeInfoLstOld at the same
                    // indexes and removed below.
                    nodeInfoLst.Remove(lst);
                }
                foreach (var old in oldNodeInfos)
                {
                    nodeInfoLstOld.Remove(old);
                }

                // The grid rows go last, after both node lists, so the DataTable stays in the same
                // order as the lists.
                this.gridView1.DeleteSelectedRows();

                if (pathOper != null)
                {
                    pathOper.ClearDraw();
                    pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                    pathOper.SetInsertInfo(insertValueInfo);
                    pathOper.DrawPathInfo();
                }
            }
        }

        #endregion


        #region 辅助功能按钮事件处理

        /// <summary>
        /// Writes the current nodes and interpolation settings to the chosen .pat file; the speed
        /// mode is not passed, and loading a file resets it to Unknown.
        /// </summary>
        private void simpleButton_Save_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfDlg = new SaveFileDialog();
            sfDlg.Title = Properties.Resources.String_SavePath;
            sfDlg.Filter = Properties.Resources.String_PathFiles + "(*.pat)|*.pat";
            if (sfDlg.ShowDialog() == DialogResult.OK)
            {
                string sFileName = sfDlg.FileName;
                pathFile.SetPathInfoList(this.nodeInfoLst, this.insertValueInfo);
                pathFile.SetInfoToFile(sFileName);
            }
            sfDlg.Dispose();
        }

        private void simpleButton_Clear_Click(object sender, EventArgs e)
        {
            // Empties the grid and both node lists, puts interpolation and speed back to the
            // InitInfo defaults, stops any flight and erases the drawn path.
            this.dt.Rows.Clear();
            this.nodeInfoLst.Clear();
            this.nodeInfoLstOld.Clear();

            // 初始化路径插值参数
            insertValueInfo = new InsertValueInfo();
            insertValueInfo.InsertValueType = InterpolationType.InterpType_Linear; // 插值类型
            insertValueInfo.IsPassControlPnt = true;   // 是否经过控制点
            insertValueInfo.StartScale = 0.2f;         // 插值起始速度   
            insertValueInfo.EndScale = 0.2f;           // 插值终止速度
            insertValueInfo.SmoothValue = PathSmoothType.PathSmoothType_LinearSlow;  // 插值平滑系数

            // 初始化飞行速度
            speedInfo = new SpeedInfo();
            speedInfo.Type = SpeedType.SpeedType_Unknown;

            if (pathFly != null)
            {
                pathFly.End();
            }

            if (pathOper != null)
            {
                pathOper.ClearDraw();
            }

            //刷新界面
            RefreshUIInfo();
        }

        private void simpleButton_Load_Click(object sender, EventArgs e)
        {
            if (pathFly != null)
            {
                // Any running flight is stopped before a new path replaces the node lists it was
                // built from.
                pathFly.End();
            }

            OpenFileDialog sfDlg = new OpenFileDialog();
            sfDlg.Filter = Properties.Resources.String_PathFiles + "(*.pat)|*.pat";
            if (sfDlg.ShowDialog() == DialogResult.OK)
            {
                string sFileName = sfDlg.FileName;
                // Nothing changes if the file cannot be opened: the lists, settings and drawing
                // keep their previous state.
                if (pathFile.OpenPathFile(sFileName))
                {
                    // Both lists come from the file, so the restore values for height and angle
                    // overrides become the heights and angles stored in the file.
                    this.nodeInfoLstOld = pathFile.GetPathInfoList();
                    this.nodeInfoLst = pathFile.GetPathInfoList();
                    this.insertValueInfo = pathFile.GetInsertInfo();

                    // 初始化飞行速度
                    speedInfo = new SpeedInfo();
                    speedInfo.Type = SpeedType.SpeedType_Unknown;

                    //刷新界面
                    RefreshUIInfo();

                    if (pathOper != null)
                    {
                        pathOper.ClearDraw();
                        pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                        pathOper.SetInsertInfo(insertValueInfo);
                        pathOper.DrawPathInfo();
                    }
                }
            }
            sfDlg.Dispose();
        }

        #endregion


        #region 路径列表——事件处理

        /// <summary>显示路径lin操作 </summary>
        private void checkEdit_ShowPath_CheckedChanged(object sender, EventArgs e)
        {
            // Checking redraws the full path from the current nodes; unchecking only erases it,
            // and double-click node adding also stops until it is checked again.
            if (checkEdit_ShowPath.Checked == true)
            {
                if (pathOper != null)
                {
                    pathOper.ClearDraw();
                    pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                    pathOper.SetInsertInfo(insertValueInfo);
                    pathOper.DrawPathInfo();
                }
            }
            else
            {
                if (pathOper != null)
                {
                    pathOper.ClearDraw();
                }
            }
        }

        /// <summary>右键菜单 </summary>
        private void gridView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking a row focuses it and shows Delete; right-clicking empty grid
                // space hides Delete so only Add is offered.
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView1.CalcHitInfo(e.Location);
                if (hitInfo != null)
                {
                    if (hitInfo.InRow)
                    {
                        this.gridView1.FocusedRowHandle = hitInfo.RowHandle;
                        this.barBtnItem_Del.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    }
                    else
                    {
                        this.barBtnItem_Del.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                }

                popupMenu1.ShowPopup(gridControl1.PointToScreen(e.Location));
            }
        }

        //表格单元格数据发生改变事件
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Skipped during programmatic refreshes, including the loops that write "--" into the
            // Speed column, which could not be converted to a number.
            if (!this.isInit)
            {
                PathFlyNodeInfo nodeInfo = nodeInfoLst[e.RowHandle];
                if (nodeInfo != null)
                {
                    // Visible index is used as the field index; column moving and show/hide are
                    // turned off in the designer, so the visible order matches the DataTable
                    // order.
                    int columnIndex = e.Column.VisibleIndex;
                    double value = 0;
                    // 空值时将单元格置为0
                    if (e.Value == null || e.Value.ToString() == "")
                    {
                        DataRow rowTemp = (gridView1.GetDataRow(e.RowHandle));
                        rowTemp[columnIndex] = value;
                    }
                    else
                    {
                        // Values are rounded to four decimals, so 12.345678 is stored as 12.3457.
                        value = Math.Round(Convert.ToDouble(e.Value), 4);
                    }

                    switch(columnIndex)
                    {
                        case 0:
                            nodeInfo.Pos.X = value;
                            break;

                        case 1:
                            nodeInfo.Pos.Y = value;
                            break;

                        case 2:
                            nodeInfo.Pos.Z = value;
                            break;

                        case 3:
                            // Angles and speed are stored as float, while position components keep
                            // the double value.
                            nodeInfo.RotateAngle = (float)value;
                            break;

                        case 4:
                            nodeInfo.PitchAngle = (float)value;
                            break;

                        case 5:
                            nodeInfo.SlopeAngle = (float)value;
                            break;

                        case 6:
                        nodeInfo.Speed = (float)value;
                        break;

                        default:
                        break;
                    }

                    // Only position changes redraw the path; angle and speed edits update the node
                    // without touching the drawing.
                    if (columnIndex >= 0 && columnIndex < 3)
                    {
                        if (checkEdit_ShowPath.Checked == true && pathOper != null)
                        {
                            pathOper.ClearDraw();
                            pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                            pathOper.SetInsertInfo(insertValueInfo);
                            pathOper.DrawPathInfo();
                        }
                    }
                }
            }
        }

        // grid表格自定义行号显示
        private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    // Row numbers in the indicator start at 1; the header cell with a negative
                    // handle is left alone.
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
        }
        #endregion


        #region 飞行速度相关——事件处理

        private void checkEdit_SpeedInfo_CheckedChanged(object sender, EventArgs e)
        {
            // 如果两个按钮则不作处理
            if (this.flag == true)
            {
                // Clearing flag first means unchecking the partner box below raises this handler
                // again but returns at once, so only the box the user clicked decides the mode.
                this.flag = false;
                // 操作状态
                DevExpress.XtraEditors.CheckEdit check = sender as DevExpress.XtraEditors.CheckEdit;
                if (check.Checked == true)
                {
                    // Checking one box unchecks the other and sets Distance or Time mode for the
                    // whole flight.
                    if (check == checkEdit_Speed)
                    {
                        this.checkEdit_Time.Checked = false;
                        this.speedInfo.Type = RalteTec.G3DAnalysis.PathFly.SpeedType.SpeedType_Distance;
                    }
                    else if (check == checkEdit_Time)
                    {
                        this.checkEdit_Speed.Checked = false;
                        this.speedInfo.Type = RalteTec.G3DAnalysis.PathFly.SpeedType.SpeedType_Time;
                    }

                    // The spin editor is removed and the column made read-only because the cells
                    // now show "--" rather than numbers.
                    this.gridColumn_Speed.ColumnEdit = null;
                    this.gridColumn_Speed.OptionsColumn.ReadOnly = true;

                    // isInit is raised so the "--" writes are not parsed into node speeds by
                    // gridView1_CellValueChanged; the node speeds themselves are kept.
                    this.isInit = true;
                    // 衔接上相关界面 
                    for (int i = 0; i < nodeInfoLst.Count; i++)
                    {
                        this.gridView1.SetRowCellValue(i, this.gridColumn_Speed,"--");
                    }
                    this.isInit = false;
                }
                else
                {
                    // A manual uncheck returns to per-node speeds and writes each node's stored
                    // speed back into its row; an uncheck during RefreshUIInfo is ignored here.
                    if (this.isInit == false)
                    {
                        this.speedInfo.Type = RalteTec.G3DAnalysis.PathFly.SpeedType.SpeedType_Unknown;

                        this.gridColumn_Speed.ColumnEdit = repositoryItemSpinEdit_Speed;
                        this.gridColumn_Speed.OptionsColumn.ReadOnly = false;

                        this.isInit = true;
                        // 衔接上相关界面 
                        for (int i = 0; i < nodeInfoLst.Count; i++)
                        {
                            this.gridView1.SetRowCellValue(i, this.gridColumn_Speed, this.nodeInfoLst[i].Speed);
                        }
                        this.isInit = false;
                    }
                }

                // Each spin box accepts input only while its own check box is checked.
                this.spinEdit_Speed.Properties.ReadOnly = !this.checkEdit_Speed.Checked;
                this.spinEdit_Time.Properties.ReadOnly = !this.checkEdit_Time.Checked;
                this.flag = true;
            }
        }

        /// <summary>
        /// Copies the speed or time spin value into speedInfo; the value is stored whichever mode
        /// is active, and only the mode decides which one is used.
        /// </summary>
        private void spinEdit_SpeedInfo_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isInit == false)
            {
                DevExpress.XtraEditors.SpinEdit spin = sender as DevExpress.XtraEditors.SpinEdit;
                if (spin == this.spinEdit_Speed)
                {
                    this.speedInfo.SpeedValue = Convert.ToSingle(this.spinEdit_Speed.EditValue);
                }
                else if (spin == this.spinEdit_Time)
                {
                    this.speedInfo.TimeValue = Convert.ToSingle(this.spinEdit_Time.EditValue);
                }
            }
        }

        #endregion


        #region 飞行浏览——事件处理

        // 飞行视角
        private void checkEdit_ThirdPersonModel_CheckedChanged(object sender, EventArgs e)
        {
            // Third-person view enables model selection; first-person leaves the model unused when
            // a flight starts.
            this.flyViewType = this.checkEdit_ThirdPersonModel.Checked ? FlyViewType.FlyViewType_ThirdPerson : FlyViewType.FlyViewType_FirstPerson;
            this.buttonEdit_Model.Enabled = this.checkEdit_ThirdPersonModel.Checked;
        }

        // 飞行模型
        private void buttonEdit_Model_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // 当模型发生改变时销毁PathFly
            ModelSelForm dlg = new ModelSelForm();
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.model = dlg.PathFlyModelInfo;
                    // The box shows the model's display name, not its mesh file name.
                    this.buttonEdit_Model.Text = this.model.ModelShowName;

                    if (this.pathFly != null)
                    {
                        this.pathFly.End();
                        this.pathFly.DistroyPathFly();
                    }
                }
            }
            dlg.Dispose();
        }

        #endregion


        #region 路径点高度设置——事件处理

        // 点高度相关 
        private void checkEdit_HeightSet_CheckedChanged(object sender, EventArgs e)
        {
            // Same flag guard as the speed boxes: checking terrain unchecks fixed height and the
            // reverse, with the partner's handler returning early.
            if (this.flag == true)
            {
                this.flag = false;
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked == true)
                {

                    if (sender == checkEdit_UseTerrain)
                    {
                        this.checkEdit_FixedVlaue.Checked = false;
                        // The value handler is called directly so every row's height takes the
                        // current spin value as soon as the box is checked; the null event
                        // argument is not read there.
                        this.spinEdit_HeightSet_EditValueChanged(spinEdit_TerrainAddVal, null);
                    }
                    else if (sender == checkEdit_FixedVlaue)
                    {
                        this.checkEdit_UseTerrain.Checked = false;
                        this.spinEdit_HeightSet_EditValueChanged(spinEdit_FixedVal, null);
                    }
                }
                else
                {
                    // Unchecking restores each row's height from the restore list by index, and
                    // the grid write flows back into nodeInfoLst through the cell-changed handler.
                    if (this.isInit == false)
                    {
                        //路径列表界面显示新值
                        for (int i = 0; i < nodeInfoLst.Count; i++)
                        {
                            this.gridView1.SetRowCellValue(i, this.gridColumn_Height, this.nodeInfoLstOld[i].Pos.Z);
                        }
                    }
                }

                // Each height spin box is editable only while its own check box is checked.
                this.spinEdit_TerrainAddVal.Properties.ReadOnly = !this.checkEdit_UseTerrain.Checked;
                this.spinEdit_FixedVal.Properties.ReadOnly = !this.checkEdit_FixedVlaue.Checked;
                this.flag = true;
            }
        }

        // 高度值相关
        private void spinEdit_HeightSet_EditValueChanged(object sender, EventArgs e)
        {
            // Writes one height value into the Pos_Z cell of every row; the terrain and fixed
            // branches do the same write, differing only in which spin box supplies the value.
            if (this.isInit == false)
            {
                DevExpress.XtraEditors.SpinEdit spin = sender as DevExpress.XtraEditors.SpinEdit;
                if (spin != null)
                {
                    float value = Convert.ToSingle(spin.EditValue);
                    if (spin == this.spinEdit_TerrainAddVal)
                    {
                        for (int i = 0; i < nodeInfoLst.Count; i++)
                        {
                            // SetRowCellValue goes through gridView1_CellValueChanged, which
                            // updates each node's Z and redraws the path when it is shown.
                            this.gridView1.SetRowCellValue(i, this.gridColumn_Height, value);
                        }
                    }
                    else if (spin == this.spinEdit_FixedVal)
                    {
                        // 固定值
                        for (int i = 0; i < nodeInfoLst.Count; i++)
                        {
                            this.gridView1.SetRowCellValue(i, this.gridColumn_Height, value);
                        }
                    }
                }
            }
        }

        // 设置贴地相关
        private void checkEdit_UseTerrain_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Checking terrain following is cancelled when the scene has no visible terrain layer,
            // so the box cannot be turned on in that case.
            if ((bool)e.NewValue == true && this.scene != null)
            {
                List<G3DLayer> layerLst = this.scene.GetEditLayer(RalteTec.GeoMap.EditLayerType.EditLayerType_Terrain, RalteTec.GeoMap.SelectLayerControl.Visible);
                if (layerLst.Count == 0)
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion


        #region 路径点角度设置——事件处理

        // 点角度相关 
        private void checkEdit_Angle_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike height, the three angle overrides are independent, so there is no flag guard
            // and any number can be active at once.
            if ((sender as DevExpress.XtraEditors.CheckEdit).Checked == true)
            {
                if (sender == this.checkEdit_RotateAngle)
                {
                    this.spinEdit_Angle_EditValueChanged(this.spinEdit_RotateAngle, null);
                }
                else if (sender == this.checkEdit_PitchAngle)
                {
                    this.spinEdit_Angle_EditValueChanged(this.spinEdit_PitchAngle, null);
                }
                else if (sender == this.checkEdit_SlopeAngle)
                {
                    this.spinEdit_Angle_EditValueChanged(this.spinEdit_SlopeAngle, null);
                }
            }
            else
            {
                // Unchecking writes the node's original angle from nodeInfoLstOld back into every
                // row of that column, unless the UI is being refreshed.
                if (this.isInit == false)
                {
                    if (sender == this.checkEdit_RotateAngle)
                    {
                        for (int i = 0; i < nodeInfoLst.Count; i++)
                        {
                            this.gridView1.SetRowCellValue(i, this.gridColumn_RotateAngle, this.nodeInfoLstOld[i].RotateAngle);
                        }
                    }
                    else if (sender == this.checkEdit_PitchAngle)
                    {
                        for (int i = 0; i < nodeInfoLst.Count; i++)
                        {
                            this.gridView1.SetRowCellValue(i, this.gridColumn_PitchAngle, this.nodeInfoLstOld[i].PitchAngle);
                        }
                    }
                    else if (sender == this.checkEdit_SlopeAngle)
                    {
                        for (int i = 0; i < nodeInfoLst.Count; i++)
                        {
                            this.gridView1.SetRowCellValue(i, this.gridColumn_SlopeAngle, this.nodeInfoLstOld[i].SlopeAngle);
                        }
                    }
                }
            }

            // Each angle spin box is editable only while its own check box is checked.
            this.spinEdit_RotateAngle.Properties.ReadOnly = !this.checkEdit_RotateAngle.Checked;
            this.spinEdit_PitchAngle.Properties.ReadOnly = !this.checkEdit_PitchAngle.Checked;
            this.spinEdit_SlopeAngle.Properties.ReadOnly = !this.checkEdit_SlopeAngle.Checked;
        }

        // 角度值相关
        private void spinEdit_Angle_EditValueChanged(object sender, EventArgs e)
        {
            // Writes the spin's value into one angle column for every row; the cell-changed
            // handler then stores it in each node without redrawing, since only position columns
            // redraw.
            if (this.isInit == false)
            {
                DevExpress.XtraEditors.SpinEdit spin = sender as DevExpress.XtraEditors.SpinEdit;
                if (spin != null)
                {
                    float value = Convert.ToSingle(spin.Value);
                    if (spin == this.spinEdit_RotateAngle)
                    {
                        for (int i = 0; i < nodeInfoLst.Count; i++)
                        {
                            this.gridView1.SetRowCellValue(i, this.gridColumn_RotateAngle, value);
                        }
                    }
                    else if (spin == this.spinEdit_PitchAngle)
                    {
                        for (int i = 0; i < nodeInfoLst.Count; i++)
                        {
                            this.gridView1.SetRowCellValue(i, this.gridColumn_PitchAngle, value);
                        }
                    }
                    else if (spin == this.spinEdit_SlopeAngle)
                    {
                        for (int i = 0; i < nodeInfoLst.Count; i++)
                        {
                            this.gridView1.SetRowCellValue(i, this.gridColumn_SlopeAngle, value);
                        }
                    }
                }
            }
        }

        #endregion


        #region 高级选项——事件处理

        private void comboBoxEdit_InterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Local flag, unrelated to the field of the same name: true means index 0, linear
            // interpolation.
            bool flag = this.comboBoxEdit_InterType.SelectedIndex == 0;
               
            // 设置插值过渡选项由于插值改变造成的界面相关设置
            this.comboBoxEdit_SmoothWay.Enabled = !flag;
            this.comboBoxEdit_SmoothEffect.Enabled = !flag;

            if (this.isInit == false)
            {
                this.insertValueInfo.InsertValueType = flag ? InterpolationType.InterpType_Linear : InterpolationType.InterpType_Hermite;

                //刷新界面
                this.isInit = true;
                //插值起始速度与终止速度
                if (insertValueInfo.StartScale >= 0 && insertValueInfo.EndScale >= 0)
                {
                    this.comboBoxEdit_SmoothWay.SelectedIndex = 1;
                }
                else
                {
                    this.comboBoxEdit_SmoothWay.SelectedIndex = 0;
                }

                // Same index mapping as RefreshUIInfo, for example an enum value of 7 gives (7 -
                // 1) / 2 - 1 = 2.
                this.comboBoxEdit_SmoothEffect.SelectedIndex = (Convert.ToInt32(insertValueInfo.SmoothValue)-1)/2-1;

                //插值过渡范围
                this.spinEdit_StartScale.EditValue = Math.Abs(insertValueInfo.StartScale);
                this.spinEdit_EndScale.EditValue = Math.Abs(insertValueInfo.EndScale);

                //是否经过控制点，当为线性经过控制点
                this.checkEdit_IsPassControlPnt.Checked = insertValueInfo.IsPassControlPnt;
                this.isInit = false;

                if (this.checkEdit_ShowPath.Checked == true && pathOper != null)
                {
                    pathOper.ClearDraw();
                    pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                    pathOper.SetInsertInfo(insertValueInfo);
                    pathOper.DrawPathInfo();
                }
            }
        }

        private void checkEdit_IsPassControlPnt_CheckedChanged(object sender, EventArgs e)
        {

            if (this.isInit == false)
            {
                // Stores whether the interpolated path passes through the control points and
                // redraws when the path is shown.
                this.insertValueInfo.IsPassControlPnt = this.checkEdit_IsPassControlPnt.Checked;
                if (checkEdit_ShowPath.Checked == true && pathOper != null)
                {
                    pathOper.ClearDraw();
                    pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                    pathOper.SetInsertInfo(insertValueInfo);
                    pathOper.DrawPathInfo();
                }
            }
        }

        private void spinEdit_StartScale_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isInit == false)
            {
                // For Hermite with smoothing way index 0 the magnitude is stored negated, for
                // example 0.3 becomes -0.3; in every other case it is stored as typed.
                if (this.insertValueInfo.InsertValueType == InterpolationType.InterpType_Hermite && this.comboBoxEdit_SmoothWay.SelectedIndex == 0)
                {
                    this.insertValueInfo.StartScale = -Convert.ToSingle(this.spinEdit_StartScale.EditValue);
                }
                else
                {
                    this.insertValueInfo.StartScale = Convert.ToSingle(this.spinEdit_StartScale.EditValue);
                }

                if (checkEdit_ShowPath.Checked == true && pathOper != null)
                {
                    pathOper.ClearDraw();
                    pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                    pathOper.SetInsertInfo(insertValueInfo);
                    pathOper.DrawPathInfo();
                }
            }
        }

        private void spinEdit_EndScale_EditValueChanged(object sender, EventArgs e)
        {
            if (this.isInit == false)
            {
                // Same sign rule as the start scale, applied to the end scale.
                if (this.insertValueInfo.InsertValueType == InterpolationType.InterpType_Hermite && this.comboBoxEdit_SmoothWay.SelectedIndex == 0)
                {
                    this.insertValueInfo.EndScale = -Convert.ToSingle(this.spinEdit_EndScale.EditValue);
                }
                else
                {
                    this.insertValueInfo.EndScale = Convert.ToSingle(this.spinEdit_EndScale.EditValue);
                }

                if (checkEdit_ShowPath.Checked == true && pathOper != null)
                {
                    pathOper.ClearDraw();
                    pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                    pathOper.SetInsertInfo(insertValueInfo);
                    pathOper.DrawPathInfo();
                }
            }
        }

        private void comboBoxEdit_SmoothEffect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isInit == false)
            {
              //平滑效果设置
                this.insertValueInfo.SmoothValue = (PathSmoothType)((this.comboBoxEdit_SmoothEffect.SelectedIndex + 1) * 2 + 1);
                
                if (checkEdit_ShowPath.Checked == true && pathOper != null)
                {
                    pathOper.ClearDraw();
                    pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                    pathOper.SetInsertInfo(insertValueInfo);
                    pathOper.DrawPathInfo();
                }
            }
        }

        private void comboBoxEdit_SmoothWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isInit == false)
            {
                //插值起始、终止速度率设置
                if (this.comboBoxEdit_SmoothWay.SelectedIndex == 0)
                {
                    this.insertValueInfo.StartScale = -Convert.ToSingle(this.spinEdit_StartScale.EditValue);
                    this.insertValueInfo.EndScale = -Convert.ToSingle(this.spinEdit_EndScale.EditValue);
                }
                else
                {
                    this.insertValueInfo.StartScale = Convert.ToSingle(this.spinEdit_StartScale.EditValue);
                    this.insertValueInfo.EndScale = Convert.ToSingle(this.spinEdit_EndScale.EditValue);
                }

                if (checkEdit_ShowPath.Checked == true && pathOper != null)
                {
                    pathOper.ClearDraw();
                    pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                    pathOper.SetInsertInfo(insertValueInfo);
                    pathOper.DrawPathInfo();
                }
            }
        }

        private void spinEdit_StartScale_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {

        }
        #endregion


        #region 路径起始和终止飞行事件般勇处理

        private void simpleButton_StartEndFly_Click(object sender, EventArgs e)
        {
            // 无路径信息不能飞行
            if (this.nodeInfoLst.Count < 2)
            {
                XMessageBox.Information(Properties.Resources.String_PathFlyCondition);
                return;
            }

            if (this.pathFly != null && this.pathOper != null)
            {
                // 停止飞行
                if (this.simpleButton_StartEndFly.Text == Properties.Resources.String_StopFlying)
                {
                    this.pathFly.End();
                    // Automatic node scaling is turned off for the flight and turned back on when
                    // it stops.
                    if (!this.pathOper.IsNodeAutoScale())
                    {
                        this.pathOper.SetNodeAutoScale(true);
                    }
                }
                else
                {
                    // 3D scene mode flies as a plane; every other mode flies over the earth.
                    this.flyType = this.ctrl.Mode == SceneMode.SceneMode_3D ? FlyType.FlyType_Plane : FlyType.FlyType_Earth;

                    // The operator is refreshed with the current nodes and settings before its
                    // final path is taken, even when the path is not being displayed.
                    pathOper.SetPathInfo(nodeInfoLst, this.checkEdit_UseTerrain.Checked);
                    pathOper.SetInsertInfo(insertValueInfo);

                    // 飞行点坐标比例设置
                    if (pathOper.IsNodeAutoScale())
                    {
                        pathOper.SetNodeAutoScale(false);
                    }

                    // The flight is rebuilt on every start from the operator's final path and the
                    // shared scene camera, then configured before Begin.
                    pathFly.CreatePathFly(this.camera, pathOper.GetFinalFlyPathInfo(), this.flyType);
                    pathFly.SetViewType(this.flyViewType);
                    pathFly.SetSpeedInfo(this.speedInfo);

                    if (flyViewType == FlyViewType.FlyViewType_ThirdPerson)
                    {
                        // The model is only passed for third-person view.
                        pathFly.SetModelInfo(this.model);
                    }

                    pathFly.SetIsFollowTerrain(this.checkEdit_UseTerrain.Checked);//设置飞行贴地
                    pathFly.Begin();
                    // Focus moves to the scene control once the flight begins.
                    this.ctrl.Focus();
                }
            }
        }
        #endregion


        #region 组件设计器生成的代码

        /// <summary>
        /// Designer-created controls; the grid columns, check boxes and spin boxes below are the
        /// ones the handlers above read and write by identity.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pos_X;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pos_Y;
        /// <summary>
        /// Height column; it is bound to the Pos_Z field, which is why the height handlers write to
        /// it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Height;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RotateAngle;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PitchAngle;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_SlopeAngle;
        /// <summary>
        /// Speed column; its editor and read-only state are switched at run time by the speed-mode
        /// handlers.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Speed;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Load;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Clear;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Save;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Time;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Speed;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.SimpleButton simpleButton_StartEndFly;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnItem_Add;
        private DevExpress.XtraBars.BarButtonItem barBtnItem_Del;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_FixedVlaue;
        private DevExpress.XtraEditors.CheckEdit checkEdit_UseTerrain;
        private DevExpress.XtraEditors.SpinEdit spinEdit_SlopeAngle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PitchAngle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_RotateAngle;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SlopeAngle;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PitchAngle;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RotateAngle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_InterType;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IsPassControlPnt;
        private DevExpress.XtraEditors.LabelControl labelControl_EndScale;
        private DevExpress.XtraEditors.LabelControl labelControl_StartScale;
        private DevExpress.XtraEditors.SpinEdit spinEdit_StartScale;
        private DevExpress.XtraEditors.SpinEdit spinEdit_EndScale;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowPath;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Model;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ThirdPersonModel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SmoothEffect;
        private DevExpress.XtraEditors.LabelControl labelControl_SmoothEffect;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SmoothWay;
        private DevExpress.XtraEditors.LabelControl labelControl_SmoothWay;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_RotateAngle;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_PitchAngle;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_SlopeAngle;
        /// <summary>
        /// Spin editor for the Speed column, detached while a whole-flight speed mode is active and
        /// reattached when it is cleared.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_Speed;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Speed;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Time;
        private DevExpress.XtraEditors.SpinEdit spinEdit_TerrainAddVal;
        private DevExpress.XtraEditors.SpinEdit spinEdit_FixedVal;

        /// <summary>
        /// Releases only the scene double-click subscription and the designer components; the path
        /// operator and the flight are released by OnDestroy.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ctrl != null)
            {
                // Unhooking keeps the scene control from calling ctrl_MouseDoubleClick on this
                // control after it is disposed.
                ctrl.MouseDoubleClick -= new MouseEventHandler(ctrl_MouseDoubleClick);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the navigation groups, settings tabs, grid and context menu,
        /// binds grid columns to DataTable fields by name (Pos_X, Pos_Y, Pos_Z, RotateAngle,
        /// PitchAngle, SlopeAngle, Speed), turns off column moving and show/hide, enables multi-row
        /// selection, and wires every event handler used above, with the height and angle spin
        /// boxes starting read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathFlyCtrl));
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.checkEdit_ShowPath = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.checkEdit_Time = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Speed = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Speed = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Time = new DevExpress.XtraEditors.SpinEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.checkEdit_FixedVlaue = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnItem_Add = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItem_Del = new DevExpress.XtraBars.BarButtonItem();
            this.checkEdit_UseTerrain = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_TerrainAddVal = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_FixedVal = new DevExpress.XtraEditors.SpinEdit();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.checkEdit_SlopeAngle = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PitchAngle = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_RotateAngle = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_SlopeAngle = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_RotateAngle = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_PitchAngle = new DevExpress.XtraEditors.SpinEdit();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.comboBoxEdit_SmoothEffect = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_SmoothEffect = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_SmoothWay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit_EndScale = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_SmoothWay = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_StartScale = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_IsPassControlPnt = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_InterType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_EndScale = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_StartScale = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Pos_X = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn_Pos_Y = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Height = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RotateAngle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit_RotateAngle = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn_PitchAngle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit_PitchAngle = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn_SlopeAngle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit_SlopeAngle = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn_Speed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit_Speed = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.simpleButton_Load = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Save = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Clear = new DevExpress.XtraEditors.SimpleButton();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.buttonEdit_Model = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_ThirdPersonModel = new DevExpress.XtraEditors.CheckEdit();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.simpleButton_StartEndFly = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Time.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Speed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Speed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Time.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FixedVlaue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_UseTerrain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TerrainAddVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_FixedVal.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SlopeAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PitchAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RotateAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SlopeAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_RotateAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PitchAngle.Properties)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SmoothEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SmoothWay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_EndScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_StartScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsPassControlPnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_InterType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_RotateAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_PitchAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_SlopeAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Speed)).BeginInit();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Model.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ThirdPersonModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.SkinExplorerBarViewScrollStyle = DevExpress.XtraNavBar.SkinExplorerBarViewScrollStyle.ScrollBar;
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 463;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.checkEdit_ShowPath);
            this.navBarGroupControlContainer1.Controls.Add(this.xtraTabControl1);
            this.navBarGroupControlContainer1.Controls.Add(this.gridControl1);
            this.navBarGroupControlContainer1.Controls.Add(this.simpleButton_Load);
            this.navBarGroupControlContainer1.Controls.Add(this.simpleButton_Save);
            this.navBarGroupControlContainer1.Controls.Add(this.simpleButton_Clear);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            // 
            // checkEdit_ShowPath
            // 
            resources.ApplyResources(this.checkEdit_ShowPath, "checkEdit_ShowPath");
            this.checkEdit_ShowPath.Name = "checkEdit_ShowPath";
            this.checkEdit_ShowPath.Properties.Caption = resources.GetString("checkEdit_ShowPath.Properties.Caption");
            this.checkEdit_ShowPath.CheckedChanged += new System.EventHandler(this.checkEdit_ShowPath_CheckedChanged);
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.checkEdit_Time);
            this.xtraTabPage1.Controls.Add(this.checkEdit_Speed);
            this.xtraTabPage1.Controls.Add(this.spinEdit_Speed);
            this.xtraTabPage1.Controls.Add(this.spinEdit_Time);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // checkEdit_Time
            // 
            resources.ApplyResources(this.checkEdit_Time, "checkEdit_Time");
            this.checkEdit_Time.Name = "checkEdit_Time";
            this.checkEdit_Time.Properties.Caption = resources.GetString("checkEdit_Time.Properties.Caption");
            this.checkEdit_Time.TabStop = false;
            this.checkEdit_Time.CheckedChanged += new System.EventHandler(this.checkEdit_SpeedInfo_CheckedChanged);
            // 
            // checkEdit_Speed
            // 
            resources.ApplyResources(this.checkEdit_Speed, "checkEdit_Speed");
            this.checkEdit_Speed.Name = "checkEdit_Speed";
            this.checkEdit_Speed.Properties.AutoWidth = true;
            this.checkEdit_Speed.Properties.Caption = resources.GetString("checkEdit_Speed.Properties.Caption");
            this.checkEdit_Speed.TabStop = false;
            this.checkEdit_Speed.CheckedChanged += new System.EventHandler(this.checkEdit_SpeedInfo_CheckedChanged);
            // 
            // spinEdit_Speed
            // 
            resources.ApplyResources(this.spinEdit_Speed, "spinEdit_Speed");
            this.spinEdit_Speed.Name = "spinEdit_Speed";
            this.spinEdit_Speed.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Speed.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Speed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Speed.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Speed.Properties.MaxValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.spinEdit_Speed.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Speed.Properties.ReadOnly = true;
            this.spinEdit_Speed.EditValueChanged += new System.EventHandler(this.spinEdit_SpeedInfo_EditValueChanged);
            // 
            // spinEdit_Time
            // 
            resources.ApplyResources(this.spinEdit_Time, "spinEdit_Time");
            this.spinEdit_Time.Name = "spinEdit_Time";
            this.spinEdit_Time.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Time.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Time.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Time.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Time.Properties.MaxValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.spinEdit_Time.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Time.Properties.ReadOnly = true;
            this.spinEdit_Time.EditValueChanged += new System.EventHandler(this.spinEdit_SpeedInfo_EditValueChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.checkEdit_FixedVlaue);
            this.xtraTabPage2.Controls.Add(this.checkEdit_UseTerrain);
            this.xtraTabPage2.Controls.Add(this.spinEdit_TerrainAddVal);
            this.xtraTabPage2.Controls.Add(this.spinEdit_FixedVal);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // checkEdit_FixedVlaue
            // 
            resources.ApplyResources(this.checkEdit_FixedVlaue, "checkEdit_FixedVlaue");
            this.checkEdit_FixedVlaue.MenuManager = this.barManager1;
            this.checkEdit_FixedVlaue.Name = "checkEdit_FixedVlaue";
            this.checkEdit_FixedVlaue.Properties.AutoWidth = true;
            this.checkEdit_FixedVlaue.Properties.Caption = resources.GetString("checkEdit_FixedVlaue.Properties.Caption");
            this.checkEdit_FixedVlaue.TabStop = false;
            this.checkEdit_FixedVlaue.CheckedChanged += new System.EventHandler(this.checkEdit_HeightSet_CheckedChanged);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnItem_Add,
            this.barBtnItem_Del});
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
            // barBtnItem_Add
            // 
            resources.ApplyResources(this.barBtnItem_Add, "barBtnItem_Add");
            this.barBtnItem_Add.Id = 0;
            this.barBtnItem_Add.Name = "barBtnItem_Add";
            this.barBtnItem_Add.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItem_Add_ItemClick);
            // 
            // barBtnItem_Del
            // 
            resources.ApplyResources(this.barBtnItem_Del, "barBtnItem_Del");
            this.barBtnItem_Del.Id = 1;
            this.barBtnItem_Del.Name = "barBtnItem_Del";
            this.barBtnItem_Del.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItem_Del_ItemClick);
            // 
            // checkEdit_UseTerrain
            // 
            resources.ApplyResources(this.checkEdit_UseTerrain, "checkEdit_UseTerrain");
            this.checkEdit_UseTerrain.MenuManager = this.barManager1;
            this.checkEdit_UseTerrain.Name = "checkEdit_UseTerrain";
            this.checkEdit_UseTerrain.Properties.AutoWidth = true;
            this.checkEdit_UseTerrain.Properties.Caption = resources.GetString("checkEdit_UseTerrain.Properties.Caption");
            this.checkEdit_UseTerrain.Properties.UseParentBackground = true;
            this.checkEdit_UseTerrain.TabStop = false;
            this.checkEdit_UseTerrain.CheckedChanged += new System.EventHandler(this.checkEdit_HeightSet_CheckedChanged);
            this.checkEdit_UseTerrain.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.checkEdit_UseTerrain_EditValueChanging);
            // 
            // spinEdit_TerrainAddVal
            // 
            resources.ApplyResources(this.spinEdit_TerrainAddVal, "spinEdit_TerrainAddVal");
            this.spinEdit_TerrainAddVal.MenuManager = this.barManager1;
            this.spinEdit_TerrainAddVal.Name = "spinEdit_TerrainAddVal";
            this.spinEdit_TerrainAddVal.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_TerrainAddVal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_TerrainAddVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_TerrainAddVal.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_TerrainAddVal.Properties.ReadOnly = true;
            this.spinEdit_TerrainAddVal.EditValueChanged += new System.EventHandler(this.spinEdit_HeightSet_EditValueChanged);
            // 
            // spinEdit_FixedVal
            // 
            resources.ApplyResources(this.spinEdit_FixedVal, "spinEdit_FixedVal");
            this.spinEdit_FixedVal.Name = "spinEdit_FixedVal";
            this.spinEdit_FixedVal.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_FixedVal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_FixedVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_FixedVal.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_FixedVal.Properties.ReadOnly = true;
            this.spinEdit_FixedVal.EditValueChanged += new System.EventHandler(this.spinEdit_HeightSet_EditValueChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.checkEdit_SlopeAngle);
            this.xtraTabPage3.Controls.Add(this.checkEdit_PitchAngle);
            this.xtraTabPage3.Controls.Add(this.checkEdit_RotateAngle);
            this.xtraTabPage3.Controls.Add(this.spinEdit_SlopeAngle);
            this.xtraTabPage3.Controls.Add(this.spinEdit_RotateAngle);
            this.xtraTabPage3.Controls.Add(this.spinEdit_PitchAngle);
            this.xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            // 
            // checkEdit_SlopeAngle
            // 
            resources.ApplyResources(this.checkEdit_SlopeAngle, "checkEdit_SlopeAngle");
            this.checkEdit_SlopeAngle.Name = "checkEdit_SlopeAngle";
            this.checkEdit_SlopeAngle.Properties.AutoWidth = true;
            this.checkEdit_SlopeAngle.Properties.Caption = resources.GetString("checkEdit_SlopeAngle.Properties.Caption");
            this.checkEdit_SlopeAngle.CheckedChanged += new System.EventHandler(this.checkEdit_Angle_CheckedChanged);
            // 
            // checkEdit_PitchAngle
            // 
            resources.ApplyResources(this.checkEdit_PitchAngle, "checkEdit_PitchAngle");
            this.checkEdit_PitchAngle.Name = "checkEdit_PitchAngle";
            this.checkEdit_PitchAngle.Properties.AutoWidth = true;
            this.checkEdit_PitchAngle.Properties.Caption = resources.GetString("checkEdit_PitchAngle.Properties.Caption");
            this.checkEdit_PitchAngle.CheckedChanged += new System.EventHandler(this.checkEdit_Angle_CheckedChanged);
            // 
            // checkEdit_RotateAngle
            // 
            resources.ApplyResources(this.checkEdit_RotateAngle, "checkEdit_RotateAngle");
            this.checkEdit_RotateAngle.MenuManager = this.barManager1;
            this.checkEdit_RotateAngle.Name = "checkEdit_RotateAngle";
            this.checkEdit_RotateAngle.Properties.AutoWidth = true;
            this.checkEdit_RotateAngle.Properties.Caption = resources.GetString("checkEdit_RotateAngle.Properties.Caption");
            this.checkEdit_RotateAngle.CheckedChanged += new System.EventHandler(this.checkEdit_Angle_CheckedChanged);
            // 
            // spinEdit_SlopeAngle
            // 
            resources.ApplyResources(this.spinEdit_SlopeAngle, "spinEdit_SlopeAngle");
            this.spinEdit_SlopeAngle.Name = "spinEdit_SlopeAngle";
            this.spinEdit_SlopeAngle.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_SlopeAngle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_SlopeAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_SlopeAngle.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_SlopeAngle.Properties.MaxValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.spinEdit_SlopeAngle.Properties.MinValue = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.spinEdit_SlopeAngle.Properties.ReadOnly = true;
            this.spinEdit_SlopeAngle.EditValueChanged += new System.EventHandler(this.spinEdit_Angle_EditValueChanged);
            // 
            // spinEdit_RotateAngle
            // 
            resources.ApplyResources(this.spinEdit_RotateAngle, "spinEdit_RotateAngle");
            this.spinEdit_RotateAngle.MenuManager = this.barManager1;
            this.spinEdit_RotateAngle.Name = "spinEdit_RotateAngle";
            this.spinEdit_RotateAngle.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_RotateAngle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_RotateAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_RotateAngle.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_RotateAngle.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.spinEdit_RotateAngle.Properties.ReadOnly = true;
            this.spinEdit_RotateAngle.EditValueChanged += new System.EventHandler(this.spinEdit_Angle_EditValueChanged);
            // 
            // spinEdit_PitchAngle
            // 
            resources.ApplyResources(this.spinEdit_PitchAngle, "spinEdit_PitchAngle");
            this.spinEdit_PitchAngle.Name = "spinEdit_PitchAngle";
            this.spinEdit_PitchAngle.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PitchAngle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_PitchAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_PitchAngle.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_PitchAngle.Properties.MaxValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.spinEdit_PitchAngle.Properties.MinValue = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.spinEdit_PitchAngle.Properties.ReadOnly = true;
            this.spinEdit_PitchAngle.EditValueChanged += new System.EventHandler(this.spinEdit_Angle_EditValueChanged);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.comboBoxEdit_SmoothEffect);
            this.xtraTabPage4.Controls.Add(this.labelControl_SmoothEffect);
            this.xtraTabPage4.Controls.Add(this.labelControl7);
            this.xtraTabPage4.Controls.Add(this.comboBoxEdit_SmoothWay);
            this.xtraTabPage4.Controls.Add(this.spinEdit_EndScale);
            this.xtraTabPage4.Controls.Add(this.labelControl_SmoothWay);
            this.xtraTabPage4.Controls.Add(this.spinEdit_StartScale);
            this.xtraTabPage4.Controls.Add(this.checkEdit_IsPassControlPnt);
            this.xtraTabPage4.Controls.Add(this.comboBoxEdit_InterType);
            this.xtraTabPage4.Controls.Add(this.labelControl_EndScale);
            this.xtraTabPage4.Controls.Add(this.labelControl_StartScale);
            this.xtraTabPage4.Name = "xtraTabPage4";
            resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
            // 
            // comboBoxEdit_SmoothEffect
            // 
            resources.ApplyResources(this.comboBoxEdit_SmoothEffect, "comboBoxEdit_SmoothEffect");
            this.comboBoxEdit_SmoothEffect.MenuManager = this.barManager1;
            this.comboBoxEdit_SmoothEffect.Name = "comboBoxEdit_SmoothEffect";
            this.comboBoxEdit_SmoothEffect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_SmoothEffect.Properties.Buttons"))))});
            this.comboBoxEdit_SmoothEffect.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_SmoothEffect.Properties.Items"),
            resources.GetString("comboBoxEdit_SmoothEffect.Properties.Items1"),
            resources.GetString("comboBoxEdit_SmoothEffect.Properties.Items2"),
            resources.GetString("comboBoxEdit_SmoothEffect.Properties.Items3")});
            this.comboBoxEdit_SmoothEffect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_SmoothEffect.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SmoothEffect_SelectedIndexChanged);
            // 
            // labelControl_SmoothEffect
            // 
            resources.ApplyResources(this.labelControl_SmoothEffect, "labelControl_SmoothEffect");
            this.labelControl_SmoothEffect.Name = "labelControl_SmoothEffect";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // comboBoxEdit_SmoothWay
            // 
            resources.ApplyResources(this.comboBoxEdit_SmoothWay, "comboBoxEdit_SmoothWay");
            this.comboBoxEdit_SmoothWay.MenuManager = this.barManager1;
            this.comboBoxEdit_SmoothWay.Name = "comboBoxEdit_SmoothWay";
            this.comboBoxEdit_SmoothWay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_SmoothWay.Properties.Buttons"))))});
            this.comboBoxEdit_SmoothWay.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_SmoothWay.Properties.Items"),
            resources.GetString("comboBoxEdit_SmoothWay.Properties.Items1")});
            this.comboBoxEdit_SmoothWay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_SmoothWay.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SmoothWay_SelectedIndexChanged);
            // 
            // spinEdit_EndScale
            // 
            resources.ApplyResources(this.spinEdit_EndScale, "spinEdit_EndScale");
            this.spinEdit_EndScale.Name = "spinEdit_EndScale";
            this.spinEdit_EndScale.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_EndScale.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_EndScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_EndScale.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_EndScale.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEdit_EndScale.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.spinEdit_EndScale.EditValueChanged += new System.EventHandler(this.spinEdit_EndScale_EditValueChanged);
            this.spinEdit_EndScale.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_StartScale_EditValueChanging);
            // 
            // labelControl_SmoothWay
            // 
            resources.ApplyResources(this.labelControl_SmoothWay, "labelControl_SmoothWay");
            this.labelControl_SmoothWay.Name = "labelControl_SmoothWay";
            // 
            // spinEdit_StartScale
            // 
            resources.ApplyResources(this.spinEdit_StartScale, "spinEdit_StartScale");
            this.spinEdit_StartScale.MenuManager = this.barManager1;
            this.spinEdit_StartScale.Name = "spinEdit_StartScale";
            this.spinEdit_StartScale.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_StartScale.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_StartScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_StartScale.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_StartScale.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEdit_StartScale.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.spinEdit_StartScale.EditValueChanged += new System.EventHandler(this.spinEdit_StartScale_EditValueChanged);
            this.spinEdit_StartScale.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_StartScale_EditValueChanging);
            // 
            // checkEdit_IsPassControlPnt
            // 
            resources.ApplyResources(this.checkEdit_IsPassControlPnt, "checkEdit_IsPassControlPnt");
            this.checkEdit_IsPassControlPnt.MenuManager = this.barManager1;
            this.checkEdit_IsPassControlPnt.Name = "checkEdit_IsPassControlPnt";
            this.checkEdit_IsPassControlPnt.Properties.AutoWidth = true;
            this.checkEdit_IsPassControlPnt.Properties.Caption = resources.GetString("checkEdit_IsPassControlPnt.Properties.Caption");
            this.checkEdit_IsPassControlPnt.CheckedChanged += new System.EventHandler(this.checkEdit_IsPassControlPnt_CheckedChanged);
            // 
            // comboBoxEdit_InterType
            // 
            resources.ApplyResources(this.comboBoxEdit_InterType, "comboBoxEdit_InterType");
            this.comboBoxEdit_InterType.MenuManager = this.barManager1;
            this.comboBoxEdit_InterType.Name = "comboBoxEdit_InterType";
            this.comboBoxEdit_InterType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_InterType.Properties.Buttons"))))});
            this.comboBoxEdit_InterType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_InterType.Properties.Items"),
            resources.GetString("comboBoxEdit_InterType.Properties.Items1")});
            this.comboBoxEdit_InterType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_InterType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_InterType_SelectedIndexChanged);
            // 
            // labelControl_EndScale
            // 
            resources.ApplyResources(this.labelControl_EndScale, "labelControl_EndScale");
            this.labelControl_EndScale.Name = "labelControl_EndScale";
            // 
            // labelControl_StartScale
            // 
            resources.ApplyResources(this.labelControl_StartScale, "labelControl_StartScale");
            this.labelControl_StartScale.Name = "labelControl_StartScale";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemSpinEdit_RotateAngle,
            this.repositoryItemSpinEdit_PitchAngle,
            this.repositoryItemSpinEdit_SlopeAngle,
            this.repositoryItemSpinEdit_Speed});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Row.Options.UseTextOptions = true;
            this.gridView1.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Pos_X,
            this.gridColumn_Pos_Y,
            this.gridColumn_Height,
            this.gridColumn_RotateAngle,
            this.gridColumn_PitchAngle,
            this.gridColumn_SlopeAngle,
            this.gridColumn_Speed});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.IndicatorWidth = 30;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            // 
            // gridColumn_Pos_X
            // 
            resources.ApplyResources(this.gridColumn_Pos_X, "gridColumn_Pos_X");
            this.gridColumn_Pos_X.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn_Pos_X.FieldName = "Pos_X";
            this.gridColumn_Pos_X.Name = "gridColumn_Pos_X";
            this.gridColumn_Pos_X.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Pos_X.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Pos_X.OptionsColumn.AllowMove = false;
            this.gridColumn_Pos_X.OptionsColumn.AllowShowHide = false;
            this.gridColumn_Pos_X.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Pos_X.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Pos_X.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_Pos_X.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridColumn_Pos_Y
            // 
            resources.ApplyResources(this.gridColumn_Pos_Y, "gridColumn_Pos_Y");
            this.gridColumn_Pos_Y.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn_Pos_Y.FieldName = "Pos_Y";
            this.gridColumn_Pos_Y.Name = "gridColumn_Pos_Y";
            this.gridColumn_Pos_Y.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Pos_Y.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Pos_Y.OptionsColumn.AllowMove = false;
            this.gridColumn_Pos_Y.OptionsColumn.AllowShowHide = false;
            this.gridColumn_Pos_Y.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Pos_Y.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Pos_Y.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_Pos_Y.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn_Height
            // 
            resources.ApplyResources(this.gridColumn_Height, "gridColumn_Height");
            this.gridColumn_Height.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn_Height.FieldName = "Pos_Z";
            this.gridColumn_Height.Name = "gridColumn_Height";
            this.gridColumn_Height.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Height.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Height.OptionsColumn.AllowMove = false;
            this.gridColumn_Height.OptionsColumn.AllowShowHide = false;
            this.gridColumn_Height.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Height.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Height.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_Height.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn_RotateAngle
            // 
            resources.ApplyResources(this.gridColumn_RotateAngle, "gridColumn_RotateAngle");
            this.gridColumn_RotateAngle.ColumnEdit = this.repositoryItemSpinEdit_RotateAngle;
            this.gridColumn_RotateAngle.FieldName = "RotateAngle";
            this.gridColumn_RotateAngle.Name = "gridColumn_RotateAngle";
            this.gridColumn_RotateAngle.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_RotateAngle.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_RotateAngle.OptionsColumn.AllowMove = false;
            this.gridColumn_RotateAngle.OptionsColumn.AllowShowHide = false;
            this.gridColumn_RotateAngle.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_RotateAngle.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_RotateAngle.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_RotateAngle.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemSpinEdit_RotateAngle
            // 
            this.repositoryItemSpinEdit_RotateAngle.Appearance.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit_RotateAngle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.repositoryItemSpinEdit_RotateAngle, "repositoryItemSpinEdit_RotateAngle");
            this.repositoryItemSpinEdit_RotateAngle.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_RotateAngle.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_RotateAngle.Name = "repositoryItemSpinEdit_RotateAngle";
            // 
            // gridColumn_PitchAngle
            // 
            resources.ApplyResources(this.gridColumn_PitchAngle, "gridColumn_PitchAngle");
            this.gridColumn_PitchAngle.ColumnEdit = this.repositoryItemSpinEdit_PitchAngle;
            this.gridColumn_PitchAngle.FieldName = "PitchAngle";
            this.gridColumn_PitchAngle.Name = "gridColumn_PitchAngle";
            this.gridColumn_PitchAngle.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_PitchAngle.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_PitchAngle.OptionsColumn.AllowMove = false;
            this.gridColumn_PitchAngle.OptionsColumn.AllowShowHide = false;
            this.gridColumn_PitchAngle.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_PitchAngle.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_PitchAngle.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_PitchAngle.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemSpinEdit_PitchAngle
            // 
            this.repositoryItemSpinEdit_PitchAngle.Appearance.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit_PitchAngle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.repositoryItemSpinEdit_PitchAngle, "repositoryItemSpinEdit_PitchAngle");
            this.repositoryItemSpinEdit_PitchAngle.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_PitchAngle.MaxValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_PitchAngle.MinValue = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.repositoryItemSpinEdit_PitchAngle.Name = "repositoryItemSpinEdit_PitchAngle";
            // 
            // gridColumn_SlopeAngle
            // 
            resources.ApplyResources(this.gridColumn_SlopeAngle, "gridColumn_SlopeAngle");
            this.gridColumn_SlopeAngle.ColumnEdit = this.repositoryItemSpinEdit_SlopeAngle;
            this.gridColumn_SlopeAngle.FieldName = "SlopeAngle";
            this.gridColumn_SlopeAngle.Name = "gridColumn_SlopeAngle";
            this.gridColumn_SlopeAngle.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_SlopeAngle.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_SlopeAngle.OptionsColumn.AllowMove = false;
            this.gridColumn_SlopeAngle.OptionsColumn.AllowShowHide = false;
            this.gridColumn_SlopeAngle.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_SlopeAngle.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_SlopeAngle.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_SlopeAngle.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemSpinEdit_SlopeAngle
            // 
            this.repositoryItemSpinEdit_SlopeAngle.Appearance.Options.UseTextOptions = true;
            this.repositoryItemSpinEdit_SlopeAngle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.repositoryItemSpinEdit_SlopeAngle, "repositoryItemSpinEdit_SlopeAngle");
            this.repositoryItemSpinEdit_SlopeAngle.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_SlopeAngle.MaxValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_SlopeAngle.MinValue = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.repositoryItemSpinEdit_SlopeAngle.Name = "repositoryItemSpinEdit_SlopeAngle";
            // 
            // gridColumn_Speed
            // 
            resources.ApplyResources(this.gridColumn_Speed, "gridColumn_Speed");
            this.gridColumn_Speed.FieldName = "Speed";
            this.gridColumn_Speed.Name = "gridColumn_Speed";
            this.gridColumn_Speed.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Speed.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Speed.OptionsColumn.AllowMove = false;
            this.gridColumn_Speed.OptionsColumn.AllowShowHide = false;
            this.gridColumn_Speed.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Speed.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Speed.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn_Speed.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemSpinEdit_Speed
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit_Speed, "repositoryItemSpinEdit_Speed");
            this.repositoryItemSpinEdit_Speed.MaxValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_Speed.Name = "repositoryItemSpinEdit_Speed";
            // 
            // simpleButton_Load
            // 
            this.simpleButton_Load.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Load.Image")));
            resources.ApplyResources(this.simpleButton_Load, "simpleButton_Load");
            this.simpleButton_Load.Name = "simpleButton_Load";
            this.simpleButton_Load.Click += new System.EventHandler(this.simpleButton_Load_Click);
            // 
            // simpleButton_Save
            // 
            this.simpleButton_Save.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Save.Image")));
            resources.ApplyResources(this.simpleButton_Save, "simpleButton_Save");
            this.simpleButton_Save.Name = "simpleButton_Save";
            this.simpleButton_Save.Click += new System.EventHandler(this.simpleButton_Save_Click);
            // 
            // simpleButton_Clear
            // 
            this.simpleButton_Clear.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Clear.Image")));
            resources.ApplyResources(this.simpleButton_Clear, "simpleButton_Clear");
            this.simpleButton_Clear.Name = "simpleButton_Clear";
            this.simpleButton_Clear.Click += new System.EventHandler(this.simpleButton_Clear_Click);
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.buttonEdit_Model);
            this.navBarGroupControlContainer2.Controls.Add(this.labelControl1);
            this.navBarGroupControlContainer2.Controls.Add(this.checkEdit_ThirdPersonModel);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
            // 
            // buttonEdit_Model
            // 
            resources.ApplyResources(this.buttonEdit_Model, "buttonEdit_Model");
            this.buttonEdit_Model.Name = "buttonEdit_Model";
            this.buttonEdit_Model.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Model.Properties.ReadOnly = true;
            this.buttonEdit_Model.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Model_ButtonClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // checkEdit_ThirdPersonModel
            // 
            resources.ApplyResources(this.checkEdit_ThirdPersonModel, "checkEdit_ThirdPersonModel");
            this.checkEdit_ThirdPersonModel.Name = "checkEdit_ThirdPersonModel";
            this.checkEdit_ThirdPersonModel.Properties.AutoWidth = true;
            this.checkEdit_ThirdPersonModel.Properties.Caption = resources.GetString("checkEdit_ThirdPersonModel.Properties.Caption");
            this.checkEdit_ThirdPersonModel.CheckedChanged += new System.EventHandler(this.checkEdit_ThirdPersonModel_CheckedChanged);
            // 
            // navBarGroup2
            // 
            resources.ApplyResources(this.navBarGroup2, "navBarGroup2");
            this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupClientHeight = 66;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // simpleButton_StartEndFly
            // 
            resources.ApplyResources(this.simpleButton_StartEndFly, "simpleButton_StartEndFly");
            this.simpleButton_StartEndFly.Name = "simpleButton_StartEndFly";
            this.simpleButton_StartEndFly.Click += new System.EventHandler(this.simpleButton_StartEndFly_Click);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnItem_Add),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnItem_Del)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.simpleButton_StartEndFly);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            // 
            // PathFlyCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl1);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PathFlyCtrl";
            this.Load += new System.EventHandler(this.PathFlyCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Time.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Speed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Speed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Time.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FixedVlaue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_UseTerrain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TerrainAddVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_FixedVal.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SlopeAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PitchAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RotateAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SlopeAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_RotateAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PitchAngle.Properties)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SmoothEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SmoothWay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_EndScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_StartScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsPassControlPnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_InterType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_RotateAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_PitchAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_SlopeAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Speed)).EndInit();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.navBarGroupControlContainer2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Model.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ThirdPersonModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
