using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.UI.Controls;

namespace VelvoLor
{
    /// <summary>
    /// 野外路线数据导入：选择转存数据库与各数据源图层。
    /// The caller reads DBpath and geoInfo after ShowDialog returns OK.
    /// </summary>
    public class PutInData : XtraForm
    {
        private static PutInData single = null;

        /// <summary>Set by the caller while the import runs; the form does not close meanwhile.</summary>
        public bool isRuning = false;
        public GeoDataInfo geoInfo = new GeoDataInfo();
        public string DBpath = "";

        private static readonly string[] Captions = { "等值线:", "高程点:", "勘探点:", "路线:", "外推线:", "产状点:", "实测线:", "实测面:", "实测注记:", "成图范围:" };
        private Label labelDB;
        private ButtonEdit TEXT_DB;
        private Label[] labels;
        private ButtonEdit[] TEXT_SRC;
        private ComboBoxEdit COMBO_ISOLINE_FLD;
        private ComboBoxEdit COMBO_ELEV_FLD;
        private SimpleButton BUTTON_OK;
        private SimpleButton BUTTON_CANCEL;

        /// <summary>
        /// 只保留一个窗口：已关闭释放后再取时新建。
        /// </summary>
        public static PutInData GetForm()
        {
            if (single == null || single.IsDisposed)
            {
                single = new PutInData();
            }
            return single;
        }

        private PutInData()
        {
            InitializeComponent();
            Geo_MapGlobeInfo pGlobeInfo = new Geo_MapGlobeInfo();
            GeoMappingCfg pMappingCfg = new GeoMappingCfg();
            pMappingCfg.GetGMGC(ref pGlobeInfo);
            pMappingCfg.Dispose();
            TEXT_DB.Text = pGlobeInfo.szCurGDBURL;
        }

        //选择转存数据库
        private void TEXT_DB_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBSelectFolderDialog dlg = new GDBSelectFolderDialog();
            dlg.Title = "选择数据库";
            dlg.FolderType = FolderType.GDB;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                TEXT_DB.Text = dlg.SelectedPath;
            }
            dlg.Dispose();
        }

        //选择数据源图层
        private void TEXT_SRC_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ButtonEdit edit = (ButtonEdit)sender;
            GDBOpenFileDialog dlg = new GDBOpenFileDialog();
            dlg.Title = "选择数据源";
            dlg.Filter = "简单要素类|sfcls";
            dlg.Multiselect = false;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                edit.Text = dlg.FileName;
                FillFields(edit);
            }
            dlg.Dispose();
        }

        private void TEXT_SRC_Leave(object sender, EventArgs e)
        {
            FillFields((ButtonEdit)sender);
        }

        /// <summary>
        /// 等值线、高程点需选高程字段：列出所选类的字段。
        /// </summary>
        private void FillFields(ButtonEdit edit)
        {
            ComboBoxEdit combo = edit == TEXT_SRC[0] ? COMBO_ISOLINE_FLD : (edit == TEXT_SRC[1] ? COMBO_ELEV_FLD : null);
            if (combo == null)
                return;
            combo.Properties.Items.Clear();
            SFeatureCls cls = new SFeatureCls();
            if (edit.Text.Length > 0 && cls.Open(edit.Text))
            {
                for (int i = 0; i < cls.Fields.Count; i++)
                {
                    combo.Properties.Items.Add(cls.Fields[i].FieldName);
                }
                cls.Close();
            }
            cls.Dispose();
            combo.SelectedIndex = combo.Properties.Items.Count > 0 ? 0 : -1;
        }

        private void BUTTON_OK_Click(object sender, EventArgs e)
        {
            if (TEXT_DB.Text.Length < 1)
            {
                XtraMessageBox.Show("请选择数据库！", "提示");
                return;
            }
            DBpath = TEXT_DB.Text;
            geoInfo.isoline.Url = TEXT_SRC[0].Text;
            geoInfo.isoline.Index = (short)COMBO_ISOLINE_FLD.SelectedIndex;
            geoInfo.elevationDot.Url = TEXT_SRC[1].Text;
            geoInfo.elevationDot.Index = (short)COMBO_ELEV_FLD.SelectedIndex;
            geoInfo.strGPoint.Url = TEXT_SRC[2].Text;
            geoInfo.strRouting.Url = TEXT_SRC[3].Text;
            geoInfo.strBoundary.Url = TEXT_SRC[4].Text;
            geoInfo.strAttitude.Url = TEXT_SRC[5].Text;
            geoInfo.strGeoline.Url = TEXT_SRC[6].Text;
            geoInfo.strGeopoly.Url = TEXT_SRC[7].Text;
            geoInfo.strGeoLabel.Url = TEXT_SRC[8].Text;
            geoInfo.strGeoBorder.Url = TEXT_SRC[9].Text;
            this.DialogResult = DialogResult.OK;
        }

        private void PutInData_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isRuning)
            {
                e.Cancel = true;
            }
        }

        private void InitializeComponent()
        {
            this.labelDB = new Label();
            this.TEXT_DB = new ButtonEdit();
            this.labels = new Label[Captions.Length];
            this.TEXT_SRC = new ButtonEdit[Captions.Length];
            this.COMBO_ISOLINE_FLD = new ComboBoxEdit();
            this.COMBO_ELEV_FLD = new ComboBoxEdit();
            this.BUTTON_OK = new SimpleButton();
            this.BUTTON_CANCEL = new SimpleButton();
            this.SuspendLayout();
            // 
            // labelDB, TEXT_DB
            // 
            this.labelDB.AutoSize = true;
            this.labelDB.Location = new System.Drawing.Point(7, 12);
            this.labelDB.Text = "转存数据库:";
            this.TEXT_DB.Location = new System.Drawing.Point(80, 9);
            this.TEXT_DB.Name = "TEXT_DB";
            this.TEXT_DB.Size = new System.Drawing.Size(380, 21);
            this.TEXT_DB.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TEXT_DB_ButtonClick);
            this.Controls.Add(this.labelDB);
            this.Controls.Add(this.TEXT_DB);
            // 
            // 数据源行：等值线、高程点带字段选择
            // 
            for (int i = 0; i < Captions.Length; i++)
            {
                int y = 44 + i * 28;
                this.labels[i] = new Label();
                this.labels[i].AutoSize = true;
                this.labels[i].Location = new System.Drawing.Point(7, y + 3);
                this.labels[i].Text = Captions[i];
                this.TEXT_SRC[i] = new ButtonEdit();
                this.TEXT_SRC[i].Location = new System.Drawing.Point(80, y);
                this.TEXT_SRC[i].Name = "TEXT_SRC" + i;
                this.TEXT_SRC[i].Size = new System.Drawing.Size(i < 2 ? 270 : 380, 21);
                this.TEXT_SRC[i].ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TEXT_SRC_ButtonClick);
                this.TEXT_SRC[i].Leave += new EventHandler(this.TEXT_SRC_Leave);
                this.Controls.Add(this.labels[i]);
                this.Controls.Add(this.TEXT_SRC[i]);
            }
            this.COMBO_ISOLINE_FLD.Location = new System.Drawing.Point(360, 44);
            this.COMBO_ISOLINE_FLD.Name = "COMBO_ISOLINE_FLD";
            this.COMBO_ISOLINE_FLD.Size = new System.Drawing.Size(100, 21);
            this.COMBO_ISOLINE_FLD.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.COMBO_ELEV_FLD.Location = new System.Drawing.Point(360, 72);
            this.COMBO_ELEV_FLD.Name = "COMBO_ELEV_FLD";
            this.COMBO_ELEV_FLD.Size = new System.Drawing.Size(100, 21);
            this.COMBO_ELEV_FLD.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Controls.Add(this.COMBO_ISOLINE_FLD);
            this.Controls.Add(this.COMBO_ELEV_FLD);
            // 
            // BUTTON_OK, BUTTON_CANCEL
            // 
            this.BUTTON_OK.Location = new System.Drawing.Point(304, 330);
            this.BUTTON_OK.Name = "BUTTON_OK";
            this.BUTTON_OK.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_OK.Text = "确定";
            this.BUTTON_OK.Click += new EventHandler(this.BUTTON_OK_Click);
            this.BUTTON_CANCEL.DialogResult = DialogResult.Cancel;
            this.BUTTON_CANCEL.Location = new System.Drawing.Point(385, 330);
            this.BUTTON_CANCEL.Name = "BUTTON_CANCEL";
            this.BUTTON_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_CANCEL.Text = "取消";
            this.Controls.Add(this.BUTTON_OK);
            this.Controls.Add(this.BUTTON_CANCEL);
            // 
            // PutInData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 362);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PutInData";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "野外路线导入";
            this.FormClosing += new FormClosingEventHandler(this.PutInData_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
