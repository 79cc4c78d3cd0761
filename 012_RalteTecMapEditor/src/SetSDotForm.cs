namespace RalteTec.MapEditor
{
    /// <summary>
    /// 规定控制点：非模态窗口，显示并修改符号的控制点（定位点）坐标（符号编辑窗口的地图单位），应用后更新符号和编辑窗口
    /// </summary>
    public class SetSDotForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl label_X;
        private DevExpress.XtraEditors.SpinEdit spinEdit_X;
        private DevExpress.XtraEditors.LabelControl label_Y;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Y;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Apply;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Close;
        private RalteTec.GISControl.MapControl mapCtrl;
        private SymbolEditForm source;

        public SetSDotForm()
        {
            InitializeComponent();
        }

        /// <summary>窗口所服务的符号编辑窗口</summary>
        internal SymbolEditForm Source
        {
            get { return source; }
        }

        /// <summary>关联地图控件和符号编辑窗口，显示符号当前的控制点</summary>
        internal void Attach(RalteTec.GISControl.MapControl mapCtrl, SymbolEditForm source)
        {
            this.mapCtrl = mapCtrl;
            this.source = source;
            RalteTec.GeoMap.SDot dot = source == null || source.GetSymbol() == null ? null : source.GetSymbol().GetOrgXY();
            if (dot != null)
            {
                // 控制点以符号单位保存（图框边长为10000），显示为编辑窗口的地图单位
                spinEdit_X.Value = (decimal)(dot.X * source.GetScale() / 10000.0);
                spinEdit_Y.Value = (decimal)(dot.Y * source.GetScale() / 10000.0);
            }
        }

        private void simpleButton_Apply_Click(object sender, System.EventArgs e)
        {
            if (source == null || source.GetSymbol() == null)
                return;
            RalteTec.GeoMap.SDot dot = new RalteTec.GeoMap.SDot();
            dot.X = (short)System.Math.Round((double)spinEdit_X.Value / source.GetScale() * 10000);
            dot.Y = (short)System.Math.Round((double)spinEdit_Y.Value / source.GetScale() * 10000);
            source.GetSymbol().SetOrgXY(dot);
            source.UpdateSDot();
            source.Dirty = true;
            if (mapCtrl != null)
                mapCtrl.TryRefresh();
        }

        private void simpleButton_Close_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label_X = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_X = new DevExpress.XtraEditors.SpinEdit();
            this.label_Y = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Y = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton_Apply = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Close = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_X
            // 
            this.label_X.Text = "控制点 X";
            this.label_X.SetBounds(12, 15, 80, 20);
            // 
            // spinEdit_X
            // 
            this.spinEdit_X.Name = "spinEdit_X";
            this.spinEdit_X.SetBounds(100, 12, 168, 22);
            this.spinEdit_X.Properties.Mask.EditMask = "f4";
            this.spinEdit_X.Properties.MinValue = -1000000;
            this.spinEdit_X.Properties.MaxValue = 1000000;
            // 
            // label_Y
            // 
            this.label_Y.Text = "控制点 Y";
            this.label_Y.SetBounds(12, 45, 80, 20);
            // 
            // spinEdit_Y
            // 
            this.spinEdit_Y.Name = "spinEdit_Y";
            this.spinEdit_Y.SetBounds(100, 42, 168, 22);
            this.spinEdit_Y.Properties.Mask.EditMask = "f4";
            this.spinEdit_Y.Properties.MinValue = -1000000;
            this.spinEdit_Y.Properties.MaxValue = 1000000;
            // 
            // simpleButton_Apply
            // 
            this.simpleButton_Apply.Name = "simpleButton_Apply";
            this.simpleButton_Apply.Text = "应用";
            this.simpleButton_Apply.SetBounds(98, 78, 80, 26);
            this.simpleButton_Apply.Click += new System.EventHandler(this.simpleButton_Apply_Click);
            // 
            // simpleButton_Close
            // 
            this.simpleButton_Close.Name = "simpleButton_Close";
            this.simpleButton_Close.Text = "关闭";
            this.simpleButton_Close.SetBounds(188, 78, 80, 26);
            this.simpleButton_Close.Click += new System.EventHandler(this.simpleButton_Close_Click);
            // 
            // SetSDotForm
            // 
            this.Controls.Add(this.label_X);
            this.Controls.Add(this.spinEdit_X);
            this.Controls.Add(this.label_Y);
            this.Controls.Add(this.spinEdit_Y);
            this.Controls.Add(this.simpleButton_Apply);
            this.Controls.Add(this.simpleButton_Close);
            this.AcceptButton = this.simpleButton_Apply;
            this.Text = "规定控制点";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(280, 116);
            this.ResumeLayout(false);
        }
    }
}
