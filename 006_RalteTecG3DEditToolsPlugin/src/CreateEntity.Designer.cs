namespace RalteTec.G3DEditTools.Plugin
{
    partial class CreateEntity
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
            this.listBoxControlOriOId = new DevExpress.XtraEditors.ListBoxControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.listBoxControlLinkOids = new DevExpress.XtraEditors.ListBoxControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
            this.checkedListBoxControlOIDS = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.checkedListBoxControlRcd = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.buttonEditOpenCls = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.checkedListBoxControlLayers = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditJump = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSSub0 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSSub1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlOriOId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLinkOids)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlOIDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlRcd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOpenCls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJump.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControlOriOId
            // 
            this.listBoxControlOriOId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControlOriOId.Location = new System.Drawing.Point(2, 23);
            this.listBoxControlOriOId.Name = "listBoxControlOriOId";
            this.listBoxControlOriOId.Size = new System.Drawing.Size(151, 182);
            this.listBoxControlOriOId.TabIndex = 0;
            this.listBoxControlOriOId.DoubleClick += new System.EventHandler(this.listBoxControlOriOId_DoubleClick);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.listBoxControlOriOId);
            this.groupControl1.Location = new System.Drawing.Point(4, 335);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(155, 207);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "源数据关联的要素";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(335, 399);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "搜索";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.listBoxControlLinkOids);
            this.groupControl2.Location = new System.Drawing.Point(174, 335);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(155, 207);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "辅助关联的要素";
            // 
            // listBoxControlLinkOids
            // 
            this.listBoxControlLinkOids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControlLinkOids.Location = new System.Drawing.Point(2, 23);
            this.listBoxControlLinkOids.Name = "listBoxControlLinkOids";
            this.listBoxControlLinkOids.Size = new System.Drawing.Size(151, 182);
            this.listBoxControlLinkOids.TabIndex = 0;
            this.listBoxControlLinkOids.DoubleClick += new System.EventHandler(this.listBoxControlLinkOids_DoubleClick);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.groupControl6);
            this.groupControl3.Controls.Add(this.groupControl4);
            this.groupControl3.Controls.Add(this.buttonEditOpenCls);
            this.groupControl3.Controls.Add(this.labelControl1);
            this.groupControl3.Location = new System.Drawing.Point(6, 4);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(402, 194);
            this.groupControl3.TabIndex = 3;
            this.groupControl3.Text = "源数据信息";
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.simpleButton10);
            this.groupControl6.Controls.Add(this.checkedListBoxControlOIDS);
            this.groupControl6.Controls.Add(this.simpleButton2);
            this.groupControl6.Location = new System.Drawing.Point(155, 49);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(237, 140);
            this.groupControl6.TabIndex = 3;
            this.groupControl6.Text = "选择源要素列表";
            // 
            // simpleButton10
            // 
            this.simpleButton10.Location = new System.Drawing.Point(160, 59);
            this.simpleButton10.Name = "simpleButton10";
            this.simpleButton10.Size = new System.Drawing.Size(72, 23);
            this.simpleButton10.TabIndex = 3;
            this.simpleButton10.Text = "清空";
            this.simpleButton10.Click += new System.EventHandler(this.simpleButton10_Click);
            // 
            // checkedListBoxControlOIDS
            // 
            this.checkedListBoxControlOIDS.Location = new System.Drawing.Point(5, 25);
            this.checkedListBoxControlOIDS.Name = "checkedListBoxControlOIDS";
            this.checkedListBoxControlOIDS.Size = new System.Drawing.Size(149, 110);
            this.checkedListBoxControlOIDS.TabIndex = 2;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(160, 30);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(72, 23);
            this.simpleButton2.TabIndex = 1;
            this.simpleButton2.Text = "移除";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.checkedListBoxControlRcd);
            this.groupControl4.Location = new System.Drawing.Point(7, 51);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(144, 138);
            this.groupControl4.TabIndex = 2;
            this.groupControl4.Text = "搜索属性字段";
            // 
            // checkedListBoxControlRcd
            // 
            this.checkedListBoxControlRcd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxControlRcd.Location = new System.Drawing.Point(2, 23);
            this.checkedListBoxControlRcd.Name = "checkedListBoxControlRcd";
            this.checkedListBoxControlRcd.Size = new System.Drawing.Size(140, 113);
            this.checkedListBoxControlRcd.TabIndex = 0;
            // 
            // buttonEditOpenCls
            // 
            this.buttonEditOpenCls.Location = new System.Drawing.Point(55, 27);
            this.buttonEditOpenCls.Name = "buttonEditOpenCls";
            this.buttonEditOpenCls.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditOpenCls.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonEditOpenCls.Size = new System.Drawing.Size(337, 21);
            this.buttonEditOpenCls.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "源数据：";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.checkedListBoxControlLayers);
            this.groupControl5.Location = new System.Drawing.Point(6, 204);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(402, 127);
            this.groupControl5.TabIndex = 4;
            this.groupControl5.Text = "待搜索的图层";
            // 
            // checkedListBoxControlLayers
            // 
            this.checkedListBoxControlLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxControlLayers.Location = new System.Drawing.Point(2, 23);
            this.checkedListBoxControlLayers.Name = "checkedListBoxControlLayers";
            this.checkedListBoxControlLayers.Size = new System.Drawing.Size(398, 102);
            this.checkedListBoxControlLayers.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.checkedListBoxControlLayers.TabIndex = 0;
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(87, 546);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(70, 23);
            this.simpleButton3.TabIndex = 5;
            this.simpleButton3.Text = "移除";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(257, 546);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(70, 23);
            this.simpleButton4.TabIndex = 6;
            this.simpleButton4.Text = "移除";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(335, 522);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(75, 23);
            this.simpleButton5.TabIndex = 7;
            this.simpleButton5.Text = "构体";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // simpleButton6
            // 
            this.simpleButton6.Location = new System.Drawing.Point(6, 547);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(70, 23);
            this.simpleButton6.TabIndex = 8;
            this.simpleButton6.Text = "搜索";
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // simpleButton7
            // 
            this.simpleButton7.Location = new System.Drawing.Point(174, 547);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(70, 23);
            this.simpleButton7.TabIndex = 9;
            this.simpleButton7.Text = "搜索";
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // checkEditJump
            // 
            this.checkEditJump.Location = new System.Drawing.Point(335, 333);
            this.checkEditJump.Name = "checkEditJump";
            this.checkEditJump.Properties.Caption = "跳转";
            this.checkEditJump.Size = new System.Drawing.Size(75, 19);
            this.checkEditJump.TabIndex = 10;
            // 
            // simpleButton8
            // 
            this.simpleButton8.Location = new System.Drawing.Point(335, 440);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new System.Drawing.Size(75, 23);
            this.simpleButton8.TabIndex = 11;
            this.simpleButton8.Text = "判断封闭性";
            this.simpleButton8.Click += new System.EventHandler(this.simpleButton8_Click);
            // 
            // simpleButton9
            // 
            this.simpleButton9.Location = new System.Drawing.Point(335, 481);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new System.Drawing.Size(75, 23);
            this.simpleButton9.TabIndex = 12;
            this.simpleButton9.Text = "清除";
            this.simpleButton9.Click += new System.EventHandler(this.simpleButton9_Click);
            // 
            // simpleButtonSSub0
            // 
            this.simpleButtonSSub0.Location = new System.Drawing.Point(6, 579);
            this.simpleButtonSSub0.Name = "simpleButtonSSub0";
            this.simpleButtonSSub0.Size = new System.Drawing.Size(70, 23);
            this.simpleButtonSSub0.TabIndex = 13;
            this.simpleButtonSSub0.Text = "搜索子项";
            this.simpleButtonSSub0.Visible = false;
            this.simpleButtonSSub0.Click += new System.EventHandler(this.simpleButtonSSub0_Click);
            // 
            // simpleButtonSSub1
            // 
            this.simpleButtonSSub1.Location = new System.Drawing.Point(174, 579);
            this.simpleButtonSSub1.Name = "simpleButtonSSub1";
            this.simpleButtonSSub1.Size = new System.Drawing.Size(70, 23);
            this.simpleButtonSSub1.TabIndex = 14;
            this.simpleButtonSSub1.Text = "搜索子项";
            this.simpleButtonSSub1.Visible = false;
            this.simpleButtonSSub1.Click += new System.EventHandler(this.simpleButtonSSub1_Click);
            // 
            // CreateEntity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 607);
            this.Controls.Add(this.simpleButtonSSub1);
            this.Controls.Add(this.simpleButtonSSub0);
            this.Controls.Add(this.simpleButton9);
            this.Controls.Add(this.simpleButton8);
            this.Controls.Add(this.checkEditJump);
            this.Controls.Add(this.simpleButton7);
            this.Controls.Add(this.simpleButton6);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.groupControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateEntity";
            this.ShowIcon = false;
            this.Text = "构建体";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CreateEntity_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlOriOId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLinkOids)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlOIDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlRcd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOpenCls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditJump.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl listBoxControlOriOId;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlLinkOids;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit buttonEditOpenCls;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlRcd;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlLayers;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.CheckEdit checkEditJump;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSSub0;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSSub1;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlOIDS;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
    }
}
