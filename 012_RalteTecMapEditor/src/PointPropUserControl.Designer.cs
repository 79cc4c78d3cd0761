namespace RalteTec.MapEditor
{
	partial class PointPropUserControl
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

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointPropUserControl));
            this.spinEdit_HorizontalSpace = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_MaxHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_MaxStatisticalValue = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_PointRadius = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_HorizontalSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MaxHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MaxStatisticalValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PointRadius.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinEdit_HorizontalSpace
            // 
            resources.ApplyResources(this.spinEdit_HorizontalSpace, "spinEdit_HorizontalSpace");
            this.spinEdit_HorizontalSpace.Name = "spinEdit_HorizontalSpace";
            this.spinEdit_HorizontalSpace.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_HorizontalSpace.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_HorizontalSpace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_HorizontalSpace.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_HorizontalSpace.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_HorizontalSpace.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEdit_HorizontalSpace.ValueChanged += new System.EventHandler(this.spinEdit2_ValueChanged);
            // 
            // spinEdit_MaxHeight
            // 
            resources.ApplyResources(this.spinEdit_MaxHeight, "spinEdit_MaxHeight");
            this.spinEdit_MaxHeight.Name = "spinEdit_MaxHeight";
            this.spinEdit_MaxHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_MaxHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_MaxHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_MaxHeight.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_MaxHeight.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_MaxHeight.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_MaxHeight.ValueChanged += new System.EventHandler(this.spinEdit1_ValueChanged);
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
            // comboBoxEdit_MaxStatisticalValue
            // 
            resources.ApplyResources(this.comboBoxEdit_MaxStatisticalValue, "comboBoxEdit_MaxStatisticalValue");
            this.comboBoxEdit_MaxStatisticalValue.Name = "comboBoxEdit_MaxStatisticalValue";
            this.comboBoxEdit_MaxStatisticalValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_MaxStatisticalValue.Properties.Buttons"))))});
            this.comboBoxEdit_MaxStatisticalValue.EditValueChanged += new System.EventHandler(this.comboBoxEdit1_EditValueChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // spinEdit_PointRadius
            // 
            resources.ApplyResources(this.spinEdit_PointRadius, "spinEdit_PointRadius");
            this.spinEdit_PointRadius.Name = "spinEdit_PointRadius";
            this.spinEdit_PointRadius.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PointRadius.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_PointRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_PointRadius.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_PointRadius.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_PointRadius.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEdit_PointRadius.ValueChanged += new System.EventHandler(this.spinEdit3_ValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // PointPropUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEdit_PointRadius);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.comboBoxEdit_MaxStatisticalValue);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.spinEdit_HorizontalSpace);
            this.Controls.Add(this.spinEdit_MaxHeight);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "PointPropUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_HorizontalSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MaxHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MaxStatisticalValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PointRadius.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private DevExpress.XtraEditors.SpinEdit spinEdit_HorizontalSpace;
        private DevExpress.XtraEditors.SpinEdit spinEdit_MaxHeight;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MaxStatisticalValue;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PointRadius;
        private DevExpress.XtraEditors.LabelControl labelControl4;

	}
}
