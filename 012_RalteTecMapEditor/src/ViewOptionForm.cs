namespace RalteTec.MapEditor
{
    /// <summary>
    /// View Option Form对话框
    /// </summary>
    public class ViewOptionForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ruler;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ScrollBar;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ramble;
        private DevExpress.XtraEditors.CheckEdit checkEdit_EdgePan;
        private readonly RalteTec.GISControl.MapControl mapControl;

        public ViewOptionForm(RalteTec.GISControl.MapControl mapCtrl)
        {
            InitializeComponent();
            mapControl = mapCtrl;
            checkEdit_Ruler.Checked = mapCtrl.ShowRuler;
            checkEdit_ScrollBar.Checked = mapCtrl.ShowScrollBar;
            checkEdit_Ramble.Checked = mapCtrl.AllowRamble;
            checkEdit_EdgePan.Checked = mapCtrl.EdgePanEnabled;
        }

        /// <summary>
        /// 确定时把选项写回地图视图
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            if (e.Cancel || DialogResult != System.Windows.Forms.DialogResult.OK)
                return;
            mapControl.ShowRuler = checkEdit_Ruler.Checked;
            mapControl.ShowScrollBar = checkEdit_ScrollBar.Checked;
            mapControl.AllowRamble = checkEdit_Ramble.Checked;
            mapControl.EdgePanEnabled = checkEdit_EdgePan.Checked;
            mapControl.Refresh();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            checkEdit_Ruler = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Ruler.Text = "Show ruler";
            checkEdit_Ruler.SetBounds(12, 12, 340, 22);
            checkEdit_ScrollBar = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ScrollBar.Text = "Show scroll bars";
            checkEdit_ScrollBar.SetBounds(12, 40, 340, 22);
            checkEdit_Ramble = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Ramble.Text = "Allow roaming";
            checkEdit_Ramble.SetBounds(12, 68, 340, 22);
            checkEdit_EdgePan = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_EdgePan.Text = "Pan at the edges";
            checkEdit_EdgePan.SetBounds(12, 96, 340, 22);
            Controls.Add(checkEdit_Ruler);
            Controls.Add(checkEdit_ScrollBar);
            Controls.Add(checkEdit_Ramble);
            Controls.Add(checkEdit_EdgePan);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 132, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 132, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "View options";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 168);
            ResumeLayout(false);
        }
    }
}
