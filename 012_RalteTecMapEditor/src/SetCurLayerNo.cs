using RalteTec.GeoDataBase;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 设置当前层号：新输入的要素放入该层号
    /// </summary>
    public class SetCurLayerNo : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl label_LayerNo;
        private DevExpress.XtraEditors.SpinEdit spinEdit_LayerNo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private VectorLayer vectorLayer;

        public SetCurLayerNo(RalteTec.GeoMap.VectorLayer vectorLayer)
        {
            InitializeComponent();
            this.vectorLayer = vectorLayer;
            spinEdit_LayerNo.Value = vectorLayer == null ? 0 : vectorLayer.GetCurLayerNo();
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            vectorLayer.SetCurLayerNo((int)spinEdit_LayerNo.Value);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_LayerNo = new DevExpress.XtraEditors.LabelControl();
            label_LayerNo.Text = Plugin.Properties.Resources.String_LayerNo;
            label_LayerNo.SetBounds(12, 15, 130, 20);
            spinEdit_LayerNo = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_LayerNo.Name = "spinEdit_LayerNo";
            spinEdit_LayerNo.SetBounds(150, 12, 210, 22);
            spinEdit_LayerNo.Properties.MinValue = 0;
            spinEdit_LayerNo.Properties.MaxValue = 100000;
            spinEdit_LayerNo.Properties.IsFloatValue = false;
            Controls.Add(label_LayerNo);
            Controls.Add(spinEdit_LayerNo);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.SetBounds(190, 48, 80, 26);
            simpleButton_OK.Click += new System.EventHandler(simpleButton_OK_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 48, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "设置当前层号";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
