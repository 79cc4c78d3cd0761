using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 新建关系规则：关系类两端对象数目的范围
    /// </summary>
    internal class CreateRelRule : GDBDialog
    {
        private readonly DataBase db;
        private List<KeyValuePair<XClsType, int>> classes;
        private TextEdit textEdit_Name;
        private ComboBoxEdit comboBox_Rel;
        private SpinEdit spin_OrigMin, spin_OrigMax, spin_DestMin, spin_DestMax;

        public CreateRelRule(DataBase db)
        {
            this.db = db;
            InitializeComponent();
        }

        internal int RuleID { get; private set; }

        private void InitializeComponent()
        {
            Text = Resources.String_RelationRule;
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
            comboBox_Rel = AddRow(Resources.String_RCls, new ComboBoxEdit { Name = "comboBox_Rel" });
            classes = FillClasses(comboBox_Rel, db, XClsType.RelationCls);
            spin_OrigMin = AddRow(Resources.String_OriginalClass + " min", new SpinEdit { Name = "spin_OrigMin" });
            spin_OrigMax = AddRow(Resources.String_OriginalClass + " max", new SpinEdit { Name = "spin_OrigMax", Value = 1 });
            spin_DestMin = AddRow(Resources.String_DestinationClass + " min", new SpinEdit { Name = "spin_DestMin" });
            spin_DestMax = AddRow(Resources.String_DestinationClass + " max", new SpinEdit { Name = "spin_DestMax", Value = 1 });
            AddButtons(true);
        }

        protected override bool Apply()
        {
            int i = comboBox_Rel.SelectedIndex;
            if (i < 0 || spin_OrigMin.Value > spin_OrigMax.Value || spin_DestMin.Value > spin_DestMax.Value)
            {
                XMessageBox.Information(Resources.String_RangeError);
                return false;
            }
            RClsInfo info = db.GetXclsInfo(XClsType.RelationCls, classes[i].Value) as RClsInfo;
            var rule = new RelRule
            {
                Name = textEdit_Name.Text,
                OrigClsID = info.OrigClsID,
                DestClsID = info.DestClsID,
                OrigMinCard = (int)spin_OrigMin.Value,
                OrigMaxCard = (int)spin_OrigMax.Value,
                DestMinCard = (int)spin_DestMin.Value,
                DestMaxCard = (int)spin_DestMax.Value
            };
            RuleID = db.RuleMng.Append(classes[i].Value, rule);
            return RuleID > 0;
        }
    }
}
