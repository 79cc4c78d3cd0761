using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 缓冲区分析对话框: for every feature of the chosen layer (its selected features when it has any) a region at the
    /// given radius around it is written to a new region class of the layer's database, added to the map as a layer.
    /// A point gives a circle, a line the band along both sides closed by half circles, a region its outline pushed out.
    /// </summary>
    public class BufferAnalyForm : DevExpress.XtraEditors.XtraForm
    {
        private const int ArcSteps = 16;
        private readonly MapControl mapControl;
        private readonly List<MapLayer> layers = new List<MapLayer>();
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layer;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Radius;
        private DevExpress.XtraEditors.TextEdit textEdit_ResultName;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public BufferAnalyForm(RalteTec.GeoMap.Document document, MapControl primaryMapControl)
        {
            mapControl = primaryMapControl;
            InitializeComponent();
            if (mapControl != null && mapControl.ActiveMap != null)
                foreach (MapLayer layer in mapControl.ActiveMap.GetEditLayer(EditLayerType.Point | EditLayerType.Line | EditLayerType.Region, SelectLayerControl.All))
                    if (layer.GetData() is SFeatureCls)
                    {
                        layers.Add(layer);
                        comboBoxEdit_Layer.Properties.Items.Add(layer.Name);
                    }
            if (layers.Count > 0)
                comboBoxEdit_Layer.SelectedIndex = 0;
            textEdit_ResultName.Text = "Buffer" + DateTime.Now.ToString("HHmmss");
        }

        /// <summary>The buffer class, once OK has made it (null before).</summary>
        public SFeatureCls Result { get; private set; }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            double radius = (double)spinEdit_Radius.Value;
            if (comboBoxEdit_Layer.SelectedIndex < 0 || radius <= 0 || textEdit_ResultName.Text.Trim() == string.Empty)
            {
                XMessageBox.Information("请选择图层，输入大于0的缓冲半径和结果类名。");
                return;
            }
            MapLayer layer = layers[comboBoxEdit_Layer.SelectedIndex];
            SFeatureCls src = (SFeatureCls)layer.GetData();
            List<long> ids = new List<long>();
            foreach (SelectSetItem item in mapControl.ActiveMap.GetSelectSet().Get())
                if (item.Layer == layer)
                    ids.AddRange(item.IDList);
            if (ids.Count == 0)
            {
                RecordSet set = src.Select((QueryDef)null);
                for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                    ids.Add(set.CurrentID);
            }
            SFeatureCls dest = new SFeatureCls(src.GDataBase);
            if (dest.Create(textEdit_ResultName.Text.Trim(), GeomType.Region, src.DsID, src.SrID, src.Fields) <= 0)
                return;
            foreach (long id in ids)
            {
                IGeometry geometry;
                RalteTec.GeoObjects.Att.Record att;
                RalteTec.GeoObjects.Info.GeomInfo info;
                if (!src.Get(id, out geometry, out att, out info))
                    continue;
                GeoPolygon polygon = new GeoPolygon();
                foreach (Dots ring in Buffer(geometry, radius))
                {
                    GeoLines lines = new GeoLines();
                    lines.Append(new GeoVarLine(ring));
                    polygon.Append(lines);
                }
                if (polygon.CircleNum > 0)
                    dest.Append(polygon, att, new RalteTec.GeoObjects.Info.RegInfo());
            }
            VectorLayer result = new VectorLayer(VectorLayerType.SFClsLayer);
            result.Name = dest.ClsName;
            result.URL = dest.URL;
            result.AttachData(dest);
            mapControl.ActiveMap.Append(result);
            mapControl.TryRefresh();
            Result = dest;
            DialogResult = DialogResult.OK;
        }

        private static List<Dots> Buffer(IGeometry geometry, double r)
        {
            List<Dots> rings = new List<Dots>();
            if (geometry is Dot || geometry is GeoPoint || geometry is GeoPoints)
            {
                Rect box = geometry.CalRect();
                rings.Add(Arc(new Dot((box.XMin + box.XMax) / 2, (box.YMin + box.YMax) / 2), r, 0, 2 * Math.PI, true));
            }
            else if (geometry is GeoLines)
            {
                GeoLines lines = (GeoLines)geometry;
                for (int i = 0; i < lines.Count; i++)
                    rings.Add(Band(lines.GetLine(i).Get2Dots(), r));
            }
            else if (geometry is IGeoLine)
                rings.Add(Band(((IGeoLine)geometry).Get2Dots(), r));
            else if (geometry is GeoPolygon)
            {
                GeoPolygon polygon = (GeoPolygon)geometry;
                for (int c = 0; c < polygon.CircleNum; c++)
                    for (int l = 0; l < polygon.Get(c).Count; l++)
                    {
                        Dots ring = polygon.Get(c).GetLine(l).Get2Dots();
                        Dots outer;
                        // The outline is pushed outwards: to the right of a counter-clockwise ring.
                        GisMath.ParallelLine(ring, out outer, r, SignedArea(ring) < 0);
                        if (outer.Count > 0)
                            outer.SetItem(outer.Count - 1, outer.GetItem(0));
                        rings.Add(outer);
                    }
            }
            return rings;
        }

        // The left side forward, a half circle round the end, the right side back, a half circle round the start.
        private static Dots Band(Dots line, double r)
        {
            Dots left, right;
            GisMath.ParallelLine(line, out left, r, true);
            GisMath.ParallelLine(line, out right, r, false);
            Dots ring = new Dots();
            int n = line.Count;
            if (n < 2)
                return n == 1 ? Arc(line.GetItem(0), r, 0, 2 * Math.PI, true) : ring;
            for (int i = 0; i < n; i++)
                ring.Append(left.GetItem(i));
            Dot end = line.GetItem(n - 1), before = line.GetItem(n - 2);
            double a = Math.Atan2(end.Y - before.Y, end.X - before.X);
            ring.Append(Arc(end, r, a + Math.PI / 2, -Math.PI, false));
            for (int i = n - 1; i >= 0; i--)
                ring.Append(right.GetItem(i));
            Dot start = line.GetItem(0), after = line.GetItem(1);
            double b = Math.Atan2(start.Y - after.Y, start.X - after.X);
            ring.Append(Arc(start, r, b + Math.PI / 2, -Math.PI, false));
            ring.Append(ring.GetItem(0));
            return ring;
        }

        private static Dots Arc(Dot c, double r, double from, double swing, bool closed)
        {
            Dots dots = new Dots();
            for (int i = 0; i <= ArcSteps; i++)
            {
                double a = from + swing * i / ArcSteps;
                dots.Append(c.X + r * Math.Cos(a), c.Y + r * Math.Sin(a));
            }
            if (closed)
                dots.SetItem(ArcSteps, dots.GetItem(0));
            return dots;
        }

        private static double SignedArea(Dots ring)
        {
            double a = 0;
            for (int i = 0; i + 1 < ring.Count; i++)
                a += ring.GetItem(i).X * ring.GetItem(i + 1).Y - ring.GetItem(i + 1).X * ring.GetItem(i).Y;
            return a / 2;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            DevExpress.XtraEditors.LabelControl label1 = new DevExpress.XtraEditors.LabelControl();
            label1.Text = "图层:";
            label1.SetBounds(12, 15, 80, 20);
            comboBoxEdit_Layer = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Layer.Name = "comboBoxEdit_Layer";
            comboBoxEdit_Layer.SetBounds(100, 12, 260, 22);
            DevExpress.XtraEditors.LabelControl label2 = new DevExpress.XtraEditors.LabelControl();
            label2.Text = "缓冲半径:";
            label2.SetBounds(12, 45, 80, 20);
            spinEdit_Radius = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Radius.Name = "spinEdit_Radius";
            spinEdit_Radius.SetBounds(100, 42, 260, 22);
            DevExpress.XtraEditors.LabelControl label3 = new DevExpress.XtraEditors.LabelControl();
            label3.Text = "结果类名:";
            label3.SetBounds(12, 75, 80, 20);
            textEdit_ResultName = new DevExpress.XtraEditors.TextEdit();
            textEdit_ResultName.Name = "textEdit_ResultName";
            textEdit_ResultName.SetBounds(100, 72, 260, 22);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.SetBounds(190, 106, 80, 26);
            simpleButton_OK.Click += new EventHandler(simpleButton_OK_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 106, 80, 26);
            Controls.AddRange(new Control[] { label1, comboBoxEdit_Layer, label2, spinEdit_Radius, label3, textEdit_ResultName, simpleButton_OK, simpleButton_Cancel });
            CancelButton = simpleButton_Cancel;
            Text = "缓冲区分析";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(372, 142);
            ResumeLayout(false);
        }
    }
}
