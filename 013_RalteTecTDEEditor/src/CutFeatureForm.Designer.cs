namespace RalteTec.TDEEditor
#region//RalteTec.TDEEditor  CutFeatureForm.Designer.cs 命名空间MapGIS.TDEEditor
{
	partial class CutFeatureForm
	#region//部分类MapGIS.TDEEditor  CutFeatureForm.Designer.cs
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
        #region//部分类MapGIS.TDEEditor  CutFeatureForm.Designer.cs 设计器生成的代码
        /// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutFeatureForm));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonEdit_Result1 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.srsLabel = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_SourceFCls = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_FeatureID = new DevExpress.XtraEditors.TextEdit();
            this.buttonEdit_Result2 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SourceFCls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FeatureID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // buttonEdit_Result1
            // 
            resources.ApplyResources(this.buttonEdit_Result1, "buttonEdit_Result1");
            this.buttonEdit_Result1.Name = "buttonEdit_Result1";
            this.buttonEdit_Result1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Result1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Result_ButtonClick);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // srsLabel
            // 
            resources.ApplyResources(this.srsLabel, "srsLabel");
            this.srsLabel.Name = "srsLabel";
            // 
            // textEdit_SourceFCls
            // 
            resources.ApplyResources(this.textEdit_SourceFCls, "textEdit_SourceFCls");
            this.textEdit_SourceFCls.Name = "textEdit_SourceFCls";
            this.textEdit_SourceFCls.Properties.ReadOnly = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEdit_FeatureID
            // 
            resources.ApplyResources(this.textEdit_FeatureID, "textEdit_FeatureID");
            this.textEdit_FeatureID.Name = "textEdit_FeatureID";
            this.textEdit_FeatureID.Properties.ReadOnly = true;
            // 
            // buttonEdit_Result2
            // 
            resources.ApplyResources(this.buttonEdit_Result2, "buttonEdit_Result2");
            this.buttonEdit_Result2.Name = "buttonEdit_Result2";
            this.buttonEdit_Result2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Result2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Result_ButtonClick);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // CutFeatureForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.textEdit_FeatureID);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEdit_SourceFCls);
            this.Controls.Add(this.srsLabel);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.buttonEdit_Result2);
            this.Controls.Add(this.buttonEdit_Result1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutFeatureForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CutFeatureForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SourceFCls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FeatureID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
		private DevExpress.XtraEditors.ButtonEdit buttonEdit_Result1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl srsLabel;
		private DevExpress.XtraEditors.TextEdit textEdit_SourceFCls;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit textEdit_FeatureID;
		private DevExpress.XtraEditors.ButtonEdit buttonEdit_Result2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		#endregion
    }//RalteTec.TDEEditor  CutFeatureForm.Designer.cs
}//RalteTec.TDEEditor  CutFeatureForm.Designer.cs
#endregion//RalteTec.TDEEditor  CutFeatureForm.Designer.cs 命名空间MapGIS.TDEEditor
