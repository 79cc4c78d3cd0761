using RalteTec.GeoDataBase;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 替换层号：图层中层号为原层号的要素都改为新层号
    /// </summary>
    public class ReplaceLayerNo : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl label_OldNo;
        private DevExpress.XtraEditors.SpinEdit spinEdit_OldNo;
        private DevExpress.XtraEditors.LabelControl label_NewNo;
        private DevExpress.XtraEditors.SpinEdit spinEdit_NewNo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private VectorLayer vectorLayer;

        public ReplaceLayerNo(RalteTec.GeoMap.VectorLayer layer)
        {
            InitializeComponent();
            vectorLayer = layer;
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            if (!LayerNoEdit.HasLayerNoField(vectorLayer))
                return;
            IVectorCls cls = vectorLayer.GetData() as IVectorCls;
            int oldNo = (int)spinEdit_OldNo.Value, newNo = (int)spinEdit_NewNo.Value;
            System.Collections.Generic.List<long> ids = new System.Collections.Generic.List<long>();
            RecordSet set = cls.Select((QueryDef)null);
            for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
            {
                if (LayerNoEdit.GetLayerNo(set.Att) == oldNo)
                    ids.Add(set.CurrentID);
            }
            foreach (long id in ids)
                LayerNoEdit.SetLayerNo(cls, id, newNo);
            vectorLayer.ReCreateLayerNo();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_OldNo = new DevExpress.XtraEditors.LabelControl();
            label_OldNo.Text = "原层号";
            label_OldNo.SetBounds(12, 15, 130, 20);
            spinEdit_OldNo = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_OldNo.Name = "spinEdit_OldNo";
            spinEdit_OldNo.SetBounds(150, 12, 210, 22);
            spinEdit_OldNo.Properties.MinValue = 0;
            spinEdit_OldNo.Properties.MaxValue = 100000;
            spinEdit_OldNo.Properties.IsFloatValue = false;
            Controls.Add(label_OldNo);
            Controls.Add(spinEdit_OldNo);
            label_NewNo = new DevExpress.XtraEditors.LabelControl();
            label_NewNo.Text = "新层号";
            label_NewNo.SetBounds(12, 45, 130, 20);
            spinEdit_NewNo = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_NewNo.Name = "spinEdit_NewNo";
            spinEdit_NewNo.SetBounds(150, 42, 210, 22);
            spinEdit_NewNo.Properties.MinValue = 0;
            spinEdit_NewNo.Properties.MaxValue = 100000;
            spinEdit_NewNo.Properties.IsFloatValue = false;
            Controls.Add(label_NewNo);
            Controls.Add(spinEdit_NewNo);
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
            Text = "替换层号";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 114);
            ResumeLayout(false);
        }
    }
}
