using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.PluginEngine;

namespace RalteTec.WorkSpace
{
    /// <summary>
    /// 状态栏坐标显示参数设置：坐标的小数位数
    /// </summary>
    internal class SetStatCrdPrm : XtraForm
    {
        private static Format current = new Format { decimalDigits = 2 };
        private readonly IApplication _hk;
        private LabelControl labelControl_Digits;
        private SpinEdit spinEdit_Digits;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;

        public SetStatCrdPrm(IApplication hk)
        {
            _hk = hk;
            InitializeComponent();
            spinEdit_Digits.Value = current.decimalDigits;
        }

        /// <summary>
        /// 当前的坐标显示格式
        /// </summary>
        internal static Format Current
        {
            get { return current; }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            current.decimalDigits = (int)spinEdit_Digits.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelControl_Digits = new LabelControl();
            this.spinEdit_Digits = new SpinEdit();
            this.simpleButton_OK = new SimpleButton();
            this.simpleButton_Cancel = new SimpleButton();
            this.SuspendLayout();
            this.labelControl_Digits.Location = new Point(12, 15);
            this.labelControl_Digits.Name = "labelControl_Digits";
            this.labelControl_Digits.Size = new Size(90, 14);
            this.labelControl_Digits.Text = "Decimal digits";
            this.spinEdit_Digits.Location = new Point(108, 12);
            this.spinEdit_Digits.Name = "spinEdit_Digits";
            this.spinEdit_Digits.Properties.MinValue = 0;
            this.spinEdit_Digits.Properties.MaxValue = 9;
            this.spinEdit_Digits.Properties.IsFloatValue = false;
            this.spinEdit_Digits.Size = new Size(160, 20);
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
            this.Controls.Add(this.labelControl_Digits);
            this.Controls.Add(this.spinEdit_Digits);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetStatCrdPrm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Plugin.Properties.Resources.String_CurrentLocation;
            this.ResumeLayout(false);
        }
    }
}
