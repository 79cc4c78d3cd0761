using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 封闭线构面参数窗口：拾取的第一条线为边界线，其余为约束线（选面时面上的点为样品点）；
    /// “构面”调用 OnEnd
    /// </summary>
    public class LinToSurParam : XtraForm
    {
        public delegate long EndEvent();
        public delegate void PickSurEvent(bool bSelSur);

        /// <summary>构面</summary>
        public event EndEvent OnEnd;
        /// <summary>是否拾取面</summary>
        public event PickSurEvent DoSelSur;

        /// <summary>参数（进程内保留）</summary>
        private static LinToSurData Data = new LinToSurData();
        private static bool MutSur = false;
        private static int UpDownType = 0;

        private IApplication App;
        private SceneControl Ctrl;
        private ModelInfo BoundMdl = null;
        private Dots3D BoundDots = null;
        private List<ModelInfo> LinMdls = new List<ModelInfo>();
        private List<Dots3D> LinDots = new List<Dots3D>();
        private List<ModelInfo> SurMdls = new List<ModelInfo>();
        private Dots3D SurDots = new Dots3D();

        private ListBox listBoxBound;
        private ListBox listBoxLins;
        private CheckEdit checkEditSelSur;
        private CheckEdit checkEditMutSur;
        private ComboBoxEdit comboBoxUpDown;
        private CheckEdit checkEditInter;
        private ComboBoxEdit comboBoxInterType;
        private TextEdit textEditXDis;
        private TextEdit textEditYDis;
        private TextEdit textEditSurClr;
        private SimpleButton btnOK;
        private SimpleButton btnClear;
        private SimpleButton btnClose;

        public LinToSurParam(IApplication App, SceneControl Ctrl)
        {
            this.App = App;
            this.Ctrl = Ctrl;
            InitializeComponent();
            checkEditMutSur.Checked = MutSur;
            comboBoxUpDown.SelectedIndex = UpDownType;
            checkEditInter.Checked = Data.InterFlag;
            comboBoxInterType.SelectedIndex = Data.InterMethod;
            textEditXDis.Text = Data.XDis.ToString();
            textEditYDis.Text = Data.YDis.ToString();
            textEditSurClr.Text = Data.SurClr.ToString();
        }

        /// <summary>
        /// 拾取的线或面：没有边界线时线作边界线，否则作约束线；已选的再选一次则取消
        /// </summary>
        public void SelModel(ModelInfo info, GeomType type, bool pickUp, Dot3D scale)
        {
            SFeatureCls cls = GetCls(info);
            if (cls == null)
            {
                return;
            }
            if (type == GeomType.GeoSurface)
            {
                if (ToolAPI.IsSelInSetList(SurMdls, info) >= 0)
                {
                    return;
                }
                GeoAnySurface sur = cls.GetGeometry(info.ModelID) as GeoAnySurface;
                if (sur == null)
                {
                    return;
                }
                SurMdls.Add(info);
                SurDots.Append(sur.GetPoints());
                listBoxLins.Items.Add("样品面 " + info.ModelID);
                Mark(info, Data.InClr);
                return;
            }
            GeoVarLine line = cls.GetGeometry(info.ModelID) as GeoVarLine;
            if (line == null)
            {
                return;
            }
            if (BoundMdl != null && ToolAPI.SameModel(BoundMdl, info))
            {
                Unmark(BoundMdl);
                BoundMdl = null;
                BoundDots = null;
                listBoxBound.Items.Clear();
                return;
            }
            int index = ToolAPI.IsSelInSetList(LinMdls, info);
            if (index >= 0)
            {
                Unmark(LinMdls[index]);
                LinMdls.RemoveAt(index);
                LinDots.RemoveAt(index);
                listBoxLins.Items.RemoveAt(index);
                return;
            }
            if (BoundMdl == null && !checkEditMutSur.Checked)
            {
                BoundMdl = info;
                BoundDots = line.Get3Dots();
                listBoxBound.Items.Add(cls.ClsName + " " + info.ModelID);
                Mark(info, Data.BoundClr);
                return;
            }
            LinMdls.Add(info);
            LinDots.Add(line.Get3Dots());
            listBoxLins.Items.Insert(LinMdls.Count - 1, cls.ClsName + " " + info.ModelID);
            Mark(info, Data.InClr);
        }

        /// <summary>
        /// 图层显隐变化：去掉不可见图层上的拾取
        /// </summary>
        public void SetLayerVisiable(List<string> urls, Dot3D scale)
        {
            if (BoundMdl != null && !IsVisible(BoundMdl, urls))
            {
                BoundMdl = null;
                BoundDots = null;
                listBoxBound.Items.Clear();
            }
            for (int i = LinMdls.Count - 1; i >= 0; i--)
            {
                if (!IsVisible(LinMdls[i], urls))
                {
                    LinMdls.RemoveAt(i);
                    LinDots.RemoveAt(i);
                    listBoxLins.Items.RemoveAt(i);
                }
            }
        }

        public void SaveParam()
        {
            MutSur = checkEditMutSur.Checked;
            UpDownType = comboBoxUpDown.SelectedIndex;
            Data.InterFlag = checkEditInter.Checked;
            Data.InterMethod = comboBoxInterType.SelectedIndex;
            double.TryParse(textEditXDis.Text, out Data.XDis);
            double.TryParse(textEditYDis.Text, out Data.YDis);
            int.TryParse(textEditSurClr.Text, out Data.SurClr);
        }

        /// <summary>
        /// 清除拾取（bAll 为真时连同样品面）
        /// </summary>
        public void ClearAllData(bool bAll)
        {
            if (Ctrl != null)
            {
                Ctrl.StopCustomDisplay();
            }
            BoundMdl = null;
            BoundDots = null;
            LinMdls.Clear();
            LinDots.Clear();
            listBoxBound.Items.Clear();
            listBoxLins.Items.Clear();
            if (bAll)
            {
                SurMdls.Clear();
                SurDots = new Dots3D();
            }
            else
            {
                for (int i = 0; i < SurMdls.Count; i++)
                {
                    listBoxLins.Items.Add("样品面 " + SurMdls[i].ModelID);
                }
            }
        }

        public void GetBSplineParam(ref int bsNum, ref int iRowNum, ref int iColNum)
        {
            bsNum = 4;
            iRowNum = 8;
            iColNum = 8;
        }

        public int GetSurClr()
        {
            int clr;
            return int.TryParse(textEditSurClr.Text, out clr) ? clr : Data.SurClr;
        }

        public bool GetMutSurFlag()
        {
            return checkEditMutSur.Checked;
        }

        public int GetInterpType()
        {
            return comboBoxInterType.SelectedIndex;
        }

        /// <summary>
        /// 多线构面：所有拾取的线；updowntype 0 为上下关系，1 为相交关系
        /// </summary>
        public void GetAllLinDot(ref List<Dots3D> lines, ref int updowntype)
        {
            if (BoundDots != null)
            {
                lines.Add(BoundDots);
            }
            lines.AddRange(LinDots);
            updowntype = comboBoxUpDown.SelectedIndex;
        }

        /// <summary>
        /// 边界线、约束线、样品点与插值参数
        /// </summary>
        public void GetData(ref Dots3D BoundLin, ref List<Dots3D> RestrictLins, ref Dots3D RestrictDots,
            ref Dots3D SampDots, ref List<UrlData> UrlDataList, out bool bInsert, out double dXGap, out double dYGap,
            out int fdtype, out double fdtol)
        {
            if (BoundDots != null)
            {
                BoundLin.Append(BoundDots);
            }
            RestrictLins.AddRange(LinDots);
            SampDots.Append(SurDots);
            bInsert = checkEditInter.Checked;
            if (!double.TryParse(textEditXDis.Text, out dXGap) || dXGap <= 0)
            {
                dXGap = Data.XDis;
            }
            if (!double.TryParse(textEditYDis.Text, out dYGap) || dYGap <= 0)
            {
                dYGap = Data.YDis;
            }
            fdtype = 0;
            fdtol = -1;
        }

        private SFeatureCls GetCls(ModelInfo info)
        {
            if (Ctrl == null || !ToolAPI.IsValidModel(info))
            {
                return null;
            }
            Scene scene = Ctrl.GetScene(info.SddEntity);
            G3DLayer layer = scene != null ? scene.GetLayerEx((int)info.LayerIndex) : null;
            return layer != null ? layer.GetData() as SFeatureCls : null;
        }

        private bool IsVisible(ModelInfo info, List<string> urls)
        {
            SFeatureCls cls = GetCls(info);
            return cls != null && urls.Exists(u => string.Compare(u, cls.URL, true) == 0);
        }

        private void Mark(ModelInfo info, int clr)
        {
            Ctrl.StartCustomDisplay(Ctrl.GetScene(info.SddEntity), info.LayerIndex, new uint[] { info.ModelID }, CustomDisplayType.Transparent, clr);
        }

        private void Unmark(ModelInfo info)
        {
            Ctrl.StopCustomDisplay(Ctrl.GetScene(info.SddEntity), info.LayerIndex, new uint[] { info.ModelID });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!checkEditMutSur.Checked && BoundDots == null)
            {
                XtraMessageBox.Show("请拾取边界线！", "提示");
                return;
            }
            if (checkEditMutSur.Checked && LinDots.Count < 2)
            {
                XtraMessageBox.Show("请拾取至少两条线！", "提示");
                return;
            }
            SaveParam();
            if (OnEnd != null && OnEnd() > 0)
            {
                ClearAllData(false);
            }
        }

        private void checkEditSelSur_CheckedChanged(object sender, EventArgs e)
        {
            if (DoSelSur != null)
            {
                DoSelSur(checkEditSelSur.Checked);
            }
        }

        private void InitializeComponent()
        {
            this.listBoxBound = new ListBox();
            this.listBoxLins = new ListBox();
            this.checkEditSelSur = new CheckEdit();
            this.checkEditMutSur = new CheckEdit();
            this.comboBoxUpDown = new ComboBoxEdit();
            this.checkEditInter = new CheckEdit();
            this.comboBoxInterType = new ComboBoxEdit();
            this.textEditXDis = new TextEdit();
            this.textEditYDis = new TextEdit();
            this.textEditSurClr = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnClear = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            AddLabel("边界线:", 12, 12);
            this.listBoxBound.Location = new Point(90, 10);
            this.listBoxBound.Size = new Size(200, 22);
            AddLabel("约束线:", 12, 42);
            this.listBoxLins.Location = new Point(90, 40);
            this.listBoxLins.Size = new Size(200, 82);
            this.checkEditSelSur.Location = new Point(12, 130);
            this.checkEditSelSur.Size = new Size(130, 19);
            this.checkEditSelSur.Properties.Caption = "拾取样品面";
            this.checkEditSelSur.CheckedChanged += new EventHandler(checkEditSelSur_CheckedChanged);
            this.checkEditMutSur.Location = new Point(12, 156);
            this.checkEditMutSur.Size = new Size(130, 19);
            this.checkEditMutSur.Properties.Caption = "多线构面";
            this.comboBoxUpDown.Location = new Point(150, 155);
            this.comboBoxUpDown.Size = new Size(140, 20);
            this.comboBoxUpDown.Properties.Items.AddRange(new object[] { "上下关系", "相交关系" });
            this.comboBoxUpDown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.checkEditInter.Location = new Point(12, 184);
            this.checkEditInter.Size = new Size(130, 19);
            this.checkEditInter.Properties.Caption = "网格插值";
            this.comboBoxInterType.Location = new Point(150, 183);
            this.comboBoxInterType.Size = new Size(140, 20);
            this.comboBoxInterType.Properties.Items.AddRange(new object[] { "距离幂函数", "克里金", "光滑B样条", "逼近B样条", "KBS" });
            this.comboBoxInterType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            AddLabel("X间距:", 12, 214);
            this.textEditXDis.Location = new Point(90, 212);
            this.textEditXDis.Size = new Size(60, 20);
            AddLabel("Y间距:", 160, 214);
            this.textEditYDis.Location = new Point(230, 212);
            this.textEditYDis.Size = new Size(60, 20);
            AddLabel("面颜色号:", 12, 242);
            this.textEditSurClr.Location = new Point(90, 240);
            this.textEditSurClr.Size = new Size(60, 20);
            this.btnOK.Location = new Point(54, 274);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "构面";
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnClear.Location = new Point(135, 274);
            this.btnClear.Size = new Size(75, 23);
            this.btnClear.Text = "清除";
            this.btnClear.Click += delegate { ClearAllData(true); };
            this.btnClose.Location = new Point(216, 274);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += delegate { Close(); };
            this.Controls.AddRange(new Control[] { this.listBoxBound, this.listBoxLins, this.checkEditSelSur, this.checkEditMutSur,
                this.comboBoxUpDown, this.checkEditInter, this.comboBoxInterType, this.textEditXDis, this.textEditYDis,
                this.textEditSurClr, this.btnOK, this.btnClear, this.btnClose });
            this.ClientSize = new Size(304, 310);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Text = "封闭线构面";
            this.ResumeLayout(false);
        }

        private void AddLabel(string text, int x, int y)
        {
            LabelControl label = new LabelControl();
            label.Location = new Point(x, y);
            label.Size = new Size(72, 14);
            label.Text = text;
            this.Controls.Add(label);
        }
    }
}
