using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Net;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 新建边边连接规则：网络中一个边类可与哪个类相连
    /// </summary>
    internal class CreateEECRule : GDBDialog
    {
        private readonly DataBase db;
        private List<KeyValuePair<XClsType, int>> nets;
        private readonly List<int> members = new List<int>();
        private TextEdit textEdit_Name;
        private ComboBoxEdit comboBox_Net;
        private ComboBoxEdit comboBox_From;
        private ComboBoxEdit comboBox_To;

        public CreateEECRule(DataBase db)
        {
            this.db = db;
            InitializeComponent();
        }

        internal int RuleID { get; private set; }

        private void InitializeComponent()
        {
            Text = Resources.String_EdgeToEdgeRule;
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
            comboBox_Net = AddRow(Resources.String_NCls, new ComboBoxEdit { Name = "comboBox_Net" });
            comboBox_From = AddRow(Resources.String_OriginalClass, new ComboBoxEdit { Name = "comboBox_From" });
            comboBox_To = AddRow(Resources.String_DestinationClass, new ComboBoxEdit { Name = "comboBox_To" });
            nets = FillClasses(comboBox_Net, db, XClsType.GNetLinkCls);
            comboBox_Net.SelectedIndexChanged += delegate { FillMembers(); };
            FillMembers();
            AddButtons(true);
        }

        private void FillMembers()
        {
            members.Clear();
            comboBox_From.Properties.Items.Clear();
            comboBox_To.Properties.Items.Clear();
            int i = comboBox_Net.SelectedIndex;
            var net = new NetCls(db);
            if (i < 0 || !net.Open(nets[i].Value, 0))
                return;
            foreach (int id in net.SFClsIDList)
            {
                members.Add(id);
                comboBox_From.Properties.Items.Add(db.GetXclsName(XClsType.SFeatureCls, id));
                comboBox_To.Properties.Items.Add(db.GetXclsName(XClsType.SFeatureCls, id));
            }
            comboBox_From.SelectedIndex = comboBox_To.SelectedIndex = members.Count > 0 ? 0 : -1;
        }

        protected override bool Apply()
        {
            int n = comboBox_Net.SelectedIndex, f = comboBox_From.SelectedIndex, t = comboBox_To.SelectedIndex;
            if (n < 0 || f < 0 || t < 0)
            {
                XMessageBox.Information(Resources.String_CreateNetCls);
                return false;
            }
            var rule = new E2ERule { Name = textEdit_Name.Text, FromClsID = members[f], ToClsID = members[t] };
            rule.Append(members[t], 0);
            RuleID = db.RuleMng.Append(nets[n].Value, rule);
            return RuleID > 0;
        }
    }
}
