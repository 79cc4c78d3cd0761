namespace RalteTec.MapEditor
{
    partial class SpecialColorEditForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecialColorEditForm));
            this.simpleButton_Save = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.largeImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.kPanel = new System.Windows.Forms.Panel();
            this.yPanel = new System.Windows.Forms.Panel();
            this.mPanel = new System.Windows.Forms.Panel();
            this.cPanel = new System.Windows.Forms.Panel();
            this.spinEdit_K = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Y = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_M = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_C = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Add = new DevExpress.XtraEditors.SimpleButton();
            this.listView1 = new MyListView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_K.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_M.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_C.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Save
            // 
            resources.ApplyResources(this.simpleButton_Save, "simpleButton_Save");
            this.simpleButton_Save.Name = "simpleButton_Save";
            this.simpleButton_Save.Click += new System.EventHandler(this.simpleButton_Save_Click);
            // 
            // simpleButton_Delete
            // 
            resources.ApplyResources(this.simpleButton_Delete, "simpleButton_Delete");
            this.simpleButton_Delete.Name = "simpleButton_Delete";
            this.simpleButton_Delete.Click += new System.EventHandler(this.simpleButton_Delete_Click);
            // 
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            this.simpleButton_Exit.Click += new System.EventHandler(this.simpleButton_Exit_Click);
            // 
            // largeImageList
            // 
            this.largeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.largeImageList, "largeImageList");
            this.largeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.kPanel);
            this.panel1.Controls.Add(this.yPanel);
            this.panel1.Controls.Add(this.mPanel);
            this.panel1.Controls.Add(this.cPanel);
            this.panel1.Controls.Add(this.spinEdit_K);
            this.panel1.Controls.Add(this.spinEdit_Y);
            this.panel1.Controls.Add(this.spinEdit_M);
            this.panel1.Controls.Add(this.spinEdit_C);
            this.panel1.Controls.Add(this.labelControl4);
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Name = "panel1";
            // 
            // kPanel
            // 
            resources.ApplyResources(this.kPanel, "kPanel");
            this.kPanel.Name = "kPanel";
            // 
            // yPanel
            // 
            resources.ApplyResources(this.yPanel, "yPanel");
            this.yPanel.Name = "yPanel";
            // 
            // mPanel
            // 
            resources.ApplyResources(this.mPanel, "mPanel");
            this.mPanel.Name = "mPanel";
            // 
            // cPanel
            // 
            resources.ApplyResources(this.cPanel, "cPanel");
            this.cPanel.Name = "cPanel";
            // 
            // spinEdit_K
            // 
            resources.ApplyResources(this.spinEdit_K, "spinEdit_K");
            this.spinEdit_K.Name = "spinEdit_K";
            this.spinEdit_K.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_K.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_K.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_K.Properties.Mask.EditMask = resources.GetString("spinEdit_K.Properties.Mask.EditMask");
            this.spinEdit_K.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_K.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            this.spinEdit_K.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
            // 
            // spinEdit_Y
            // 
            resources.ApplyResources(this.spinEdit_Y, "spinEdit_Y");
            this.spinEdit_Y.Name = "spinEdit_Y";
            this.spinEdit_Y.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Y.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Y.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Y.Properties.Mask.EditMask = resources.GetString("spinEdit_Y.Properties.Mask.EditMask");
            this.spinEdit_Y.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_Y.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            this.spinEdit_Y.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
            // 
            // spinEdit_M
            // 
            resources.ApplyResources(this.spinEdit_M, "spinEdit_M");
            this.spinEdit_M.Name = "spinEdit_M";
            this.spinEdit_M.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_M.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_M.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_M.Properties.Mask.EditMask = resources.GetString("spinEdit_M.Properties.Mask.EditMask");
            this.spinEdit_M.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_M.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            this.spinEdit_M.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
            // 
            // spinEdit_C
            // 
            resources.ApplyResources(this.spinEdit_C, "spinEdit_C");
            this.spinEdit_C.Name = "spinEdit_C";
            this.spinEdit_C.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_C.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_C.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_C.Properties.Mask.EditMask = resources.GetString("spinEdit_C.Properties.Mask.EditMask");
            this.spinEdit_C.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_C.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            this.spinEdit_C.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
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
            // simpleButton_Add
            // 
            resources.ApplyResources(this.simpleButton_Add, "simpleButton_Add");
            this.simpleButton_Add.Name = "simpleButton_Add";
            this.simpleButton_Add.Click += new System.EventHandler(this.simpleButton_Add_Click);
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.LargeImageList = this.largeImageList;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.SmallImageList = this.largeImageList;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // SpecialColorEditForm
            // 
            this.AcceptButton = this.simpleButton_Save;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Exit;
            this.Controls.Add(this.simpleButton_Save);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.simpleButton_Add);
            this.Controls.Add(this.simpleButton_Delete);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecialColorEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_K.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_M.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_C.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Save;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Delete;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
        private System.Windows.Forms.ImageList largeImageList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel kPanel;
        private System.Windows.Forms.Panel yPanel;
        private System.Windows.Forms.Panel mPanel;
        private System.Windows.Forms.Panel cPanel;
        private DevExpress.XtraEditors.SpinEdit spinEdit_K;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Y;
        private DevExpress.XtraEditors.SpinEdit spinEdit_M;
        private DevExpress.XtraEditors.SpinEdit spinEdit_C;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Add;
        private MyListView listView1;
    }
}
