using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 空间查询对话框: selects the features of the queried layer that intersect, contain or lie within the features of
    /// the reference layer (its selected features when it has any, else all); the result becomes the map's selection.
    /// </summary>
    public class SpatialQueryForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly MapControl mapControl;
        private readonly List<MapLayer> layers = new List<MapLayer>();
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_QueryLayer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ReferLayer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Relation;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public SpatialQueryForm(MapControl mapControl)
        {
            this.mapControl = mapControl;
            InitializeComponent();
            if (mapControl != null && mapControl.ActiveMap != null)
                foreach (MapLayer layer in mapControl.ActiveMap.GetEditLayer(EditLayerType.Point | EditLayerType.Line | EditLayerType.Region, SelectLayerControl.All))
                    if (layer.GetData() is IVectorCls)
                    {
                        layers.Add(layer);
                        comboBoxEdit_QueryLayer.Properties.Items.Add(layer.Name);
                        comboBoxEdit_ReferLayer.Properties.Items.Add(layer.Name);
                    }
            comboBoxEdit_Relation.Properties.Items.AddRange(new object[] { "相交", "包含", "被包含" });
            comboBoxEdit_Relation.SelectedIndex = 0;
        }

        /// <summary>The number of features found by the last query.</summary>
        public int FoundCount { get; private set; }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            int q = comboBoxEdit_QueryLayer.SelectedIndex, r = comboBoxEdit_ReferLayer.SelectedIndex;
            if (q < 0 || r < 0)
            {
                XMessageBox.Information("请选择查询图层和参考图层。");
                return;
            }
            MapLayer queryLayer = layers[q], referLayer = layers[r];
            IVectorCls queryCls = (IVectorCls)queryLayer.GetData(), referCls = (IVectorCls)referLayer.GetData();
            SelectSet selSet = mapControl.ActiveMap.GetSelectSet();
            List<long> referIds = new List<long>();
            foreach (SelectSetItem item in selSet.Get())
                if (item.Layer == referLayer)
                    referIds.AddRange(item.IDList);
            if (referIds.Count == 0)
                referIds = AllIds(referCls);
            List<IGeometry> refers = referIds.ConvertAll(id => referCls.GetGeometry(id));
            List<long> found = new List<long>();
            foreach (long id in AllIds(queryCls))
            {
                if (queryLayer == referLayer && referIds.Contains(id))
                    continue;
                IGeometry g = queryCls.GetGeometry(id);
                if (g != null && refers.Exists(f => f != null && Related(g, f, comboBoxEdit_Relation.SelectedIndex)))
                    found.Add(id);
            }
            selSet.Clear();
            if (found.Count > 0)
                selSet.Append(queryLayer, found);
            FoundCount = found.Count;
            mapControl.TryRefresh();
            DialogResult = DialogResult.OK;
        }

        private static List<long> AllIds(IVectorCls cls)
        {
            List<long> ids = new List<long>();
            RecordSet set = cls.Select((QueryDef)null);
            for (set.MoveFirst(); set != null && !set.IsEOF; set.MoveNext())
                ids.Add(set.CurrentID);
            return ids;
        }

        // relation 0: the geometries meet; 1: a contains b; 2: a lies within b.
        private static bool Related(IGeometry a, IGeometry b, int relation)
        {
            List<Dots> pa = Parts(a), pb = Parts(b);
            if (relation == 1)
                return IsArea(a) && AllInside(pb, pa);
            if (relation == 2)
                return IsArea(b) && AllInside(pa, pb);
            if (Crosses(pa, pb))
                return true;
            return (IsArea(b) && AllInside(pa, pb)) || (IsArea(a) && AllInside(pb, pa));
        }

        private static bool IsArea(IGeometry g)
        {
            return g is GeoPolygon;
        }

        private static List<Dots> Parts(IGeometry g)
        {
            List<Dots> parts = new List<Dots>();
            if (g is Dot || g is GeoPoint || g is GeoPoints)
            {
                Rect r = g.CalRect();
                Dots d = new Dots();
                d.Append((r.XMin + r.XMax) / 2, (r.YMin + r.YMax) / 2);
                parts.Add(d);
            }
            else if (g is GeoLines)
            {
                for (int i = 0; i < ((GeoLines)g).Count; i++)
                    parts.Add(((GeoLines)g).GetLine(i).Get2Dots());
            }
            else if (g is IGeoLine)
                parts.Add(((IGeoLine)g).Get2Dots());
            else if (g is GeoPolygon)
            {
                GeoPolygon p = (GeoPolygon)g;
                for (int c = 0; c < p.CircleNum; c++)
                    for (int l = 0; l < p.Get(c).Count; l++)
                        parts.Add(p.Get(c).GetLine(l).Get2Dots());
            }
            return parts;
        }

        private static bool AllInside(List<Dots> inner, List<Dots> rings)
        {
            foreach (Dots d in inner)
                for (int i = 0; i < d.Count; i++)
                    if (!Inside(rings, d.GetItem(i)))
                        return false;
            return inner.Count > 0;
        }

        private static bool Inside(List<Dots> rings, Dot p)
        {
            bool inside = false;
            foreach (Dots ring in rings)
                for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
                {
                    Dot a = ring.GetItem(i), b = ring.GetItem(j);
                    if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
                        inside = !inside;
                }
            return inside;
        }

        private static bool Crosses(List<Dots> pa, List<Dots> pb)
        {
            foreach (Dots a in pa)
                foreach (Dots b in pb)
                    for (int i = 0; i + 1 < a.Count; i++)
                        for (int j = 0; j + 1 < b.Count; j++)
                        {
                            double x = 0, y = 0;
                            if (RalteTec.GeoMap.EditUtility.GisMath.LineCrossCom(a.GetItem(i).X, a.GetItem(i).Y, a.GetItem(i + 1).X, a.GetItem(i + 1).Y,
                                b.GetItem(j).X, b.GetItem(j).Y, b.GetItem(j + 1).X, b.GetItem(j + 1).Y, ref x, ref y))
                                return true;
                        }
            return false;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            comboBoxEdit_QueryLayer = AddCombo("comboBoxEdit_QueryLayer", "查询图层:", 0);
            comboBoxEdit_Relation = AddCombo("comboBoxEdit_Relation", "空间关系:", 1);
            comboBoxEdit_ReferLayer = AddCombo("comboBoxEdit_ReferLayer", "参照图层:", 2);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.SetBounds(190, 102, 80, 26);
            simpleButton_OK.Click += new EventHandler(simpleButton_OK_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 102, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            CancelButton = simpleButton_Cancel;
            Text = "空间查询";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(372, 138);
            ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ComboBoxEdit AddCombo(string name, string caption, int row)
        {
            DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
            label.Text = caption;
            label.SetBounds(12, 15 + row * 30, 80, 20);
            DevExpress.XtraEditors.ComboBoxEdit combo = new DevExpress.XtraEditors.ComboBoxEdit();
            combo.Name = name;
            combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            combo.SetBounds(100, 12 + row * 30, 260, 22);
            Controls.Add(label);
            Controls.Add(combo);
            return combo;
        }
    }
}
