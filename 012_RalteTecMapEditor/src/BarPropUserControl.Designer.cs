namespace RalteTec.MapEditor
{
    partial class BarPropUserControl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarPropUserControl));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_MaxHeight = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_width = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControl_3Dthick = new DevExpress.XtraEditors.TrackBarControl();
            this.popupContainerEdit_FrameClr = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Space = new DevExpress.XtraEditors.SpinEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_MaxStatisVal = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MaxHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3Dthick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3Dthick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit_FrameClr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Space.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MaxStatisVal.Properties)).BeginInit();
            this.SuspendLayout();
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
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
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
            this.spinEdit_MaxHeight.ValueChanged += new System.EventHandler(this.spinEdit_MaxHeight_ValueChanged);
            this.spinEdit_MaxHeight.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_MaxHeight_EditValueChanging);
            // 
            // spinEdit_width
            // 
            resources.ApplyResources(this.spinEdit_width, "spinEdit_width");
            this.spinEdit_width.Name = "spinEdit_width";
            this.spinEdit_width.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_width.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_width.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_width.ValueChanged += new System.EventHandler(this.spinEdit_width_ValueChanged);
            this.spinEdit_width.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_MaxHeight_EditValueChanging);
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
            this.trackBarControl_3Dthick.ValueChanged += new System.EventHandler(this.trackBarControl_3Dthick_ValueChanged);
            // 
            // popupContainerEdit_FrameClr
            // 
            resources.ApplyResources(this.popupContainerEdit_FrameClr, "popupContainerEdit_FrameClr");
            this.popupContainerEdit_FrameClr.Name = "popupContainerEdit_FrameClr";
            this.popupContainerEdit_FrameClr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEdit_FrameClr.Properties.Buttons"))))});
            this.popupContainerEdit_FrameClr.SelectColorNumber = 0;
            this.popupContainerEdit_FrameClr.ColorChangedOnClick += new RalteTec.Desktop.UI.Controls.ColorChangedHandler(this.popupContainerEdit_FrameClr_ColorChangedOnClick);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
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
            this.spinEdit_Space.ValueChanged += new System.EventHandler(this.spinEdit_Space_ValueChanged);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.trackBarControl_3Dthick);
            this.panelControl1.Name = "panelControl1";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // comboBoxEdit_MaxStatisVal
            // 
            resources.ApplyResources(this.comboBoxEdit_MaxStatisVal, "comboBoxEdit_MaxStatisVal");
            this.comboBoxEdit_MaxStatisVal.Name = "comboBoxEdit_MaxStatisVal";
            this.comboBoxEdit_MaxStatisVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_MaxStatisVal.Properties.Buttons"))))});
            this.comboBoxEdit_MaxStatisVal.EditValueChanged += new System.EventHandler(this.comboBoxEdit_MaxStatisVal_EditValueChanged);
            this.comboBoxEdit_MaxStatisVal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBoxEdit_MaxStatisVal_EditValueChanging);
            this.comboBoxEdit_MaxStatisVal.Leave += new System.EventHandler(this.comboBoxEdit_MaxStatisVal_Leave);
            // 
            // BarPropUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_MaxStatisVal);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.spinEdit_Space);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.popupContainerEdit_FrameClr);
            this.Controls.Add(this.spinEdit_width);
            this.Controls.Add(this.spinEdit_MaxHeight);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "BarPropUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MaxHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3Dthick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3Dthick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit_FrameClr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Space.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MaxStatisVal.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinEdit_MaxHeight;
        private DevExpress.XtraEditors.SpinEdit spinEdit_width;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox popupContainerEdit_FrameClr;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_3Dthick;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Space;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MaxStatisVal;
    }
}
