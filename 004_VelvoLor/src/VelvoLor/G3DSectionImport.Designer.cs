namespace VelvoLor
{
    partial class G3DSectionImport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            single = null;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.textBoxLinName = new DevExpress.XtraEditors.TextEdit();
            this.textBoxRegName = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.buttonImport = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxYtexture = new DevExpress.XtraEditors.TextEdit();
            this.textBoxXTexture = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.checkBoxTexture = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxSpilt = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.textBoxGDBPath = new DevExpress.XtraEditors.ButtonEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxRegPath = new DevExpress.XtraEditors.ButtonEdit();
            this.textBoxLinPath = new DevExpress.XtraEditors.ButtonEdit();
            this.textBoxPntPath = new DevExpress.XtraEditors.ButtonEdit();
            this.textBoxMulu = new DevExpress.XtraEditors.ButtonEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox4 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.textBoxRegName2 = new DevExpress.XtraEditors.TextEdit();
            this.textBoxLinName2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxYTex = new DevExpress.XtraEditors.TextEdit();
            this.textBoxXTex = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.checkBoxTexture2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxSpit2 = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.textBoxGDBPath2 = new DevExpress.XtraEditors.ButtonEdit();
            this.label15 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxAllMulu = new DevExpress.XtraEditors.ButtonEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLinName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxYtexture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxXTexture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxTexture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxSpilt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxGDBPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLinPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPntPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMulu.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegName2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLinName2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxYTex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxXTex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxTexture2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxSpit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxGDBPath2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAllMulu.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.xtraTabControl1.Appearance.Options.UseBackColor = true;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(509, 362);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.groupBox2);
            this.xtraTabPage1.Controls.Add(this.groupBox1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(503, 335);
            this.xtraTabPage1.Text = "单剖面导入";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkEdit3);
            this.groupBox2.Controls.Add(this.checkBox3);
            this.groupBox2.Controls.Add(this.textBoxLinName);
            this.groupBox2.Controls.Add(this.textBoxRegName);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.buttonImport);
            this.groupBox2.Controls.Add(this.textBoxYtexture);
            this.groupBox2.Controls.Add(this.textBoxXTexture);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.checkBoxTexture);
            this.groupBox2.Controls.Add(this.checkBoxSpilt);
            this.groupBox2.Location = new System.Drawing.Point(0, 182);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(503, 107);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.Text = "选项";
            // 
            // checkEdit3
            // 
            this.checkEdit3.Location = new System.Drawing.Point(172, 85);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "新建数据集";
            this.checkEdit3.Size = new System.Drawing.Size(85, 19);
            this.checkEdit3.TabIndex = 14;
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(231, 57);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(74, 18);
            this.checkBox3.TabIndex = 6;
            this.checkBox3.Text = "线名称：";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Visible = false;
            // 
            // textBoxLinName
            // 
            this.textBoxLinName.Location = new System.Drawing.Point(308, 56);
            this.textBoxLinName.Name = "textBoxLinName";
            this.textBoxLinName.Properties.ReadOnly = true;
            this.textBoxLinName.Size = new System.Drawing.Size(186, 21);
            this.textBoxLinName.TabIndex = 10;
            this.textBoxLinName.Visible = false;
            // 
            // textBoxRegName
            // 
            this.textBoxRegName.Location = new System.Drawing.Point(308, 27);
            this.textBoxRegName.Name = "textBoxRegName";
            this.textBoxRegName.Size = new System.Drawing.Size(186, 21);
            this.textBoxRegName.TabIndex = 2;
            this.textBoxRegName.EditValueChanged += new System.EventHandler(this.textBoxRegName_EditValueChanged_1);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(222, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 14);
            this.label8.TabIndex = 7;
            this.label8.Text = "三维剖面名称：";
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(419, 78);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(75, 23);
            this.buttonImport.TabIndex = 8;
            this.buttonImport.Text = "导入";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click_1);
            // 
            // textBoxYtexture
            // 
            this.textBoxYtexture.Location = new System.Drawing.Point(73, 56);
            this.textBoxYtexture.Name = "textBoxYtexture";
            this.textBoxYtexture.Properties.Mask.BeepOnError = true;
            this.textBoxYtexture.Properties.Mask.EditMask = "[0-9]*\\.[0-9]*";
            this.textBoxYtexture.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxYtexture.Size = new System.Drawing.Size(117, 21);
            this.textBoxYtexture.TabIndex = 1;
            // 
            // textBoxXTexture
            // 
            this.textBoxXTexture.Location = new System.Drawing.Point(73, 28);
            this.textBoxXTexture.Name = "textBoxXTexture";
            this.textBoxXTexture.Properties.Mask.BeepOnError = true;
            this.textBoxXTexture.Properties.Mask.EditMask = "[0-9]*\\.[0-9]*";
            this.textBoxXTexture.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxXTexture.Size = new System.Drawing.Size(117, 21);
            this.textBoxXTexture.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(7, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 14);
            this.label7.TabIndex = 3;
            this.label7.Text = "Y纹理比例：";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 14);
            this.label6.TabIndex = 2;
            this.label6.Text = "X纹理比例：";
            // 
            // checkBoxTexture
            // 
            this.checkBoxTexture.Location = new System.Drawing.Point(6, 85);
            this.checkBoxTexture.Name = "checkBoxTexture";
            this.checkBoxTexture.Properties.Caption = "纹理显示";
            this.checkBoxTexture.Size = new System.Drawing.Size(84, 19);
            this.checkBoxTexture.TabIndex = 3;
            // 
            // checkBoxSpilt
            // 
            this.checkBoxSpilt.Location = new System.Drawing.Point(96, 85);
            this.checkBoxSpilt.Name = "checkBoxSpilt";
            this.checkBoxSpilt.Properties.Caption = "分割区";
            this.checkBoxSpilt.Size = new System.Drawing.Size(70, 19);
            this.checkBoxSpilt.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxGDBPath);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBoxRegPath);
            this.groupBox1.Controls.Add(this.textBoxLinPath);
            this.groupBox1.Controls.Add(this.textBoxPntPath);
            this.groupBox1.Controls.Add(this.textBoxMulu);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(0, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(503, 180);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "剖面数据";
            // 
            // textBoxGDBPath
            // 
            this.textBoxGDBPath.Location = new System.Drawing.Point(66, 134);
            this.textBoxGDBPath.Name = "textBoxGDBPath";
            this.textBoxGDBPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxGDBPath.Properties.ReadOnly = true;
            this.textBoxGDBPath.Size = new System.Drawing.Size(428, 21);
            this.textBoxGDBPath.TabIndex = 5;
            this.textBoxGDBPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenGDB_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 14);
            this.label5.TabIndex = 2;
            this.label5.Text = "存   储：";
            // 
            // textBoxRegPath
            // 
            this.textBoxRegPath.Location = new System.Drawing.Point(66, 106);
            this.textBoxRegPath.Name = "textBoxRegPath";
            this.textBoxRegPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxRegPath.Properties.ReadOnly = true;
            this.textBoxRegPath.Size = new System.Drawing.Size(428, 21);
            this.textBoxRegPath.TabIndex = 4;
            this.textBoxRegPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenReg_Click);
            // 
            // textBoxLinPath
            // 
            this.textBoxLinPath.Location = new System.Drawing.Point(66, 79);
            this.textBoxLinPath.Name = "textBoxLinPath";
            this.textBoxLinPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxLinPath.Properties.ReadOnly = true;
            this.textBoxLinPath.Size = new System.Drawing.Size(428, 21);
            this.textBoxLinPath.TabIndex = 3;
            this.textBoxLinPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenLin_Click);
            // 
            // textBoxPntPath
            // 
            this.textBoxPntPath.Location = new System.Drawing.Point(66, 52);
            this.textBoxPntPath.Name = "textBoxPntPath";
            this.textBoxPntPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxPntPath.Properties.ReadOnly = true;
            this.textBoxPntPath.Size = new System.Drawing.Size(428, 21);
            this.textBoxPntPath.TabIndex = 2;
            this.textBoxPntPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenPnt_Click);
            this.textBoxPntPath.EditValueChanged += new System.EventHandler(this.textBoxPntPath_EditValueChanged);
            // 
            // textBoxMulu
            // 
            this.textBoxMulu.Location = new System.Drawing.Point(66, 25);
            this.textBoxMulu.Name = "textBoxMulu";
            this.textBoxMulu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxMulu.Properties.ReadOnly = true;
            this.textBoxMulu.Size = new System.Drawing.Size(428, 21);
            this.textBoxMulu.TabIndex = 1;
            this.textBoxMulu.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenMulu_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "目   录：";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "地层区：";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "地层线：";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "定位线：";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.groupBox4);
            this.xtraTabPage2.Controls.Add(this.groupBox3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(503, 335);
            this.xtraTabPage2.Text = "多剖面导入";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkEdit2);
            this.groupBox4.Controls.Add(this.simpleButton2);
            this.groupBox4.Controls.Add(this.checkBox2);
            this.groupBox4.Controls.Add(this.textBoxRegName2);
            this.groupBox4.Controls.Add(this.textBoxLinName2);
            this.groupBox4.Controls.Add(this.labelControl2);
            this.groupBox4.Controls.Add(this.simpleButton1);
            this.groupBox4.Controls.Add(this.textBoxYTex);
            this.groupBox4.Controls.Add(this.textBoxXTex);
            this.groupBox4.Controls.Add(this.labelControl3);
            this.groupBox4.Controls.Add(this.labelControl4);
            this.groupBox4.Controls.Add(this.checkBoxTexture2);
            this.groupBox4.Controls.Add(this.checkBoxSpit2);
            this.groupBox4.Location = new System.Drawing.Point(0, 229);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(502, 107);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.Text = "选项";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(164, 78);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "新建数据集";
            this.checkEdit2.Size = new System.Drawing.Size(82, 19);
            this.checkEdit2.TabIndex = 9;
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(320, 76);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 6;
            this.simpleButton2.Text = "检查";
            this.simpleButton2.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(238, 52);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(66, 18);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "线名称:";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // textBoxRegName2
            // 
            this.textBoxRegName2.Location = new System.Drawing.Point(308, 27);
            this.textBoxRegName2.Name = "textBoxRegName2";
            this.textBoxRegName2.Size = new System.Drawing.Size(189, 21);
            this.textBoxRegName2.TabIndex = 2;
            this.textBoxRegName2.EditValueChanged += new System.EventHandler(this.textBoxRegName2_EditValueChanged_1);
            // 
            // textBoxLinName2
            // 
            this.textBoxLinName2.Location = new System.Drawing.Point(308, 51);
            this.textBoxLinName2.Name = "textBoxLinName2";
            this.textBoxLinName2.Properties.ReadOnly = true;
            this.textBoxLinName2.Size = new System.Drawing.Size(189, 21);
            this.textBoxLinName2.TabIndex = 8;
            this.textBoxLinName2.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(221, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 14);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "三维剖面名称：";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(422, 75);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 7;
            this.simpleButton1.Text = "导入";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // textBoxYTex
            // 
            this.textBoxYTex.Location = new System.Drawing.Point(75, 52);
            this.textBoxYTex.Name = "textBoxYTex";
            this.textBoxYTex.Properties.Mask.BeepOnError = true;
            this.textBoxYTex.Properties.Mask.EditMask = "[0-9]*\\.[0-9]*";
            this.textBoxYTex.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxYTex.Size = new System.Drawing.Size(117, 21);
            this.textBoxYTex.TabIndex = 1;
            // 
            // textBoxXTex
            // 
            this.textBoxXTex.Location = new System.Drawing.Point(75, 27);
            this.textBoxXTex.Name = "textBoxXTex";
            this.textBoxXTex.Properties.Mask.BeepOnError = true;
            this.textBoxXTex.Properties.Mask.EditMask = "[0-9]*\\.[0-9]*";
            this.textBoxXTex.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxXTex.Size = new System.Drawing.Size(117, 21);
            this.textBoxXTex.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(7, 55);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(68, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Y纹理比例：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 30);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(67, 14);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "X纹理比例：";
            // 
            // checkBoxTexture2
            // 
            this.checkBoxTexture2.Location = new System.Drawing.Point(7, 78);
            this.checkBoxTexture2.Name = "checkBoxTexture2";
            this.checkBoxTexture2.Properties.Caption = "纹理显示";
            this.checkBoxTexture2.Size = new System.Drawing.Size(70, 19);
            this.checkBoxTexture2.TabIndex = 4;
            // 
            // checkBoxSpit2
            // 
            this.checkBoxSpit2.Location = new System.Drawing.Point(86, 78);
            this.checkBoxSpit2.Name = "checkBoxSpit2";
            this.checkBoxSpit2.Properties.Caption = "分割区";
            this.checkBoxSpit2.Size = new System.Drawing.Size(60, 19);
            this.checkBoxSpit2.TabIndex = 5;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkEdit1);
            this.groupBox3.Controls.Add(this.dataGridView);
            this.groupBox3.Controls.Add(this.textBoxGDBPath2);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.textBoxAllMulu);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(502, 230);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.Text = "剖面数据";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(6, 206);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "全选";
            this.checkEdit1.Size = new System.Drawing.Size(50, 19);
            this.checkEdit1.TabIndex = 8;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView.Location = new System.Drawing.Point(8, 48);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.Size = new System.Drawing.Size(490, 154);
            this.dataGridView.TabIndex = 7;
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            this.dataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentDoubleClick);
            // 
            // textBoxGDBPath2
            // 
            this.textBoxGDBPath2.Location = new System.Drawing.Point(101, 205);
            this.textBoxGDBPath2.Name = "textBoxGDBPath2";
            this.textBoxGDBPath2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxGDBPath2.Properties.ReadOnly = true;
            this.textBoxGDBPath2.Size = new System.Drawing.Size(396, 21);
            this.textBoxGDBPath2.TabIndex = 2;
            this.textBoxGDBPath2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenGDB2_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(66, 208);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(36, 14);
            this.label15.TabIndex = 4;
            this.label15.Text = "存储：";
            // 
            // textBoxAllMulu
            // 
            this.textBoxAllMulu.Location = new System.Drawing.Point(44, 24);
            this.textBoxAllMulu.Name = "textBoxAllMulu";
            this.textBoxAllMulu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxAllMulu.Properties.ReadOnly = true;
            this.textBoxAllMulu.Size = new System.Drawing.Size(454, 21);
            this.textBoxAllMulu.TabIndex = 0;
            this.textBoxAllMulu.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenAll_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "目录：";
            // 
            // G3DSectionImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 362);
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G3DSectionImport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "剖面导入";
            this.Load += new System.EventHandler(this.G3DSectionImport_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.G3DSectionImport_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.G3DSectionImport_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLinName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxYtexture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxXTexture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxTexture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxSpilt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxGDBPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLinPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPntPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMulu.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegName2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLinName2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxYTex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxXTex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxTexture2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxSpit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxGDBPath2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAllMulu.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private DevExpress.XtraEditors.TextEdit textBoxLinName;
        private DevExpress.XtraEditors.TextEdit textBoxRegName;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.SimpleButton buttonImport;
        private DevExpress.XtraEditors.TextEdit textBoxYtexture;
        private DevExpress.XtraEditors.TextEdit textBoxXTexture;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.CheckEdit checkBoxTexture;
        private DevExpress.XtraEditors.CheckEdit checkBoxSpilt;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.ButtonEdit textBoxGDBPath;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.ButtonEdit textBoxRegPath;
        private DevExpress.XtraEditors.ButtonEdit textBoxLinPath;
        private DevExpress.XtraEditors.ButtonEdit textBoxPntPath;
        private DevExpress.XtraEditors.ButtonEdit textBoxMulu;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.GroupControl groupBox4;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private System.Windows.Forms.CheckBox checkBox2;
        private DevExpress.XtraEditors.TextEdit textBoxRegName2;
        private DevExpress.XtraEditors.TextEdit textBoxLinName2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TextEdit textBoxYTex;
        private DevExpress.XtraEditors.TextEdit textBoxXTex;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit checkBoxTexture2;
        private DevExpress.XtraEditors.CheckEdit checkBoxSpit2;
        private DevExpress.XtraEditors.GroupControl groupBox3;
        private System.Windows.Forms.DataGridView dataGridView;
        private DevExpress.XtraEditors.ButtonEdit textBoxAllMulu;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.ButtonEdit textBoxGDBPath2;
        private DevExpress.XtraEditors.LabelControl label15;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
    }
}
