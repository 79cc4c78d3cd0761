using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 线平接：在地图的可编辑线图层中，把端点相距不超过容差的两条线（如被图幅边断开的同一条线）接成一条，
    /// 接点取两端点的中点，保留前一条线的属性和参数
    /// </summary>
    public class MergeLineForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl label_Layer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layer;
        private DevExpress.XtraEditors.LabelControl label_Tolerance;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Tolerance;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private List<MapLayer> layers = new List<MapLayer>();

        public MergeLineForm(RalteTec.GeoMap.Map activeMap)
        {
            InitializeComponent();
            if (activeMap != null)
            {
                foreach (MapLayer layer in activeMap.GetEditLayer(EditLayerType.LineLayer, SelectLayerControl.SelectLayerControl_AllWritableLayer))
                {
                    if (layer.GetData() is SFeatureCls)
                    {
                        layers.Add(layer);
                        comboBoxEdit_Layer.Properties.Items.Add(layer.Name);
                    }
                }
            }
            if (layers.Count > 0)
                comboBoxEdit_Layer.SelectedIndex = 0;
        }

        /// <summary>线的点（多部分的线不参与）；null表示不是单条线</summary>
        private static Dots3D DotsOf(IGeometry geometry)
        {
            if (geometry is GeoVarLine)
                return ((GeoVarLine)geometry).Get3Dots();
            GeoLines lines = geometry as GeoLines;
            return lines != null && lines.Count == 1 ? lines.GetLine(0).Get3Dots() : null;
        }

        /// <summary>逐对接上端点相近的线，直到没有可接的；返回接上的次数</summary>
        private static int MergeLines(SFeatureCls cls, double tolerance)
        {
            Dictionary<long, Dots3D> lines = new Dictionary<long, Dots3D>();
            RecordSet set = cls.Select((QueryDef)null);
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
            {
                Dots3D dots = DotsOf(set.Geometry);
                if (dots != null && dots.Count >= 2)
                    lines[set.CurrentID] = dots;
            }
            int merged = 0;
            while (MergeOnce(cls, lines, tolerance))
                merged++;
            return merged;
        }

        /// <summary>接上第一对端点相近的线（a的一端接b的一端）；没有时返回false</summary>
        private static bool MergeOnce(SFeatureCls cls, Dictionary<long, Dots3D> lines, double tolerance)
        {
            foreach (long a in lines.Keys)
            {
                foreach (long b in lines.Keys)
                {
                    for (int ends = 0; a != b && ends < 4; ends++)
                    {
                        // a的终点(0,1)或起点(2,3)接b的起点(0,2)或终点(1,3)
                        List<Dot3D> first = Points(lines[a], ends >= 2), second = Points(lines[b], ends % 2 == 1);
                        Dot3D p = first[first.Count - 1], q = second[0];
                        if (System.Math.Sqrt((p.X - q.X) * (p.X - q.X) + (p.Y - q.Y) * (p.Y - q.Y)) > tolerance)
                            continue;
                        first[first.Count - 1] = new Dot3D((p.X + q.X) / 2, (p.Y + q.Y) / 2, (p.Z + q.Z) / 2);
                        Dots3D joined = new Dots3D();
                        foreach (Dot3D d in first)
                            joined.Append(d);
                        for (int i = 1; i < second.Count; i++)
                            joined.Append(second[i]);
                        GeoVarLine line = new GeoVarLine(joined);
                        if (cls.GetGeometry(a) is GeoLines)
                        {
                            GeoLines parts = new GeoLines();
                            parts.Append(line);
                            cls.Update(a, parts);
                        }
                        else
                        {
                            cls.Update(a, line);
                        }
                        cls.Delete(b);
                        lines[a] = joined;
                        lines.Remove(b);
                        return true;
                    }
                }
            }
            return false;
        }

        private static List<Dot3D> Points(Dots3D dots, bool reversed)
        {
            List<Dot3D> list = new List<Dot3D>();
            for (int i = 0; i < dots.Count; i++)
                list.Add(dots.GetItem(reversed ? dots.Count - 1 - i : i));
            return list;
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            if (comboBoxEdit_Layer.SelectedIndex < 0)
            {
                RalteTec.PlugUtility.XMessageBox.Information("没有可编辑的线图层");
                return;
            }
            int merged = MergeLines((SFeatureCls)layers[comboBoxEdit_Layer.SelectedIndex].GetData(), (double)spinEdit_Tolerance.Value);
            RalteTec.PlugUtility.XMessageBox.Information("共平接 " + merged + " 处");
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label_Layer = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Layer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_Tolerance = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Tolerance = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_Layer
            // 
            this.label_Layer.Text = "线图层";
            this.label_Layer.SetBounds(12, 15, 130, 20);
            // 
            // comboBoxEdit_Layer
            // 
            this.comboBoxEdit_Layer.Name = "comboBoxEdit_Layer";
            this.comboBoxEdit_Layer.SetBounds(150, 12, 210, 22);
            this.comboBoxEdit_Layer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // label_Tolerance
            // 
            this.label_Tolerance.Text = "端点容差";
            this.label_Tolerance.SetBounds(12, 45, 130, 20);
            // 
            // spinEdit_Tolerance
            // 
            this.spinEdit_Tolerance.Name = "spinEdit_Tolerance";
            this.spinEdit_Tolerance.SetBounds(150, 42, 210, 22);
            this.spinEdit_Tolerance.Properties.Mask.EditMask = "f4";
            this.spinEdit_Tolerance.Properties.MaxValue = 100000;
            this.spinEdit_Tolerance.Value = 0.5m;
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(190, 78, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(280, 78, 80, 26);
            // 
            // MergeLineForm
            // 
            this.Controls.Add(this.label_Layer);
            this.Controls.Add(this.comboBoxEdit_Layer);
            this.Controls.Add(this.label_Tolerance);
            this.Controls.Add(this.spinEdit_Tolerance);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = "线平接";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(380, 116);
            this.ResumeLayout(false);
        }
    }
}
