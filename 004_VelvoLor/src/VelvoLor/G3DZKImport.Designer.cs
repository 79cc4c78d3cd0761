namespace VelvoLor
{
    partial class G3DZKImport
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.button2 = new DevExpress.XtraEditors.SimpleButton();
            this.radioButtonAccess = new System.Windows.Forms.RadioButton();
            this.radioButtonExcel = new System.Windows.Forms.RadioButton();
            this.radioButtonOracle = new System.Windows.Forms.RadioButton();
            this.textBoxAccess = new DevExpress.XtraEditors.ButtonEdit();
            this.textBoxPassWord = new DevExpress.XtraEditors.TextEdit();
            this.textBoxExcel = new DevExpress.XtraEditors.ButtonEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxOracle = new DevExpress.XtraEditors.ButtonEdit();
            this.textBoxUser = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.radioImportStandard = new System.Windows.Forms.RadioButton();
            this.radioImportCustom = new System.Windows.Forms.RadioButton();
            this.button3 = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxGDBPath = new DevExpress.XtraEditors.ButtonEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.buttonImport = new DevExpress.XtraEditors.SimpleButton();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxZKName = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxZKLayTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxZKTales = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPassWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxExcel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOracle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUser.Properties)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxGDBPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZKName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxZKLayTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxZKTales.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = true;
            this.tabControl1.Size = new System.Drawing.Size(596, 188);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(588, 161);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "选择的数据库";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.radioButtonAccess);
            this.groupBox1.Controls.Add(this.radioButtonExcel);
            this.groupBox1.Controls.Add(this.radioButtonOracle);
            this.groupBox1.Controls.Add(this.textBoxAccess);
            this.groupBox1.Controls.Add(this.textBoxPassWord);
            this.groupBox1.Controls.Add(this.textBoxExcel);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxOracle);
            this.groupBox1.Controls.Add(this.textBoxUser);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(582, 155);
            this.groupBox1.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(488, 115);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "下一步";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // radioButtonAccess
            // 
            this.radioButtonAccess.AutoSize = true;
            this.radioButtonAccess.Location = new System.Drawing.Point(7, 25);
            this.radioButtonAccess.Name = "radioButtonAccess";
            this.radioButtonAccess.Size = new System.Drawing.Size(62, 18);
            this.radioButtonAccess.TabIndex = 0;
            this.radioButtonAccess.TabStop = true;
            this.radioButtonAccess.Text = "Access";
            this.radioButtonAccess.UseVisualStyleBackColor = true;
            this.radioButtonAccess.CheckedChanged += new System.EventHandler(this.radioButtonAccess_CheckedChanged);
            // 
            // radioButtonExcel
            // 
            this.radioButtonExcel.AutoSize = true;
            this.radioButtonExcel.Location = new System.Drawing.Point(7, 55);
            this.radioButtonExcel.Name = "radioButtonExcel";
            this.radioButtonExcel.Size = new System.Drawing.Size(53, 18);
            this.radioButtonExcel.TabIndex = 1;
            this.radioButtonExcel.TabStop = true;
            this.radioButtonExcel.Text = "Excel";
            this.radioButtonExcel.UseVisualStyleBackColor = true;
            this.radioButtonExcel.CheckedChanged += new System.EventHandler(this.radioButtonExcel_CheckedChanged);
            // 
            // radioButtonOracle
            // 
            this.radioButtonOracle.AutoSize = true;
            this.radioButtonOracle.Location = new System.Drawing.Point(7, 87);
            this.radioButtonOracle.Name = "radioButtonOracle";
            this.radioButtonOracle.Size = new System.Drawing.Size(59, 18);
            this.radioButtonOracle.TabIndex = 2;
            this.radioButtonOracle.TabStop = true;
            this.radioButtonOracle.Text = "Oracle";
            this.radioButtonOracle.UseVisualStyleBackColor = true;
            this.radioButtonOracle.CheckedChanged += new System.EventHandler(this.radioButtonOracle_CheckedChanged);
            // 
            // textBoxAccess
            // 
            this.textBoxAccess.Location = new System.Drawing.Point(77, 25);
            this.textBoxAccess.Name = "textBoxAccess";
            this.textBoxAccess.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxAccess.Properties.ReadOnly = true;
            this.textBoxAccess.Size = new System.Drawing.Size(487, 21);
            this.textBoxAccess.TabIndex = 0;
            this.textBoxAccess.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenAccess_Click);
            // 
            // textBoxPassWord
            // 
            this.textBoxPassWord.Location = new System.Drawing.Point(293, 116);
            this.textBoxPassWord.Name = "textBoxPassWord";
            this.textBoxPassWord.Properties.PasswordChar = '*';
            this.textBoxPassWord.Size = new System.Drawing.Size(165, 21);
            this.textBoxPassWord.TabIndex = 4;
            // 
            // textBoxExcel
            // 
            this.textBoxExcel.Location = new System.Drawing.Point(77, 55);
            this.textBoxExcel.Name = "textBoxExcel";
            this.textBoxExcel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxExcel.Properties.ReadOnly = true;
            this.textBoxExcel.Size = new System.Drawing.Size(487, 21);
            this.textBoxExcel.TabIndex = 1;
            this.textBoxExcel.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenExcel_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(259, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "密码:";
            // 
            // textBoxOracle
            // 
            this.textBoxOracle.Location = new System.Drawing.Point(77, 86);
            this.textBoxOracle.Name = "textBoxOracle";
            this.textBoxOracle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxOracle.Properties.ReadOnly = true;
            this.textBoxOracle.Size = new System.Drawing.Size(487, 21);
            this.textBoxOracle.TabIndex = 2;
            this.textBoxOracle.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenOracle_Click);
            // 
            // textBoxUser
            // 
            this.textBoxUser.Location = new System.Drawing.Point(77, 116);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new System.Drawing.Size(165, 21);
            this.textBoxUser.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "用户名:";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(588, 161);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "选择导入的表";
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkEdit1);
            this.groupBox2.Controls.Add(this.radioImportStandard);
            this.groupBox2.Controls.Add(this.radioImportCustom);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textBoxGDBPath);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.buttonImport);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.textBoxZKName);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.comboBoxZKLayTable);
            this.groupBox2.Controls.Add(this.comboBoxZKTales);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(582, 155);
            this.groupBox2.TabIndex = 1;
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(196, 110);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "新建数据集";
            this.checkEdit1.Size = new System.Drawing.Size(82, 19);
            this.checkEdit1.TabIndex = 23;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // radioImportStandard
            // 
            this.radioImportStandard.AutoSize = true;
            this.radioImportStandard.Location = new System.Drawing.Point(376, 111);
            this.radioImportStandard.Name = "radioImportStandard";
            this.radioImportStandard.Size = new System.Drawing.Size(83, 16);
            this.radioImportStandard.TabIndex = 5;
            this.radioImportStandard.TabStop = true;
            this.radioImportStandard.Text = "标准化导入";
            this.radioImportStandard.UseVisualStyleBackColor = true;
            this.radioImportStandard.Click += new System.EventHandler(this.radioImportStandard_Click);
            // 
            // radioImportCustom
            // 
            this.radioImportCustom.AutoSize = true;
            this.radioImportCustom.Location = new System.Drawing.Point(285, 111);
            this.radioImportCustom.Name = "radioImportCustom";
            this.radioImportCustom.Size = new System.Drawing.Size(83, 16);
            this.radioImportCustom.TabIndex = 4;
            this.radioImportCustom.TabStop = true;
            this.radioImportCustom.Text = "自定义导入";
            this.radioImportCustom.UseVisualStyleBackColor = true;
            this.radioImportCustom.Click += new System.EventHandler(this.radioImportCustom_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(474, 79);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "点信息";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(7, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = "基本信息表：";
            // 
            // textBoxGDBPath
            // 
            this.textBoxGDBPath.Location = new System.Drawing.Point(90, 80);
            this.textBoxGDBPath.Name = "textBoxGDBPath";
            this.textBoxGDBPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxGDBPath.Properties.ReadOnly = true;
            this.textBoxGDBPath.Size = new System.Drawing.Size(371, 21);
            this.textBoxGDBPath.TabIndex = 22;
            this.textBoxGDBPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenGDB_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(7, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "分层信息表：";
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(474, 109);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(75, 23);
            this.buttonImport.TabIndex = 6;
            this.buttonImport.Text = "导入";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(7, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 14);
            this.label9.TabIndex = 9;
            this.label9.Text = "存储数据库：";
            // 
            // textBoxZKName
            // 
            this.textBoxZKName.Location = new System.Drawing.Point(90, 109);
            this.textBoxZKName.Name = "textBoxZKName";
            this.textBoxZKName.Size = new System.Drawing.Size(100, 21);
            this.textBoxZKName.TabIndex = 3;
            this.textBoxZKName.EditValueChanged += new System.EventHandler(this.textBoxZKName_EditValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(7, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 14);
            this.label5.TabIndex = 10;
            this.label5.Text = "钻 孔 名 称：";
            // 
            // comboBoxZKLayTable
            // 
            this.comboBoxZKLayTable.Location = new System.Drawing.Point(90, 52);
            this.comboBoxZKLayTable.Name = "comboBoxZKLayTable";
            this.comboBoxZKLayTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxZKLayTable.Properties.DropDownRows = 15;
            this.comboBoxZKLayTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxZKLayTable.Size = new System.Drawing.Size(461, 21);
            this.comboBoxZKLayTable.TabIndex = 1;
            this.comboBoxZKLayTable.SelectedIndexChanged += new System.EventHandler(this.comboBoxZKLayTable_SelectedIndexChanged);
            // 
            // comboBoxZKTales
            // 
            this.comboBoxZKTales.Location = new System.Drawing.Point(90, 27);
            this.comboBoxZKTales.Name = "comboBoxZKTales";
            this.comboBoxZKTales.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxZKTales.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxZKTales.Properties.DropDownRows = 15;
            this.comboBoxZKTales.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxZKTales.Size = new System.Drawing.Size(461, 21);
            this.comboBoxZKTales.TabIndex = 0;
            this.comboBoxZKTales.SelectedIndexChanged += new System.EventHandler(this.comboBoxZKTales_SelectedIndexChanged);
            this.comboBoxZKTales.Click += new System.EventHandler(this.comboBoxZKTales_Click);
            // 
            // G3DZKImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 188);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "G3DZKImport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "钻孔数据导入";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.G3DZKImport_KeyPress);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPassWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxExcel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOracle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUser.Properties)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxGDBPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZKName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxZKLayTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxZKTales.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RadioButton radioButtonOracle;
        private System.Windows.Forms.RadioButton radioButtonExcel;
        private System.Windows.Forms.RadioButton radioButtonAccess;
        private DevExpress.XtraEditors.ButtonEdit textBoxExcel;
        private DevExpress.XtraEditors.ButtonEdit textBoxAccess;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.ButtonEdit textBoxOracle;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.TextEdit textBoxUser;
        private DevExpress.XtraEditors.TextEdit textBoxPassWord;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.TextEdit textBoxZKName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxZKLayTable;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxZKTales;
        private DevExpress.XtraEditors.SimpleButton buttonImport;
        private DevExpress.XtraEditors.ButtonEdit textBoxGDBPath;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.SimpleButton button2;
        private DevExpress.XtraEditors.SimpleButton button3;
        private System.Windows.Forms.RadioButton radioImportCustom;
        private System.Windows.Forms.RadioButton radioImportStandard;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
    }
}
