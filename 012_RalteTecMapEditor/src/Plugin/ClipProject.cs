using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 工程裁剪：用地图中一个区图层的全部区作裁剪区，把勾选的图层逐个裁剪成新类（建在原类所在的数据库，类名加后缀），
    /// 结果图层放进文档的一幅新地图
    /// </summary>
    public class ClipProject : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl label_Map;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Map;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_Layers;
        private DevExpress.XtraEditors.LabelControl label_ClipLayer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ClipLayer;
        private DevExpress.XtraEditors.LabelControl label_ClipType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ClipType;
        private DevExpress.XtraEditors.LabelControl label_NewMap;
        private DevExpress.XtraEditors.TextEdit textEdit_NewMap;
        private DevExpress.XtraEditors.LabelControl label_Postfix;
        private DevExpress.XtraEditors.TextEdit textEdit_Postfix;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private Document document;
        private List<VectorLayer> layers = new List<VectorLayer>();
        private List<VectorLayer> regionLayers = new List<VectorLayer>();

        public ClipProject(RalteTec.GeoMap.Document document, RalteTec.GeoMap.Map activeMap)
        {
            InitializeComponent();
            this.document = document;
            Maps maps = document == null ? null : document.GetMaps();
            for (int i = 0; maps != null && i < maps.Count; i++)
                comboBoxEdit_Map.Properties.Items.Add(maps[i].Name);
            comboBoxEdit_Map.SelectedIndex = maps == null ? -1 : System.Math.Max(0, maps.IndexOf(activeMap));
            comboBoxEdit_ClipType.SelectedIndex = 0;
        }

        private static void AddVectorLayers(MapLayer layer, List<VectorLayer> result)
        {
            if (layer is GroupLayer)
            {
                for (int i = 0; i < ((GroupLayer)layer).Count; i++)
                    AddVectorLayers(((GroupLayer)layer)[i], result);
            }
            else if (layer is VectorLayer && layer.GetData() is SFeatureCls)
            {
                result.Add((VectorLayer)layer);
            }
        }

        private void comboBoxEdit_Map_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            layers.Clear();
            regionLayers.Clear();
            checkedListBoxControl_Layers.Items.Clear();
            comboBoxEdit_ClipLayer.Properties.Items.Clear();
            if (comboBoxEdit_Map.SelectedIndex < 0)
                return;
            Map map = document.GetMaps()[comboBoxEdit_Map.SelectedIndex];
            for (int i = 0; i < map.LayerCount; i++)
                AddVectorLayers(map[i], layers);
            foreach (VectorLayer layer in layers)
            {
                checkedListBoxControl_Layers.Items.Add(layer.Name, true);
                if (((SFeatureCls)layer.GetData()).GeomType == GeomType.Region)
                {
                    regionLayers.Add(layer);
                    comboBoxEdit_ClipLayer.Properties.Items.Add(layer.Name);
                }
            }
            comboBoxEdit_ClipLayer.SelectedIndex = regionLayers.Count > 0 ? 0 : -1;
            textEdit_NewMap.Text = map.Name + "_裁剪";
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            if (comboBoxEdit_ClipLayer.SelectedIndex < 0)
            {
                RalteTec.PlugUtility.XMessageBox.Information("请选择裁剪区所在的区图层");
                return;
            }
            List<List<Dots>> rings = new List<List<Dots>>();
            SFeatureCls clipCls = (SFeatureCls)regionLayers[comboBoxEdit_ClipLayer.SelectedIndex].GetData();
            RecordSet clipSet = clipCls.Select((QueryDef)null);
            for (bool more = clipSet != null && clipSet.MoveFirst(); more; more = clipSet.MoveNext())
                ClipForm.AddRings(clipSet.Geometry as GeoPolygon, rings);
            bool inner = comboBoxEdit_ClipType.SelectedIndex == 0;
            Map result = new Map { Name = textEdit_NewMap.Text.Trim() };
            for (int i = 0; i < layers.Count; i++)
            {
                if (checkedListBoxControl_Layers.Items[i].CheckState != System.Windows.Forms.CheckState.Checked)
                    continue;
                SFeatureCls src = (SFeatureCls)layers[i].GetData();
                SFeatureCls dest = new SFeatureCls(src.GDataBase);
                int id = dest.Create(src.ClsName + textEdit_Postfix.Text.Trim(), src.GeomType, src.DsID, src.SrID, src.Fields);
                if (id <= 0)
                    continue;
                RecordSet set = src.Select((QueryDef)null);
                for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
                {
                    IGeometry clipped = ClipForm.ClipGeometry(set.Geometry, rings, inner);
                    if (clipped != null)
                        dest.Append(clipped, set.Att, set.Info);
                }
                VectorLayer layer = new VectorLayer(VectorLayerType.SFClsLayer) { Name = layers[i].Name, URL = dest.URL };
                layer.AttachData(dest);
                result.Append(layer);
            }
            document.GetMaps().Append(result);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label_Map = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Map = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkedListBoxControl_Layers = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.label_ClipLayer = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_ClipLayer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_ClipType = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_ClipType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_NewMap = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_NewMap = new DevExpress.XtraEditors.TextEdit();
            this.label_Postfix = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Postfix = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_Map
            // 
            this.label_Map.Text = "地图";
            this.label_Map.SetBounds(12, 15, 100, 20);
            // 
            // comboBoxEdit_Map
            // 
            this.comboBoxEdit_Map.Name = "comboBoxEdit_Map";
            this.comboBoxEdit_Map.SetBounds(120, 12, 240, 22);
            this.comboBoxEdit_Map.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Map.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Map_SelectedIndexChanged);
            // 
            // checkedListBoxControl_Layers
            // 
            this.checkedListBoxControl_Layers.Name = "checkedListBoxControl_Layers";
            this.checkedListBoxControl_Layers.SetBounds(12, 42, 348, 150);
            // 
            // label_ClipLayer
            // 
            this.label_ClipLayer.Text = "裁剪区图层";
            this.label_ClipLayer.SetBounds(12, 205, 100, 20);
            // 
            // comboBoxEdit_ClipLayer
            // 
            this.comboBoxEdit_ClipLayer.Name = "comboBoxEdit_ClipLayer";
            this.comboBoxEdit_ClipLayer.SetBounds(120, 202, 240, 22);
            this.comboBoxEdit_ClipLayer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // label_ClipType
            // 
            this.label_ClipType.Text = "裁剪方式";
            this.label_ClipType.SetBounds(12, 235, 100, 20);
            // 
            // comboBoxEdit_ClipType
            // 
            this.comboBoxEdit_ClipType.Name = "comboBoxEdit_ClipType";
            this.comboBoxEdit_ClipType.SetBounds(120, 232, 240, 22);
            this.comboBoxEdit_ClipType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_ClipType.Properties.Items.AddRange(new object[] { "内裁（保留区内）", "外裁（保留区外）" });
            // 
            // label_NewMap
            // 
            this.label_NewMap.Text = "结果地图名";
            this.label_NewMap.SetBounds(12, 265, 100, 20);
            // 
            // textEdit_NewMap
            // 
            this.textEdit_NewMap.Name = "textEdit_NewMap";
            this.textEdit_NewMap.SetBounds(120, 262, 240, 22);
            // 
            // label_Postfix
            // 
            this.label_Postfix.Text = "结果类名后缀";
            this.label_Postfix.SetBounds(12, 295, 100, 20);
            // 
            // textEdit_Postfix
            // 
            this.textEdit_Postfix.Name = "textEdit_Postfix";
            this.textEdit_Postfix.SetBounds(120, 292, 240, 22);
            this.textEdit_Postfix.Text = "_Clip";
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(190, 328, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(280, 328, 80, 26);
            // 
            // ClipProject
            // 
            this.Controls.Add(this.label_Map);
            this.Controls.Add(this.comboBoxEdit_Map);
            this.Controls.Add(this.checkedListBoxControl_Layers);
            this.Controls.Add(this.label_ClipLayer);
            this.Controls.Add(this.comboBoxEdit_ClipLayer);
            this.Controls.Add(this.label_ClipType);
            this.Controls.Add(this.comboBoxEdit_ClipType);
            this.Controls.Add(this.label_NewMap);
            this.Controls.Add(this.textEdit_NewMap);
            this.Controls.Add(this.label_Postfix);
            this.Controls.Add(this.textEdit_Postfix);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = Properties.Resources.String_ProjectCut;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(372, 366);
            this.ResumeLayout(false);
        }
    }
}
