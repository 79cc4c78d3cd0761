using System;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoMap.EditUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 量算结果对话框: the length of the measured polyline, or the area and perimeter of the polygon it closes, in the units
    /// of the map's reference; on a geographic reference in metres and square metres on the ground (the geodesics between
    /// the points, and the area inside the edges as drawn, on the reference's ellipsoid).
    /// </summary>
    public class MeasureDisOrAreaForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelControl_Length;
        private DevExpress.XtraEditors.TextEdit textEdit_Length;
        private DevExpress.XtraEditors.LabelControl labelControl_Area;
        private DevExpress.XtraEditors.TextEdit textEdit_Area;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;

        /// <summary>isArea: the dots are closed into a polygon and its area is shown as well.</summary>
        public MeasureDisOrAreaForm(SRefData sRefData, SRefData sRefData2, Dots dots, bool isArea)
        {
            InitializeComponent();
            bool ground = sRefData != null && sRefData.Type == SRefType.SRT_Geograph;
            double length = 0;
            double area = 0;
            int n = dots == null ? 0 : dots.Count;
            for (int i = 0; i < n; i++)
            {
                Dot a = dots.GetItem(i);
                Dot b = dots.GetItem((i + 1) % n);
                if (i + 1 < n || isArea)
                    length += ground ? GisMath.GetGeodesicDistance(sRefData, a, b) : Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
                area += a.X * b.Y - b.X * a.Y;
            }
            Length = length;
            Area = !isArea ? 0 : ground ? GisMath.GetEllipsoidArea(sRefData, dots) : Math.Abs(area) / 2;
            bool metres = ground || sRefData != null && sRefData.Unit == SRefLenUnit.SRLU_Meter;
            textEdit_Length.Text = Length.ToString("0.######") + (metres ? Resources.String_Meter : "");
            textEdit_Area.Text = Area.ToString("0.######") + (metres ? Resources.String_SquareMeter : "");
            labelControl_Length.Text = isArea ? "周长:" : "长度:";
            labelControl_Area.Visible = isArea;
            textEdit_Area.Visible = isArea;
        }

        /// <summary>The measured length (the perimeter for an area).</summary>
        public double Length { get; private set; }

        /// <summary>The measured area (0 for a distance).</summary>
        public double Area { get; private set; }

        private void InitializeComponent()
        {
            labelControl_Length = new DevExpress.XtraEditors.LabelControl();
            textEdit_Length = new DevExpress.XtraEditors.TextEdit();
            labelControl_Area = new DevExpress.XtraEditors.LabelControl();
            textEdit_Area = new DevExpress.XtraEditors.TextEdit();
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            labelControl_Length.SetBounds(12, 15, 60, 14);
            textEdit_Length.Name = "textEdit_Length";
            textEdit_Length.Properties.ReadOnly = true;
            textEdit_Length.SetBounds(80, 12, 200, 20);
            labelControl_Area.Text = "面积:";
            labelControl_Area.SetBounds(12, 43, 60, 14);
            textEdit_Area.Name = "textEdit_Area";
            textEdit_Area.Properties.ReadOnly = true;
            textEdit_Area.SetBounds(80, 40, 200, 20);
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(200, 72, 80, 26);
            Controls.Add(labelControl_Length);
            Controls.Add(textEdit_Length);
            Controls.Add(labelControl_Area);
            Controls.Add(textEdit_Area);
            Controls.Add(simpleButton_OK);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_OK;
            Text = "量算结果";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(294, 108);
            ResumeLayout(false);
        }
    }
}
