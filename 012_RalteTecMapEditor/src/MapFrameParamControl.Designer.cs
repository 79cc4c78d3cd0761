namespace RalteTec.MapEditor
{
    partial class MapFrameParamControl
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapFrameParamControl));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit_Template = new DevExpress.XtraEditors.ButtonEdit();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_ResetTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_EditTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.frameGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.decorationsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.galleryControlGallery = new DevExpress.XtraBars.Ribbon.Gallery.GalleryControlGallery();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Template.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameGroupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decorationsGroupControl)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl1.Appearance.BackColor")));
            this.groupControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl1.Controls.Add(this.groupControl6);
            this.groupControl1.Controls.Add(this.groupControl7);
            this.groupControl1.Controls.Add(this.groupControl5);
            this.groupControl1.Controls.Add(this.groupControl4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // groupControl6
            // 
            this.groupControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl6.Controls.Add(this.buttonEdit_Template);
            resources.ApplyResources(this.groupControl6, "groupControl6");
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.ShowCaption = false;
            // 
            // buttonEdit_Template
            // 
            resources.ApplyResources(this.buttonEdit_Template, "buttonEdit_Template");
            this.buttonEdit_Template.Name = "buttonEdit_Template";
            this.buttonEdit_Template.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Template.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_Template.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Template_ButtonClick);
            // 
            // groupControl7
            // 
            this.groupControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl7.Controls.Add(this.simpleButton_ResetTemplate);
            resources.ApplyResources(this.groupControl7, "groupControl7");
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.ShowCaption = false;
            // 
            // simpleButton_ResetTemplate
            // 
            resources.ApplyResources(this.simpleButton_ResetTemplate, "simpleButton_ResetTemplate");
            this.simpleButton_ResetTemplate.Name = "simpleButton_ResetTemplate";
            this.simpleButton_ResetTemplate.Click += new System.EventHandler(this.simpleButton_ResetTemplate_Click);
            // 
            // groupControl5
            // 
            this.groupControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl5.Controls.Add(this.simpleButton_EditTemplate);
            resources.ApplyResources(this.groupControl5, "groupControl5");
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.ShowCaption = false;
            // 
            // simpleButton_EditTemplate
            // 
            resources.ApplyResources(this.simpleButton_EditTemplate, "simpleButton_EditTemplate");
            this.simpleButton_EditTemplate.Name = "simpleButton_EditTemplate";
            this.simpleButton_EditTemplate.Click += new System.EventHandler(this.simpleButton_EditTemplate_Click);
            // 
            // groupControl4
            // 
            this.groupControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl4.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.groupControl4, "groupControl4");
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.ShowCaption = false;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // frameGroupControl
            // 
            this.frameGroupControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("frameGroupControl.Appearance.BackColor")));
            this.frameGroupControl.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.frameGroupControl, "frameGroupControl");
            this.frameGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.frameGroupControl.Name = "frameGroupControl";
            // 
            // decorationsGroupControl
            // 
            this.decorationsGroupControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("decorationsGroupControl.Appearance.BackColor")));
            this.decorationsGroupControl.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.decorationsGroupControl, "decorationsGroupControl");
            this.decorationsGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.decorationsGroupControl.Name = "decorationsGroupControl";
            // 
            // MapFrameParamControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.Controls.Add(this.decorationsGroupControl);
            this.Controls.Add(this.frameGroupControl);
            this.Controls.Add(this.groupControl1);
            this.Name = "MapFrameParamControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.MapFrameParamControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Template.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameGroupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decorationsGroupControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl frameGroupControl;
        private DevExpress.XtraEditors.GroupControl decorationsGroupControl;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Template;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ResetTemplate;
        private DevExpress.XtraBars.Ribbon.Gallery.GalleryControlGallery galleryControlGallery;
        private DevExpress.XtraEditors.SimpleButton simpleButton_EditTemplate;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.GroupControl groupControl4;
    }
}
