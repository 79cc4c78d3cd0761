namespace RalteTec.MapEditor
{
    /// <summary>
    /// 修改图层名称：在当前地图的图层中选一个，给它新名称
    /// </summary>
    public class ModifyLayername : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl label_Layer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layer;
        private DevExpress.XtraEditors.LabelControl label_Name;
        private DevExpress.XtraEditors.TextEdit textEdit_Name;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private System.Collections.Generic.List<RalteTec.GeoMap.MapLayer> layers = new System.Collections.Generic.List<RalteTec.GeoMap.MapLayer>();

        public ModifyLayername(RalteTec.GISControl.MapControl mapcontrol)
        {
            InitializeComponent();
            RalteTec.GeoMap.Map map = mapcontrol == null ? null : mapcontrol.ActiveMap;
            for (int i = 0; map != null && i < map.LayerCount; i++)
            {
                layers.Add(map[i]);
                comboBoxEdit_Layer.Properties.Items.Add(map[i].Name);
            }
            if (layers.Count > 0)
                comboBoxEdit_Layer.SelectedIndex = 0;
        }

        private void comboBoxEdit_Layer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBoxEdit_Layer.SelectedIndex >= 0)
                textEdit_Name.Text = layers[comboBoxEdit_Layer.SelectedIndex].Name;
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            string name = textEdit_Name.Text.Trim();
            if (comboBoxEdit_Layer.SelectedIndex < 0 || name.Length == 0)
                return;
            layers[comboBoxEdit_Layer.SelectedIndex].Name = name;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_Layer = new DevExpress.XtraEditors.LabelControl();
            label_Layer.Text = "图层";
            label_Layer.SetBounds(12, 15, 130, 20);
            comboBoxEdit_Layer = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Layer.Name = "comboBoxEdit_Layer";
            comboBoxEdit_Layer.SetBounds(150, 12, 210, 22);
            comboBoxEdit_Layer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Layer.SelectedIndexChanged += new System.EventHandler(comboBoxEdit_Layer_SelectedIndexChanged);
            label_Name = new DevExpress.XtraEditors.LabelControl();
            label_Name.Text = Plugin.Properties.Resources.String_LayerName;
            label_Name.SetBounds(12, 45, 130, 20);
            textEdit_Name = new DevExpress.XtraEditors.TextEdit();
            textEdit_Name.Name = "textEdit_Name";
            textEdit_Name.SetBounds(150, 42, 210, 22);
            Controls.Add(label_Layer);
            Controls.Add(comboBoxEdit_Layer);
            Controls.Add(label_Name);
            Controls.Add(textEdit_Name);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.SetBounds(190, 78, 80, 26);
            simpleButton_OK.Click += new System.EventHandler(simpleButton_OK_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 78, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = Plugin.Properties.Resources.String_ModifyLayerName;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 114);
            ResumeLayout(false);
        }
    }
}
