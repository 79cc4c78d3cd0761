using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 新建拓扑规则：线、区简单要素类之间（或自身）的拓扑关系
    /// </summary>
    internal class CreateTopoRule : GDBDialog
    {
        private readonly DataBase db;
        private List<KeyValuePair<XClsType, int>> origs;
        private List<KeyValuePair<XClsType, int>> dests;
        private TextEdit textEdit_Name;
        private ComboBoxEdit comboBox_Orig;
        private ComboBoxEdit comboBox_Type;
        private ComboBoxEdit comboBox_Dest;

        public CreateTopoRule(DataBase db)
        {
            this.db = db;
            InitializeComponent();
        }

        internal int RuleID { get; private set; }

        private void InitializeComponent()
        {
            Text = Resources.String_TopologyRule;
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
            comboBox_Orig = AddRow(Resources.String_OriginalClass, new ComboBoxEdit { Name = "comboBox_Orig" });
            comboBox_Type = AddRow(Resources.String_Type, new ComboBoxEdit { Name = "comboBox_Type" });
            comboBox_Dest = AddRow(Resources.String_DestinationClass, new ComboBoxEdit { Name = "comboBox_Dest" });
            origs = LineOrRegion(FillClasses(comboBox_Orig, db, XClsType.SFeatureCls), comboBox_Orig);
            dests = FillClasses(comboBox_Dest, db, XClsType.SFeatureCls);
            comboBox_Type.Properties.Items.AddRange(Enum.GetNames(typeof(TopoRuleType)));
            comboBox_Type.SelectedIndex = 0;
            AddButtons(true);
        }

        /// <summary>只留线、区类</summary>
        private List<KeyValuePair<XClsType, int>> LineOrRegion(List<KeyValuePair<XClsType, int>> all, ComboBoxEdit comboBox)
        {
            var kept = all.Where(c =>
            {
                var info = db.GetXclsInfo(c.Key, c.Value) as SFClsInfo;
                return info != null && (info.FType == GeomType.Lin || info.FType == GeomType.Reg);
            }).ToList();
            comboBox.Properties.Items.Clear();
            foreach (var c in kept)
                comboBox.Properties.Items.Add(db.GetXclsName(c.Key, c.Value));
            comboBox.SelectedIndex = kept.Count > 0 ? 0 : -1;
            return kept;
        }

        protected override bool Apply()
        {
            int o = comboBox_Orig.SelectedIndex, d = comboBox_Dest.SelectedIndex;
            if (o < 0)
            {
                XMessageBox.Information(Resources.String_NoTopoRuleData);
                return false;
            }
            var rule = new TopoRule
            {
                Name = textEdit_Name.Text,
                TopoType = (TopoRuleType)Enum.Parse(typeof(TopoRuleType), comboBox_Type.Text),
                OrigClsID = origs[o].Value,
                DestClsID = d >= 0 ? dests[d].Value : origs[o].Value
            };
            RuleID = db.RuleMng.Append(rule.OrigClsID, rule);
            return RuleID > 0;
        }
    }
}
