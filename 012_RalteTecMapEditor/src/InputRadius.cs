/*
 * A small modal dialog that takes a positive radius and checks it against a distance shown to the
 * user. The constructor and the Radius setter put the value into the editable box, and SetDistance
 * puts the distance into a read-only box. Clicking OK parses and checks the typed value, and
 * closes the dialog with OK only when every check passes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 输入半径
    /// <remarks>
    /// 输入半径
    /// </remarks>
    /// </summary>
    public class InputRadius : XtraForm
    {
        #region 成员变量
        /// <summary>
        /// 半径
        /// <remarks>
        /// 半径
        /// </remarks>
        /// </summary>
        private double radius = 0.001;
        /// <summary>
        /// 距离
        /// <remarks>
        /// 距离
        /// </remarks>
        /// </summary>
        private double distance = 1;
        private IContainer components;
        private DevExpress.XtraEditors.TextEdit textEdit_Radius;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_Length;
        #endregion
        #region 构造函数
        /// <summary>
        /// 输入半径
        /// <remarks>
        /// 输入半径
        /// </remarks>
        /// </summary>
        public InputRadius()
        {
            InitializeComponent();
            // Shows the default 0.001 until a caller sets Radius.
            textEdit_Radius.EditValue = radius;
        }
        #endregion
        #region 属性
        /// <summary>
        /// 半径
        /// <remarks>
        /// 半径
        /// </remarks>
        /// </summary>
        public double Radius
        {
            get { return this.radius; }
            // The setter writes the field and the box together, so the text the user edits starts
            // from the value the caller set.
            set { this.radius = value; textEdit_Radius.EditValue = this.radius; }
        }
        /// <summary>
        /// 设置距离
        /// <remarks>
        /// 设置距离
        /// </remarks>
        /// </summary>
        public void SetDistance(double distance)
        {
            this.distance = distance;
            // The distance goes into textEdit_Length, which InitializeComponent makes read-only,
            // so the user sees it but cannot change it.
            this.textEdit_Length.EditValue = this.distance;
        }
        #endregion
        #region 系统重载
        /// <summary>
        /// 清理资源
        /// <remarks>
        /// 清理资源
        /// </remarks>
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 私有方法
        /// <summary>
        /// 确定按钮响应事件
        /// <remarks>
        /// 确定按钮响应事件
        /// </remarks>
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // If the text does not parse, radius keeps its previous value and the dialog stays
                // open with focus returned to the box.
                this.radius = System.Convert.ToDouble(this.textEdit_Radius.Text);
            }
            catch
            {
                this.textEdit_Radius.Focus();
                return;
            }

            // Zero and negative radii are refused.
            if (this.radius <= 0)
            {
                XMessageBox.Information(Resources.String_ReduceMustPlus);
                this.textEdit_Radius.Focus();
                return;
            }

            // Example with distance 1: a radius of 0.2 gives a ratio of 0.2, which is above 0.1,
            // so it is rejected; 0.05 passes.
            if (this.distance > 0 && Math.Abs(this.radius / this.distance) > 0.1)
            {
                XMessageBox.Information(Resources.String_ReduceNotLarge);
                return;
            }

            // Setting DialogResult closes the modal dialog; ShowDialog then returns OK.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 初始化窗体
        /// <remarks>
        /// 初始化窗体
        /// </remarks>
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InputRadius));
            this.textEdit_Radius = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Length = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Radius.Properties.BeginInit();
            this.textEdit_Length.Properties.BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.textEdit_Radius, "textEdit_Radius");
            this.textEdit_Radius.Name = "textEdit_Radius";
            this.textEdit_Radius.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("textEdit_Radius.Properties.Mask.MaskType");
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new EventHandler(this.simpleButton_OK_Click);
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            resources.ApplyResources(this.textEdit_Length, "textEdit_Length");
            this.textEdit_Length.Name = "textEdit_Length";
            this.textEdit_Length.Properties.ReadOnly = true;
            base.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.simpleButton_Cancel;
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.simpleButton_Cancel);
            base.Controls.Add(this.simpleButton_OK);
            base.Controls.Add(this.textEdit_Length);
            base.Controls.Add(this.textEdit_Radius);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "InputRadius";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.textEdit_Radius.Properties.EndInit();
            this.textEdit_Length.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        #endregion
    }
}
