using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.MapEditor
{
	partial class BookMarkOptions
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookMarkOptions));
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.checkEdit_PlayCirculate = new DevExpress.XtraEditors.CheckEdit();
			this.spinEdit_Interval = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.comboBoxEdit_To = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit_From = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.checkEdit_UserDefined = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit_All = new DevExpress.XtraEditors.CheckEdit();
			this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_PlayCirculate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_Interval.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_To.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_From.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_UserDefined.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_All.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.checkEdit_PlayCirculate);
			this.groupControl1.Controls.Add(this.spinEdit_Interval);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Name = "groupControl1";
			// 
			// checkEdit_PlayCirculate
			// 
			resources.ApplyResources(this.checkEdit_PlayCirculate, "checkEdit_PlayCirculate");
			this.checkEdit_PlayCirculate.Name = "checkEdit_PlayCirculate";
			this.checkEdit_PlayCirculate.Properties.AutoWidth = true;
			this.checkEdit_PlayCirculate.Properties.Caption = resources.GetString("checkEdit_PlayCirculate.Properties.Caption");
			// 
			// spinEdit_Interval
			// 
			resources.ApplyResources(this.spinEdit_Interval, "spinEdit_Interval");
			this.spinEdit_Interval.Name = "spinEdit_Interval";
			this.spinEdit_Interval.Properties.Appearance.Options.UseTextOptions = true;
			this.spinEdit_Interval.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.spinEdit_Interval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEdit_Interval.Properties.IsFloatValue = false;
			this.spinEdit_Interval.Properties.Mask.EditMask = resources.GetString("spinEdit_Interval.Properties.Mask.EditMask");
			this.spinEdit_Interval.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.spinEdit_Interval.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// groupControl2
			// 
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Controls.Add(this.comboBoxEdit_To);
			this.groupControl2.Controls.Add(this.labelControl3);
			this.groupControl2.Controls.Add(this.comboBoxEdit_From);
			this.groupControl2.Controls.Add(this.labelControl2);
			this.groupControl2.Controls.Add(this.checkEdit_UserDefined);
			this.groupControl2.Controls.Add(this.checkEdit_All);
			this.groupControl2.Name = "groupControl2";
			// 
			// comboBoxEdit_To
			// 
			resources.ApplyResources(this.comboBoxEdit_To, "comboBoxEdit_To");
			this.comboBoxEdit_To.Name = "comboBoxEdit_To";
			this.comboBoxEdit_To.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_To.Properties.Buttons")))
                                                     )});
			this.comboBoxEdit_To.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// comboBoxEdit_From
			// 
			resources.ApplyResources(this.comboBoxEdit_From, "comboBoxEdit_From");
			this.comboBoxEdit_From.Name = "comboBoxEdit_From";
			this.comboBoxEdit_From.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_From.Properties.Buttons")))
                                                     )});
			this.comboBoxEdit_From.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// checkEdit_UserDefined
			// 
			resources.ApplyResources(this.checkEdit_UserDefined, "checkEdit_UserDefined");
			this.checkEdit_UserDefined.Name = "checkEdit_UserDefined";
			this.checkEdit_UserDefined.Properties.AutoWidth = true;
			this.checkEdit_UserDefined.Properties.Caption = resources.GetString("checkEdit_UserDefined.Properties.Caption");
			this.checkEdit_UserDefined.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.checkEdit_UserDefined.Properties.RadioGroupIndex = 1;
			this.checkEdit_UserDefined.TabStop = false;
			this.checkEdit_UserDefined.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
			// 
			// checkEdit_All
			// 
			resources.ApplyResources(this.checkEdit_All, "checkEdit_All");
			this.checkEdit_All.Name = "checkEdit_All";
			this.checkEdit_All.Properties.AutoWidth = true;
			this.checkEdit_All.Properties.Caption = resources.GetString("checkEdit_All.Properties.Caption");
			this.checkEdit_All.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.checkEdit_All.Properties.RadioGroupIndex = 1;
			this.checkEdit_All.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
			// 
			// simpleButton_OK
			// 
			resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
			this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButton_OK.Name = "simpleButton_OK";
			this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
			// 
			// simpleButton_Cancel
			// 
			resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
			this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButton_Cancel.Name = "simpleButton_Cancel";
			// 
			// BookMarkOptions
			// 
			this.AcceptButton = this.simpleButton_OK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButton_Cancel;
			this.Controls.Add(this.simpleButton_Cancel);
			this.Controls.Add(this.simpleButton_OK);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BookMarkOptions";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_PlayCirculate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEdit_Interval.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_To.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_From.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_UserDefined.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_All.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private GroupControl groupControl1;
		private SpinEdit spinEdit_Interval;
		private LabelControl labelControl1;
		private GroupControl groupControl2;
		private CheckEdit checkEdit_All;
		private ComboBoxEdit comboBoxEdit_To;
		private LabelControl labelControl3;
		private ComboBoxEdit comboBoxEdit_From;
		private LabelControl labelControl2;
		private CheckEdit checkEdit_UserDefined;
		private SimpleButton simpleButton_OK;
		private SimpleButton simpleButton_Cancel;
		private CheckEdit checkEdit_PlayCirculate;
		private BMOptions newBMOptins;
	}
}
