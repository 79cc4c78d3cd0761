namespace RalteTec.MapEditor
{
    partial class BarPropUserControl1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarPropUserControl1));
            this.spinEdit_Space = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControl_3Dthick = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEdit_width = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_MaxHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Space.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3Dthick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3Dthick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MaxHeight.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinEdit_Space
            // 
            resources.ApplyResources(this.spinEdit_Space, "spinEdit_Space");
            this.spinEdit_Space.Name = "spinEdit_Space";
            this.spinEdit_Space.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Space.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Space.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Space.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_Space.EditValueChanged += new System.EventHandler(this.spinEdit_Space_EditValueChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // trackBarControl_3Dthick
            // 
            resources.ApplyResources(this.trackBarControl_3Dthick, "trackBarControl_3Dthick");
            this.trackBarControl_3Dthick.Name = "trackBarControl_3Dthick";
            this.trackBarControl_3Dthick.Properties.AllowFocused = false;
            this.trackBarControl_3Dthick.Properties.AutoSize = false;
            this.trackBarControl_3Dthick.Properties.Maximum = 100;
            this.trackBarControl_3Dthick.Properties.ShowValueToolTip = true;
            this.trackBarControl_3Dthick.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarControl_3Dthick.EditValueChanged += new System.EventHandler(this.trackBarControl_3Dthick_EditValueChanged);
            // 
            // spinEdit_width
            // 
            resources.ApplyResources(this.spinEdit_width, "spinEdit_width");
            this.spinEdit_width.Name = "spinEdit_width";
            this.spinEdit_width.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_width.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_width.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.spinEdit_width.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_width.EditValueChanged += new System.EventHandler(this.spinEdit_width_EditValueChanged);
            // 
            // spinEdit_MaxHeight
            // 
            resources.ApplyResources(this.spinEdit_MaxHeight, "spinEdit_MaxHeight");
            this.spinEdit_MaxHeight.Name = "spinEdit_MaxHeight";
            this.spinEdit_MaxHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_MaxHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_MaxHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_MaxHeight.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.spinEdit_MaxHeight.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_MaxHeight.EditValueChanged += new System.EventHandler(this.spinEdit_MaxHeight_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // BarPropUserControl1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.spinEdit_Space);
            this.Controls.Add(this.trackBarControl_3Dthick);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.spinEdit_width);
            this.Controls.Add(this.spinEdit_MaxHeight);
            this.Controls.Add(this.labelControl2);
            this.Name = "BarPropUserControl1";
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Space.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3Dthick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3Dthick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MaxHeight.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit spinEdit_Space;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_3Dthick;
        private DevExpress.XtraEditors.SpinEdit spinEdit_width;
        private DevExpress.XtraEditors.SpinEdit spinEdit_MaxHeight;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
