/*
 * Collects a mapping depth and a model save location in a fixed-size dialog. The constructor reads
 * the current geodatabase URL from the mapping configuration, derives the surface path from it and
 * sets the depth to -10. Editing the depth box parses the text into mapDep.Depth, and the browse
 * button fills the model name through a geodatabase save dialog. OK closes the dialog only once a
 * name is present, and callers read the public fields after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.UI.Controls;
using RalteTec.Geologic.Model.ArealModel;
namespace RalteTecPluginModelingFun
{
    public class DIR_Model : DevExpress.XtraEditors.XtraForm
    {
        private System.Windows.Forms.Label label1;
        private SimpleButton BUTTON_OK;
        private SimpleButton BUTTONCANCEL;
        private TextEdit TEXTBOX_DEP;
        private TextEdit TEXTBOX_MLDNAME;
        private System.Windows.Forms.Label label2;
        private SimpleButton BUTTON_MLDPATH;

        /// <summary>
        /// Set once in the constructor to the current geodatabase URL plus a fixed surface feature
        /// class suffix; later changes to DBpath do not update it.
        /// </summary>
        public string strSur;               //面文件路径
        public string DBpath;               //数据库路径
        /// <summary>
        /// Stays empty until the browse dialog returns OK; BUTTON_OK_Click keeps the dialog open
        /// while the name box is empty.
        /// </summary>
        public string mldname = "";         //模型路径
        public GeoMapDepth mapDep = new GeoMapDepth();//建模深度

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DIR_Model()
        {
            InitializeComponent();
            Geo_MapGlobeInfo gmglobeinfo = new Geo_MapGlobeInfo();
            GeoMappingCfg cfginfo = new GeoMappingCfg();
            // GetGMGC fills gmglobeinfo through ref; only its current database URL is used, and
            // the config object is disposed once it has been read.
            cfginfo.GetGMGC(ref gmglobeinfo);
            DBpath = gmglobeinfo.szCurGDBURL;
            strSur = DBpath + "/sfcls/Geopoly.wp_3D";
            mapDep.Depth = -10;
            TEXTBOX_DEP.Text = "-10";
            TEXTBOX_MLDNAME.Text = mldname;
            cfginfo.Dispose();
        }
        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BUTTON_OK = new DevExpress.XtraEditors.SimpleButton();
            this.BUTTONCANCEL = new DevExpress.XtraEditors.SimpleButton();
            this.TEXTBOX_DEP = new DevExpress.XtraEditors.TextEdit();
            this.TEXTBOX_MLDNAME = new DevExpress.XtraEditors.TextEdit();
            this.BUTTON_MLDPATH = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_MLDNAME.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "模型保存路径:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "填图深度:";
            // 
            // BUTTON_OK
            // 
            this.BUTTON_OK.Location = new System.Drawing.Point(125, 62);
            this.BUTTON_OK.Name = "BUTTON_OK";
            this.BUTTON_OK.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_OK.TabIndex = 7;
            this.BUTTON_OK.Text = "确定";
            this.BUTTON_OK.Click += new System.EventHandler(this.BUTTON_OK_Click);
            // 
            // BUTTONCANCEL
            // 
            this.BUTTONCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BUTTONCANCEL.Location = new System.Drawing.Point(206, 63);
            this.BUTTONCANCEL.Name = "BUTTONCANCEL";
            this.BUTTONCANCEL.Size = new System.Drawing.Size(75, 23);
            this.BUTTONCANCEL.TabIndex = 8;
            this.BUTTONCANCEL.Text = "取消";
            // 
            // TEXTBOX_DEP
            // 
            this.TEXTBOX_DEP.Location = new System.Drawing.Point(85, 7);
            this.TEXTBOX_DEP.Name = "TEXTBOX_DEP";
            this.TEXTBOX_DEP.Properties.Mask.EditMask = "f3";
            this.TEXTBOX_DEP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TEXTBOX_DEP.Properties.Mask.ShowPlaceHolders = false;
            this.TEXTBOX_DEP.Size = new System.Drawing.Size(196, 21);
            this.TEXTBOX_DEP.TabIndex = 9;
            this.TEXTBOX_DEP.EditValueChanged += new System.EventHandler(this.TEXTBOX_DEP_EditValueChanged);
            // 
            // TEXTBOX_MLDNAME
            // 
            this.TEXTBOX_MLDNAME.Location = new System.Drawing.Point(85, 35);
            this.TEXTBOX_MLDNAME.Name = "TEXTBOX_MLDNAME";
            this.TEXTBOX_MLDNAME.Properties.ReadOnly = true;
            this.TEXTBOX_MLDNAME.Size = new System.Drawing.Size(132, 21);
            this.TEXTBOX_MLDNAME.TabIndex = 10;
            // 
            // BUTTON_MLDPATH
            // 
            this.BUTTON_MLDPATH.Location = new System.Drawing.Point(238, 34);
            this.BUTTON_MLDPATH.Name = "BUTTON_MLDPATH";
            this.BUTTON_MLDPATH.Size = new System.Drawing.Size(43, 23);
            this.BUTTON_MLDPATH.TabIndex = 11;
            this.BUTTON_MLDPATH.Text = "...";
            this.BUTTON_MLDPATH.Click += new System.EventHandler(this.BUTTON_MLDPATH_Click);
            // 
            // DIR_Model
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(291, 92);
            this.Controls.Add(this.BUTTON_MLDPATH);
            this.Controls.Add(this.TEXTBOX_MLDNAME);
            this.Controls.Add(this.TEXTBOX_DEP);
            this.Controls.Add(this.BUTTONCANCEL);
            this.Controls.Add(this.BUTTON_OK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DIR_Model";
            this.ShowIcon = false;
            this.Text = "直椎体建模";
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_MLDNAME.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void BUTTON_OK_Click(object sender, EventArgs e)
        {
            
            // The name box is read-only, so its text only changes through the browse button, which
            // sets it together with mldname.
            mldname = TEXTBOX_MLDNAME.Text;
            // The depth is the elevation of the model's bottom, so any value is taken, the
            // field's starting value of -10 as well as a positive one.
            if (mldname.Length < 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请输入模型保存位置！", "提示");
            }
            else
            {
                // Setting DialogResult closes the modal dialog. On the warning the dialog stays
                // open.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void BUTTON_MLDPATH_Click(object sender, EventArgs e)
        {
            GDBSaveFileDialog saveF = new GDBSaveFileDialog();
            saveF.Title = "保存模型";
            saveF.Filter = "简单要素类|sfcls";
            saveF.CanOverwrite = true;
            // On cancel both mldname and the name box keep their earlier value.
            if (System.Windows.Forms.DialogResult.OK == saveF.ShowDialog())
            {
                mldname = saveF.FileName;
                TEXTBOX_MLDNAME.Text = mldname;
            }
            saveF.Close();
        }

        private void TEXTBOX_DEP_EditValueChanged(object sender, EventArgs e)
        {
            double i;
            // A text such as "-12.5" sets Depth to -12.5; text that fails to parse shows a warning
            // and leaves Depth at its last valid value.
            if (!(double.TryParse(TEXTBOX_DEP.Text, out i)))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("填图深度输入格式不正确！", "提示");
            }
            else
            {
                mapDep.Depth = i;
            }
        }
    }
}
