namespace VelvoLor
{
    partial class G3DSelZKFieldsCustom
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.ZKDepth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKZ = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKY = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZkHoleCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.ZKLayCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ZKLayDepth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKLayHoleCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.OK = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.listViewZK = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.groupBox4 = new DevExpress.XtraEditors.GroupControl();
            this.listViewZKlay = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZKDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZkHoleCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayHoleCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listViewZK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listViewZKlay)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Appearance.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox1.Appearance.Options.UseForeColor = true;
            this.groupBox1.Controls.Add(this.ZKDepth);
            this.groupBox1.Controls.Add(this.ZKZ);
            this.groupBox1.Controls.Add(this.ZKY);
            this.groupBox1.Controls.Add(this.ZKX);
            this.groupBox1.Controls.Add(this.ZkHoleCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(2, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(187, 175);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "基本信息必须字段";
            // 
            // ZKDepth
            // 
            this.ZKDepth.Location = new System.Drawing.Point(86, 148);
            this.ZKDepth.Name = "ZKDepth";
            this.ZKDepth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.ZKDepth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKDepth.Size = new System.Drawing.Size(94, 21);
            this.ZKDepth.TabIndex = 4;
            this.ZKDepth.SelectedIndexChanged += new System.EventHandler(this.ZKDepth_SelectedIndexChanged);
            // 
            // ZKZ
            // 
            this.ZKZ.Location = new System.Drawing.Point(86, 118);
            this.ZKZ.Name = "ZKZ";
            this.ZKZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.ZKZ.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKZ.Size = new System.Drawing.Size(94, 21);
            this.ZKZ.TabIndex = 3;
            this.ZKZ.SelectedIndexChanged += new System.EventHandler(this.ZKZ_SelectedIndexChanged);
            // 
            // ZKY
            // 
            this.ZKY.Location = new System.Drawing.Point(86, 85);
            this.ZKY.Name = "ZKY";
            this.ZKY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.ZKY.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKY.Size = new System.Drawing.Size(94, 21);
            this.ZKY.TabIndex = 2;
            this.ZKY.SelectedIndexChanged += new System.EventHandler(this.ZKY_SelectedIndexChanged);
            // 
            // ZKX
            // 
            this.ZKX.Location = new System.Drawing.Point(86, 54);
            this.ZKX.Name = "ZKX";
            this.ZKX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.ZKX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKX.Size = new System.Drawing.Size(94, 21);
            this.ZKX.TabIndex = 1;
            this.ZKX.SelectedIndexChanged += new System.EventHandler(this.ZKX_SelectedIndexChanged);
            // 
            // ZkHoleCode
            // 
            this.ZkHoleCode.Location = new System.Drawing.Point(86, 25);
            this.ZkHoleCode.Name = "ZkHoleCode";
            this.ZkHoleCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.ZkHoleCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZkHoleCode.Size = new System.Drawing.Size(94, 21);
            this.ZkHoleCode.TabIndex = 0;
            this.ZkHoleCode.SelectedIndexChanged += new System.EventHandler(this.ZkHoleCode_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(7, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "钻孔编码(*)";
            // 
            // label4
            // 
            this.label4.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(7, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "标高(*)";
            // 
            // label3
            // 
            this.label3.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(7, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "Y坐标(*)";
            // 
            // label2
            // 
            this.label2.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(7, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "X坐标(*)";
            // 
            // label5
            // 
            this.label5.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(7, 149);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 14);
            this.label5.TabIndex = 4;
            this.label5.Text = "深度(*)";
            // 
            // groupBox2
            // 
            this.groupBox2.Appearance.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox2.Appearance.Options.UseForeColor = true;
            this.groupBox2.Controls.Add(this.ZKLayCode);
            this.groupBox2.Controls.Add(this.labelControl1);
            this.groupBox2.Controls.Add(this.ZKLayDepth);
            this.groupBox2.Controls.Add(this.ZKLayHoleCode);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Location = new System.Drawing.Point(2, 181);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(187, 132);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "分层信息必须字段";
            // 
            // ZKLayCode
            // 
            this.ZKLayCode.Location = new System.Drawing.Point(86, 78);
            this.ZKLayCode.Name = "ZKLayCode";
            this.ZKLayCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.ZKLayCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayCode.Size = new System.Drawing.Size(94, 21);
            this.ZKLayCode.TabIndex = 2;
            this.ZKLayCode.SelectedIndexChanged += new System.EventHandler(this.ZKLayCode_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelControl1.Location = new System.Drawing.Point(8, 81);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(61, 14);
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "层 编 码(*)";
            // 
            // ZKLayDepth
            // 
            this.ZKLayDepth.Location = new System.Drawing.Point(86, 51);
            this.ZKLayDepth.Name = "ZKLayDepth";
            this.ZKLayDepth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.ZKLayDepth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayDepth.Size = new System.Drawing.Size(94, 21);
            this.ZKLayDepth.TabIndex = 1;
            this.ZKLayDepth.SelectedIndexChanged += new System.EventHandler(this.ZKLayDepth_SelectedIndexChanged);
            // 
            // ZKLayHoleCode
            // 
            this.ZKLayHoleCode.Location = new System.Drawing.Point(86, 26);
            this.ZKLayHoleCode.Name = "ZKLayHoleCode";
            this.ZKLayHoleCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.ZKLayHoleCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayHoleCode.Size = new System.Drawing.Size(94, 21);
            this.ZKLayHoleCode.TabIndex = 0;
            this.ZKLayHoleCode.SelectedIndexChanged += new System.EventHandler(this.ZKLayHoleCode_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(8, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 14);
            this.label10.TabIndex = 15;
            this.label10.Text = "钻孔编码(*)";
            // 
            // label16
            // 
            this.label16.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(8, 54);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 14);
            this.label16.TabIndex = 20;
            this.label16.Text = "层底深度(*)";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(193, 319);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 3;
            this.OK.Text = "确定";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Appearance.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox3.Appearance.Options.UseForeColor = true;
            this.groupBox3.Controls.Add(this.listViewZK);
            this.groupBox3.Location = new System.Drawing.Point(199, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(162, 139);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.Text = "基本信息字段";
            // 
            // listViewZK
            // 
            this.listViewZK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewZK.Location = new System.Drawing.Point(2, 23);
            this.listViewZK.Name = "listViewZK";
            this.listViewZK.Size = new System.Drawing.Size(158, 114);
            this.listViewZK.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Appearance.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox4.Appearance.Options.UseForeColor = true;
            this.groupBox4.Controls.Add(this.listViewZKlay);
            this.groupBox4.Location = new System.Drawing.Point(199, 152);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(162, 163);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.Text = "分层信息字段";
            // 
            // listViewZKlay
            // 
            this.listViewZKlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewZKlay.Location = new System.Drawing.Point(2, 23);
            this.listViewZKlay.Name = "listViewZKlay";
            this.listViewZKlay.Size = new System.Drawing.Size(158, 138);
            this.listViewZKlay.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(285, 319);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 23;
            this.simpleButton1.Text = "取消";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // G3DSelZKFieldsCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 348);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G3DSelZKFieldsCustom";
            this.ShowIcon = false;
            this.Text = "自定义字段选择";
            this.Load += new System.EventHandler(this.G3DSelZKFieldsCustom_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZKDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZkHoleCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayHoleCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listViewZK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listViewZKlay)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.ComboBoxEdit ZKDepth;
        private DevExpress.XtraEditors.ComboBoxEdit ZKZ;
        private DevExpress.XtraEditors.ComboBoxEdit ZKY;
        private DevExpress.XtraEditors.ComboBoxEdit ZKX;
        private DevExpress.XtraEditors.ComboBoxEdit ZkHoleCode;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayDepth;
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayHoleCode;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.LabelControl label16;
        private DevExpress.XtraEditors.SimpleButton OK;
        private DevExpress.XtraEditors.GroupControl groupBox3;
        private DevExpress.XtraEditors.GroupControl groupBox4;
        private DevExpress.XtraEditors.CheckedListBoxControl listViewZK;
        private DevExpress.XtraEditors.CheckedListBoxControl listViewZKlay;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
