namespace RalteTec.G3DSectionEdit.Plugin
{
    partial class DummSection
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAngMin = new DevExpress.XtraEditors.LabelControl();
            this.labelXMax = new DevExpress.XtraEditors.LabelControl();
            this.labelXMin = new DevExpress.XtraEditors.LabelControl();
            this.textEditAng = new DevExpress.XtraEditors.TextEdit();
            this.zoomTrackBarControlRound = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.zoomtrackBarControlMove = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.checkBox1 = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAng.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlRound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlRound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomtrackBarControlMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomtrackBarControlMove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAngMin
            // 
            this.labelAngMin.Location = new System.Drawing.Point(3, 46);
            this.labelAngMin.Name = "labelAngMin";
            this.labelAngMin.Size = new System.Drawing.Size(18, 14);
            this.labelAngMin.TabIndex = 6;
            this.labelAngMin.Text = "-90";
            // 
            // labelXMax
            // 
            this.labelXMax.Location = new System.Drawing.Point(222, 50);
            this.labelXMax.Name = "labelXMax";
            this.labelXMax.Size = new System.Drawing.Size(74, 14);
            this.labelXMax.TabIndex = 5;
            this.labelXMax.Text = "10000.00000";
            // 
            // labelXMin
            // 
            this.labelXMin.Location = new System.Drawing.Point(5, 50);
            this.labelXMin.Name = "labelXMin";
            this.labelXMin.Size = new System.Drawing.Size(7, 14);
            this.labelXMin.TabIndex = 4;
            this.labelXMin.Text = "0";
            // 
            // textEditAng
            // 
            this.textEditAng.EditValue = "0";
            this.textEditAng.Location = new System.Drawing.Point(119, 43);
            this.textEditAng.Name = "textEditAng";
            this.textEditAng.Size = new System.Drawing.Size(50, 21);
            this.textEditAng.TabIndex = 1;
            this.textEditAng.EditValueChanged += new System.EventHandler(this.textEditAng_EditValueChanged);
            // 
            // zoomTrackBarControlRound
            // 
            this.zoomTrackBarControlRound.EditValue = 90;
            this.zoomTrackBarControlRound.Location = new System.Drawing.Point(5, 22);
            this.zoomTrackBarControlRound.Name = "zoomTrackBarControlRound";
            this.zoomTrackBarControlRound.Properties.AutoSize = false;
            this.zoomTrackBarControlRound.Properties.Maximum = 180;
            this.zoomTrackBarControlRound.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomTrackBarControlRound.Size = new System.Drawing.Size(278, 24);
            this.zoomTrackBarControlRound.TabIndex = 0;
            this.zoomTrackBarControlRound.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.zoomTrackBarControlRound.Value = 90;
            this.zoomTrackBarControlRound.EditValueChanged += new System.EventHandler(this.OnEditAngValueChanged);
            // 
            // zoomtrackBarControlMove
            // 
            this.zoomtrackBarControlMove.EditValue = 50;
            this.zoomtrackBarControlMove.Location = new System.Drawing.Point(3, 26);
            this.zoomtrackBarControlMove.Name = "zoomtrackBarControlMove";
            this.zoomtrackBarControlMove.Properties.AutoSize = false;
            this.zoomtrackBarControlMove.Properties.Maximum = 100;
            this.zoomtrackBarControlMove.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomtrackBarControlMove.Size = new System.Drawing.Size(280, 24);
            this.zoomtrackBarControlMove.TabIndex = 0;
            this.zoomtrackBarControlMove.Value = 50;
            this.zoomtrackBarControlMove.EditValueChanged += new System.EventHandler(this.OnEditDisValueChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(115, 173);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "确定";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(218, 173);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 5;
            this.simpleButton2.Text = "取消";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textEditAng);
            this.groupBox1.Controls.Add(this.zoomTrackBarControlRound);
            this.groupBox1.Controls.Add(this.labelAngMin);
            this.groupBox1.Location = new System.Drawing.Point(3, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(291, 68);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "旋转";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(266, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "90";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(3, 146);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Properties.Caption = "当前单元格";
            this.checkBox1.Size = new System.Drawing.Size(86, 19);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.zoomtrackBarControlMove);
            this.groupBox2.Controls.Add(this.labelXMax);
            this.groupBox2.Controls.Add(this.labelXMin);
            this.groupBox2.Location = new System.Drawing.Point(3, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(291, 68);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.Text = "平移";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(106, 146);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "交互拾取";
            this.checkEdit1.Size = new System.Drawing.Size(75, 19);
            this.checkEdit1.TabIndex = 3;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // DummSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(298, 203);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(5, 5);
            this.MaximizeBox = false;
            this.Name = "DummSection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "虚拟剖面";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DummSection_FormClosing);
            this.Load += new System.EventHandler(this.DummSection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEditAng.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlRound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControlRound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomtrackBarControlMove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomtrackBarControlMove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        public delegate int DlgChargeCut(uint address);
        public delegate int DlgShowDelegate(uint address);
        public delegate void EventHand(object sender, System.EventArgs e);

        #endregion

        private DevExpress.XtraEditors.LabelControl labelAngMin;
        private DevExpress.XtraEditors.LabelControl labelXMax;
        private DevExpress.XtraEditors.LabelControl labelXMin;
        private DevExpress.XtraEditors.TextEdit textEditAng;
        private DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBarControlRound;
        private DevExpress.XtraEditors.ZoomTrackBarControl zoomtrackBarControlMove;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.CheckEdit checkBox1;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;

    }
}
