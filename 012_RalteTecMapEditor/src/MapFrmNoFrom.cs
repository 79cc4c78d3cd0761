using System;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图幅号计算对话框：由经纬度（度）和比例尺算出标准图幅号及其图幅范围
    /// </summary>
    public class MapFrmNoFrom : DevExpress.XtraEditors.XtraForm
    {
        private static readonly ScaleType[] scales = { ScaleType.GST_100000, ScaleType.GST_50000, ScaleType.GST_25000, ScaleType.GST_10000,
            ScaleType.GST_5000, ScaleType.GST_2500, ScaleType.GST_1000, ScaleType.GST_500 };
        private DevExpress.XtraEditors.TextEdit textEdit_Lon;
        private DevExpress.XtraEditors.TextEdit textEdit_Lat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Scale;
        private DevExpress.XtraEditors.TextEdit textEdit_FrmNo;
        private DevExpress.XtraEditors.LabelControl label_Range;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Calc;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public MapFrmNoFrom()
        {
            InitializeComponent();
        }

        private void simpleButton_Calc_Click(object sender, EventArgs e)
        {
            double lon, lat;
            if (!double.TryParse(textEdit_Lon.Text, out lon) || !double.TryParse(textEdit_Lat.Text, out lat) || comboBoxEdit_Scale.SelectedIndex < 0)
                return;
            string frmNo = FrmNoUtility.CalFrmNoByLonLat(AngleConvert.DToDMS(lon), AngleConvert.DToDMS(lat), scales[comboBoxEdit_Scale.SelectedIndex], true, true);
            textEdit_FrmNo.Text = frmNo ?? "";
            Rect rect = FrmNoUtility.CalRangeByFrmNo(frmNo);
            label_Range.Text = rect == null ? "" : string.Format("{0:0.######} {1:0.######} - {2:0.######} {3:0.######}",
                AngleConvert.DMSToD(rect.XMin), AngleConvert.DMSToD(rect.YMin), AngleConvert.DMSToD(rect.XMax), AngleConvert.DMSToD(rect.YMax));
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            var label_Lon = new DevExpress.XtraEditors.LabelControl { Text = "Longitude (°)" };
            label_Lon.SetBounds(12, 15, 130, 20);
            textEdit_Lon = new DevExpress.XtraEditors.TextEdit();
            textEdit_Lon.SetBounds(150, 12, 200, 22);
            var label_Lat = new DevExpress.XtraEditors.LabelControl { Text = "Latitude (°)" };
            label_Lat.SetBounds(12, 45, 130, 20);
            textEdit_Lat = new DevExpress.XtraEditors.TextEdit();
            textEdit_Lat.SetBounds(150, 42, 200, 22);
            var label_Scale = new DevExpress.XtraEditors.LabelControl { Text = "Scale" };
            label_Scale.SetBounds(12, 75, 130, 20);
            comboBoxEdit_Scale = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Scale.SetBounds(150, 72, 200, 22);
            comboBoxEdit_Scale.Properties.Items.AddRange(new object[] { "1:1000000", "1:500000", "1:250000", "1:100000", "1:50000", "1:25000", "1:10000", "1:5000" });
            comboBoxEdit_Scale.SelectedIndex = 4;
            var label_FrmNo = new DevExpress.XtraEditors.LabelControl { Text = "Sheet number" };
            label_FrmNo.SetBounds(12, 105, 130, 20);
            textEdit_FrmNo = new DevExpress.XtraEditors.TextEdit();
            textEdit_FrmNo.SetBounds(150, 102, 200, 22);
            textEdit_FrmNo.Properties.ReadOnly = true;
            label_Range = new DevExpress.XtraEditors.LabelControl();
            label_Range.SetBounds(12, 135, 340, 20);
            Controls.AddRange(new System.Windows.Forms.Control[] { label_Lon, textEdit_Lon, label_Lat, textEdit_Lat, label_Scale, comboBoxEdit_Scale, label_FrmNo, textEdit_FrmNo, label_Range });
            simpleButton_Calc = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Calc.Text = "计算";
            simpleButton_Calc.SetBounds(190, 164, 80, 26);
            simpleButton_Calc.Click += simpleButton_Calc_Click;
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "关闭";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 164, 80, 26);
            Controls.Add(simpleButton_Calc);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_Calc;
            CancelButton = simpleButton_Cancel;
            Text = "Sheet number";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 200);
            ResumeLayout(false);
        }
    }
}
