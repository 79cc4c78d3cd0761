namespace RalteTec.MapEditor
{
    partial class MapFrameBasicForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapFrameBasicForm));
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Lat = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Lon = new DevExpress.XtraEditors.TextEdit();
            this.labelControlUnit2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnit1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLat = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLon = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Scale = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Tfh = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_BaseInfo = new DevExpress.XtraEditors.RadioGroup();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_RBNote = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_LBNote = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Title = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_SaveToMap = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEdit_URL = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_ClsName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancle = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Scale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tfh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_BaseInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_RBNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_LBNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Title.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SaveToMap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_URL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ClsName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.textEdit_Lat);
            this.groupBox1.Controls.Add(this.textEdit_Lon);
            this.groupBox1.Controls.Add(this.labelControlUnit2);
            this.groupBox1.Controls.Add(this.labelControlUnit1);
            this.groupBox1.Controls.Add(this.labelControlLat);
            this.groupBox1.Controls.Add(this.labelControlLon);
            this.groupBox1.Controls.Add(this.comboBoxEdit_Scale);
            this.groupBox1.Controls.Add(this.textEdit_Tfh);
            this.groupBox1.Controls.Add(this.radioGroup_BaseInfo);
            this.groupBox1.Name = "groupBox1";
            // 
            // textEdit_Lat
            // 
            resources.ApplyResources(this.textEdit_Lat, "textEdit_Lat");
            this.textEdit_Lat.Name = "textEdit_Lat";
            this.textEdit_Lat.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Lat.Properties.Mask.MaskType")));
            // 
            // textEdit_Lon
            // 
            resources.ApplyResources(this.textEdit_Lon, "textEdit_Lon");
            this.textEdit_Lon.Name = "textEdit_Lon";
            this.textEdit_Lon.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Lon.Properties.Mask.MaskType")));
            // 
            // labelControlUnit2
            // 
            resources.ApplyResources(this.labelControlUnit2, "labelControlUnit2");
            this.labelControlUnit2.Name = "labelControlUnit2";
            // 
            // labelControlUnit1
            // 
            resources.ApplyResources(this.labelControlUnit1, "labelControlUnit1");
            this.labelControlUnit1.Name = "labelControlUnit1";
            // 
            // labelControlLat
            // 
            resources.ApplyResources(this.labelControlLat, "labelControlLat");
            this.labelControlLat.Name = "labelControlLat";
            // 
            // labelControlLon
            // 
            resources.ApplyResources(this.labelControlLon, "labelControlLon");
            this.labelControlLon.Name = "labelControlLon";
            // 
            // comboBoxEdit_Scale
            // 
            resources.ApplyResources(this.comboBoxEdit_Scale, "comboBoxEdit_Scale");
            this.comboBoxEdit_Scale.Name = "comboBoxEdit_Scale";
            this.comboBoxEdit_Scale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Scale.Properties.Buttons"))))});
            this.comboBoxEdit_Scale.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Scale.Properties.Items"),
            resources.GetString("comboBoxEdit_Scale.Properties.Items1"),
            resources.GetString("comboBoxEdit_Scale.Properties.Items2"),
            resources.GetString("comboBoxEdit_Scale.Properties.Items3"),
            resources.GetString("comboBoxEdit_Scale.Properties.Items4"),
            resources.GetString("comboBoxEdit_Scale.Properties.Items5"),
            resources.GetString("comboBoxEdit_Scale.Properties.Items6"),
            resources.GetString("comboBoxEdit_Scale.Properties.Items7")});
            this.comboBoxEdit_Scale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Scale.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Scale_SelectedIndexChanged);
            // 
            // textEdit_Tfh
            // 
            resources.ApplyResources(this.textEdit_Tfh, "textEdit_Tfh");
            this.textEdit_Tfh.Name = "textEdit_Tfh";
            this.textEdit_Tfh.EditValueChanged += new System.EventHandler(this.textEdit_Tfh_EditValueChanged);
            this.textEdit_Tfh.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Tfh_EditValueChanging);
            // 
            // radioGroup_BaseInfo
            // 
            resources.ApplyResources(this.radioGroup_BaseInfo, "radioGroup_BaseInfo");
            this.radioGroup_BaseInfo.Name = "radioGroup_BaseInfo";
            this.radioGroup_BaseInfo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroup_BaseInfo.Properties.Appearance.BackColor")));
            this.radioGroup_BaseInfo.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup_BaseInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_BaseInfo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup_BaseInfo.Properties.Items"), resources.GetString("radioGroup_BaseInfo.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup_BaseInfo.Properties.Items2"), resources.GetString("radioGroup_BaseInfo.Properties.Items3"))});
            this.radioGroup_BaseInfo.SelectedIndexChanged += new System.EventHandler(this.radioGroup_BaseInfo_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.memoEdit_RBNote);
            this.groupBox2.Controls.Add(this.memoEdit_LBNote);
            this.groupBox2.Controls.Add(this.textEdit_Title);
            this.groupBox2.Controls.Add(this.labelControl7);
            this.groupBox2.Controls.Add(this.labelControl6);
            this.groupBox2.Controls.Add(this.labelControl5);
            this.groupBox2.Name = "groupBox2";
            // 
            // memoEdit_RBNote
            // 
            resources.ApplyResources(this.memoEdit_RBNote, "memoEdit_RBNote");
            this.memoEdit_RBNote.Name = "memoEdit_RBNote";
            this.memoEdit_RBNote.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.memoEdit_RBNote_EditValueChanging);
            // 
            // memoEdit_LBNote
            // 
            resources.ApplyResources(this.memoEdit_LBNote, "memoEdit_LBNote");
            this.memoEdit_LBNote.Name = "memoEdit_LBNote";
            this.memoEdit_LBNote.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.memoEdit_LBNote_EditValueChanging);
            // 
            // textEdit_Title
            // 
            resources.ApplyResources(this.textEdit_Title, "textEdit_Title");
            this.textEdit_Title.Name = "textEdit_Title";
            this.textEdit_Title.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Title_EditValueChanging);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.checkEdit_SaveToMap);
            this.groupBox3.Controls.Add(this.buttonEdit_URL);
            this.groupBox3.Controls.Add(this.labelControl9);
            this.groupBox3.Controls.Add(this.textEdit_ClsName);
            this.groupBox3.Controls.Add(this.labelControl8);
            this.groupBox3.Name = "groupBox3";
            // 
            // checkEdit_SaveToMap
            // 
            resources.ApplyResources(this.checkEdit_SaveToMap, "checkEdit_SaveToMap");
            this.checkEdit_SaveToMap.Name = "checkEdit_SaveToMap";
            this.checkEdit_SaveToMap.Properties.AutoWidth = true;
            this.checkEdit_SaveToMap.Properties.Caption = resources.GetString("checkEdit_SaveToMap.Properties.Caption");
            // 
            // buttonEdit_URL
            // 
            resources.ApplyResources(this.buttonEdit_URL, "buttonEdit_URL");
            this.buttonEdit_URL.Name = "buttonEdit_URL";
            this.buttonEdit_URL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_URL.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_URL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_URL_ButtonClick);
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // textEdit_ClsName
            // 
            resources.ApplyResources(this.textEdit_ClsName, "textEdit_ClsName");
            this.textEdit_ClsName.Name = "textEdit_ClsName";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancle
            // 
            resources.ApplyResources(this.simpleButton_Cancle, "simpleButton_Cancle");
            this.simpleButton_Cancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancle.Name = "simpleButton_Cancle";
            this.simpleButton_Cancle.Click += new System.EventHandler(this.simpleButton_Cancle_Click);
            // 
            // MapFrameBasicForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancle;
            this.Controls.Add(this.simpleButton_Cancle);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapFrameBasicForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MapFrameBasicForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Scale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tfh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_BaseInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_RBNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_LBNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Title.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SaveToMap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_URL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ClsName.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.GroupControl groupBox3;
        private DevExpress.XtraEditors.RadioGroup radioGroup_BaseInfo;
        private DevExpress.XtraEditors.TextEdit textEdit_Lat;
        private DevExpress.XtraEditors.TextEdit textEdit_Lon;
        private DevExpress.XtraEditors.LabelControl labelControlUnit2;
        private DevExpress.XtraEditors.LabelControl labelControlUnit1;
        private DevExpress.XtraEditors.LabelControl labelControlLat;
        private DevExpress.XtraEditors.LabelControl labelControlLon;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Scale;
        private DevExpress.XtraEditors.TextEdit textEdit_Tfh;
        private DevExpress.XtraEditors.MemoEdit memoEdit_RBNote;
        private DevExpress.XtraEditors.MemoEdit memoEdit_LBNote;
        private DevExpress.XtraEditors.TextEdit textEdit_Title;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SaveToMap;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_URL;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEdit_ClsName;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancle;
    }
}
