using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 开关层：列出图层的各层号，勾选的层显示，未勾选的层关闭
    /// </summary>
    public class TurnOnOffLayer : DevExpress.XtraEditors.XtraForm
    {
        private System.Windows.Forms.CheckedListBox checkedListBox_Layers;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private VectorLayer vectorLayer;

        public TurnOnOffLayer(RalteTec.GeoMap.VectorLayer vectorLayer)
        {
            InitializeComponent();
            this.vectorLayer = vectorLayer;
            if (vectorLayer != null)
            {
                vectorLayer.ReCreateLayerNo();
                for (int i = 0; i < vectorLayer.GetLayerCount(); i++)
                {
                    layerItem item = vectorLayer.GetLayerInfo(i);
                    checkedListBox_Layers.Items.Add(item.LayerNo, item.IsOnOrOff);
                }
            }
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < checkedListBox_Layers.Items.Count; i++)
                vectorLayer.TurnOnOffLayer((int)checkedListBox_Layers.Items[i], checkedListBox_Layers.GetItemChecked(i));
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            checkedListBox_Layers = new System.Windows.Forms.CheckedListBox();
            checkedListBox_Layers.Name = "checkedListBox_Layers";
            checkedListBox_Layers.CheckOnClick = true;
            checkedListBox_Layers.SetBounds(12, 12, 356, 180);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.SetBounds(190, 202, 80, 26);
            simpleButton_OK.Click += new System.EventHandler(simpleButton_OK_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 202, 80, 26);
            Controls.Add(checkedListBox_Layers);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = Plugin.Properties.Resources.String_TurnOnOffLayer;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 238);
            ResumeLayout(false);
        }
    }
}
