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
    /// 野外路线基础模型参数：模型数据库、数据源图层、生成哪些模型及其尺寸。
    /// The caller reads the public fields after ShowDialog returns OK.
    /// </summary>
    public class BaseDataModel : XtraForm
    {
        public string DBpath = "";
        public GeoDataInfo geoInfo = new GeoDataInfo();
        public GeoModelSelBool selBool = new GeoModelSelBool();
        public GeoDemMdlInfo demInfo = new GeoDemMdlInfo();
        public GeoFieldLinInfo fieldLinInfo = new GeoFieldLinInfo();

        private static readonly string[] Captions = { "等值线:", "高程点:", "勘探点:", "路线:", "外推线:", "产状点:", "实测线:", "实测面:", "实测注记:", "成图范围:" };
        private static readonly string[] SelCaptions = { "地形面", "等值线", "高程点", "勘探点", "路线", "外推线", "产状", "实测线", "实测面", "注记" };
        private Label labelDB;
        private ButtonEdit TEXT_DB;
        private Label[] labels;
        private ButtonEdit[] TEXT_SRC;
        private ComboBoxEdit COMBO_ISOLINE_FLD;
        private ComboBoxEdit COMBO_ELEV_FLD;
        private GroupControl groupSel;
        private CheckEdit[] CHECK_SEL;
        private GroupControl groupParam;
        private Label labelDem;
        private TextEdit TEXT_DEM_X;
        private TextEdit TEXT_DEM_Y;
        private Label labelRadius;
        private TextEdit TEXT_RADIUS;
        private SimpleButton BUTTON_OK;
        private SimpleButton BUTTON_CANCEL;

        public BaseDataModel()
        {
            InitializeComponent();
            Geo_MapGlobeInfo pGlobeInfo = new Geo_MapGlobeInfo();
            GeoMappingCfg pMappingCfg = new GeoMappingCfg();
            pMappingCfg.GetGMGC(ref pGlobeInfo);
            pMappingCfg.Dispose();
            TEXT_DB.Text = pGlobeInfo.szCurGDBURL;
            foreach (CheckEdit check in CHECK_SEL)
            {
                check.Checked = true;
            }
            TEXT_DEM_X.Text = "10";
            TEXT_DEM_Y.Text = "10";
            TEXT_RADIUS.Text = "1";
        }

        //选择模型数据库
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
            GDBOpenFileDialog dlg = new GDBOpenFileDialog();
            dlg.Title = "选择数据源";
            dlg.Filter = "简单要素类|sfcls";
            dlg.Multiselect = false;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                ((ButtonEdit)sender).Text = dlg.FileName;
                FillFields((ButtonEdit)sender);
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

            selBool.DemSurf = CHECK_SEL[0].Checked;
            selBool.Isoline = CHECK_SEL[1].Checked;
            selBool.ElvDot = CHECK_SEL[2].Checked;
            selBool.Gpoint = CHECK_SEL[3].Checked;
            selBool.Routing = CHECK_SEL[4].Checked;
            selBool.Bound = CHECK_SEL[5].Checked;
            selBool.Attitude = CHECK_SEL[6].Checked;
            selBool.Geoline = CHECK_SEL[7].Checked;
            selBool.GeoPoly = CHECK_SEL[8].Checked;
            selBool.GeoLabel = CHECK_SEL[9].Checked;

            double value;
            double.TryParse(TEXT_DEM_X.Text, out value);
            demInfo.X = value;
            double.TryParse(TEXT_DEM_Y.Text, out value);
            demInfo.Y = value;
            double.TryParse(TEXT_RADIUS.Text, out value);
            fieldLinInfo.Radius = value;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelDB = new Label();
            this.TEXT_DB = new ButtonEdit();
            this.labels = new Label[Captions.Length];
            this.TEXT_SRC = new ButtonEdit[Captions.Length];
            this.COMBO_ISOLINE_FLD = new ComboBoxEdit();
            this.COMBO_ELEV_FLD = new ComboBoxEdit();
            this.groupSel = new GroupControl();
            this.CHECK_SEL = new CheckEdit[SelCaptions.Length];
            this.groupParam = new GroupControl();
            this.labelDem = new Label();
            this.TEXT_DEM_X = new TextEdit();
            this.TEXT_DEM_Y = new TextEdit();
            this.labelRadius = new Label();
            this.TEXT_RADIUS = new TextEdit();
            this.BUTTON_OK = new SimpleButton();
            this.BUTTON_CANCEL = new SimpleButton();
            this.groupSel.SuspendLayout();
            this.groupParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDB, TEXT_DB
            // 
            this.labelDB.AutoSize = true;
            this.labelDB.Location = new System.Drawing.Point(7, 12);
            this.labelDB.Text = "模型数据库:";
            this.TEXT_DB.Location = new System.Drawing.Point(80, 9);
            this.TEXT_DB.Name = "TEXT_DB";
            this.TEXT_DB.Size = new System.Drawing.Size(380, 21);
            this.TEXT_DB.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TEXT_DB_ButtonClick);
            this.Controls.Add(this.labelDB);
            this.Controls.Add(this.TEXT_DB);
            // 
            // 数据源行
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
            // groupSel：生成的模型
            // 
            this.groupSel.Location = new System.Drawing.Point(7, 324);
            this.groupSel.Name = "groupSel";
            this.groupSel.Size = new System.Drawing.Size(453, 80);
            this.groupSel.Text = "生成模型";
            for (int i = 0; i < SelCaptions.Length; i++)
            {
                this.CHECK_SEL[i] = new CheckEdit();
                this.CHECK_SEL[i].Location = new System.Drawing.Point(8 + (i % 5) * 88, 26 + (i / 5) * 24);
                this.CHECK_SEL[i].Name = "CHECK_SEL" + i;
                this.CHECK_SEL[i].Properties.Caption = SelCaptions[i];
                this.CHECK_SEL[i].Size = new System.Drawing.Size(84, 19);
                this.groupSel.Controls.Add(this.CHECK_SEL[i]);
            }
            // 
            // groupParam：地形网格与路线半径
            // 
            this.groupParam.Location = new System.Drawing.Point(7, 410);
            this.groupParam.Name = "groupParam";
            this.groupParam.Size = new System.Drawing.Size(453, 56);
            this.groupParam.Text = "模型参数";
            this.labelDem.AutoSize = true;
            this.labelDem.Location = new System.Drawing.Point(7, 32);
            this.labelDem.Text = "地形网格(X,Y):";
            this.TEXT_DEM_X.Location = new System.Drawing.Point(100, 29);
            this.TEXT_DEM_X.Name = "TEXT_DEM_X";
            this.TEXT_DEM_X.Size = new System.Drawing.Size(60, 21);
            this.TEXT_DEM_Y.Location = new System.Drawing.Point(166, 29);
            this.TEXT_DEM_Y.Name = "TEXT_DEM_Y";
            this.TEXT_DEM_Y.Size = new System.Drawing.Size(60, 21);
            this.labelRadius.AutoSize = true;
            this.labelRadius.Location = new System.Drawing.Point(250, 32);
            this.labelRadius.Text = "路线半径:";
            this.TEXT_RADIUS.Location = new System.Drawing.Point(320, 29);
            this.TEXT_RADIUS.Name = "TEXT_RADIUS";
            this.TEXT_RADIUS.Size = new System.Drawing.Size(60, 21);
            this.groupParam.Controls.Add(this.labelDem);
            this.groupParam.Controls.Add(this.TEXT_DEM_X);
            this.groupParam.Controls.Add(this.TEXT_DEM_Y);
            this.groupParam.Controls.Add(this.labelRadius);
            this.groupParam.Controls.Add(this.TEXT_RADIUS);
            this.Controls.Add(this.groupSel);
            this.Controls.Add(this.groupParam);
            // 
            // BUTTON_OK, BUTTON_CANCEL
            // 
            this.BUTTON_OK.Location = new System.Drawing.Point(304, 474);
            this.BUTTON_OK.Name = "BUTTON_OK";
            this.BUTTON_OK.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_OK.Text = "确定";
            this.BUTTON_OK.Click += new EventHandler(this.BUTTON_OK_Click);
            this.BUTTON_CANCEL.DialogResult = DialogResult.Cancel;
            this.BUTTON_CANCEL.Location = new System.Drawing.Point(385, 474);
            this.BUTTON_CANCEL.Name = "BUTTON_CANCEL";
            this.BUTTON_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_CANCEL.Text = "取消";
            this.Controls.Add(this.BUTTON_OK);
            this.Controls.Add(this.BUTTON_CANCEL);
            // 
            // BaseDataModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 506);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "BaseDataModel";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "野外路线模型生成";
            this.groupSel.ResumeLayout(false);
            this.groupParam.ResumeLayout(false);
            this.groupParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
