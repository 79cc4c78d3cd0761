namespace RalteTec.MapEditor {
	public partial class CapPntForm {
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CapPntForm));
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.textEditDenominator = new DevExpress.XtraEditors.TextEdit();
			this.textEditNumerator = new DevExpress.XtraEditors.TextEdit();
			this.textEditDistance = new DevExpress.XtraEditors.TextEdit();
			this.checkEditByScale = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditByDistance = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditPntOnLine = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditMiddle = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditVertical = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditAddPnt = new DevExpress.XtraEditors.CheckEdit();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditDenominator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNumerator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDistance.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditByScale.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditByDistance.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditPntOnLine.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditMiddle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditVertical.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAddPnt.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.textEditDenominator);
			this.groupControl1.Controls.Add(this.textEditNumerator);
			this.groupControl1.Controls.Add(this.textEditDistance);
			this.groupControl1.Controls.Add(this.checkEditByScale);
			this.groupControl1.Controls.Add(this.checkEditByDistance);
			this.groupControl1.Controls.Add(this.checkEditPntOnLine);
			this.groupControl1.Controls.Add(this.checkEditMiddle);
			this.groupControl1.Controls.Add(this.checkEditVertical);
            resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Name = "groupControl1";
			// 
			// labelControl2
			// 
            resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl1
			// 
            resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// textEditDenominator
			// 
            resources.ApplyResources(this.textEditDenominator, "textEditDenominator");
			this.textEditDenominator.Name = "textEditDenominator";
			this.textEditDenominator.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditDenominator.Properties.Mask.MaskType")));
			this.textEditDenominator.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_EditValueChanging);
			// 
			// textEditNumerator
			// 
            resources.ApplyResources(this.textEditNumerator, "textEditNumerator");
			this.textEditNumerator.Name = "textEditNumerator";
			this.textEditNumerator.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditNumerator.Properties.Mask.MaskType")));
			this.textEditNumerator.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_EditValueChanging);
			// 
			// textEditDistance
			// 
            resources.ApplyResources(this.textEditDistance, "textEditDistance");
			this.textEditDistance.Name = "textEditDistance";
			this.textEditDistance.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditDistance.Properties.Mask.MaskType")));
			this.textEditDistance.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_EditValueChanging);
			// 
			// checkEditByScale
			// 
            resources.ApplyResources(this.checkEditByScale, "checkEditByScale");
			this.checkEditByScale.Name = "checkEditByScale";
			this.checkEditByScale.Properties.AutoWidth = true;
            this.checkEditByScale.Properties.Caption = resources.GetString("checkEditByScale.Properties.Caption");
			this.checkEditByScale.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((DevExpress.XtraEditors.Controls.CheckStyles.Bitmap | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)
						| DevExpress.XtraEditors.Controls.CheckStyles.Style3D)
						| DevExpress.XtraEditors.Controls.CheckStyles.Style3DAlt)
						| DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)));
			this.checkEditByScale.Properties.RadioGroupIndex = 0;
			this.checkEditByScale.TabStop = false;
			this.checkEditByScale.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// checkEditByDistance
			// 
            resources.ApplyResources(this.checkEditByDistance, "checkEditByDistance");
			this.checkEditByDistance.Name = "checkEditByDistance";
			this.checkEditByDistance.Properties.AutoWidth = true;
            this.checkEditByDistance.Properties.Caption = resources.GetString("checkEditByDistance.Properties.Caption");
			this.checkEditByDistance.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((DevExpress.XtraEditors.Controls.CheckStyles.Bitmap | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)
						| DevExpress.XtraEditors.Controls.CheckStyles.Style3D)
						| DevExpress.XtraEditors.Controls.CheckStyles.Style3DAlt)
						| DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)));
			this.checkEditByDistance.Properties.RadioGroupIndex = 0;
			this.checkEditByDistance.TabStop = false;
			this.checkEditByDistance.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// checkEditPntOnLine
			// 
            resources.ApplyResources(this.checkEditPntOnLine, "checkEditPntOnLine");
			this.checkEditPntOnLine.Name = "checkEditPntOnLine";
			this.checkEditPntOnLine.Properties.AutoWidth = true;
			this.checkEditPntOnLine.Properties.Caption = resources.GetString("checkEditPntOnLine.Properties.Caption");
			this.checkEditPntOnLine.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((DevExpress.XtraEditors.Controls.CheckStyles.Bitmap | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)
						| DevExpress.XtraEditors.Controls.CheckStyles.Style3D)
						| DevExpress.XtraEditors.Controls.CheckStyles.Style3DAlt)
						| DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)));
			this.checkEditPntOnLine.Properties.RadioGroupIndex = 0;
			this.checkEditPntOnLine.TabStop = false;
			this.checkEditPntOnLine.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// checkEditMiddle
			// 
            resources.ApplyResources(this.checkEditMiddle, "checkEditMiddle");
			this.checkEditMiddle.Name = "checkEditMiddle";
			this.checkEditMiddle.Properties.AutoWidth = true;
			this.checkEditMiddle.Properties.Caption = resources.GetString("checkEditMiddle.Properties.Caption");
			this.checkEditMiddle.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((DevExpress.XtraEditors.Controls.CheckStyles.Bitmap | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)
						| DevExpress.XtraEditors.Controls.CheckStyles.Style3D)
						| DevExpress.XtraEditors.Controls.CheckStyles.Style3DAlt)
						| DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)));
			this.checkEditMiddle.Properties.RadioGroupIndex = 0;
			this.checkEditMiddle.TabStop = false;
			this.checkEditMiddle.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// checkEditVertical
			// 
            resources.ApplyResources(this.checkEditVertical, "checkEditVertical");
			this.checkEditVertical.Name = "checkEditVertical";
			this.checkEditVertical.Properties.AutoWidth = true;
			this.checkEditVertical.Properties.Caption = resources.GetString("checkEditVertical.Properties.Caption");
			this.checkEditVertical.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((DevExpress.XtraEditors.Controls.CheckStyles.Bitmap | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)
						| DevExpress.XtraEditors.Controls.CheckStyles.Style3D)
						| DevExpress.XtraEditors.Controls.CheckStyles.Style3DAlt)
						| DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)));
			this.checkEditVertical.Properties.RadioGroupIndex = 0;
			this.checkEditVertical.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
			// 
			// checkEditAddPnt
			// 
            resources.ApplyResources(this.checkEditAddPnt, "checkEditAddPnt");
			this.checkEditAddPnt.Name = "checkEditAddPnt";
			this.checkEditAddPnt.Properties.AutoWidth = true;
			this.checkEditAddPnt.Properties.Caption = resources.GetString("checkEditAddPnt.Properties.Caption");
			// 
			// btnOK
			// 
            resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// btnCancel
			// 
            resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			// 
			// CapPntForm
			// 
			this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.checkEditAddPnt);
			this.Controls.Add(this.groupControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CapPntForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditDenominator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditNumerator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDistance.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditByScale.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditByDistance.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditPntOnLine.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditMiddle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditVertical.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAddPnt.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.CheckEdit checkEditByScale;
		private DevExpress.XtraEditors.CheckEdit checkEditByDistance;
		private DevExpress.XtraEditors.CheckEdit checkEditPntOnLine;
		private DevExpress.XtraEditors.CheckEdit checkEditMiddle;
		private DevExpress.XtraEditors.CheckEdit checkEditVertical;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit textEditDenominator;
		private DevExpress.XtraEditors.TextEdit textEditNumerator;
		private DevExpress.XtraEditors.TextEdit textEditDistance;
		private DevExpress.XtraEditors.CheckEdit checkEditAddPnt;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
	}
}
