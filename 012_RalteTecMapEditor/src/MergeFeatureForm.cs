using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 要素合并对话框: the features of the checked vector layers of the map (of one geometry type) are copied into a
    /// new class of the first layer's database, which is added to the map as a layer.
    /// </summary>
    public class MergeFeatureForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly MapControl mapControl;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_Layers;
        private DevExpress.XtraEditors.LabelControl labelControl_Name;
        private DevExpress.XtraEditors.TextEdit textEdit_ResultName;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private readonly List<VectorLayer> layers = new List<VectorLayer>();

        public MergeFeatureForm(RalteTec.GeoMap.Document document, MapControl mapControl)
        {
            this.mapControl = mapControl;
            InitializeComponent();
            Map map = mapControl != null ? mapControl.ActiveMap : null;
            if (map != null)
                foreach (MapLayer layer in map.GetEditLayer(EditLayerType.Point | EditLayerType.Line | EditLayerType.Region, SelectLayerControl.All))
                    if (layer is VectorLayer && layer.GetData() is SFeatureCls)
                    {
                        layers.Add((VectorLayer)layer);
                        checkedListBoxControl_Layers.Items.Add(layer.Name);
                    }
            textEdit_ResultName.Text = "Merge" + DateTime.Now.ToString("HHmmss");
        }

        /// <summary>The new class, once OK has merged (null before).</summary>
        public SFeatureCls Result { get; private set; }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            List<SFeatureCls> sources = new List<SFeatureCls>();
            for (int i = 0; i < layers.Count; i++)
                if (checkedListBoxControl_Layers.GetItemChecked(i))
                    sources.Add((SFeatureCls)layers[i].GetData());
            if (sources.Count < 2)
            {
                XMessageBox.Information("请至少选择两个图层。");
                return;
            }
            if (sources.Exists(c => c.GeomType != sources[0].GeomType) || textEdit_ResultName.Text.Trim() == string.Empty)
            {
                XMessageBox.Information("所选图层须为同一种几何类型，并输入结果类名。");
                return;
            }
            SFeatureCls dest = new SFeatureCls(sources[0].GDataBase);
            if (dest.Create(textEdit_ResultName.Text.Trim(), sources[0].GeomType, sources[0].DsID, sources[0].SrID, sources[0].Fields) <= 0)
                return;
            foreach (SFeatureCls src in sources)
            {
                RecordSet set = src.Select((QueryDef)null);
                for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                    if (set.Geometry != null)
                        dest.Append(set.Geometry.Clone(), set.Att, set.Info);
            }
            VectorLayer layer = new VectorLayer(VectorLayerType.SFClsLayer);
            layer.Name = dest.ClsName;
            layer.URL = dest.URL;
            layer.AttachData(dest);
            mapControl.ActiveMap.Append(layer);
            mapControl.TryRefresh();
            Result = dest;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            checkedListBoxControl_Layers = new DevExpress.XtraEditors.CheckedListBoxControl();
            checkedListBoxControl_Layers.Name = "checkedListBoxControl_Layers";
            checkedListBoxControl_Layers.SetBounds(12, 12, 356, 150);
            labelControl_Name = new DevExpress.XtraEditors.LabelControl();
            labelControl_Name.Text = "结果类名:";
            labelControl_Name.SetBounds(12, 175, 70, 20);
            textEdit_ResultName = new DevExpress.XtraEditors.TextEdit();
            textEdit_ResultName.Name = "textEdit_ResultName";
            textEdit_ResultName.SetBounds(90, 172, 278, 22);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.SetBounds(198, 206, 80, 26);
            simpleButton_OK.Click += new EventHandler(simpleButton_OK_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(288, 206, 80, 26);
            Controls.Add(checkedListBoxControl_Layers);
            Controls.Add(labelControl_Name);
            Controls.Add(textEdit_ResultName);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            CancelButton = simpleButton_Cancel;
            Text = "要素合并";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 242);
            ResumeLayout(false);
        }
    }
}
