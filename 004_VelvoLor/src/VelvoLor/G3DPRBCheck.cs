using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.Geologic.Model.TraitModel.PRB;
using RalteTec.UI.Controls;

namespace VelvoLor
{
    /// <summary>
    /// 野外路线检查：外推线上产状回写，按节点位置调整路线。
    /// The classes are chosen by name from the simple feature classes of the database.
    /// </summary>
    public class G3DPRBCheck : XtraForm
    {
        private DataBase GDB = null;
        private List<int> clsIDs = new List<int>();

        private Label labelDB;
        private ButtonEdit TEXT_DB;
        private GroupControl groupAttitude;
        private Label labelBoundary;
        private ComboBoxEdit COMBO_BOUNDARY;
        private Label labelAttitude;
        private ComboBoxEdit COMBO_ATTITUDE;
        private Label labelBoundaryNew;
        private ComboBoxEdit COMBO_BOUNDARY_NEW;
        private SimpleButton BUTTON_ATTITUDE;
        private GroupControl groupRouting;
        private Label labelRouting;
        private ComboBoxEdit COMBO_ROUTING;
        private Label labelRoutingNew;
        private ComboBoxEdit COMBO_ROUTING_NEW;
        private SimpleButton BUTTON_ROUTING;
        private SimpleButton BUTTON_CLOSE;

        public G3DPRBCheck()
        {
            InitializeComponent();
            Geo_MapGlobeInfo pGlobeInfo = new Geo_MapGlobeInfo();
            GeoMappingCfg pMappingCfg = new GeoMappingCfg();
            pMappingCfg.GetGMGC(ref pGlobeInfo);
            pMappingCfg.Dispose();
            TEXT_DB.Text = pGlobeInfo.szCurGDBURL;
            OpenGDB();
        }

        /// <summary>
        /// 打开数据库并列出其简单要素类
        /// </summary>
        private void OpenGDB()
        {
            if (GDB != null)
            {
                GDB.Close();
            }
            GDB = TEXT_DB.Text.Length > 0 ? DataBase.OpenByURL(TEXT_DB.Text) : null;
            clsIDs.Clear();
            ComboBoxEdit[] combos = { COMBO_BOUNDARY, COMBO_ATTITUDE, COMBO_BOUNDARY_NEW, COMBO_ROUTING, COMBO_ROUTING_NEW };
            foreach (ComboBoxEdit combo in combos)
            {
                combo.Properties.Items.Clear();
            }
            if (GDB == null)
                return;
            List<int> ids = GDB.GetXclses(XClsType.XCls_SFeatureCls, -1);
            if (ids == null)
                return;
            foreach (int id in ids)
            {
                clsIDs.Add(id);
                string name = GDB.GetXclsName(XClsType.XCls_SFeatureCls, id);
                foreach (ComboBoxEdit combo in combos)
                {
                    combo.Properties.Items.Add(name);
                }
            }
        }

        private int SelectedID(ComboBoxEdit combo)
        {
            return combo.SelectedIndex >= 0 && combo.SelectedIndex < clsIDs.Count ? clsIDs[combo.SelectedIndex] : 0;
        }

        private void TEXT_DB_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBSelectFolderDialog dlg = new GDBSelectFolderDialog();
            dlg.Title = "选择数据库";
            dlg.FolderType = FolderType.GDB;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                TEXT_DB.Text = dlg.SelectedPath;
                OpenGDB();
            }
            dlg.Dispose();
        }

        //外推线产状回写
        private void BUTTON_ATTITUDE_Click(object sender, EventArgs e)
        {
            int boundaryID = SelectedID(COMBO_BOUNDARY), attitudeID = SelectedID(COMBO_ATTITUDE), boundaryNewID = SelectedID(COMBO_BOUNDARY_NEW);
            if (GDB == null || boundaryID <= 0 || attitudeID <= 0 || boundaryNewID <= 0)
            {
                XtraMessageBox.Show("请选择外推线、产状点和结果类！", "野外路线检查");
                return;
            }
            int result = PRBCheck.FindAndWriteBackAttitude(GDB, boundaryID, attitudeID, boundaryNewID);
            XtraMessageBox.Show(result > 0 ? "产状回写完成！" : "产状回写失败！", "野外路线检查");
        }

        //路线节点调整
        private void BUTTON_ROUTING_Click(object sender, EventArgs e)
        {
            int routingID = SelectedID(COMBO_ROUTING), routingNewID = SelectedID(COMBO_ROUTING_NEW);
            if (GDB == null || routingID <= 0 || routingNewID <= 0)
            {
                XtraMessageBox.Show("请选择路线和结果类！", "野外路线检查");
                return;
            }
            int result = PRBCheck.ModifyRouteByNodeAdjustment(GDB, routingID, routingNewID);
            XtraMessageBox.Show(result > 0 ? "路线调整完成！" : "路线调整失败！", "野外路线检查");
        }

        private void G3DPRBCheck_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (GDB != null)
            {
                GDB.Close();
                GDB = null;
            }
        }

        private void InitializeComponent()
        {
            this.labelDB = new Label();
            this.TEXT_DB = new ButtonEdit();
            this.groupAttitude = new GroupControl();
            this.labelBoundary = new Label();
            this.COMBO_BOUNDARY = new ComboBoxEdit();
            this.labelAttitude = new Label();
            this.COMBO_ATTITUDE = new ComboBoxEdit();
            this.labelBoundaryNew = new Label();
            this.COMBO_BOUNDARY_NEW = new ComboBoxEdit();
            this.BUTTON_ATTITUDE = new SimpleButton();
            this.groupRouting = new GroupControl();
            this.labelRouting = new Label();
            this.COMBO_ROUTING = new ComboBoxEdit();
            this.labelRoutingNew = new Label();
            this.COMBO_ROUTING_NEW = new ComboBoxEdit();
            this.BUTTON_ROUTING = new SimpleButton();
            this.BUTTON_CLOSE = new SimpleButton();
            this.groupAttitude.SuspendLayout();
            this.groupRouting.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDB, TEXT_DB
            // 
            this.labelDB.AutoSize = true;
            this.labelDB.Location = new System.Drawing.Point(7, 12);
            this.labelDB.Text = "数据库:";
            this.TEXT_DB.Location = new System.Drawing.Point(80, 9);
            this.TEXT_DB.Name = "TEXT_DB";
            this.TEXT_DB.Size = new System.Drawing.Size(300, 21);
            this.TEXT_DB.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TEXT_DB_ButtonClick);
            // 
            // groupAttitude
            // 
            this.groupAttitude.Location = new System.Drawing.Point(7, 40);
            this.groupAttitude.Name = "groupAttitude";
            this.groupAttitude.Size = new System.Drawing.Size(373, 140);
            this.groupAttitude.Text = "产状回写";
            this.labelBoundary.AutoSize = true;
            this.labelBoundary.Location = new System.Drawing.Point(7, 32);
            this.labelBoundary.Text = "外推线:";
            this.COMBO_BOUNDARY.Location = new System.Drawing.Point(80, 29);
            this.COMBO_BOUNDARY.Name = "COMBO_BOUNDARY";
            this.COMBO_BOUNDARY.Size = new System.Drawing.Size(280, 21);
            this.COMBO_BOUNDARY.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.labelAttitude.AutoSize = true;
            this.labelAttitude.Location = new System.Drawing.Point(7, 60);
            this.labelAttitude.Text = "产状点:";
            this.COMBO_ATTITUDE.Location = new System.Drawing.Point(80, 57);
            this.COMBO_ATTITUDE.Name = "COMBO_ATTITUDE";
            this.COMBO_ATTITUDE.Size = new System.Drawing.Size(280, 21);
            this.COMBO_ATTITUDE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.labelBoundaryNew.AutoSize = true;
            this.labelBoundaryNew.Location = new System.Drawing.Point(7, 88);
            this.labelBoundaryNew.Text = "结果:";
            this.COMBO_BOUNDARY_NEW.Location = new System.Drawing.Point(80, 85);
            this.COMBO_BOUNDARY_NEW.Name = "COMBO_BOUNDARY_NEW";
            this.COMBO_BOUNDARY_NEW.Size = new System.Drawing.Size(280, 21);
            this.COMBO_BOUNDARY_NEW.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.BUTTON_ATTITUDE.Location = new System.Drawing.Point(285, 112);
            this.BUTTON_ATTITUDE.Name = "BUTTON_ATTITUDE";
            this.BUTTON_ATTITUDE.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_ATTITUDE.Text = "回写";
            this.BUTTON_ATTITUDE.Click += new EventHandler(this.BUTTON_ATTITUDE_Click);
            this.groupAttitude.Controls.Add(this.labelBoundary);
            this.groupAttitude.Controls.Add(this.COMBO_BOUNDARY);
            this.groupAttitude.Controls.Add(this.labelAttitude);
            this.groupAttitude.Controls.Add(this.COMBO_ATTITUDE);
            this.groupAttitude.Controls.Add(this.labelBoundaryNew);
            this.groupAttitude.Controls.Add(this.COMBO_BOUNDARY_NEW);
            this.groupAttitude.Controls.Add(this.BUTTON_ATTITUDE);
            // 
            // groupRouting
            // 
            this.groupRouting.Location = new System.Drawing.Point(7, 186);
            this.groupRouting.Name = "groupRouting";
            this.groupRouting.Size = new System.Drawing.Size(373, 112);
            this.groupRouting.Text = "路线节点调整";
            this.labelRouting.AutoSize = true;
            this.labelRouting.Location = new System.Drawing.Point(7, 32);
            this.labelRouting.Text = "路线:";
            this.COMBO_ROUTING.Location = new System.Drawing.Point(80, 29);
            this.COMBO_ROUTING.Name = "COMBO_ROUTING";
            this.COMBO_ROUTING.Size = new System.Drawing.Size(280, 21);
            this.COMBO_ROUTING.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.labelRoutingNew.AutoSize = true;
            this.labelRoutingNew.Location = new System.Drawing.Point(7, 60);
            this.labelRoutingNew.Text = "结果:";
            this.COMBO_ROUTING_NEW.Location = new System.Drawing.Point(80, 57);
            this.COMBO_ROUTING_NEW.Name = "COMBO_ROUTING_NEW";
            this.COMBO_ROUTING_NEW.Size = new System.Drawing.Size(280, 21);
            this.COMBO_ROUTING_NEW.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.BUTTON_ROUTING.Location = new System.Drawing.Point(285, 84);
            this.BUTTON_ROUTING.Name = "BUTTON_ROUTING";
            this.BUTTON_ROUTING.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_ROUTING.Text = "调整";
            this.BUTTON_ROUTING.Click += new EventHandler(this.BUTTON_ROUTING_Click);
            this.groupRouting.Controls.Add(this.labelRouting);
            this.groupRouting.Controls.Add(this.COMBO_ROUTING);
            this.groupRouting.Controls.Add(this.labelRoutingNew);
            this.groupRouting.Controls.Add(this.COMBO_ROUTING_NEW);
            this.groupRouting.Controls.Add(this.BUTTON_ROUTING);
            // 
            // BUTTON_CLOSE
            // 
            this.BUTTON_CLOSE.DialogResult = DialogResult.Cancel;
            this.BUTTON_CLOSE.Location = new System.Drawing.Point(305, 306);
            this.BUTTON_CLOSE.Name = "BUTTON_CLOSE";
            this.BUTTON_CLOSE.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_CLOSE.Text = "关闭";
            this.BUTTON_CLOSE.Click += delegate { this.Close(); };
            // 
            // G3DPRBCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 337);
            this.Controls.Add(this.labelDB);
            this.Controls.Add(this.TEXT_DB);
            this.Controls.Add(this.groupAttitude);
            this.Controls.Add(this.groupRouting);
            this.Controls.Add(this.BUTTON_CLOSE);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "G3DPRBCheck";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "野外路线检查";
            this.FormClosed += new FormClosedEventHandler(this.G3DPRBCheck_FormClosed);
            this.groupAttitude.ResumeLayout(false);
            this.groupAttitude.PerformLayout();
            this.groupRouting.ResumeLayout(false);
            this.groupRouting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
