using System;
using System.Drawing;
using Color = System.Drawing.Color;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DAnalysis.GeoModeling;
using RalteTec.G3DAnalysis.ModelCut;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;
using RalteTec.UI.Controls;
using Resource = RalteTec.TDEEditor.Plugin.Properties.Resources;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 平面切割窗口：用垂直于X、Y或Z轴的平面把当前模型图层切成两部分
    /// </summary>
    public class CutSfclsByXYZForm : XtraForm
    {
        #region 成员变量

        private static CutSfclsByXYZForm cutForm = null;
        private SceneControl sceneCtrl = null;      // 场景控件
        private bool bUpdating = false;
        private bool hasCompleted = true;
        private ZTBarControl ztBarCtrl = null;      // 切割面位置
        private Graphics3D graphics3D = null;       // 切割面预览
        private Dot3D scale = null;                 // 图层缩放
        private WaitForm waitForm;
        private double oldprogress = 0;

        #endregion

        #region 类构造函数

        public CutSfclsByXYZForm(SceneControl sceneCtrl)
        {
            InitializeComponent();

            ztBarCtrl = new ZTBarControl();
            ztBarCtrl.Dock = DockStyle.Fill;
            ztBarCtrl.Caption = Resource.String_CenterPoint;
            ztBarCtrl.ValueChanged += new EventHandler(ztBarCtrl_ValueChanged);
            panelControl1.Controls.Add(ztBarCtrl);

            this.sceneCtrl = sceneCtrl;
            InitUI();
        }

        #endregion

        #region 类公开属性

        /// <summary>
        /// 场景控件
        /// </summary>
        public SceneControl SceneControl
        {
            get { return sceneCtrl; }
            set
            {
                ClearEntity();
                sceneCtrl = value;
            }
        }

        /// <summary>
        /// 切割面位置（所选轴上的坐标）
        /// </summary>
        public double Position
        {
            get { return ztBarCtrl.Value; }
        }

        #endregion

        #region 类私有方法

        private void InitUI()
        {
            bUpdating = true;
            checkEdit_X.Checked = false;
            checkEdit_Y.Checked = false;
            checkEdit_Z.Checked = true;
            RefreshUI();
            bUpdating = false;
            AppendEntity();
        }

        /// <summary>
        /// 当前活动的模型图层的数据
        /// </summary>
        private SFeatureCls GetActiveData()
        {
            ModelLayer layer = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.GeoModelLayer) as ModelLayer;
            return layer != null ? layer.GetData() as SFeatureCls : null;
        }

        /// <summary>
        /// 数据的范围，每个方向向外扩展四分之一（为0的方向取最大范围的十分之一）
        /// </summary>
        private Rect3D GetRange3D()
        {
            ModelLayer layer = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.GeoModelLayer) as ModelLayer;
            SFeatureCls sfcls = layer != null ? layer.GetData() as SFeatureCls : null;
            Rect3D range = sfcls != null ? sfcls.GetRange3D() : null;
            if (range == null)
                return null;
            scale = layer.GetScale();
            double x = range.XMax - range.XMin, y = range.YMax - range.YMin, z = range.ZMax - range.ZMin;
            double max = Math.Max(Math.Max(x, y), z);
            if (max == 0) max = 10;
            if (x == 0) x = max / 10;
            if (y == 0) y = max / 10;
            if (z == 0) z = max / 10;
            return new Rect3D(range.XMin - x * 0.25, range.YMin - y * 0.25, range.ZMin - z * 0.25,
                range.XMax + x * 0.25, range.YMax + y * 0.25, range.ZMax + z * 0.25);
        }

        /// <summary>
        /// 按所选的轴刷新切割面位置的范围，切割面放在中间
        /// </summary>
        private void RefreshUI()
        {
            Rect3D range = GetRange3D();
            if (range == null)
                return;
            double min = checkEdit_X.Checked ? range.XMin : (checkEdit_Y.Checked ? range.YMin : range.ZMin);
            double max = checkEdit_X.Checked ? range.XMax : (checkEdit_Y.Checked ? range.YMax : range.ZMax);
            ztBarCtrl.Min = Math.Round(min, 4);
            ztBarCtrl.Max = Math.Round(max, 4);
            ztBarCtrl.Value = Math.Round((min + max) / 2, 4);
        }

        /// <summary>
        /// 切割体：切割面以下（X、Y轴为切割面以左、以前）的半个范围盒
        /// </summary>
        private IGeometry3D GetCutEntity()
        {
            Rect3D range = GetRange3D();
            if (range == null)
                return null;
            double pos = Position;
            double x1 = range.XMin, y1 = range.YMin, x2 = range.XMax, y2 = range.YMax;
            double zMin = range.ZMin, zMax = range.ZMax;
            if (checkEdit_X.Checked)
                x2 = pos;
            else if (checkEdit_Y.Checked)
                y2 = pos;
            else
                zMax = pos;
            if (x2 <= x1 || y2 <= y1 || zMax <= zMin)
                return null;

            Dots dots = new Dots();
            dots.Append(new Dot(x1, y1));
            dots.Append(new Dot(x2, y1));
            dots.Append(new Dot(x2, y2));
            dots.Append(new Dot(x1, y2));
            dots.Append(new Dot(x1, y1));
            GeoLines lines = new GeoLines();
            lines.Append(new GeoVarLine(dots));
            GeoPolygon polygon = new GeoPolygon();
            polygon.Append(lines);
            GeoAnyEntity entity = new GeoAnyEntity();
            GeoModelCommon.CreateClosedSurByReg(entity, polygon, (float)(zMax - zMin), (float)zMin, null, 1);
            return entity.IsEmpty ? null : entity;
        }

        /// <summary>
        /// 切割面预览：范围内的矩形平面
        /// </summary>
        private GeoAnySurface GetCutPlane()
        {
            Rect3D r = GetRange3D();
            if (r == null)
                return null;
            double pos = Position;
            Dots3D dots = new Dots3D();
            if (checkEdit_X.Checked)
            {
                dots.Append(new Dot3D(pos, r.YMin, r.ZMin)); dots.Append(new Dot3D(pos, r.YMax, r.ZMin));
                dots.Append(new Dot3D(pos, r.YMax, r.ZMax)); dots.Append(new Dot3D(pos, r.YMin, r.ZMax));
            }
            else if (checkEdit_Y.Checked)
            {
                dots.Append(new Dot3D(r.XMin, pos, r.ZMin)); dots.Append(new Dot3D(r.XMax, pos, r.ZMin));
                dots.Append(new Dot3D(r.XMax, pos, r.ZMax)); dots.Append(new Dot3D(r.XMin, pos, r.ZMax));
            }
            else
            {
                dots.Append(new Dot3D(r.XMin, r.YMin, pos)); dots.Append(new Dot3D(r.XMax, r.YMin, pos));
                dots.Append(new Dot3D(r.XMax, r.YMax, pos)); dots.Append(new Dot3D(r.XMin, r.YMax, pos));
            }
            GeoAnySurface surface = new GeoAnySurface();
            surface.Set(dots, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null, null, 0, null);
            return surface;
        }

        private void ClearEntity()
        {
            if (graphics3D != null)
            {
                graphics3D.RemoveAll();
                sceneCtrl.DeleteGraphics(graphics3D);
                graphics3D = null;
            }
        }

        /// <summary>
        /// 刷新切割面预览
        /// </summary>
        private void AppendEntity()
        {
            ClearEntity();
            GeoAnySurface plane = GetCutPlane();
            if (plane == null || sceneCtrl == null)
                return;
            Model model = new Model().FromGeometry(plane);
            SurfaceInfo info = new SurfaceInfo();
            info.FillColor = 3;
            info.TransparentColor = 0;
            model.SetSurfaceInfo(info);
            graphics3D = sceneCtrl.CreateGraphics();
            uint handle = graphics3D.Append(model);
            if (scale != null)
                graphics3D.SetScale(handle, scale);
            graphics3D.HightDispMdl(handle, true);
        }

        /// <summary>
        /// 切割结果的默认路径：源要素类名加"_cut"后缀（已存在时加序号）
        /// </summary>
        private void FillResultPath()
        {
            SFeatureCls sfcls = GetActiveData();
            DataBase db = sfcls != null ? sfcls.GDataBase : null;
            if (db == null || string.IsNullOrEmpty(sfcls.ClsName))
                return;
            int index = 0;
            string suffix = "_cut";
            while (db.XClsIsExist(XClsType.SFClsType, sfcls.ClsName + suffix) > 0)
                suffix = "_cut" + (index++);
            buttonEdit_Result1.Text = sfcls.URL + suffix;
            string first = suffix;
            while (db.XClsIsExist(XClsType.SFClsType, sfcls.ClsName + suffix) > 0 || suffix == first)
                suffix = "_cut" + (index++);
            buttonEdit_Result2.Text = sfcls.URL + suffix;
        }

        /// <summary>
        /// 线程函数：切割数据，结果加入场景
        /// </summary>
        private void CutData()
        {
            hasCompleted = false;
            IGeometry3D cutEntity = GetCutEntity();
            SFeatureCls sfcls = GetActiveData();
            if (cutEntity == null || sfcls == null)
            {
                waitForm.SetProgress(Resource.String_PlaneCutting, Resource.String_FailedCreateCutEntity, 0, 100, false, true);
                hasCompleted = true;
                return;
            }
            DataBase db1, db2;
            SFeatureCls cls1 = CommMethod.CreateVectCLS(buttonEdit_Result1.Text, sfcls, out db1) as SFeatureCls;
            SFeatureCls cls2 = CommMethod.CreateVectCLS(buttonEdit_Result2.Text, sfcls, out db2) as SFeatureCls;
            if (cls1 == null && cls2 == null)
            {
                waitForm.SetProgress(Resource.String_PlaneCutting, Resource.String_FailedCreateAndInputPath, 0, 100, false, true);
                hasCompleted = true;
                return;
            }
            GeomInfo info1 = CommMethod.CreateInfo(sfcls, Color.Green);
            GeomInfo info2 = CommMethod.CreateInfo(sfcls, Color.Orange);
            G3DModelCut cut = new G3DModelCut();
            cut.CutProgress += new G3DModelCut.CutProHandler(cut_CutProgress);
            waitForm.SetProgress(Resource.String_PlaneCutting, Resource.String_CuttingSFcls + sfcls.ClsName, 0, 100);
            int nResult = cut.CutSFCls(sfcls, cutEntity, null, cls1 != null ? cls1 : cls2, info1, cls2 != null ? cls2 : cls1, info2);
            if (waitForm.Canceled)
                waitForm.Close();
            FinishResult(cls1, db1, nResult);
            FinishResult(cls2, db2, nResult);
            if (!waitForm.Canceled)
                waitForm.SetProgress(Resource.String_PlaneCutting, Resource.String_CutSFcls + (nResult > 0 ? Resource.String_Sucess : Resource.String_Fail) + "!", 100, 100, true);
            if (db1 != null)
                db1.Close();
            if (db2 != null)
                db2.Close();
            hasCompleted = true;
        }

        /// <summary>
        /// 关闭结果要素类；失败或取消时删除它，否则加入场景
        /// </summary>
        private void FinishResult(SFeatureCls cls, DataBase db, int nResult)
        {
            if (cls == null)
                return;
            int clsID = cls.ClsID;
            string url = cls.URL;
            cls.Close();
            if (nResult <= 0 || waitForm.Canceled)
                SFeatureCls.Remove(db, clsID);
            else
                AddModelLayer(url);
        }

        private void cut_CutProgress(SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg)
        {
            if (progress - oldprogress >= 0.01)
            {
                waitForm.SetProgress(Resource.String_PlaneCutting, Resource.String_CuttingSFcls + sfcls.ClsName + "，OID=" + oid, (int)(progress * 100), 100);
                oldprogress = progress;
            }
            cancel = waitForm.Canceled;
        }

        /// <summary>
        /// 增加模型图层
        /// </summary>
        private void AddModelLayer(string url)
        {
            Scene scene = sceneCtrl != null ? sceneCtrl.GetScene(0) : null;
            if (scene == null || string.IsNullOrEmpty(url))
                return;
            ModelLayer modelLayer = new ModelLayer();
            modelLayer.URL = url;
            modelLayer.Name = url.LastIndexOf("/") > 0 ? url.Substring(url.LastIndexOf("/") + 1) : Resource.String_NewModelLayer;
            if (scale != null)
                modelLayer.SetScale(scale);
            if (modelLayer.ConnectData())
            {
                if (sceneCtrl.InvokeRequired)
                    sceneCtrl.Invoke((MethodInvoker)delegate { scene.Append(modelLayer); });
                else
                    scene.Append(modelLayer);
            }
        }

        private bool waitForm_CanCancel()
        {
            if (!hasCompleted)
                waitForm.SetMessage(Resource.String_RequestCancellationWait);
            return hasCompleted;
        }

        #endregion

        #region 类控件事件

        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (bUpdating == false && (sender as CheckEdit).Checked)
            {
                bUpdating = true;
                checkEdit_X.Checked = sender == checkEdit_X;
                checkEdit_Y.Checked = sender == checkEdit_Y;
                checkEdit_Z.Checked = sender == checkEdit_Z;
                RefreshUI();
                bUpdating = false;
                AppendEntity();
            }
        }

        private void ztBarCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
                AppendEntity();
        }

        private void buttonEdit_Result_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBSaveFileDialog dlgSave = new GDBSaveFileDialog();
            dlgSave.Filter = Resource.String_SFCls + "|sfcls";
            if (DialogResult.OK == dlgSave.ShowDialog())
                (sender as ButtonEdit).Text = dlgSave.FileName;
            dlgSave.Dispose();
        }

        private void simpleButton_Cut_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(buttonEdit_Result1.Text) || string.IsNullOrEmpty(buttonEdit_Result2.Text))
            {
                XMessageBox.Information(Resource.String_SelectResultClassPath);
                return;
            }
            waitForm = new WaitForm(false, true);
            waitForm.CanCancel += waitForm_CanCancel;
            oldprogress = 0;
            System.Threading.Thread thread = new System.Threading.Thread(CutData);
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            waitForm.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle()));
        }

        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CutSfclsByXYZForm_Load(object sender, EventArgs e)
        {
            FillResultPath();
        }

        private void CutSfclsByXYZForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClearEntity();
        }

        #endregion

        #region 静态方法

        /// <summary>
        /// 显示窗口（只有一个）
        /// </summary>
        public static CutSfclsByXYZForm ShowForm(SceneControl sceneCtrl)
        {
            if (cutForm == null || cutForm.IsDisposed || cutForm.Disposing)
            {
                cutForm = new CutSfclsByXYZForm(sceneCtrl);
                cutForm.StartPosition = FormStartPosition.CenterParent;
            }
            else if (cutForm.SceneControl != sceneCtrl)
            {
                cutForm.SceneControl = sceneCtrl;
                cutForm.InitUI();
                cutForm.FillResultPath();
            }
            if (cutForm.Visible)
                cutForm.Activate();
            else
                cutForm.Show(new Win32Window(XHelp.GetMainWindowHandle()));
            return cutForm;
        }

        public static void CloseForm()
        {
            if (cutForm != null && cutForm.Visible)
                cutForm.Close();
        }

        public static CutSfclsByXYZForm CutForm
        {
            get { return cutForm; }
        }

        #endregion

        #region 界面

        private System.ComponentModel.IContainer components = null;
        private GroupControl groupControl1;
        private CheckEdit checkEdit_X;
        private CheckEdit checkEdit_Y;
        private CheckEdit checkEdit_Z;
        private GroupControl groupControl2;
        private PanelControl panelControl1;
        private GroupControl groupControl3;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private ButtonEdit buttonEdit_Result1;
        private ButtonEdit buttonEdit_Result2;
        private SimpleButton simpleButton_Cut;
        private SimpleButton simpleButton_Exit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new GroupControl();
            this.groupControl1.Name = "groupControl1";
            this.checkEdit_X = new CheckEdit();
            this.checkEdit_X.Name = "checkEdit_X";
            this.checkEdit_Y = new CheckEdit();
            this.checkEdit_Y.Name = "checkEdit_Y";
            this.checkEdit_Z = new CheckEdit();
            this.checkEdit_Z.Name = "checkEdit_Z";
            this.groupControl2 = new GroupControl();
            this.groupControl2.Name = "groupControl2";
            this.panelControl1 = new PanelControl();
            this.panelControl1.Name = "panelControl1";
            this.groupControl3 = new GroupControl();
            this.groupControl3.Name = "groupControl3";
            this.labelControl1 = new LabelControl();
            this.labelControl1.Name = "labelControl1";
            this.labelControl2 = new LabelControl();
            this.labelControl2.Name = "labelControl2";
            this.buttonEdit_Result1 = new ButtonEdit();
            this.buttonEdit_Result1.Name = "buttonEdit_Result1";
            this.buttonEdit_Result2 = new ButtonEdit();
            this.buttonEdit_Result2.Name = "buttonEdit_Result2";
            this.simpleButton_Cut = new SimpleButton();
            this.simpleButton_Cut.Name = "simpleButton_Cut";
            this.simpleButton_Exit = new SimpleButton();
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            this.SuspendLayout();
            // 
            // groupControl1：切割面垂直的轴
            // 
            this.groupControl1.Text = "Axis";
            this.groupControl1.Location = new Point(12, 12);
            this.groupControl1.Size = new Size(360, 56);
            this.checkEdit_X.Properties.Caption = "X";
            this.checkEdit_X.Location = new Point(20, 26);
            this.checkEdit_X.Size = new Size(80, 20);
            this.checkEdit_X.CheckedChanged += new EventHandler(this.checkEdit_CheckedChanged);
            this.checkEdit_Y.Properties.Caption = "Y";
            this.checkEdit_Y.Location = new Point(140, 26);
            this.checkEdit_Y.Size = new Size(80, 20);
            this.checkEdit_Y.CheckedChanged += new EventHandler(this.checkEdit_CheckedChanged);
            this.checkEdit_Z.Properties.Caption = "Z";
            this.checkEdit_Z.Location = new Point(260, 26);
            this.checkEdit_Z.Size = new Size(80, 20);
            this.checkEdit_Z.CheckedChanged += new EventHandler(this.checkEdit_CheckedChanged);
            this.groupControl1.Controls.Add(this.checkEdit_X);
            this.groupControl1.Controls.Add(this.checkEdit_Y);
            this.groupControl1.Controls.Add(this.checkEdit_Z);
            // 
            // groupControl2：切割面位置
            // 
            this.groupControl2.Text = Resource.String_PlaneCutting;
            this.groupControl2.Location = new Point(12, 74);
            this.groupControl2.Size = new Size(360, 80);
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Location = new Point(8, 24);
            this.panelControl1.Size = new Size(344, 48);
            this.groupControl2.Controls.Add(this.panelControl1);
            // 
            // groupControl3：结果要素类
            // 
            this.groupControl3.Text = "Results";
            this.groupControl3.Location = new Point(12, 160);
            this.groupControl3.Size = new Size(360, 84);
            this.labelControl1.Text = "1:";
            this.labelControl1.Location = new Point(10, 30);
            this.labelControl2.Text = "2:";
            this.labelControl2.Location = new Point(10, 56);
            this.buttonEdit_Result1.Location = new Point(30, 27);
            this.buttonEdit_Result1.Size = new Size(320, 20);
            this.buttonEdit_Result1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.buttonEdit_Result1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Result_ButtonClick);
            this.buttonEdit_Result2.Location = new Point(30, 53);
            this.buttonEdit_Result2.Size = new Size(320, 20);
            this.buttonEdit_Result2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.buttonEdit_Result2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Result_ButtonClick);
            this.groupControl3.Controls.Add(this.labelControl1);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Controls.Add(this.buttonEdit_Result1);
            this.groupControl3.Controls.Add(this.buttonEdit_Result2);
            // 
            // 按钮
            // 
            this.simpleButton_Cut.Text = Resource.String_CutSFcls;
            this.simpleButton_Cut.Location = new Point(212, 254);
            this.simpleButton_Cut.Size = new Size(75, 24);
            this.simpleButton_Cut.Click += new EventHandler(this.simpleButton_Cut_Click);
            this.simpleButton_Exit.Text = "Exit";
            this.simpleButton_Exit.DialogResult = DialogResult.Cancel;
            this.simpleButton_Exit.Location = new Point(297, 254);
            this.simpleButton_Exit.Size = new Size(75, 24);
            this.simpleButton_Exit.Click += new EventHandler(this.simpleButton_Exit_Click);
            // 
            // CutSfclsByXYZForm
            // 
            this.AcceptButton = this.simpleButton_Cut;
            this.CancelButton = this.simpleButton_Exit;
            this.ClientSize = new Size(384, 290);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.simpleButton_Cut);
            this.Controls.Add(this.simpleButton_Exit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutSfclsByXYZForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = Resource.String_PlaneCutting;
            this.Load += new EventHandler(this.CutSfclsByXYZForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.CutSfclsByXYZForm_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
