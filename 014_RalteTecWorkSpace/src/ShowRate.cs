using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.WorkSpace
{
    /// <summary>
    /// 显示比例设置：设置当前地图视图的显示比例（每像素的地图单位）
    /// </summary>
    internal class ShowRate : XtraForm
    {
        private readonly IApplication _hk;
        private LabelControl labelControl_Rate;
        private TextEdit textEdit_Rate;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;

        public ShowRate(IApplication hk)
        {
            _hk = hk;
            InitializeComponent();
            MapControl mapCtrl = GetMapControl();
            if (mapCtrl != null)
            {
                textEdit_Rate.Text = mapCtrl.DispScale.ToString("F6", CultureInfo.InvariantCulture);
            }
        }

        private MapControl GetMapControl()
        {
            IMapContentsView mapView = _hk != null ? _hk.ActiveContentsView as IMapContentsView : null;
            return mapView != null ? mapView.MapControl : null;
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            double rate;
            if (!double.TryParse(textEdit_Rate.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out rate) || rate <= 0)
            {
                PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_DisplayRateNotPositive);
                return;
            }
            MapControl mapCtrl = GetMapControl();
            if (mapCtrl != null)
            {
                mapCtrl.DispScale = rate;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelControl_Rate = new LabelControl();
            this.textEdit_Rate = new TextEdit();
            this.simpleButton_OK = new SimpleButton();
            this.simpleButton_Cancel = new SimpleButton();
            this.SuspendLayout();
            this.labelControl_Rate.Location = new Point(12, 15);
            this.labelControl_Rate.Name = "labelControl_Rate";
            this.labelControl_Rate.Size = new Size(90, 14);
            this.labelControl_Rate.Text = Plugin.Properties.Resources.String_DisplayRate;
            this.textEdit_Rate.Location = new Point(108, 12);
            this.textEdit_Rate.Name = "textEdit_Rate";
            this.textEdit_Rate.Size = new Size(160, 20);
            this.simpleButton_OK.Location = new Point(112, 48);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new Size(75, 23);
            this.simpleButton_OK.Text = "OK";
            this.simpleButton_OK.Click += new EventHandler(this.simpleButton_OK_Click);
            this.simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            this.simpleButton_Cancel.Location = new Point(193, 48);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new Size(75, 23);
            this.simpleButton_Cancel.Text = "Cancel";
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.ClientSize = new Size(284, 84);
            this.Controls.Add(this.labelControl_Rate);
            this.Controls.Add(this.textEdit_Rate);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowRate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Plugin.Properties.Resources.String_DisplayRatio.TrimEnd(' ', ':');
            this.ResumeLayout(false);
        }
    }
}
