namespace RalteTec.MapEditor
{
    /// <summary>
    /// 选择图层：从候选图层中选一个
    /// </summary>
    public class SelectLayerForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Layers;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private System.Collections.Generic.List<RalteTec.GeoMap.MapLayer> layers;

        public SelectLayerForm(System.Collections.Generic.List<RalteTec.GeoMap.MapLayer> layers)
        {
            InitializeComponent();
            this.layers = layers ?? new System.Collections.Generic.List<RalteTec.GeoMap.MapLayer>();
            foreach (RalteTec.GeoMap.MapLayer layer in this.layers)
                listBoxControl_Layers.Items.Add(layer.Name);
            if (listBoxControl_Layers.Items.Count > 0)
                listBoxControl_Layers.SelectedIndex = 0;
        }

        /// <summary>选中的图层（确定后有效）</summary>
        public RalteTec.GeoMap.MapLayer Layer { get; set; }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            if (listBoxControl_Layers.SelectedIndex < 0)
                return;
            Layer = layers[listBoxControl_Layers.SelectedIndex];
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.listBoxControl_Layers = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // listBoxControl_Layers
            // 
            this.listBoxControl_Layers.Name = "listBoxControl_Layers";
            this.listBoxControl_Layers.SetBounds(12, 12, 276, 180);
            this.listBoxControl_Layers.DoubleClick += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(118, 204, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(208, 204, 80, 26);
            // 
            // SelectLayerForm
            // 
            this.Controls.Add(this.listBoxControl_Layers);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = "选择图层";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(300, 242);
            this.ResumeLayout(false);
        }
    }
}
