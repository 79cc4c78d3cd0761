/*
 * Dialog that collects model parameters and returns them to its caller through public fields. The
 * constructor opens the geodatabase named in the global mapping configuration and reads the
 * elevation range of the isoline class. That range later limits the mapping depth. OK requires a
 * save name and a depth, records the URLs of four fixed feature classes, and fills mapDep and
 * pCndInfo from the controls before returning OK. The form owns the database connection and closes
 * it in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.Analysis.StatAnalysis;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.UI.Controls;


namespace RalteTecPluginModelingFun
{
    public class Set_CNT_Data : XtraForm
    {
        /// <summary>
        /// Opened in the constructor from the configured URL, used by InitData and BUTTON_OK_Click,
        /// and closed in Dispose.
        /// </summary>
        private DataBase database;
        /// <summary>
        /// Elevation range filled by InitData. Both values stay 0 when the isoline class cannot be
        /// opened, and dHMin is the bound that TEXT_DEPTH_Leave checks against.
        /// </summary>
        private double dHMax = 0;
        private double dHMin = 0;
        
        /// <summary>
        /// The public fields below are the dialog's output, set by BUTTON_OK_Click and
        /// TEXT_NAME_ButtonClick for the caller to read after the form returns OK.
        /// </summary>
        public string DBpath;
        public string strReg = null;//区域多边形
        public string strSur = null;//构造面
        public string strLin = null;//填充线
        public string strAtt = null;//产状点
        public string strMdlName = null;//模型名
        public GeoMapDepth mapDep = new GeoMapDepth();//填图深度对象
        public GeoCndtInfo pCndInfo = new GeoCndtInfo();
        public List<string> pSecMapList = new List<string>();
        public string strUrl = "";

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroupStrat;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.RadioGroup radioGroupPNT;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit TEXT_Y;
        private DevExpress.XtraEditors.TextEdit TEXT_X;
        private DevExpress.XtraEditors.TextEdit TEXT_DEPTH;
        private DevExpress.XtraEditors.CheckEdit CHECK_TEX;
        private DevExpress.XtraEditors.CheckEdit CHECK_SEC_MAP;
        private DevExpress.XtraEditors.CheckEdit CHECK_QLAY;
        private DevExpress.XtraEditors.SimpleButton BUTTON_OK;
        private DevExpress.XtraEditors.SimpleButton BUTTON_CANCEL;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.ButtonEdit TEXT_NAME;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LABLE_DH;
        private System.ComponentModel.IContainer components = null;

        public Set_CNT_Data()
        {
            InitializeComponent();
            Geo_MapGlobeInfo pGlobeInfo = new Geo_MapGlobeInfo();
            GeoMappingCfg pMappingCfg = new GeoMappingCfg();
            // GetGMGC fills pGlobeInfo by reference, and its current database URL decides which
            // database every later lookup in this form uses.
            pMappingCfg.GetGMGC(ref pGlobeInfo);
            DBpath = pGlobeInfo.szCurGDBURL;
            this.database = DataBase.OpenByURL(DBpath);
            TEXT_DEPTH.Text = "0.0";
            TEXT_X.Text = "100";
            TEXT_Y.Text = "100";
            TEXT_NAME.Text = "";
            // The designer starts CHECK_TEX checked, so setting it false here raises
            // CheckedChanged. That handler empties and disables the scale boxes that were just
            // filled with 100.
            CHECK_TEX.Checked = false;
            this.InitData();
        }
        public void InitData()
        {
            AttributeStat pStat = new AttributeStat();
            SFeatureCls sFCls = new SFeatureCls(database);
            // If Isoline.wl does not open, the method returns with dHMax and dHMin still 0 and
            // LABLE_DH left blank. Otherwise field 4 is summarized for its maximum and minimum.
            if (!sFCls.Open("Isoline.wl", 1))
            {
                pStat.Dispose();
                return;
            }
            QueryDef qryDef = new QueryDef();
            pStat.StatSet = sFCls.Select(qryDef);
            //统计相应的字段
            int nClIndex = pStat.AppendClassFld(4, StatClassMode.MODE_NATURE_DECIMAL, DateStatClassMode.MODE_BY_USER);
            pStat.BuildClassInfo();
            pStat.Statistic();
            //获取相应的最小值和最大值
            double dStdDev = 0.0, dStdErr = 0.0;
            pStat.GetSummaryInfo(nClIndex, out dHMax, out dHMin, out dStdDev, out dStdErr);
            // The range is shown only when the maximum is positive. For example, a minimum of 120
            // and a maximum of 850 produce a note giving 120 to 850 metres.
            if (dHMax > 0)
            {
                String str = String.Format("注：高程范围是{0}到{1}米", dHMin, dHMax);
                LABLE_DH.Text = str;
            }
            sFCls.Close();
            pStat.Dispose();
            qryDef.Dispose();
        }
        private void CHECK_TEX_CheckedChanged(object sender, EventArgs e)
        {
            if (CHECK_TEX.Checked)
            {
                TEXT_X.Enabled = true;
                TEXT_Y.Enabled = true;
            }
            else
            {
                TEXT_X.Text = "";
                TEXT_Y.Text = "";
                TEXT_X.Enabled = false;
                TEXT_Y.Enabled = false;
            }
        }
        private void TEXT_DEPTH_Leave(object sender, EventArgs e)
        {
            double dDep;
            double.TryParse(TEXT_DEPTH.Text, out dDep);
            // The depth must lie below the lowest elevation. With dHMin 120, entering 150 or 120
            // resets the box to 0.0 with a warning, while 100 is kept. Unparsable text counts as
            // 0, so when dHMin is 0 even 0.0 triggers the warning.
            if(dDep>=dHMin)
            {
                XtraMessageBox.Show("填图深度必须小于最小高程！","提示");
                TEXT_DEPTH.Text = "0.0";
            }            
        }     
        private void BUTTON_NAME_Click(object sender, EventArgs e)
        {
        }
        private void BUTTON_OK_Click(object sender, EventArgs e)
        {
            SFeatureCls fCls = new SFeatureCls(database);
            // TEXT_NAME is read-only, so a name can only come from the save dialog in
            // TEXT_NAME_ButtonClick. Without a name the form stays open.
            if (TEXT_NAME.Text.Length > 0)
            {
                strMdlName = TEXT_NAME.Text;
            }
            else
            {
                XtraMessageBox.Show("请输入模型保存路径！", "提示");
                return;
            }

            // Each fixed class is opened only to record its URL. A class that does not open leaves
            // its field unchanged (null on first use) and does not stop the dialog.
            if (fCls.Open("Geopoly.wp", 1))
            {
                strReg = fCls.URL;
                fCls.Close();
            }
            if (fCls.Open("Geopoly.wp_3D", 1))
            {
                strSur = fCls.URL;
                fCls.Close();
            }
            if (fCls.Open("GEOLINE_IN_WL_3D", 1))
            {
                strLin = fCls.URL;
                fCls.Close();
            }
            if (fCls.Open("ATTITUDE.WT", 1))
            {
                strAtt = fCls.URL;
                fCls.Close();
            }
            if (TEXT_DEPTH.Text.Length < 1)
            {
                XtraMessageBox.Show("请输入填图深度！", "提示");
                return;
            }

            double dDep;
            double.TryParse(TEXT_DEPTH.Text, out dDep);
            mapDep.Depth = dDep;
            // Any index other than 0, including no selection, maps to 1, and the same holds for
            // radioGroupPNT below.
            if (radioGroupStrat.SelectedIndex == 0)
            {
                pCndInfo.RegType = 0;
            }
            else
            {
                pCndInfo.RegType = 1;
            }
            if (radioGroupPNT.SelectedIndex == 0)
            {
                pCndInfo.PntType = 0;
            }
            else
            {
                pCndInfo.PntType = 1;
            }
            if (CHECK_QLAY.Checked)
            {
                pCndInfo.DealQLay = 1;
            }
            else
            {
                pCndInfo.DealQLay = 0;
            }
            fCls.Close();
            // Setting DialogResult closes the modal form and hands OK to the caller. The earlier
            // returns leave the form open for correction.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// The form closes on cancel because the designer sets this button's DialogResult to
        /// Cancel, and this handler adds nothing to that.
        /// </summary>
        private void BUTTON_CANCEL_Click(object sender, EventArgs e)
        {
        }
        private void Set_CNT_Data_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void TEXT_NAME_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBSaveFileDialog saveFile = new GDBSaveFileDialog();
            saveFile.Title = "保存模型";
            // The filter restricts the choice to simple feature classes, and the chosen name
            // becomes both strMdlName and the text of the read-only box.
            saveFile.Filter = "简单要素类|sfcls";
            saveFile.CanOverwrite = true;
            if (DialogResult.OK == saveFile.ShowDialog())
            {
                strMdlName = saveFile.FileName;
                TEXT_NAME.Text = strMdlName;
            }
            saveFile.Close();
        }

        /// <summary>
        /// Besides the designer components, this also closes the database opened in the
        /// constructor, so the connection lasts until the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (database != null))
            {
                database.Close();
                database = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, starts CHECK_TEX checked and wires the Leave, CheckedChanged, Click,
        /// ButtonClick and FormClosed handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroupStrat = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroupPNT = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.LABLE_DH = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TEXT_Y = new DevExpress.XtraEditors.TextEdit();
            this.TEXT_X = new DevExpress.XtraEditors.TextEdit();
            this.TEXT_DEPTH = new DevExpress.XtraEditors.TextEdit();
            this.CHECK_TEX = new DevExpress.XtraEditors.CheckEdit();
            this.CHECK_SEC_MAP = new DevExpress.XtraEditors.CheckEdit();
            this.CHECK_QLAY = new DevExpress.XtraEditors.CheckEdit();
            this.BUTTON_OK = new DevExpress.XtraEditors.SimpleButton();
            this.BUTTON_CANCEL = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.TEXT_NAME = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupStrat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupPNT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_DEPTH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECK_TEX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECK_SEC_MAP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECK_QLAY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_NAME.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(194, 14);
            this.label3.TabIndex = 11;
            this.label3.Text = "注：比例大于1，值越大，纹理越大";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(134, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "纵向比例:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "横向比例:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "填图深度:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 14);
            this.label6.TabIndex = 10;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.radioGroupStrat);
            this.groupControl1.Location = new System.Drawing.Point(7, 7);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(266, 56);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.Text = "产状推断方法";
            // 
            // radioGroupStrat
            // 
            this.radioGroupStrat.Location = new System.Drawing.Point(4, 27);
            this.radioGroupStrat.Name = "radioGroupStrat";
            this.radioGroupStrat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "全区推断法"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "老地层优先推断法")});
            this.radioGroupStrat.Size = new System.Drawing.Size(250, 24);
            this.radioGroupStrat.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.radioGroupPNT);
            this.groupControl2.Location = new System.Drawing.Point(7, 69);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(266, 56);
            this.groupControl2.TabIndex = 7;
            this.groupControl2.Text = "区内产状点选择";
            // 
            // radioGroupPNT
            // 
            this.radioGroupPNT.Location = new System.Drawing.Point(5, 26);
            this.radioGroupPNT.Name = "radioGroupPNT";
            this.radioGroupPNT.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "全部产状点"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "最近产状点")});
            this.radioGroupPNT.Size = new System.Drawing.Size(249, 24);
            this.radioGroupPNT.TabIndex = 0;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.LABLE_DH);
            this.groupControl3.Controls.Add(this.label2);
            this.groupControl3.Controls.Add(this.label3);
            this.groupControl3.Controls.Add(this.TEXT_Y);
            this.groupControl3.Controls.Add(this.label5);
            this.groupControl3.Controls.Add(this.TEXT_X);
            this.groupControl3.Controls.Add(this.TEXT_DEPTH);
            this.groupControl3.Controls.Add(this.CHECK_TEX);
            this.groupControl3.Controls.Add(this.label4);
            this.groupControl3.Controls.Add(this.CHECK_SEC_MAP);
            this.groupControl3.Controls.Add(this.CHECK_QLAY);
            this.groupControl3.Controls.Add(this.label1);
            this.groupControl3.Location = new System.Drawing.Point(7, 131);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(266, 162);
            this.groupControl3.TabIndex = 8;
            this.groupControl3.Text = "其他参数";
            // 
            // LABLE_DH
            // 
            this.LABLE_DH.AutoSize = true;
            this.LABLE_DH.Location = new System.Drawing.Point(7, 90);
            this.LABLE_DH.Name = "LABLE_DH";
            this.LABLE_DH.Size = new System.Drawing.Size(0, 14);
            this.LABLE_DH.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(173, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "(m)";
            // 
            // TEXT_Y
            // 
            this.TEXT_Y.Location = new System.Drawing.Point(196, 115);
            this.TEXT_Y.Name = "TEXT_Y";
            this.TEXT_Y.Properties.Mask.EditMask = "[0-9]+\\.[0-9]+";
            this.TEXT_Y.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TEXT_Y.Properties.Mask.ShowPlaceHolders = false;
            this.TEXT_Y.Size = new System.Drawing.Size(58, 21);
            this.TEXT_Y.TabIndex = 5;
            // 
            // TEXT_X
            // 
            this.TEXT_X.Location = new System.Drawing.Point(67, 115);
            this.TEXT_X.Name = "TEXT_X";
            this.TEXT_X.Properties.Mask.EditMask = "[0-9]+\\.[0-9]+";
            this.TEXT_X.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TEXT_X.Properties.Mask.ShowPlaceHolders = false;
            this.TEXT_X.Size = new System.Drawing.Size(58, 21);
            this.TEXT_X.TabIndex = 4;
            // 
            // TEXT_DEPTH
            // 
            this.TEXT_DEPTH.Location = new System.Drawing.Point(67, 57);
            this.TEXT_DEPTH.Name = "TEXT_DEPTH";
            this.TEXT_DEPTH.Properties.Mask.EditMask = "f3";
            this.TEXT_DEPTH.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TEXT_DEPTH.Properties.Mask.ShowPlaceHolders = false;
            this.TEXT_DEPTH.Size = new System.Drawing.Size(100, 21);
            this.TEXT_DEPTH.TabIndex = 3;
            this.TEXT_DEPTH.Leave += new System.EventHandler(this.TEXT_DEPTH_Leave);
            // 
            // CHECK_TEX
            // 
            this.CHECK_TEX.EditValue = true;
            this.CHECK_TEX.Location = new System.Drawing.Point(6, 88);
            this.CHECK_TEX.Name = "CHECK_TEX";
            this.CHECK_TEX.Properties.Caption = "显示纹理";
            this.CHECK_TEX.Size = new System.Drawing.Size(75, 19);
            this.CHECK_TEX.TabIndex = 2;
            this.CHECK_TEX.CheckedChanged += new System.EventHandler(this.CHECK_TEX_CheckedChanged);
            // 
            // CHECK_SEC_MAP
            // 
            this.CHECK_SEC_MAP.Location = new System.Drawing.Point(135, 32);
            this.CHECK_SEC_MAP.Name = "CHECK_SEC_MAP";
            this.CHECK_SEC_MAP.Properties.Caption = "约束剖面";
            this.CHECK_SEC_MAP.Size = new System.Drawing.Size(75, 19);
            this.CHECK_SEC_MAP.TabIndex = 1;
            // 
            // CHECK_QLAY
            // 
            this.CHECK_QLAY.Location = new System.Drawing.Point(6, 32);
            this.CHECK_QLAY.Name = "CHECK_QLAY";
            this.CHECK_QLAY.Properties.Caption = "处理第四系";
            this.CHECK_QLAY.Size = new System.Drawing.Size(93, 19);
            this.CHECK_QLAY.TabIndex = 0;
            // 
            // BUTTON_OK
            // 
            this.BUTTON_OK.Location = new System.Drawing.Point(108, 364);
            this.BUTTON_OK.Name = "BUTTON_OK";
            this.BUTTON_OK.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_OK.TabIndex = 9;
            this.BUTTON_OK.Text = "确定";
            this.BUTTON_OK.Click += new System.EventHandler(this.BUTTON_OK_Click);
            // 
            // BUTTON_CANCEL
            // 
            this.BUTTON_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BUTTON_CANCEL.Location = new System.Drawing.Point(198, 364);
            this.BUTTON_CANCEL.Name = "BUTTON_CANCEL";
            this.BUTTON_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_CANCEL.TabIndex = 10;
            this.BUTTON_CANCEL.Text = "取消";
            this.BUTTON_CANCEL.Click += new System.EventHandler(this.BUTTON_CANCEL_Click);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.TEXT_NAME);
            this.groupControl4.Controls.Add(this.label6);
            this.groupControl4.Location = new System.Drawing.Point(7, 299);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(266, 56);
            this.groupControl4.TabIndex = 12;
            this.groupControl4.Text = "建模结果";
            // 
            // TEXT_NAME
            // 
            this.TEXT_NAME.Location = new System.Drawing.Point(8, 29);
            this.TEXT_NAME.Name = "TEXT_NAME";
            this.TEXT_NAME.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TEXT_NAME.Properties.ReadOnly = true;
            this.TEXT_NAME.Size = new System.Drawing.Size(253, 21);
            this.TEXT_NAME.TabIndex = 6;
            this.TEXT_NAME.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TEXT_NAME_ButtonClick);
            // 
            // Set_CNT_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 391);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.BUTTON_CANCEL);
            this.Controls.Add(this.BUTTON_OK);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Set_CNT_Data";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产状推断参数";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Set_CNT_Data_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupStrat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupPNT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_DEPTH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECK_TEX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECK_SEC_MAP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECK_QLAY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_NAME.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
