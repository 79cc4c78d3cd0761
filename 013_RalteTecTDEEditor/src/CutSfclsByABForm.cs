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
    /// 任意平面切割窗口：用过A、B两点的竖直平面把当前模型图层切成两部分
    /// </summary>
    public class CutSfclsByABForm : XtraForm
    {
        #region 成员变量

        private static CutSfclsByABForm cutForm = null;
        private SceneControl sceneCtrl = null;      // 场景控件
        private bool bUpdating = false;
        private bool hasCompleted = true;
        private Graphics3D graphics3D = null;       // 切割面预览
        private Dot3D scale = null;                 // 图层缩放
        private WaitForm waitForm;
        private double oldprogress = 0;

        #endregion

        #region 类构造函数

        public CutSfclsByABForm(SceneControl sceneCtrl)
        {
            InitializeComponent();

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
        /// 切割面经过的A点
        /// </summary>
        public Dot PointA
        {
            get { return new Dot(Convert.ToDouble(spinEdit_AX.Value), Convert.ToDouble(spinEdit_AY.Value)); }
        }

        /// <summary>
        /// 切割面经过的B点
        /// </summary>
        public Dot PointB
        {
            get { return new Dot(Convert.ToDouble(spinEdit_BX.Value), Convert.ToDouble(spinEdit_BY.Value)); }
        }

        #endregion

        #region 类私有方法

        private void InitUI()
        {
            bUpdating = true;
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
        /// A、B两点默认取范围中线的两端
        /// </summary>
        private void RefreshUI()
        {
            Rect3D range = GetRange3D();
            if (range == null)
                return;
            double cy = (range.YMin + range.YMax) / 2;
            spinEdit_AX.Value = (decimal)Math.Round(range.XMin, 4);
            spinEdit_AY.Value = (decimal)Math.Round(cy, 4);
            spinEdit_BX.Value = (decimal)Math.Round(range.XMax, 4);
            spinEdit_BY.Value = (decimal)Math.Round(cy, 4);
        }

        /// <summary>
        /// 范围矩形在AB左侧的部分（从A看向B）
        /// </summary>
        private Dots LeftOfAB(Rect3D r)
        {
            Dot a = PointA, b = PointB;
            double dx = b.X - a.X, dy = b.Y - a.Y;
            if (dx == 0 && dy == 0)
                return null;
            Dot[] corners = { new Dot(r.XMin, r.YMin), new Dot(r.XMax, r.YMin), new Dot(r.XMax, r.YMax), new Dot(r.XMin, r.YMax) };
            Dots result = new Dots();
            for (int i = 0; i < 4; i++)
            {
                Dot p = corners[i], q = corners[(i + 1) % 4];
                double sp = dx * (p.Y - a.Y) - dy * (p.X - a.X), sq = dx * (q.Y - a.Y) - dy * (q.X - a.X);
                if (sp >= 0)
                    result.Append(new Dot(p.X, p.Y));
                if ((sp >= 0) != (sq >= 0))
                {
                    double t = sp / (sp - sq);
                    result.Append(new Dot(p.X + t * (q.X - p.X), p.Y + t * (q.Y - p.Y)));
                }
            }
            if (result.Count < 3)
                return null;
            result.Append(new Dot(result.GetItem(0).X, result.GetItem(0).Y));
            return result;
        }

        /// <summary>
        /// 切割体：范围盒在AB左侧的部分
        /// </summary>
        private IGeometry3D GetCutEntity()
        {
            Rect3D range = GetRange3D();
            Dots dots = range != null ? LeftOfAB(range) : null;
            if (dots == null)
                return null;
            GeoLines lines = new GeoLines();
            lines.Append(new GeoVarLine(dots));
            GeoPolygon polygon = new GeoPolygon();
            polygon.Append(lines);
            GeoAnyEntity entity = new GeoAnyEntity();
            GeoModelCommon.CreateClosedSurByReg(entity, polygon, (float)(range.ZMax - range.ZMin), (float)range.ZMin, null, 1);
            return entity.IsEmpty ? null : entity;
        }

        /// <summary>
        /// 切割面预览：过AB的竖直矩形
        /// </summary>
        private GeoAnySurface GetCutPlane()
        {
            Rect3D r = GetRange3D();
            if (r == null)
                return null;
            Dot a = PointA, b = PointB;
            Dots3D dots = new Dots3D();
            dots.Append(new Dot3D(a.X, a.Y, r.ZMin)); dots.Append(new Dot3D(b.X, b.Y, r.ZMin));
            dots.Append(new Dot3D(b.X, b.Y, r.ZMax)); dots.Append(new Dot3D(a.X, a.Y, r.ZMax));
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
                waitForm.SetProgress(Resource.String_ArbitraryPlaneCutting, Resource.String_FailedCreateCutEntity, 0, 100, false, true);
                hasCompleted = true;
                return;
            }
            DataBase db1, db2;
            SFeatureCls cls1 = CommMethod.CreateVectCLS(buttonEdit_Result1.Text, sfcls, out db1) as SFeatureCls;
            SFeatureCls cls2 = CommMethod.CreateVectCLS(buttonEdit_Result2.Text, sfcls, out db2) as SFeatureCls;
            if (cls1 == null && cls2 == null)
            {
                waitForm.SetProgress(Resource.String_ArbitraryPlaneCutting, Resource.String_FailedCreateAndInputPath, 0, 100, false, true);
                hasCompleted = true;
                return;
            }
            GeomInfo info1 = CommMethod.CreateInfo(sfcls, Color.Green);
            GeomInfo info2 = CommMethod.CreateInfo(sfcls, Color.Orange);
            G3DModelCut cut = new G3DModelCut();
            cut.CutProgress += new G3DModelCut.CutProHandler(cut_CutProgress);
            waitForm.SetProgress(Resource.String_ArbitraryPlaneCutting, Resource.String_CuttingSFcls + sfcls.ClsName, 0, 100);
            int nResult = cut.CutSFCls(sfcls, cutEntity, null, cls1 != null ? cls1 : cls2, info1, cls2 != null ? cls2 : cls1, info2);
            if (waitForm.Canceled)
                waitForm.Close();
            FinishResult(cls1, db1, nResult);
            FinishResult(cls2, db2, nResult);
            if (!waitForm.Canceled)
                waitForm.SetProgress(Resource.String_ArbitraryPlaneCutting, Resource.String_CutSFcls + (nResult > 0 ? Resource.String_Sucess : Resource.String_Fail) + "!", 100, 100, true);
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
                waitForm.SetProgress(Resource.String_ArbitraryPlaneCutting, Resource.String_CuttingSFcls + sfcls.ClsName + "，OID=" + oid, (int)(progress * 100), 100);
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

        private void spinEdit_EditValueChanged(object sender, EventArgs e)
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

        private void CutSfclsByABForm_Load(object sender, EventArgs e)
        {
            FillResultPath();
        }

        private void CutSfclsByABForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClearEntity();
        }

        #endregion

        #region 静态方法

        /// <summary>
        /// 显示窗口（只有一个）
        /// </summary>
        public static CutSfclsByABForm ShowForm(SceneControl sceneCtrl)
        {
            if (cutForm == null || cutForm.IsDisposed || cutForm.Disposing)
            {
                cutForm = new CutSfclsByABForm(sceneCtrl);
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

        public static CutSfclsByABForm CutForm
        {
            get { return cutForm; }
        }

        #endregion

        #region 界面

        private System.ComponentModel.IContainer components = null;
        private GroupControl groupControl2;
        private LabelControl labelControl_A;
        private LabelControl labelControl_B;
        private SpinEdit spinEdit_AX;
        private SpinEdit spinEdit_AY;
        private SpinEdit spinEdit_BX;
        private SpinEdit spinEdit_BY;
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
            this.groupControl2 = new GroupControl();
            this.groupControl2.Name = "groupControl2";
            this.labelControl_A = new LabelControl();
            this.labelControl_A.Name = "labelControl_A";
            this.labelControl_B = new LabelControl();
            this.labelControl_B.Name = "labelControl_B";
            this.spinEdit_AX = new SpinEdit();
            this.spinEdit_AX.Name = "spinEdit_AX";
            this.spinEdit_AY = new SpinEdit();
            this.spinEdit_AY.Name = "spinEdit_AY";
            this.spinEdit_BX = new SpinEdit();
            this.spinEdit_BX.Name = "spinEdit_BX";
            this.spinEdit_BY = new SpinEdit();
            this.spinEdit_BY.Name = "spinEdit_BY";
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
            // groupControl2：切割面经过的A、B两点（X，Y）
            // 
            this.groupControl2.Text = Resource.String_ArbitraryPlaneCutting;
            this.groupControl2.Location = new Point(12, 12);
            this.groupControl2.Size = new Size(360, 84);
            this.labelControl_A.Text = "A (X, Y):";
            this.labelControl_A.Location = new Point(10, 30);
            this.labelControl_B.Text = "B (X, Y):";
            this.labelControl_B.Location = new Point(10, 56);
            foreach (SpinEdit edit in new[] { this.spinEdit_AX, this.spinEdit_AY, this.spinEdit_BX, this.spinEdit_BY })
            {
                edit.Properties.MinValue = decimal.MinValue;
                edit.Properties.MaxValue = decimal.MaxValue;
                edit.Properties.IsFloatValue = true;
                edit.Size = new Size(130, 20);
                edit.EditValueChanged += new EventHandler(this.spinEdit_EditValueChanged);
                this.groupControl2.Controls.Add(edit);
            }
            this.spinEdit_AX.Location = new Point(80, 27);
            this.spinEdit_AY.Location = new Point(220, 27);
            this.spinEdit_BX.Location = new Point(80, 53);
            this.spinEdit_BY.Location = new Point(220, 53);
            this.groupControl2.Controls.Add(this.labelControl_A);
            this.groupControl2.Controls.Add(this.labelControl_B);
            // 
            // groupControl3：结果要素类
            // 
            this.groupControl3.Text = "Results";
            this.groupControl3.Location = new Point(12, 102);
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
            this.simpleButton_Cut.Location = new Point(212, 196);
            this.simpleButton_Cut.Size = new Size(75, 24);
            this.simpleButton_Cut.Click += new EventHandler(this.simpleButton_Cut_Click);
            this.simpleButton_Exit.Text = "Exit";
            this.simpleButton_Exit.DialogResult = DialogResult.Cancel;
            this.simpleButton_Exit.Location = new Point(297, 196);
            this.simpleButton_Exit.Size = new Size(75, 24);
            this.simpleButton_Exit.Click += new EventHandler(this.simpleButton_Exit_Click);
            // 
            // CutSfclsByABForm
            // 
            this.AcceptButton = this.simpleButton_Cut;
            this.CancelButton = this.simpleButton_Exit;
            this.ClientSize = new Size(384, 232);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.simpleButton_Cut);
            this.Controls.Add(this.simpleButton_Exit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutSfclsByABForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = Resource.String_ArbitraryPlaneCutting;
            this.Load += new EventHandler(this.CutSfclsByABForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.CutSfclsByABForm_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
