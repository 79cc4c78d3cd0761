using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 标准图幅裁剪：选比例尺、输入图幅号（默认取地图中心所在图幅），由图幅号算出图廓范围（经纬度），
    /// 生成图廓多边形（投影地图先投影到地图的坐标系），再按此多边形裁剪地图的图层
    /// </summary>
    public class StdClipForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl label_Scale;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Scale;
        private DevExpress.XtraEditors.LabelControl label_FrmNo;
        private DevExpress.XtraEditors.TextEdit textEdit_FrmNo;
        private DevExpress.XtraEditors.LabelControl label_Range;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private RalteTec.GISControl.MapControl mapControl;

        public StdClipForm(RalteTec.GISControl.MapControl mapControl)
        {
            InitializeComponent();
            this.mapControl = mapControl;
            comboBoxEdit_Scale.SelectedIndex = 3;
        }

        /// <summary>比例尺下拉项对应的图幅比例尺类型（与标准图框相同：跳过1:20万）</summary>
        private ScaleType Scale
        {
            get { return (ScaleType)(comboBoxEdit_Scale.SelectedIndex + 1 + comboBoxEdit_Scale.SelectedIndex / 5); }
        }

        private void comboBoxEdit_Scale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // 地图范围为经纬度（度）时，取其中心所在的图幅
            Rect range = mapControl == null || mapControl.ActiveMap == null ? null : mapControl.ActiveMap.Range;
            if (range == null || System.Math.Abs(range.XMax) > 180 || System.Math.Abs(range.XMin) > 180 || System.Math.Abs(range.YMax) > 90 || System.Math.Abs(range.YMin) > 90)
                return;
            double lon = AngleConvert.DToDMS((range.XMin + range.XMax) / 2), lat = AngleConvert.DToDMS((range.YMin + range.YMax) / 2);
            textEdit_FrmNo.Text = FrmNoUtility.CalFrmNoByLonLat(lon, lat, Scale, true, true) ?? "";
        }

        private void textEdit_FrmNo_EditValueChanged(object sender, System.EventArgs e)
        {
            Rect range = FrmNoUtility.CalRangeByFrmNo(textEdit_FrmNo.Text.Replace(" ", "").ToUpper());
            label_Range.Text = range == null ? "" : string.Format("经度 {0:0.######}～{1:0.######}，纬度 {2:0.######}～{3:0.######}（度）",
                AngleConvert.DMSToD(range.XMin), AngleConvert.DMSToD(range.XMax), AngleConvert.DMSToD(range.YMin), AngleConvert.DMSToD(range.YMax));
        }

        /// <summary>图廓多边形：经纬度（度）的图幅范围，每边加密，投影地图投影到地图的坐标系</summary>
        private GeoPolygon FramePolygon(Rect range)
        {
            double x0 = AngleConvert.DMSToD(range.XMin), x1 = AngleConvert.DMSToD(range.XMax);
            double y0 = AngleConvert.DMSToD(range.YMin), y1 = AngleConvert.DMSToD(range.YMax);
            double[][] corners = { new[] { x0, y0 }, new[] { x1, y0 }, new[] { x1, y1 }, new[] { x0, y1 }, new[] { x0, y0 } };
            const int steps = 8;
            Dots3D dots = new Dots3D();
            for (int c = 0; c < 4; c++)
            {
                for (int i = 0; i < steps; i++)
                    dots.Append(corners[c][0] + (corners[c + 1][0] - corners[c][0]) * i / steps, corners[c][1] + (corners[c + 1][1] - corners[c][1]) * i / steps, 0);
            }
            dots.Append(x0, y0, 0);
            GeoLines ring = new GeoLines();
            ring.Append(new GeoVarLine(dots));
            GeoPolygon polygon = new GeoPolygon();
            polygon.Append(ring);
            SRefData mapSRef = mapControl.ActiveMap.SRSInfo;
            if (mapSRef != null && mapSRef.Type == SRefType.SRT_PRJ)
            {
                SRefData lonLat = new SRefData { Type = SRefType.SRT_Geograph, Unit = SRefLenUnit.deg, Spheroid = mapSRef.Spheroid };
                polygon = (GeoPolygon)polygon.TransSRS(lonLat, mapSRef);
            }
            return polygon;
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            string frmNo = textEdit_FrmNo.Text.Replace(" ", "").ToUpper();
            Rect range = FrmNoUtility.ParseFrmNoInfo(frmNo) == null ? null : FrmNoUtility.CalRangeByFrmNo(frmNo);
            if (range == null || mapControl == null || mapControl.ActiveMap == null)
            {
                RalteTec.PlugUtility.XMessageBox.Information(Properties.Resources.String_InvalidTfh);
                return;
            }
            GeoPolygon polygon = FramePolygon(range);
            Hide();
            using (ClipForm form = new ClipForm(mapControl, polygon))
            {
                DialogResult = form.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.label_Scale = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Scale = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_FrmNo = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_FrmNo = new DevExpress.XtraEditors.TextEdit();
            this.label_Range = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_Scale
            // 
            this.label_Scale.Text = "比例尺";
            this.label_Scale.SetBounds(12, 15, 100, 20);
            // 
            // comboBoxEdit_Scale
            // 
            this.comboBoxEdit_Scale.Name = "comboBoxEdit_Scale";
            this.comboBoxEdit_Scale.SetBounds(120, 12, 240, 22);
            this.comboBoxEdit_Scale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Scale.Properties.Items.AddRange(new object[] { "1:5000", "1:1万", "1:2.5万", "1:5万", "1:10万", "1:25万", "1:50万", "1:100万" });
            this.comboBoxEdit_Scale.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Scale_SelectedIndexChanged);
            // 
            // label_FrmNo
            // 
            this.label_FrmNo.Text = "图幅号";
            this.label_FrmNo.SetBounds(12, 45, 100, 20);
            // 
            // textEdit_FrmNo
            // 
            this.textEdit_FrmNo.Name = "textEdit_FrmNo";
            this.textEdit_FrmNo.SetBounds(120, 42, 240, 22);
            this.textEdit_FrmNo.EditValueChanged += new System.EventHandler(this.textEdit_FrmNo_EditValueChanged);
            // 
            // label_Range
            // 
            this.label_Range.Name = "label_Range";
            this.label_Range.SetBounds(12, 74, 348, 20);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(190, 104, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(280, 104, 80, 26);
            // 
            // StdClipForm
            // 
            this.Controls.Add(this.label_Scale);
            this.Controls.Add(this.comboBoxEdit_Scale);
            this.Controls.Add(this.label_FrmNo);
            this.Controls.Add(this.textEdit_FrmNo);
            this.Controls.Add(this.label_Range);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = Properties.Resources.String_StandFrameClip;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(380, 142);
            this.ResumeLayout(false);
        }
    }
}
