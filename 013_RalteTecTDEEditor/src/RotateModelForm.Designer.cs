using RalteTec.UI.Controls;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.TDEEditor
{
    partial class RotateModelForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RotateModelForm));
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.zTBarContainerEdit_zDegree = new ZTBarContainerEdit();
            this.zTBarContainerEdit_xDegree = new ZTBarContainerEdit();
            this.zTBarContainerEdit_yDegree = new ZTBarContainerEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.zTBarContainerEdit_PntZ = new ZTBarContainerEdit();
            this.zTBarContainerEdit_PntX = new ZTBarContainerEdit();
            this.zTBarContainerEdit_PntY = new ZTBarContainerEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_PickUp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_zDegree.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_xDegree.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_yDegree.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_PntZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_PntX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_PntY.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.zTBarContainerEdit_zDegree);
            this.groupControl2.Controls.Add(this.zTBarContainerEdit_xDegree);
            this.groupControl2.Controls.Add(this.zTBarContainerEdit_yDegree);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Name = "groupControl2";
            // 
            // zTBarContainerEdit_zDegree
            // 
            resources.ApplyResources(this.zTBarContainerEdit_zDegree, "zTBarContainerEdit_zDegree");
            this.zTBarContainerEdit_zDegree.Max = 100D;
            this.zTBarContainerEdit_zDegree.Min = 0D;
            this.zTBarContainerEdit_zDegree.Name = "zTBarContainerEdit_zDegree";
            this.zTBarContainerEdit_zDegree.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("zTBarContainerEdit_zDegree.Properties.Buttons"))))});
            this.zTBarContainerEdit_zDegree.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("zTBarContainerEdit_zDegree.Properties.Mask.MaskType")));
            this.zTBarContainerEdit_zDegree.Properties.PopupSizeable = false;
            this.zTBarContainerEdit_zDegree.Properties.ShowPopupCloseButton = false;
            this.zTBarContainerEdit_zDegree.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.zTBarContainerEdit_zDegree.Value = 50D;
            this.zTBarContainerEdit_zDegree.EditValueChanged += new System.EventHandler(this.zTBarContainerEdit_xDegree_EditValueChanged);
            this.zTBarContainerEdit_zDegree.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.zTBarContainerEdit_xDegree_EditValueChanging);
            // 
            // zTBarContainerEdit_xDegree
            // 
            resources.ApplyResources(this.zTBarContainerEdit_xDegree, "zTBarContainerEdit_xDegree");
            this.zTBarContainerEdit_xDegree.Max = 100D;
            this.zTBarContainerEdit_xDegree.Min = 0D;
            this.zTBarContainerEdit_xDegree.Name = "zTBarContainerEdit_xDegree";
            this.zTBarContainerEdit_xDegree.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("zTBarContainerEdit_xDegree.Properties.Buttons"))))});
            this.zTBarContainerEdit_xDegree.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("zTBarContainerEdit_xDegree.Properties.Mask.MaskType")));
            this.zTBarContainerEdit_xDegree.Properties.PopupSizeable = false;
            this.zTBarContainerEdit_xDegree.Properties.ShowPopupCloseButton = false;
            this.zTBarContainerEdit_xDegree.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.zTBarContainerEdit_xDegree.Value = 50D;
            this.zTBarContainerEdit_xDegree.EditValueChanged += new System.EventHandler(this.zTBarContainerEdit_xDegree_EditValueChanged);
            this.zTBarContainerEdit_xDegree.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.zTBarContainerEdit_xDegree_EditValueChanging);
            // 
            // zTBarContainerEdit_yDegree
            // 
            resources.ApplyResources(this.zTBarContainerEdit_yDegree, "zTBarContainerEdit_yDegree");
            this.zTBarContainerEdit_yDegree.Max = 100D;
            this.zTBarContainerEdit_yDegree.Min = 0D;
            this.zTBarContainerEdit_yDegree.Name = "zTBarContainerEdit_yDegree";
            this.zTBarContainerEdit_yDegree.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("zTBarContainerEdit_yDegree.Properties.Buttons"))))});
            this.zTBarContainerEdit_yDegree.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("zTBarContainerEdit_yDegree.Properties.Mask.MaskType")));
            this.zTBarContainerEdit_yDegree.Properties.PopupSizeable = false;
            this.zTBarContainerEdit_yDegree.Properties.ShowPopupCloseButton = false;
            this.zTBarContainerEdit_yDegree.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.zTBarContainerEdit_yDegree.Value = 50D;
            this.zTBarContainerEdit_yDegree.EditValueChanged += new System.EventHandler(this.zTBarContainerEdit_xDegree_EditValueChanged);
            this.zTBarContainerEdit_yDegree.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.zTBarContainerEdit_xDegree_EditValueChanging);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.zTBarContainerEdit_PntZ);
            this.groupControl1.Controls.Add(this.zTBarContainerEdit_PntX);
            this.groupControl1.Controls.Add(this.zTBarContainerEdit_PntY);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Name = "groupControl1";
            // 
            // zTBarContainerEdit_PntZ
            // 
            resources.ApplyResources(this.zTBarContainerEdit_PntZ, "zTBarContainerEdit_PntZ");
            this.zTBarContainerEdit_PntZ.Max = 100D;
            this.zTBarContainerEdit_PntZ.Min = 0D;
            this.zTBarContainerEdit_PntZ.Name = "zTBarContainerEdit_PntZ";
            this.zTBarContainerEdit_PntZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("zTBarContainerEdit_PntZ.Properties.Buttons"))))});
            this.zTBarContainerEdit_PntZ.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("zTBarContainerEdit_PntZ.Properties.Mask.MaskType")));
            this.zTBarContainerEdit_PntZ.Properties.PopupSizeable = false;
            this.zTBarContainerEdit_PntZ.Properties.ShowPopupCloseButton = false;
            this.zTBarContainerEdit_PntZ.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.zTBarContainerEdit_PntZ.Value = 50D;
            this.zTBarContainerEdit_PntZ.EditValueChanged += new System.EventHandler(this.zTBarContainerEdit_xDegree_EditValueChanged);
            // 
            // zTBarContainerEdit_PntX
            // 
            resources.ApplyResources(this.zTBarContainerEdit_PntX, "zTBarContainerEdit_PntX");
            this.zTBarContainerEdit_PntX.Max = 100D;
            this.zTBarContainerEdit_PntX.Min = 0D;
            this.zTBarContainerEdit_PntX.Name = "zTBarContainerEdit_PntX";
            this.zTBarContainerEdit_PntX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("zTBarContainerEdit_PntX.Properties.Buttons"))))});
            this.zTBarContainerEdit_PntX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("zTBarContainerEdit_PntX.Properties.Mask.MaskType")));
            this.zTBarContainerEdit_PntX.Properties.PopupSizeable = false;
            this.zTBarContainerEdit_PntX.Properties.ShowPopupCloseButton = false;
            this.zTBarContainerEdit_PntX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.zTBarContainerEdit_PntX.Value = 50D;
            this.zTBarContainerEdit_PntX.EditValueChanged += new System.EventHandler(this.zTBarContainerEdit_xDegree_EditValueChanged);
            // 
            // zTBarContainerEdit_PntY
            // 
            resources.ApplyResources(this.zTBarContainerEdit_PntY, "zTBarContainerEdit_PntY");
            this.zTBarContainerEdit_PntY.Max = 100D;
            this.zTBarContainerEdit_PntY.Min = 0D;
            this.zTBarContainerEdit_PntY.Name = "zTBarContainerEdit_PntY";
            this.zTBarContainerEdit_PntY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("zTBarContainerEdit_PntY.Properties.Buttons"))))});
            this.zTBarContainerEdit_PntY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("zTBarContainerEdit_PntY.Properties.Mask.MaskType")));
            this.zTBarContainerEdit_PntY.Properties.PopupSizeable = false;
            this.zTBarContainerEdit_PntY.Properties.ShowPopupCloseButton = false;
            this.zTBarContainerEdit_PntY.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.zTBarContainerEdit_PntY.Value = 50D;
            this.zTBarContainerEdit_PntY.EditValueChanged += new System.EventHandler(this.zTBarContainerEdit_xDegree_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // simpleButton_PickUp
            // 
            resources.ApplyResources(this.simpleButton_PickUp, "simpleButton_PickUp");
            this.simpleButton_PickUp.Name = "simpleButton_PickUp";
            this.simpleButton_PickUp.Click += new System.EventHandler(this.simpleButton_PickUp_Click);
            // 
            // RotateModelForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_PickUp);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RotateModelForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RotateModelForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_zDegree.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_xDegree.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_yDegree.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_PntZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_PntX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zTBarContainerEdit_PntY.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private ZTBarContainerEdit zTBarContainerEdit_zDegree;
        private ZTBarContainerEdit zTBarContainerEdit_xDegree;
        private ZTBarContainerEdit zTBarContainerEdit_yDegree;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private ZTBarContainerEdit zTBarContainerEdit_PntZ;
        private ZTBarContainerEdit zTBarContainerEdit_PntX;
        private ZTBarContainerEdit zTBarContainerEdit_PntY;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_PickUp;
    }
}
