using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Att;
using RalteTec.GISControl;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 属性条件对话框：选图层（按属性选择时）、字段、运算符与字段值，组成 SQL 条件
    /// </summary>
    public class QueryExpressForm : DevExpress.XtraEditors.XtraForm
    {
        private static readonly string[] operators = { "=", "<>", ">", ">=", "<", "<=", "AND", "OR", "NOT", "LIKE", "IS NULL", "()" };
        private readonly List<MapLayer> layers = new List<MapLayer>();
        private IVectorCls cls;
        private DevExpress.XtraEditors.LabelControl labelControl_Layer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layer;
        private DevExpress.XtraEditors.LabelControl labelControl_Fields;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Fields;
        private DevExpress.XtraEditors.LabelControl labelControl_Values;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Values;
        private DevExpress.XtraEditors.SimpleButton simpleButton_GetValues;
        private DevExpress.XtraEditors.PanelControl panelControl_Operators;
        private DevExpress.XtraEditors.LabelControl labelControl_Sql;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Sql;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 类的条件：列出类的字段，从已有的条件开始
        /// </summary>
        public QueryExpressForm(IVectorCls currentCls, string text)
        {
            InitializeComponent();
            labelControl_Layer.Visible = comboBoxEdit_Layer.Visible = false;
            SetCls(currentCls);
            SqlExpress = text;
        }

        /// <summary>
        /// 按属性选择：列出当前地图的矢量图层，条件作用于所选图层
        /// </summary>
        public QueryExpressForm(MapControl ctrl)
        {
            InitializeComponent();
            if (ctrl != null && ctrl.ActiveMap != null)
                foreach (MapLayer layer in ctrl.ActiveMap.GetEditLayer(EditLayerType.Vector, SelectLayerControl.Visible))
                    if (layer.GetData() is IVectorCls)
                    {
                        layers.Add(layer);
                        comboBoxEdit_Layer.Properties.Items.Add(layer.Name);
                    }
            if (layers.Count > 0)
                comboBoxEdit_Layer.SelectedIndex = 0;
        }

        /// <summary>
        /// 所选图层
        /// </summary>
        public MapLayer SelectedMapLayer { get; private set; }

        /// <summary>
        /// 条件表达式
        /// </summary>
        public string SqlExpress
        {
            get { return memoEdit_Sql.Text; }
            set { memoEdit_Sql.Text = value ?? ""; }
        }

        private void SetCls(IVectorCls vectorCls)
        {
            cls = vectorCls;
            listBoxControl_Fields.Items.Clear();
            listBoxControl_Values.Items.Clear();
            Fields fields = cls != null ? cls.Fields : null;
            for (int i = 0; fields != null && i < fields.Count; i++)
                listBoxControl_Fields.Items.Add(fields.GetItem(i).FieldName);
        }

        private void comboBoxEdit_Layer_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBoxEdit_Layer.SelectedIndex;
            SelectedMapLayer = index >= 0 && index < layers.Count ? layers[index] : null;
            SetCls(SelectedMapLayer != null ? SelectedMapLayer.GetData() as IVectorCls : null);
        }

        /// <summary>
        /// 在条件的光标处插入文字（前后留空格）
        /// </summary>
        private void Insert(string text)
        {
            int at = Math.Min(memoEdit_Sql.SelectionStart, memoEdit_Sql.Text.Length);
            string before = memoEdit_Sql.Text.Substring(0, at), after = memoEdit_Sql.Text.Substring(at);
            string piece = (before.Length > 0 && !before.EndsWith(" ") ? " " : "") + text + " ";
            memoEdit_Sql.Text = before + piece + after;
            memoEdit_Sql.SelectionStart = at + piece.Length;
        }

        private void listBoxControl_Fields_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxControl_Fields.SelectedItem != null)
                Insert(listBoxControl_Fields.SelectedItem.ToString());
        }

        private void listBoxControl_Values_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxControl_Values.SelectedItem != null)
                Insert(listBoxControl_Values.SelectedItem.ToString());
        }

        private void simpleButton_Operator_Click(object sender, EventArgs e)
        {
            string text = ((Control)sender).Text;
            Insert(text == "()" ? "(  )" : text);
        }

        /// <summary>
        /// 列出所选字段的不同取值（字符串加单引号）
        /// </summary>
        private void simpleButton_GetValues_Click(object sender, EventArgs e)
        {
            listBoxControl_Values.Items.Clear();
            if (cls == null || listBoxControl_Fields.SelectedItem == null)
                return;
            string fieldName = listBoxControl_Fields.SelectedItem.ToString();
            RecordSet set = cls.Select(new QueryDef());
            if (set == null)
                return;
            AttributeStatistic statistic = new AttributeStatistic();
            statistic.Init(set);
            foreach (object value in statistic.CalcSingleValue(fieldName, 0))
                listBoxControl_Values.Items.Add(value == null ? "NULL" : value is string ? "'" + value + "'" : Convert.ToString(value));
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            if (comboBoxEdit_Layer.Visible && SelectedMapLayer == null)
            {
                XMessageBox.Information("请选择图层。");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelControl_Layer = new DevExpress.XtraEditors.LabelControl();
            labelControl_Layer.Text = "图层:";
            labelControl_Layer.SetBounds(12, 15, 60, 20);
            comboBoxEdit_Layer = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Layer.Name = "comboBoxEdit_Layer";
            comboBoxEdit_Layer.SetBounds(78, 12, 370, 22);
            comboBoxEdit_Layer.SelectedIndexChanged += new EventHandler(comboBoxEdit_Layer_SelectedIndexChanged);
            labelControl_Fields = new DevExpress.XtraEditors.LabelControl();
            labelControl_Fields.Text = "字段:";
            labelControl_Fields.SetBounds(12, 44, 100, 20);
            listBoxControl_Fields = new DevExpress.XtraEditors.ListBoxControl();
            listBoxControl_Fields.Name = "listBoxControl_Fields";
            listBoxControl_Fields.SetBounds(12, 66, 140, 150);
            listBoxControl_Fields.DoubleClick += new EventHandler(listBoxControl_Fields_DoubleClick);
            panelControl_Operators = new DevExpress.XtraEditors.PanelControl();
            panelControl_Operators.Name = "panelControl_Operators";
            panelControl_Operators.SetBounds(160, 66, 140, 150);
            for (int i = 0; i < operators.Length; i++)
            {
                var button = new DevExpress.XtraEditors.SimpleButton();
                button.Text = operators[i];
                button.SetBounds(4 + (i % 2) * 66, 4 + (i / 2) * 24, 64, 22);
                button.Click += new EventHandler(simpleButton_Operator_Click);
                panelControl_Operators.Controls.Add(button);
            }
            labelControl_Values = new DevExpress.XtraEditors.LabelControl();
            labelControl_Values.Text = "字段值:";
            labelControl_Values.SetBounds(308, 44, 60, 20);
            simpleButton_GetValues = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_GetValues.Name = "simpleButton_GetValues";
            simpleButton_GetValues.Text = "取值";
            simpleButton_GetValues.SetBounds(378, 36, 70, 26);
            simpleButton_GetValues.Click += new EventHandler(simpleButton_GetValues_Click);
            listBoxControl_Values = new DevExpress.XtraEditors.ListBoxControl();
            listBoxControl_Values.Name = "listBoxControl_Values";
            listBoxControl_Values.SetBounds(308, 66, 140, 150);
            listBoxControl_Values.DoubleClick += new EventHandler(listBoxControl_Values_DoubleClick);
            labelControl_Sql = new DevExpress.XtraEditors.LabelControl();
            labelControl_Sql.Text = "条件:";
            labelControl_Sql.SetBounds(12, 224, 60, 20);
            memoEdit_Sql = new DevExpress.XtraEditors.MemoEdit();
            memoEdit_Sql.Name = "memoEdit_Sql";
            memoEdit_Sql.SetBounds(12, 246, 436, 70);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.SetBounds(278, 326, 80, 26);
            simpleButton_OK.Click += new EventHandler(simpleButton_OK_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(368, 326, 80, 26);
            Controls.AddRange(new Control[] { labelControl_Layer, comboBoxEdit_Layer, labelControl_Fields, listBoxControl_Fields, panelControl_Operators,
                labelControl_Values, simpleButton_GetValues, listBoxControl_Values, labelControl_Sql, memoEdit_Sql, simpleButton_OK, simpleButton_Cancel });
            CancelButton = simpleButton_Cancel;
            Text = "属性条件";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(460, 362);
            ResumeLayout(false);
        }
    }
}
