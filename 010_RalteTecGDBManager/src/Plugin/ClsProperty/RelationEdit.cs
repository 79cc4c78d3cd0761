using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.ClsProperty
{
    /// <summary>
    /// 关系编辑：类所参与的关系类（或关系类本身），可修改其正向、逆向标注与通知方式
    /// </summary>
    internal class RelationEdit : GDBDialog
    {
        private readonly DataBase db;
        private readonly List<int> relIDs = new List<int>();
        private ComboBoxEdit comboBox_Rel;
        private TextEdit textEdit_Classes;
        private TextEdit textEdit_Forward;
        private TextEdit textEdit_Backward;
        private ComboBoxEdit comboBox_Notify;

        public RelationEdit(DataBase db, XClsType clsType, int clsID)
        {
            this.db = db;
            if (clsType == XClsType.RelationCls)
                relIDs.Add(clsID);
            else
            {
                foreach (int id in db.GetXclses(XClsType.RelationCls, -1))
                {
                    RClsInfo info = db.GetXclsInfo(XClsType.RelationCls, id) as RClsInfo;
                    if ((info.OrigClsType == clsType && info.OrigClsID == clsID) || (info.DestClsType == clsType && info.DestClsID == clsID))
                        relIDs.Add(id);
                }
            }
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_EditRelationship;
            comboBox_Rel = AddRow(Resources.String_RCls, new ComboBoxEdit { Name = "comboBox_Rel" });
            textEdit_Classes = AddRow(Resources.String_Class, new TextEdit { Name = "textEdit_Classes" });
            textEdit_Classes.Properties.ReadOnly = true;
            textEdit_Forward = AddRow(Resources.String_ForwardLabel, new TextEdit { Name = "textEdit_Forward" });
            textEdit_Backward = AddRow(Resources.String_BackwardLabel, new TextEdit { Name = "textEdit_Backward" });
            comboBox_Notify = AddRow(Resources.String_RelNotifyType, new ComboBoxEdit { Name = "comboBox_Notify" });
            comboBox_Notify.Properties.Items.AddRange(Enum.GetNames(typeof(RelNotifyType)));
            foreach (int id in relIDs)
                comboBox_Rel.Properties.Items.Add(db.GetXclsName(XClsType.RelationCls, id));
            comboBox_Rel.SelectedIndexChanged += delegate { ShowRelation(); };
            if (relIDs.Count > 0)
                comboBox_Rel.SelectedIndex = 0;
            AddButtons(true);
        }

        private RClsInfo Current
        {
            get { return comboBox_Rel.SelectedIndex >= 0 ? db.GetXclsInfo(XClsType.RelationCls, relIDs[comboBox_Rel.SelectedIndex]) as RClsInfo : null; }
        }

        private void ShowRelation()
        {
            RClsInfo info = Current;
            if (info == null)
                return;
            textEdit_Classes.Text = db.GetXclsName(info.OrigClsType, info.OrigClsID) + " -> " + db.GetXclsName(info.DestClsType, info.DestClsID);
            textEdit_Forward.Text = info.FWardLabel;
            textEdit_Backward.Text = info.BWardLabel;
            comboBox_Notify.SelectedItem = info.Notification.ToString();
        }

        protected override bool Apply()
        {
            RClsInfo info = Current;
            if (info != null)
            {
                info.FWardLabel = textEdit_Forward.Text;
                info.BWardLabel = textEdit_Backward.Text;
                info.Notification = (RelNotifyType)Enum.Parse(typeof(RelNotifyType), comboBox_Notify.Text);
                info.ModifyTime = DateTime.Now;
            }
            return true;
        }
    }
}
