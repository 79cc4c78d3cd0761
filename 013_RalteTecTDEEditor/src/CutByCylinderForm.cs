/*
 * Cuts the active model layer's feature class with a cylinder. The user picks the cylinder's axis
 * (X, Y or Z) with three check boxes that are kept mutually exclusive, sets its radius with a
 * slider and sets its axis position with two centre editors. Each change rebuilds the cylinder in
 * GetCutEntity, sized from the padded data range that GetRange3D returns, and AppendEntity draws
 * it as a highlighted preview held in the graphics3D field. The Cut button runs CutData on a
 * worker thread while a modal WaitForm shows progress; results go into one or two new feature
 * classes whose paths FillResultPath proposes. A single form instance is kept in a static field,
 * and bUpdating stops control events from re-entering while the code sets control values itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Color = System.Drawing.Color;
using System.Windows.Forms;

using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.G3DAnalysis;
using RalteTec.G3DAnalysis.GeoModeling;
using RalteTec.G3DAnalysis.ModelCut;
using RalteTec.WorkSpace;
using RalteTec.PlugUtility;
using Resource = RalteTec.TDEEditor.Plugin.Properties.Resources;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 圆柱裁剪窗口类
    /// </summary>
    public class CutByCylinderForm : DevExpress.XtraEditors.XtraForm
    {
        #region 成员变量

        /// <summary>
        /// The single shared instance that ShowForm creates, reuses or replaces, and that CloseForm
        /// and the CutForm property expose.
        /// </summary>
        private static CutByCylinderForm cutForm = null;
        private SceneControl sceneCtrl = null;      // 场景控件
        /// <summary>
        /// Set while the code itself changes check boxes, the slider or the centre editors. The
        /// change handlers test it and return early, so programmatic updates do not recurse or
        /// redraw the preview twice.
        /// </summary>
        private bool bUpdating = false;
        private ZTBarControl ztBarCtrl = null;      // 条形滚动控件

        #endregion

        #region 类构造函数

        /// <summary>
        /// 圆柱裁剪构造函数
        /// </summary>
        public CutByCylinderForm(SceneControl sceneCtrl)
        {
            // The radius slider is built in code rather than by the designer, docked to fill
            // panelControl1, and wired to ztBarCtrl_ValueChanged before InitUI first sets its
            // value.
            InitializeComponent();

            ztBarCtrl = new ZTBarControl();
            ztBarCtrl.Dock = DockStyle.Fill;
            ztBarCtrl.Caption = Resource.String_CylinderRadius;
            ztBarCtrl.ValueChanged += new EventHandler(ztBarCtrl_ValueChanged);
            panelControl1.Controls.Add(ztBarCtrl);

            this.sceneCtrl = sceneCtrl;

            // Subscribes to a static event, so the event holds a reference to this form until
            // Dispose removes the handler again.
            WorkSpacePanel.Layer3DPropertyChangedEvent += new WorkSpacePanel.Layer3DPropertyChangedHandler(WorkSpacePanel_Layer3DPropertyChangedEvent);

            // Runs last because InitUI reads the slider, the check boxes and sceneCtrl, and all
            // three must already be set up.
            InitUI();
        }

        #endregion

        #region 类公开属性

        /// <summary>
        /// 场景控件
        /// </summary>
        public RalteTec.Scene3D.SceneControl SceneControl
        {
            get { return sceneCtrl; }
            // Clears the preview before swapping controls, so the old graphics are deleted from
            // the scene control that created them and not from the new one.
            set
            {
                ClearEntity();
                sceneCtrl = value;
            }
        }

        /// <summary>
        /// 圆柱半径滚动条Min
        /// </summary>
        public double MinLabel
        { 
            get
            {
                return ztBarCtrl.Min;
            }
        }

        /// <summary>
        /// 圆柱半径滚动条Max
        /// </summary>
        public double MaxLabel
        {
            get
            {
                return ztBarCtrl.Max;
            }
        }

        /// <summary>
        /// 圆柱半径
        /// </summary>
        public double Radius
        {
            get
            {
                return ztBarCtrl.Value;
            }
        }

        /// <summary>
        /// 圆柱轴线A轴坐标
        /// </summary>
        public double CenterA
        {
            get
            {
                return Convert.ToDouble(ztBarContainerEdit_X.Text);
            }
        }

        /// <summary>
        /// 圆柱轴线B轴坐标
        /// </summary>
        public double CenterB
        {
            // The second axis coordinate: Z for the X or Y axis, and Y for the Z axis.
            get
            {
                return Convert.ToDouble(ztBarContainerEdit_Y.Text);
            }
        }

        #endregion

        #region 类私有方法

        /// <summary>
        /// 清除场景实体
        /// </summary>
        private void ClearEntity()
        {
            // graphics3D is set back to null so that the next AppendEntity creates a fresh
            // Graphics3D from the scene control.
            if (graphics3D != null)
            {
                graphics3D.RemoveAll();
                sceneCtrl.DeleteGraphics(graphics3D);
                graphics3D = null;
            }
        }

        /// <summary>
        /// 初始化UI
        /// </summary>
        private void InitUI()
        {
            // Setting Checked raises the CheckedChanged handlers, and setting the slider value
            // raises ztBarCtrl_ValueChanged; the flag keeps them idle, and RefreshUI draws the
            // preview itself.
            bUpdating = true;

            checkEdit_X.Checked = false;
            checkEdit_Y.Checked = false;
            checkEdit_Z.Checked = true;
            // The starting radius is one tenth of the way along the slider's range, e.g. Min 0 and
            // Max 50 give 5. RefreshUI then keeps the same Value/Max ratio after it recomputes Max
            // from the data.
            ztBarCtrl.Value = Math.Round(ztBarCtrl.Min + (ztBarCtrl.Max - ztBarCtrl.Min) / 10.0, 4);
            RefreshUI();
            FillResultPath();

            bUpdating = false;
        }

        /// <summary>
        /// 切割结果1的服务器URL或文件路径
        /// </summary>
        private string ResultURL1
        {
            get
            {
                return buttonEdit_Result1.Text;
            }
        }

        /// <summary>
        /// 切割结果2的服务器URL或文件路径
        /// </summary>
        private string ResultURL2
        {
            get
            {
                return buttonEdit_Result2.Text;
            }
        }

        #region 线程函数

        /// <summary>
        /// 线程函数：数据切割
        /// </summary>
        private void CutData()
        {
            // Runs on the worker thread that simpleButton_Cut_Click starts. hasCompleted stays
            // false until the end, and waitForm_CanCancel reads it to refuse cancellation while
            // the cut is running.
            hasCompleted = false;
            IGeometry3D cutPoly = GetCutEntity();
            if (cutPoly != null)
            {
                // 获取需要切割的数据，确定切割结果的服务器URL或文件路径
                SFeatureCls sfcls = GetActiveData();
                if (sfcls != null)
                {
                    // 按服务器URL或文件路径创建SFeatureCls
                    DataBase pDB;
                    // Both outputs are created in advance from the paths typed or proposed in the
                    // two result editors. Each call returns its database through an out parameter,
                    // and that database is closed at the end of the method.
                    SFeatureCls cls1 = CommMethod.CreateVectCLS(ResultURL1, sfcls, out pDB, GeomType.GeoUndefined) as SFeatureCls;
                    DataBase cutDB;
                    SFeatureCls cls2 = CommMethod.CreateVectCLS(ResultURL2, sfcls, out cutDB, GeomType.GeoUndefined) as SFeatureCls;
                    // If only one output could be created, the same class is passed for both sides
                    // of the cut. Green goes with cls1 and orange with cls2.
                    if (cls1 != null || cls2 != null)
                    {
                        // 图形信息
                        GeomInfo inSurfInfo = CommMethod.CreateInfo(sfcls, Color.Green);
                        GeomInfo outSurfInfo = CommMethod.CreateInfo(sfcls, Color.Orange);

                        // 模型切割
                        G3DModelCut cut = new G3DModelCut();
                        cut.CutProgress += new G3DModelCut.CutProHandler(cut_CutProgress);
                        waitForm.SetProgress(Resource.String_CylinderCutting, Resource.String_CuttingSFcls + sfcls.ClsName, 0, 100);
                        int nResult = cut.CutSFCls(sfcls, cutPoly, null, cls1 != null ? cls1 : cls2, inSurfInfo, cls2 != null ? cls2 : cls1, outSurfInfo);

                        if (waitForm.Canceled)
                            waitForm.Close();
                        // Clear cls1
                        if (cls1 != null)
                        {
                            // The ID and URL are read before Close, because both are still needed
                            // afterwards: the ID to delete the class when the cut failed or was
                            // cancelled, and the URL to load the result as a new model layer.
                            int nClsID = cls1.ClsID;
                            string clsURL = cls1.URL;
                            cls1.Close();
                            if (nResult <= 0 || waitForm.Canceled)
                                SFeatureCls.Remove(pDB, nClsID);
                            else if (!waitForm.Canceled)
                                AddModelLayer(clsURL);
                        }
                        // Clear cls2
                        if (cls2 != null)
                        {
                            int nClsID = cls2.ClsID;
                            string clsURL = cls2.URL;
                            cls2.Close();
                            if (nResult <= 0 || waitForm.Canceled)
                                SFeatureCls.Remove(cutDB, nClsID);
                            else if (!waitForm.Canceled)
                                AddModelLayer(clsURL);
                        }
                        // The final message reports success only when CutSFCls returned a positive
                        // count. A zero or negative result also removed both output classes above.
                        if (!waitForm.Canceled)
                            waitForm.SetProgress(Resource.String_CylinderCutting, Resource.String_CutSFcls + (nResult > 0 ? Resource.String_Sucess : Resource.String_Fail) + "!", 100, 100, true);
                    }
                    else
                    {
                        // Neither output path produced a feature class, so the wait form reports
                        // that path creation failed.
                        waitForm.SetProgress(Resource.String_CylinderCutting, Resource.String_FailedCreateAndInputPath, 0, 100, false, true);
                    }
                    if (pDB != null)
                        pDB.Close();
                    if (cutDB != null)
                        cutDB.Close();
                }
                else
                    waitForm.SetProgress(Resource.String_CylinderCutting, Resource.String_CutSFcls + Resource.String_Fail + "!", 0, 100, false, true);
            }
            else
            {
                waitForm.SetProgress(Resource.String_CylinderCutting, Resource.String_FailedCreateCutEntity, 0, 100, false, true);
            }
            hasCompleted = true;
        }

        /// <summary>
        /// 切割进度
        /// </summary>
        /// <param name="sfcls">简单要素类</param>
        /// <param name="oid">当前要素OID</param>
        /// <param name="progress">进度</param>
        /// <param name="cancel">是否取消</param>
        /// <param name="msg">消息</param>
        private void cut_CutProgress(SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg)
        {
            // Throttles the wait-form updates to steps of at least one percent. Starting from 0, a
            // progress of 0.005 is skipped; 0.012 shows 1% and becomes the new oldprogress.
            if (progress - oldprogress >= 0.01)
            {
                waitForm.SetProgress(Resource.String_CylinderCutting, Resource.String_CuttingSFcls + sfcls.ClsName + "，OID=" + oid, (int)(progress * 100), 100);
                oldprogress = progress;
            }
            // Updated on every callback, not only on the throttled ones, so a cancel on the wait
            // form reaches the cut at the next feature.
            cancel = waitForm.Canceled;
        }

        #endregion

        #region GeoModel切割体数据

        /// <summary>
        /// Returns null when the radius is not positive, when no cylinder can be built, or when the
        /// built entity is empty. The cylinder's length always spans the padded range from
        /// GetRange3D(false), so it reaches past the data on both ends.
        /// </summary>
        private IGeometry3D GetCutEntity()
        {
            IGeometry3D retVal = null;
            double radius = Radius;
            if (radius > 0)
            {
                // 获取数据的范围
                Rect3D pRect = GetRange3D(false);
                if (pRect != null)
                {
                    double height = pRect.ZMax - pRect.ZMin;

                    if (checkEdit_X.Checked)
                    {
                        double xStart, xEnd;
                        xStart = pRect.XMin;
                        xEnd = pRect.XMax;
                        GeoCir geo = new GeoCir();
                        geo.Set(new Dot(CenterA, CenterB), radius);
                        // The value passed scales with the radius and shrinks as the smaller side
                        // of the scene control grows. For example, radius 50 on a 1000×800 control
                        // gives 50/800*20 = 1.25.
                        geo.DisperseToDots(radius / Math.Min(sceneCtrl.Width, sceneCtrl.Height) * 20);

                        Dots3D ptxmin = new Dots3D();
                        Dots3D ptxmax = new Dots3D();
                        Dots3D ptCir = geo.Get3Dots();
                        int j, m = ptCir.Count;
                        for (j = 0; j < m; j++)
                        {
                            Dot3D temp = ptCir.GetItem(j);
                            // Each 2D circle point (a, b) becomes (x, a, b), so the ring lies in
                            // the Y-Z plane and is copied to both X ends of the range.
                            ptxmin.Append(new Dot3D(xStart, temp.X, temp.Y));
                            ptxmax.Append(new Dot3D(xEnd, temp.X, temp.Y));
                        }
                        GeoAnyEntity any = new GeoAnyEntity();
                        GeoAnySurface temAny = any.AppendSurface();
                        // Three surfaces make a closed cylinder: the side surface between the two
                        // rings, and one cap built from each ring.
                        GeoModelCommon.CreateSideSur(temAny, ptxmin, ptxmax);

                        GeoAnySurface tempSurf1 = any.AppendSurface();
                        GeoModelCommon.CreateAnySurface(tempSurf1, ptxmin, new Dots3D(), new Dots(), 1, new double[0]);

                        GeoAnySurface tempSurf2 = any.AppendSurface();
                        GeoModelCommon.CreateAnySurface(tempSurf2, ptxmax, new Dots3D(), new Dots(), 1, new double[0]);

                        if (!any.IsEmpty)
                            retVal = any;
                    }
                    else if (checkEdit_Y.Checked)
                    {
                        double zStart, zEnd;
                        zStart = pRect.YMin;
                        zEnd = pRect.YMax;
                        GeoCir geo = new GeoCir();
                        geo.Set(new Dot(CenterA, CenterB), radius);
                        geo.DisperseToDots(radius / Math.Min(sceneCtrl.Width, sceneCtrl.Height) * 20);

                        Dots3D ptzmin = new Dots3D();
                        Dots3D ptzmax = new Dots3D();

                        Dots3D ptCir = geo.Get3Dots();

                        int j, m = ptCir.Count;
                        for (j = 0; j < m; j++)
                        {
                            Dot3D temp = ptCir.GetItem(j);
                            // For the Y axis each circle point (a, b) becomes (a, y, b), so the
                            // ring lies in the X-Z plane and is repeated at YMin and YMax.
                            ptzmin.Append(new Dot3D(temp.X, zStart, temp.Y));
                            ptzmax.Append(new Dot3D(temp.X, zEnd, temp.Y));
                        }

                        GeoAnyEntity any = new GeoAnyEntity();
                        GeoAnySurface temAny = any.AppendSurface();
                        GeoModelCommon.CreateSideSur(temAny, ptzmin, ptzmax);

                        GeoAnySurface tempSurf1 = any.AppendSurface();
                        GeoModelCommon.CreateAnySurface(tempSurf1, ptzmin, new Dots3D(), new Dots(), 1, new double[0]);

                        GeoAnySurface tempSurf2 = any.AppendSurface();
                        GeoModelCommon.CreateAnySurface(tempSurf2, ptzmax, new Dots3D(), new Dots(), 1, new double[0]);

                        if (!any.IsEmpty)
                            retVal = any;
                    }
                    else if (checkEdit_Z.Checked)
                    {
                        GeoCir geo = new GeoCir();
                        geo.Set(new Dot(CenterA, CenterB), radius);
                        geo.DisperseToDots(radius / Math.Min(sceneCtrl.Width, sceneCtrl.Height) * 20);

                        // GeoLines
                        GeoLines pLines = new GeoLines();
                        // For the Z axis the circle is wrapped as a polygon and extruded: it
                        // starts at the padded ZMin and rises by the full padded height, passed as
                        // floats.
                        pLines.Append(geo);
                        // GeoPolygon
                        GeoPolygon pPolygon = new GeoPolygon();
                        pPolygon.Append(pLines);

                        GeoAnyEntity any = new GeoAnyEntity();
                        GeoModelCommon.CreateClosedSurByReg(any, pPolygon, (float)height, (float)pRect.ZMin, null, 1);
                        
                        if (!any.IsEmpty)
                            retVal = any;
                    }
                }
            }
            return retVal;
        }
        #endregion


        /// <summary>
        /// 当前活动的数据层
        /// </summary>
        private SFeatureCls GetActiveData()
        {
            // Returns null unless the active layer of the GeoModel kind is a ModelLayer whose data
            // is an SFeatureCls.
            SFeatureCls retSFCls = null;
            G3DLayer pActiveLayer = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.GeoModelLayer);
            if (pActiveLayer is ModelLayer)
                retSFCls = pActiveLayer.GetData() as SFeatureCls;
            return retSFCls;
        }

        /// <summary>
        /// The preview drawing object. AppendEntity creates it lazily from the scene control, and
        /// ClearEntity empties it, deletes it and sets it back to null.
        /// </summary>
        Scene3D.Graphics3D graphics3D = null;
        /// <summary>
        /// 获取数据的范围
        /// </summary>
        /// <param name="bRealValue">是否使用真正的Range值。面状和线状数据是平面Rect.ZMax等于Rect.ZMin会到时对应投影失败</param>
        private Rect3D GetRange3D(bool bRealValue = true)
        {
            // When there is no usable active layer, a new Rect3D is returned instead of null.
            // Callers that only test for null still go on with it.
            Rect3D retRange = new Rect3D();
            // 当前活动的数据层
            G3DLayer pActiveLayer = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.GeoModelLayer);
            ModelLayer modelLayer = pActiveLayer as ModelLayer;
            if (modelLayer != null)
            {
                // 获取数据强制类型
                SFeatureCls sfcls = modelLayer.GetData() as SFeatureCls;
                if (sfcls != null)
                {
                    // 计算范围
                    Rect3D pRange = sfcls.GetRange3D();
                    if (pRange != null)
                    {
                        // Side effect: the active layer's scale is cached in the scale field,
                        // which AppendEntity and AddModelLayer then apply.
                        scale = modelLayer.GetScale();
                        retRange = pRange;
                        double x = pRange.XMax - pRange.XMin;
                        double y = pRange.YMax - pRange.YMin;
                        double z = pRange.ZMax - pRange.ZMin;
                        double max = Math.Max(Math.Max(x, y), z);
                        // Guards flat data. If all three extents are zero, 10 is used as the
                        // reference size, so every padded axis gets a non-zero width.
                        if (max == 0) max = 10;
                        // Preview mode: each axis grows by 25% of its extent on both sides, and
                        // zero extents count as max/10. Example: X 0..100, Y 0..40, Z 0..0 gives
                        // max 100 and z = 10, so the result is X -25..125, Y -10..50, Z -2.5..2.5.
                        if (!bRealValue)
                        {
                            // 修正0值
                            if (x == 0) x = max / 10;
                            if (y == 0) y = max / 10;
                            if (z == 0) z = max / 10;
                            retRange.XMin = pRange.XMin - x * 0.25;
                            retRange.XMax = pRange.XMax + x * 0.25;
                            retRange.YMin = pRange.YMin - y * 0.25;
                            retRange.YMax = pRange.YMax + y * 0.25;
                            retRange.ZMin = pRange.ZMin - z * 0.25;
                            retRange.ZMax = pRange.ZMax + z * 0.25;
                        }
                        else 
                        {
                            // 修正0值
                            if (x == 0)
                            {
                                x = max / 10;
                                retRange.XMin = pRange.XMin - x * 0.05;
                                retRange.XMax = pRange.XMax + x * 0.05;
                            }
                            if (y == 0)
                            {
                                y = max / 10;
                                retRange.YMin = pRange.YMin - y * 0.05;
                                retRange.YMax = pRange.YMax + y * 0.05;
                            }
                            if (z == 0)
                            {
                                z = max / 10;
                                retRange.ZMin = pRange.ZMin - z * 0.05;
                                retRange.ZMax = pRange.ZMax + z * 0.05;
                            }
                        }
                    }
                }
            }
            return retRange;
        }
        Dot3D scale = null;
        /// <summary>
        /// 添加切割体
        /// </summary>
        private void AppendEntity(bool bClear = true)
        {
            if (bClear)
                ClearEntity();
            // 获取切割体
            IGeometry3D entity = GetCutEntity();
            if (entity != null)
            {
                Model model = new Model();
                // The cut geometry is turned into a Model so the scene graphics can draw it. If
                // the conversion fails, nothing is drawn.
                model = model.FromGeometry(entity) as Model;
                if (model != null)
                {
                    // 刷新切割体
                    SurfaceInfo ss = new SurfaceInfo();
                    // The surface is given fill colour index 3 and transparent colour 0 before it
                    // is appended.
                    ss.FillColor = 3;
                    ss.TransparentColor = 0;
                    model.SetSurfaceInfo(ss);
                    if (graphics3D == null)
                        graphics3D = sceneCtrl.CreateGraphics();
                    uint gHandle = graphics3D.Append(model);
                    if (gHandle >= 0)
                    {
                        // The layer's cached scale is applied so the preview lines up with the
                        // scaled model layer it will cut.
                        if (scale != null)
                            graphics3D.SetScale(gHandle, scale);
                        graphics3D.HightDispMdl(gHandle, true);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        private void RefreshUI()
        {
            Rect3D pRange = GetRange3D(false);
            if (pRange != null)
            {
                double xLength = pRange.XMax - pRange.XMin;
                double yLength = pRange.YMax - pRange.YMin;
                double zLength = pRange.ZMax - pRange.ZMin;

                // Keeps the radius proportional when the axis changes. For example, Value 5 of Max
                // 50 gives 0.1; if the new Max is 30, Value becomes 3.
                double old = ztBarCtrl.Value / ztBarCtrl.Max;
                Dot3D center = new Dot3D((pRange.XMax + pRange.XMin) / 2, (pRange.YMax + pRange.YMin) / 2, (pRange.ZMax + pRange.ZMin) / 2);
                if (checkEdit_X.Checked)
                {
                    // 设置文本
                    labelControl_CenterX.Text = Resource.String_CenterPoint + "Y：";
                    labelControl_CenterY.Text = Resource.String_CenterPoint + "Z：";

                    // The radius can reach half the larger of the two extents that cross the axis.
                    // Each centre editor allows the axis to move two extents to either side of the
                    // data centre and starts at that centre.
                    ztBarCtrl.Max = Math.Round(Math.Max(yLength, zLength) / 2, 4);
                    ztBarCtrl.Value = Math.Round(ztBarCtrl.Max * old, 4);

                    ztBarContainerEdit_X.Min = Math.Round(center.Y - yLength * 2, 4);
                    ztBarContainerEdit_X.Max = Math.Round(center.Y + yLength * 2, 4);
                    ztBarContainerEdit_X.Value = Math.Round(center.Y, 4);

                    ztBarContainerEdit_Y.Min = Math.Round(center.Z - zLength * 2, 4);
                    ztBarContainerEdit_Y.Max = Math.Round(center.Z + zLength * 2, 4);
                    ztBarContainerEdit_Y.Value = Math.Round(center.Z, 4);

                    // Called directly because bUpdating is usually set here, which keeps the
                    // slider and editor handlers from redrawing the preview.
                    AppendEntity();
                }
                else if (checkEdit_Y.Checked)
                {
                    // 设置文本
                    labelControl_CenterX.Text = Resource.String_CenterPoint + "X：";
                    labelControl_CenterY.Text = Resource.String_CenterPoint + "Z：";

                    ztBarCtrl.Max = Math.Round(Math.Max(xLength, zLength) / 2, 4);
                    ztBarCtrl.Value = Math.Round(ztBarCtrl.Max * old, 4);

                    ztBarContainerEdit_X.Min = Math.Round(center.X - xLength * 2, 4);
                    ztBarContainerEdit_X.Max = Math.Round(center.X + xLength * 2, 4);
                    ztBarContainerEdit_X.Value = Math.Round(center.X, 4);

                    ztBarContainerEdit_Y.Min = Math.Round(center.Z - zLength * 2, 4);
                    ztBarContainerEdit_Y.Max = Math.Round(center.Z + zLength * 2, 4);
                    ztBarContainerEdit_Y.Value = Math.Round(center.Z, 4);

                    AppendEntity();
                }
                else if (checkEdit_Z.Checked)
                {
                    // 设置文本
                    labelControl_CenterX.Text = Resource.String_CenterPoint + "X：";
                    labelControl_CenterY.Text = Resource.String_CenterPoint + "Y：";

                    ztBarCtrl.Max = Math.Round(Math.Max(xLength, yLength) / 2, 4);
                    ztBarCtrl.Value = Math.Round(ztBarCtrl.Max * old, 4);

                    ztBarContainerEdit_X.Min = Math.Round(center.X - xLength * 2, 4);
                    ztBarContainerEdit_X.Max = Math.Round(center.X + xLength * 2, 4);
                    ztBarContainerEdit_X.Value = Math.Round(center.X, 4);

                    ztBarContainerEdit_Y.Min = Math.Round(center.Y - yLength * 2, 4);
                    ztBarContainerEdit_Y.Max = Math.Round(center.Y + yLength * 2, 4);
                    ztBarContainerEdit_Y.Value = Math.Round(center.Y, 4);

                    AppendEntity();
                }
            }
        }

        /// <summary>
        /// 填充切割结果的服务器URL或文件路径
        /// </summary>
        private void FillResultPath()
        {
            G3DLayer activeData = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.GeoModelLayer);
            ModelLayer layer = activeData as ModelLayer;
            if (layer != null)
            {
                // 获取数据强制类型
                SFeatureCls sfcls = layer.GetData() as SFeatureCls;
                if (sfcls != null)
                {
                    // 获取当前操作的数据库
                    DataBase pDB = sfcls.GDataBase;
                    if (pDB != null)
                    {
                        string strClsName = sfcls.ClsName;
                        if (!string.IsNullOrEmpty(strClsName))
                        {
                            // Picks the first unused name suffix in the order "_cut", "_cut0",
                            // "_cut1", and so on. Existence is checked against the class name in
                            // its database, but the proposed path is built from the class URL.
                            int index = 0;
                            string strResultName = "_cut";
                            while (pDB.XClsIsExist(XClsType.SFClsType, strClsName + strResultName) > 0)
                            {
                                strResultName = "_cut" + (index++);
                            }
                            buttonEdit_Result1.Text = sfcls.URL + strResultName;
                            var preName = strResultName;
                            // The equality test forces at least one step, so the second output
                            // never repeats the first name. If "_cut" is free, result 1 gets
                            // "_cut" and result 2 gets the next free name starting at "_cut0".
                            while (pDB.XClsIsExist(XClsType.SFClsType, strClsName + strResultName) > 0 || strResultName == preName)
                            {
                                strResultName = "_cut" + (index++);
                            }
                            buttonEdit_Result2.Text = sfcls.URL + strResultName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 增加模型图层
        /// </summary>
        private void AddModelLayer(string url)
        {
            if (sceneCtrl != null && !string.IsNullOrEmpty(url))
            {
                Scene3D.Scene scene = sceneCtrl.GetScene(0);
                if (scene != null)
                {
                    string name = Resource.String_NewModelLayer;
                    // The layer is named after the text following the last "/". When no "/" is
                    // found, or the only one is at position 0, the resource default name is kept.
                    int index = url.LastIndexOf("/");
                    if (index > 0)
                        name = url.Substring(index + 1);

                    Scene3D.ModelLayer modelLayer = new Scene3D.ModelLayer();
                    modelLayer.URL = url;
                    modelLayer.Name = name;
                    if (scale != null)
                        modelLayer.SetScale(scale);
                    // The layer is added only when its data connects. Because CutData calls this
                    // method from the worker thread, the append is marshalled onto the scene
                    // control's thread through Invoke.
                    if (modelLayer.ConnectData())
                    {
                        if (sceneCtrl.InvokeRequired)
                            sceneCtrl.Invoke((MethodInvoker)delegate
                            {
                                scene.Append(modelLayer);
                            });
                        else
                            scene.Append(modelLayer);
                    }
                }
            }
        }

        /// <summary>
        /// 当前活动的数据层属性发生变化
        /// </summary>
        void WorkSpacePanel_Layer3DPropertyChangedEvent(Scene3D.G3DLayer layer, string propertyName)
        {
            // Reacts only to 3D scale changes of the layer that is currently active, and only
            // while the shared form is visible. It then re-reads the scale and redraws the preview
            // with it.
            if (propertyName == "Scale3D" && cutForm.Visible)
            {
                G3DLayer temp = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.GeoModelLayer);
                if (temp != null && layer.Handle == temp.Handle)
                {
                    scale = (temp as ModelLayer).GetScale();
                    AppendEntity();
                }
            }
        }

        #endregion

        #region 类控件事件

        /// <summary>
        /// Shared by both result editors: the chosen file name is written back into whichever
        /// ButtonEdit raised the event, and the dialog is disposed in both outcomes.
        /// </summary>
        private void buttonEdit_Result_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // 保存对话框
            RalteTec.UI.Controls.GDBSaveFileDialog dlgSave = new RalteTec.UI.Controls.GDBSaveFileDialog();
            dlgSave.Filter = Resource.String_SFCls + "|sfcls";
            if (DialogResult.OK == dlgSave.ShowDialog())
            {
                if (sender is DevExpress.XtraEditors.ButtonEdit)
                    (sender as DevExpress.XtraEditors.ButtonEdit).Text = dlgSave.FileName;
            }
            dlgSave.Dispose();
        }

        /// <summary>
        /// The three axis handlers keep exactly one box checked. They set all three boxes under
        /// bUpdating, so the CheckedChanged events raised by those assignments do nothing, and then
        /// rebuild the ranges and the preview.
        /// </summary>
        private void checkEdit_X_CheckedChanged(object sender, EventArgs e)
        {
            if (bUpdating == false)
            {
                bUpdating = true;

                checkEdit_X.Checked = true;
                checkEdit_Y.Checked = false;
                checkEdit_Z.Checked = false;
                RefreshUI();

                bUpdating = false;
            }
        }

        private void checkEdit_Y_CheckedChanged(object sender, EventArgs e)
        {
            if (bUpdating == false)
            {
                bUpdating = true;

                checkEdit_X.Checked = false;
                checkEdit_Y.Checked = true;
                checkEdit_Z.Checked = false;
                RefreshUI();

                bUpdating = false;
            }
        }

        private void checkEdit_Z_CheckedChanged(object sender, EventArgs e)
        {
            if (bUpdating == false)
            {
                bUpdating = true;

                checkEdit_X.Checked = false;
                checkEdit_Y.Checked = false;
                checkEdit_Z.Checked = true;
                RefreshUI();

                bUpdating = false;
            }
        }

        /// <summary>
        /// Redraws the preview only for user changes to the radius. Changes made under bUpdating by
        /// InitUI or RefreshUI are skipped, because those callers draw it themselves.
        /// </summary>
        private void ztBarCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                AppendEntity();
            }
        }

        /// <summary>
        /// Cancels the edit when the new text does not parse as a number or is not positive. A
        /// parse failure leaves ret at 0, so the second test cancels as well.
        /// </summary>
        private void radEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string temp = e.NewValue.ToString();
                double ret = 0;
                try
                {
                    ret = Convert.ToDouble(temp);
                }
                catch
                {
                    e.Cancel = true;
                }
                if (ret <= 0)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Moving the axis centre rebuilds the cylinder from the current CenterA and CenterB. The
        /// flag keeps nested value-change events from redrawing again during AppendEntity.
        /// </summary>
        private void ztBarContainerEdit_X_EditValueChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                bUpdating = true;

                AppendEntity();

                bUpdating = false;
            }
        }

        private void ztBarContainerEdit_Y_EditValueChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                bUpdating = true;

                AppendEntity();

                bUpdating = false;
            }
        }

        private void simpleButton_Cut_Click(object sender, EventArgs e)
        {
            // A new wait form is created for every run and assigned before the thread starts,
            // because CutData and cut_CutProgress use the waitForm field. oldprogress is reset so
            // progress throttling starts again from zero.
            waitForm = new WaitForm(false, true);
            waitForm.CanCancel += waitForm_CanCancel;
            oldprogress = 0;
            System.Threading.Thread thread = new System.Threading.Thread(CutData);
            //声明使用单线程
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            // ShowDialog blocks this handler, owned by the main application window, while the
            // worker thread runs CutData.
            waitForm.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle()));
        }
        /// <summary>
        /// 判断waitForm是否能够取消
        /// </summary>
        private bool waitForm_CanCancel()
        {
            // Allows cancellation only after CutData has set hasCompleted. Until then it shows a
            // please-wait message and returns false.
            bool bAllow = true;
            if (!hasCompleted)
            {
                //不允许取消过程
                bAllow = false;
            }
            if (!bAllow)
            {
                waitForm.SetMessage(Resource.String_RequestCancellationWait);
            }
            return bAllow;
        }

        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #endregion
        #region 类公开方法

        /// <summary>
        /// 显示窗口
        /// </summary>
        public static CutByCylinderForm ShowForm(RalteTec.Scene3D.SceneControl sceceCtrl)
        {
            // Three cases: there is no form yet, so one is created centred on its parent; the form
            // was disposed, so it is rebuilt at the old location; or the live form is reused with
            // manual positioning.
            if (cutForm == null)
            {
                cutForm = new CutByCylinderForm(sceceCtrl);
                cutForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            }
            else if (cutForm.IsDisposed || cutForm.Disposing)
            {
                Point point = cutForm.Location;
                cutForm = new CutByCylinderForm(sceceCtrl);
                cutForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                cutForm.Location = point;
            }
            else if (cutForm != null)
            {
                cutForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            }

            // The main window handle is stored so CutByCylinder_FormClosed can give focus back to
            // it.
            cutForm.SetParentHandle(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());

            // An already visible form is only brought to the front. Otherwise it is shown
            // modeless, owned by the main window.
            if (cutForm.Visible)
                cutForm.Activate();
            else
            {
                cutForm.Show(new Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
            }
            return cutForm;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        public static void CloseForm()
        {
            if (cutForm != null)
            {
                // Does nothing when the form was never created or is already hidden.
                if (cutForm.Visible)
                    cutForm.Close();
            }
        }

        /// <summary>
        /// 圆柱裁剪窗口
        /// </summary>
        public static CutByCylinderForm CutForm
        {
            get
            {
                return cutForm;
            }
        }
        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // Focus goes only to a window that belongs to a WinForms control in this process. The
            // return value is always IntPtr.Zero.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            return System.IntPtr.Zero;
        }

        /// <summary>
        /// Parent window handle from SetParentHandle, used on close to give focus back.
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;
        private WaitForm waitForm;
        /// <summary>
        /// Last progress fraction sent to the wait form, used by cut_CutProgress for throttling.
        /// </summary>
        double oldprogress;
        /// <summary>
        /// 设置父窗口
        /// </summary>
        /// <param name="handle">父窗口句柄</param>
        public void SetParentHandle(IntPtr handle)
        {
            _pHandle = handle;
        }

        #endregion

        private void CutByCylinder_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the preview from the scene when the form closes, then returns focus to the
            // stored parent window.
            this.ClearEntity();
            SetFocus(_pHandle);
        }
        /// <summary>
        /// False only while CutData is running on the worker thread; waitForm_CanCancel checks it.
        /// </summary>
        private bool hasCompleted = true;

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removes the static-event subscription made in the constructor, so the event stops
            // holding a reference to a disposed form.
            if (disposing)
                WorkSpacePanel.Layer3DPropertyChangedEvent -= new WorkSpacePanel.Layer3DPropertyChangedHandler(WorkSpacePanel_Layer3DPropertyChangedEvent);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The three axis boxes are radio-styled; the Cut button is the
        /// AcceptButton and the Exit button the CancelButton, so Enter starts a cut and Escape
        /// closes the form. The result editors share one browse handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutByCylinderForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_Y = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_X = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Z = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit_Result2 = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEdit_Result1 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cut = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ztBarContainerEdit_Y = new ZTBarContainerEdit();
            this.ztBarContainerEdit_X = new ZTBarContainerEdit();
            this.labelControl_CenterY = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CenterX = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_X.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.checkEdit_Y);
            this.groupControl1.Controls.Add(this.checkEdit_X);
            this.groupControl1.Controls.Add(this.checkEdit_Z);
            this.groupControl1.Name = "groupControl1";
            // 
            // checkEdit_Y
            // 
            resources.ApplyResources(this.checkEdit_Y, "checkEdit_Y");
            this.checkEdit_Y.Name = "checkEdit_Y";
            this.checkEdit_Y.Properties.AccessibleDescription = resources.GetString("checkEdit_Y.Properties.AccessibleDescription");
            this.checkEdit_Y.Properties.AccessibleName = resources.GetString("checkEdit_Y.Properties.AccessibleName");
            this.checkEdit_Y.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Y.Properties.AutoHeight")));
            this.checkEdit_Y.Properties.AutoWidth = true;
            this.checkEdit_Y.Properties.Caption = resources.GetString("checkEdit_Y.Properties.Caption");
            this.checkEdit_Y.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Y.Properties.DisplayValueChecked = resources.GetString("checkEdit_Y.Properties.DisplayValueChecked");
            this.checkEdit_Y.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Y.Properties.DisplayValueGrayed");
            this.checkEdit_Y.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Y.Properties.DisplayValueUnchecked");
            this.checkEdit_Y.Properties.RadioGroupIndex = 1;
            this.checkEdit_Y.TabStop = false;
            this.checkEdit_Y.CheckedChanged += new System.EventHandler(this.checkEdit_Y_CheckedChanged);
            // 
            // checkEdit_X
            // 
            resources.ApplyResources(this.checkEdit_X, "checkEdit_X");
            this.checkEdit_X.Name = "checkEdit_X";
            this.checkEdit_X.Properties.AccessibleDescription = resources.GetString("checkEdit_X.Properties.AccessibleDescription");
            this.checkEdit_X.Properties.AccessibleName = resources.GetString("checkEdit_X.Properties.AccessibleName");
            this.checkEdit_X.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_X.Properties.AutoHeight")));
            this.checkEdit_X.Properties.AutoWidth = true;
            this.checkEdit_X.Properties.Caption = resources.GetString("checkEdit_X.Properties.Caption");
            this.checkEdit_X.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_X.Properties.DisplayValueChecked = resources.GetString("checkEdit_X.Properties.DisplayValueChecked");
            this.checkEdit_X.Properties.DisplayValueGrayed = resources.GetString("checkEdit_X.Properties.DisplayValueGrayed");
            this.checkEdit_X.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_X.Properties.DisplayValueUnchecked");
            this.checkEdit_X.Properties.RadioGroupIndex = 0;
            this.checkEdit_X.TabStop = false;
            this.checkEdit_X.CheckedChanged += new System.EventHandler(this.checkEdit_X_CheckedChanged);
            // 
            // checkEdit_Z
            // 
            resources.ApplyResources(this.checkEdit_Z, "checkEdit_Z");
            this.checkEdit_Z.Name = "checkEdit_Z";
            this.checkEdit_Z.Properties.AccessibleDescription = resources.GetString("checkEdit_Z.Properties.AccessibleDescription");
            this.checkEdit_Z.Properties.AccessibleName = resources.GetString("checkEdit_Z.Properties.AccessibleName");
            this.checkEdit_Z.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Z.Properties.AutoHeight")));
            this.checkEdit_Z.Properties.AutoWidth = true;
            this.checkEdit_Z.Properties.Caption = resources.GetString("checkEdit_Z.Properties.Caption");
            this.checkEdit_Z.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Z.Properties.DisplayValueChecked = resources.GetString("checkEdit_Z.Properties.DisplayValueChecked");
            this.checkEdit_Z.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Z.Properties.DisplayValueGrayed");
            this.checkEdit_Z.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Z.Properties.DisplayValueUnchecked");
            this.checkEdit_Z.Properties.RadioGroupIndex = 2;
            this.checkEdit_Z.CheckedChanged += new System.EventHandler(this.checkEdit_Z_CheckedChanged);
            // 
            // groupControl3
            // 
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.buttonEdit_Result2);
            this.groupControl3.Controls.Add(this.buttonEdit_Result1);
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Name = "groupControl3";
            // 
            // buttonEdit_Result2
            // 
            resources.ApplyResources(this.buttonEdit_Result2, "buttonEdit_Result2");
            this.buttonEdit_Result2.Name = "buttonEdit_Result2";
            this.buttonEdit_Result2.Properties.AccessibleDescription = resources.GetString("buttonEdit_Result2.Properties.AccessibleDescription");
            this.buttonEdit_Result2.Properties.AccessibleName = resources.GetString("buttonEdit_Result2.Properties.AccessibleName");
            this.buttonEdit_Result2.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_Result2.Properties.AutoHeight")));
            this.buttonEdit_Result2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Result2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_Result2.Properties.Mask.AutoComplete")));
            this.buttonEdit_Result2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_Result2.Properties.Mask.BeepOnError")));
            this.buttonEdit_Result2.Properties.Mask.EditMask = resources.GetString("buttonEdit_Result2.Properties.Mask.EditMask");
            this.buttonEdit_Result2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_Result2.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_Result2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_Result2.Properties.Mask.MaskType")));
            this.buttonEdit_Result2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_Result2.Properties.Mask.PlaceHolder")));
            this.buttonEdit_Result2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_Result2.Properties.Mask.SaveLiteral")));
            this.buttonEdit_Result2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_Result2.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_Result2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_Result2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_Result2.Properties.NullValuePrompt = resources.GetString("buttonEdit_Result2.Properties.NullValuePrompt");
            this.buttonEdit_Result2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_Result2.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_Result2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Result_ButtonClick);
            // 
            // buttonEdit_Result1
            // 
            resources.ApplyResources(this.buttonEdit_Result1, "buttonEdit_Result1");
            this.buttonEdit_Result1.Name = "buttonEdit_Result1";
            this.buttonEdit_Result1.Properties.AccessibleDescription = resources.GetString("buttonEdit_Result1.Properties.AccessibleDescription");
            this.buttonEdit_Result1.Properties.AccessibleName = resources.GetString("buttonEdit_Result1.Properties.AccessibleName");
            this.buttonEdit_Result1.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_Result1.Properties.AutoHeight")));
            this.buttonEdit_Result1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Result1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_Result1.Properties.Mask.AutoComplete")));
            this.buttonEdit_Result1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_Result1.Properties.Mask.BeepOnError")));
            this.buttonEdit_Result1.Properties.Mask.EditMask = resources.GetString("buttonEdit_Result1.Properties.Mask.EditMask");
            this.buttonEdit_Result1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_Result1.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_Result1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_Result1.Properties.Mask.MaskType")));
            this.buttonEdit_Result1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_Result1.Properties.Mask.PlaceHolder")));
            this.buttonEdit_Result1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_Result1.Properties.Mask.SaveLiteral")));
            this.buttonEdit_Result1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_Result1.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_Result1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_Result1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_Result1.Properties.NullValuePrompt = resources.GetString("buttonEdit_Result1.Properties.NullValuePrompt");
            this.buttonEdit_Result1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_Result1.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_Result1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Result_ButtonClick);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            this.simpleButton_Exit.Click += new System.EventHandler(this.simpleButton_Exit_Click);
            // 
            // simpleButton_Cut
            // 
            resources.ApplyResources(this.simpleButton_Cut, "simpleButton_Cut");
            this.simpleButton_Cut.Name = "simpleButton_Cut";
            this.simpleButton_Cut.Click += new System.EventHandler(this.simpleButton_Cut_Click);
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.panelControl1);
            this.groupControl2.Controls.Add(this.ztBarContainerEdit_Y);
            this.groupControl2.Controls.Add(this.ztBarContainerEdit_X);
            this.groupControl2.Controls.Add(this.labelControl_CenterY);
            this.groupControl2.Controls.Add(this.labelControl_CenterX);
            this.groupControl2.Name = "groupControl2";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Name = "panelControl1";
            // 
            // ztBarContainerEdit_Y
            // 
            resources.ApplyResources(this.ztBarContainerEdit_Y, "ztBarContainerEdit_Y");
            this.ztBarContainerEdit_Y.Max = 100D;
            this.ztBarContainerEdit_Y.Min = 0D;
            this.ztBarContainerEdit_Y.Name = "ztBarContainerEdit_Y";
            this.ztBarContainerEdit_Y.Properties.AccessibleDescription = resources.GetString("ztBarContainerEdit_Y.Properties.AccessibleDescription");
            this.ztBarContainerEdit_Y.Properties.AccessibleName = resources.GetString("ztBarContainerEdit_Y.Properties.AccessibleName");
            this.ztBarContainerEdit_Y.Properties.AutoHeight = ((bool)(resources.GetObject("ztBarContainerEdit_Y.Properties.AutoHeight")));
            this.ztBarContainerEdit_Y.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ztBarContainerEdit_Y.Properties.Buttons"))))});
            this.ztBarContainerEdit_Y.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("ztBarContainerEdit_Y.Properties.Mask.AutoComplete")));
            this.ztBarContainerEdit_Y.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("ztBarContainerEdit_Y.Properties.Mask.BeepOnError")));
            this.ztBarContainerEdit_Y.Properties.Mask.EditMask = resources.GetString("ztBarContainerEdit_Y.Properties.Mask.EditMask");
            this.ztBarContainerEdit_Y.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("ztBarContainerEdit_Y.Properties.Mask.IgnoreMaskBlank")));
            this.ztBarContainerEdit_Y.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ztBarContainerEdit_Y.Properties.Mask.MaskType")));
            this.ztBarContainerEdit_Y.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("ztBarContainerEdit_Y.Properties.Mask.PlaceHolder")));
            this.ztBarContainerEdit_Y.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("ztBarContainerEdit_Y.Properties.Mask.SaveLiteral")));
            this.ztBarContainerEdit_Y.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("ztBarContainerEdit_Y.Properties.Mask.ShowPlaceHolders")));
            this.ztBarContainerEdit_Y.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("ztBarContainerEdit_Y.Properties.Mask.UseMaskAsDisplayFormat")));
            this.ztBarContainerEdit_Y.Properties.NullValuePrompt = resources.GetString("ztBarContainerEdit_Y.Properties.NullValuePrompt");
            this.ztBarContainerEdit_Y.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("ztBarContainerEdit_Y.Properties.NullValuePromptShowForEmptyValue")));
            this.ztBarContainerEdit_Y.Properties.PopupSizeable = false;
            this.ztBarContainerEdit_Y.Properties.ShowPopupCloseButton = false;
            this.ztBarContainerEdit_Y.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ztBarContainerEdit_Y.Value = 0D;
            this.ztBarContainerEdit_Y.EditValueChanged += new System.EventHandler(this.ztBarContainerEdit_Y_EditValueChanged);
            // 
            // ztBarContainerEdit_X
            // 
            resources.ApplyResources(this.ztBarContainerEdit_X, "ztBarContainerEdit_X");
            this.ztBarContainerEdit_X.Max = 100D;
            this.ztBarContainerEdit_X.Min = 0D;
            this.ztBarContainerEdit_X.Name = "ztBarContainerEdit_X";
            this.ztBarContainerEdit_X.Properties.AccessibleDescription = resources.GetString("ztBarContainerEdit_X.Properties.AccessibleDescription");
            this.ztBarContainerEdit_X.Properties.AccessibleName = resources.GetString("ztBarContainerEdit_X.Properties.AccessibleName");
            this.ztBarContainerEdit_X.Properties.AutoHeight = ((bool)(resources.GetObject("ztBarContainerEdit_X.Properties.AutoHeight")));
            this.ztBarContainerEdit_X.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ztBarContainerEdit_X.Properties.Buttons"))))});
            this.ztBarContainerEdit_X.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("ztBarContainerEdit_X.Properties.Mask.AutoComplete")));
            this.ztBarContainerEdit_X.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("ztBarContainerEdit_X.Properties.Mask.BeepOnError")));
            this.ztBarContainerEdit_X.Properties.Mask.EditMask = resources.GetString("ztBarContainerEdit_X.Properties.Mask.EditMask");
            this.ztBarContainerEdit_X.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("ztBarContainerEdit_X.Properties.Mask.IgnoreMaskBlank")));
            this.ztBarContainerEdit_X.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ztBarContainerEdit_X.Properties.Mask.MaskType")));
            this.ztBarContainerEdit_X.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("ztBarContainerEdit_X.Properties.Mask.PlaceHolder")));
            this.ztBarContainerEdit_X.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("ztBarContainerEdit_X.Properties.Mask.SaveLiteral")));
            this.ztBarContainerEdit_X.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("ztBarContainerEdit_X.Properties.Mask.ShowPlaceHolders")));
            this.ztBarContainerEdit_X.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("ztBarContainerEdit_X.Properties.Mask.UseMaskAsDisplayFormat")));
            this.ztBarContainerEdit_X.Properties.NullValuePrompt = resources.GetString("ztBarContainerEdit_X.Properties.NullValuePrompt");
            this.ztBarContainerEdit_X.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("ztBarContainerEdit_X.Properties.NullValuePromptShowForEmptyValue")));
            this.ztBarContainerEdit_X.Properties.PopupSizeable = false;
            this.ztBarContainerEdit_X.Properties.ShowPopupCloseButton = false;
            this.ztBarContainerEdit_X.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ztBarContainerEdit_X.Value = 0D;
            this.ztBarContainerEdit_X.EditValueChanged += new System.EventHandler(this.ztBarContainerEdit_X_EditValueChanged);
            // 
            // labelControl_CenterY
            // 
            resources.ApplyResources(this.labelControl_CenterY, "labelControl_CenterY");
            this.labelControl_CenterY.Name = "labelControl_CenterY";
            // 
            // labelControl_CenterX
            // 
            resources.ApplyResources(this.labelControl_CenterX, "labelControl_CenterX");
            this.labelControl_CenterX.Name = "labelControl_CenterX";
            // 
            // CutByCylinderForm
            // 
            this.AcceptButton = this.simpleButton_Cut;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Exit;
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.simpleButton_Cut);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutByCylinderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CutByCylinder_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_X.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls created by InitializeComponent. The X/Y-named centre editors and labels are
        /// re-labelled by RefreshUI to match the two coordinates perpendicular to the chosen axis.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Y;
        private DevExpress.XtraEditors.CheckEdit checkEdit_X;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Z;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Result1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cut;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl_CenterX;
        private ZTBarContainerEdit ztBarContainerEdit_Y;
        private ZTBarContainerEdit ztBarContainerEdit_X;
        private DevExpress.XtraEditors.LabelControl labelControl_CenterY;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Result2;
        private DevExpress.XtraEditors.LabelControl labelControl4;

        #endregion
    }
}
