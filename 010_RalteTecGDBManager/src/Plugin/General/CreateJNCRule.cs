using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Net;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 新建节点连接规则：网络中边类与点类相连的数目范围
    /// </summary>
    internal class CreateJNCRule : GDBDialog
    {
        private readonly DataBase db;
        private List<KeyValuePair<XClsType, int>> nets;
        private readonly List<int> members = new List<int>();
        private TextEdit textEdit_Name;
        private ComboBoxEdit comboBox_Net;
        private ComboBoxEdit comboBox_Edge;
        private ComboBoxEdit comboBox_Node;
        private SpinEdit spin_EdgeMin, spin_EdgeMax, spin_NodeMin, spin_NodeMax;

        public CreateJNCRule(DataBase db)
        {
            this.db = db;
            InitializeComponent();
        }

        internal int RuleID { get; private set; }

        private void InitializeComponent()
        {
            Text = Resources.String_EdgeToPointRule;
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
            comboBox_Net = AddRow(Resources.String_NCls, new ComboBoxEdit { Name = "comboBox_Net" });
            comboBox_Edge = AddRow(Resources.String_Edge, new ComboBoxEdit { Name = "comboBox_Edge" });
            comboBox_Node = AddRow(Resources.String_Node, new ComboBoxEdit { Name = "comboBox_Node" });
            spin_EdgeMin = AddRow(Resources.String_Edge + " min", new SpinEdit { Name = "spin_EdgeMin" });
            spin_EdgeMax = AddRow(Resources.String_Edge + " max", new SpinEdit { Name = "spin_EdgeMax", Value = 1 });
            spin_NodeMin = AddRow(Resources.String_Node + " min", new SpinEdit { Name = "spin_NodeMin" });
            spin_NodeMax = AddRow(Resources.String_Node + " max", new SpinEdit { Name = "spin_NodeMax", Value = 1 });
            nets = FillClasses(comboBox_Net, db, XClsType.GNetLinkCls);
            comboBox_Net.SelectedIndexChanged += delegate { FillMembers(); };
            FillMembers();
            AddButtons(true);
        }

        private void FillMembers()
        {
            members.Clear();
            comboBox_Edge.Properties.Items.Clear();
            comboBox_Node.Properties.Items.Clear();
            int i = comboBox_Net.SelectedIndex;
            var net = new NetCls(db);
            if (i < 0 || !net.Open(nets[i].Value, 0))
                return;
            foreach (int id in net.SFClsIDList)
            {
                members.Add(id);
                comboBox_Edge.Properties.Items.Add(db.GetXclsName(XClsType.SFeatureCls, id));
                comboBox_Node.Properties.Items.Add(db.GetXclsName(XClsType.SFeatureCls, id));
            }
            comboBox_Edge.SelectedIndex = comboBox_Node.SelectedIndex = members.Count > 0 ? 0 : -1;
        }

        protected override bool Apply()
        {
            int n = comboBox_Net.SelectedIndex, e = comboBox_Edge.SelectedIndex, d = comboBox_Node.SelectedIndex;
            if (n < 0 || e < 0 || d < 0 || spin_EdgeMin.Value > spin_EdgeMax.Value || spin_NodeMin.Value > spin_NodeMax.Value)
            {
                XMessageBox.Information(Resources.String_CreateNetCls);
                return false;
            }
            var rule = new E2NRule
            {
                Name = textEdit_Name.Text,
                EdgeClsID = members[e],
                NodeClsID = members[d],
                EdgeMinCard = (int)spin_EdgeMin.Value,
                EdgeMaxCard = (int)spin_EdgeMax.Value,
                NodeMinCard = (int)spin_NodeMin.Value,
                NodeMaxCard = (int)spin_NodeMax.Value
            };
            RuleID = db.RuleMng.Append(nets[n].Value, rule);
            return RuleID > 0;
        }
    }
}
