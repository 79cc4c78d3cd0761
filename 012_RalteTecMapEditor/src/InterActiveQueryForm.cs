using System;
using System.Data;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 交互式空间查询：勾选要查询的矢量图层（可加属性条件、改结果类的位置），选交互方式（矩形、多边形）与查询方式；
    /// 确定后给出勾选的行，每行：勾选、图层名、类型、条件、图层、结果类 URL
    /// </summary>
    public class InterActiveQueryForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly DataTable layerTable = new DataTable();
        private DataGridView grid;
        private DevExpress.XtraEditors.LabelControl labelControl_Mode;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Mode;
        private DevExpress.XtraEditors.LabelControl labelControl_QueryType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_QueryType;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public InterActiveQueryForm(MapControl mapControl)
        {
            InitializeComponent();
            layerTable.Columns.Add("选择", typeof(bool));
            layerTable.Columns.Add("图层", typeof(string));
            layerTable.Columns.Add("类型", typeof(string));
            layerTable.Columns.Add("条件", typeof(string));
            layerTable.Columns.Add("Layer", typeof(object));
            layerTable.Columns.Add("结果类", typeof(string));
            if (mapControl != null && mapControl.ActiveMap != null)
                foreach (MapLayer layer in mapControl.ActiveMap.GetEditLayer(EditLayerType.enumEditLayerVectorOrRasVectorTag, SelectLayerControl.Null))
                {
                    IVectorCls cls = layer.GetData() as IVectorCls;
                    if (cls == null)
                        continue;
                    // The result class goes beside the layer's class in its database, under the layer's name.
                    string url = cls.GDataBase != null ? cls.GDataBase.URL + (cls is AnnotationCls ? "/acls/" : "/sfcls/") + layer.Name + "_Query" : "";
                    layerTable.Rows.Add(true, layer.Name, KindOf(cls, layer.GeometryType), "", layer, url);
                }
            grid.DataSource = layerTable;
        }

        private static string KindOf(IVectorCls cls, RalteTec.GeoObjects.GeomType type)
        {
            if (cls is AnnotationCls)
                return "注记";
            switch (type)
            {
                case RalteTec.GeoObjects.GeomType.Point:
                    return "点";
                case RalteTec.GeoObjects.GeomType.Line:
                    return "线";
                case RalteTec.GeoObjects.GeomType.Region:
                    return "区";
                default:
                    return Convert.ToString(type);
            }
        }

        /// <summary>
        /// 交互方式：INTERACTMODE.RECT 为矩形，其余为多边形
        /// </summary>
        public int InteractMode
        {
            get { return radioGroup_Mode.SelectedIndex == 0 ? INTERACTMODE.RECT : INTERACTMODE.RECT + 1; }
        }

        /// <summary>
        /// 查询方式：0 部分重叠，1 完全包含，2 相交，3 仅相接
        /// </summary>
        public int QueryType
        {
            get { return comboBoxEdit_QueryType.SelectedIndex; }
        }

        /// <summary>
        /// 勾选的图层行
        /// </summary>
        public DataTable LayerDataTable { get; private set; }

        private void grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (grid.Columns.Contains("Layer"))
                grid.Columns["Layer"].Visible = false;
            grid.Columns["图层"].ReadOnly = true;
            grid.Columns["类型"].ReadOnly = true;
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            DataTable table = layerTable.Clone();
            foreach (DataRow row in layerTable.Rows)
                if (row[0] is bool && (bool)row[0])
                    table.ImportRow(row);
            if (table.Rows.Count == 0)
            {
                XMessageBox.Information(Resources.String_NoLayerToQueryC);
                return;
            }
            LayerDataTable = table;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            grid = new DataGridView();
            grid.Name = "grid";
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.SetBounds(12, 12, 456, 160);
            grid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(grid_DataBindingComplete);
            labelControl_Mode = new DevExpress.XtraEditors.LabelControl();
            labelControl_Mode.Text = "交互方式:";
            labelControl_Mode.SetBounds(12, 185, 70, 20);
            radioGroup_Mode = new DevExpress.XtraEditors.RadioGroup();
            radioGroup_Mode.Name = "radioGroup_Mode";
            radioGroup_Mode.Properties.Items.AddRange(new[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "矩形"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "多边形") });
            radioGroup_Mode.SetBounds(88, 180, 200, 26);
            radioGroup_Mode.SelectedIndex = 0;
            labelControl_QueryType = new DevExpress.XtraEditors.LabelControl();
            labelControl_QueryType.Text = "查询方式:";
            labelControl_QueryType.SetBounds(12, 217, 70, 20);
            comboBoxEdit_QueryType = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_QueryType.Name = "comboBoxEdit_QueryType";
            comboBoxEdit_QueryType.Properties.Items.AddRange(new object[] { "部分重叠", "完全包含", "相交", "仅相接" });
            comboBoxEdit_QueryType.SetBounds(88, 214, 200, 22);
            comboBoxEdit_QueryType.SelectedIndex = 2;
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.SetBounds(298, 248, 80, 26);
            simpleButton_OK.Click += new EventHandler(simpleButton_OK_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(388, 248, 80, 26);
            Controls.AddRange(new Control[] { grid, labelControl_Mode, radioGroup_Mode, labelControl_QueryType, comboBoxEdit_QueryType, simpleButton_OK, simpleButton_Cancel });
            CancelButton = simpleButton_Cancel;
            Text = "交互式空间查询";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(480, 286);
            ResumeLayout(false);
        }
    }
}
