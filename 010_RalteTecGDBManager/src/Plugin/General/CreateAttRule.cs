using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 新建属性规则：某类数据的某字段取某属性域的值
    /// </summary>
    internal class CreateAttRule : GDBDialog
    {
        private readonly DataBase db;
        private List<KeyValuePair<XClsType, int>> classes;
        private readonly List<int> domainIDs = new List<int>();
        private TextEdit textEdit_Name;
        private ComboBoxEdit comboBox_Cls;
        private ComboBoxEdit comboBox_Field;
        private ComboBoxEdit comboBox_Domain;

        public CreateAttRule(DataBase db)
        {
            this.db = db;
            InitializeComponent();
        }

        internal int RuleID { get; private set; }

        private void InitializeComponent()
        {
            Text = Resources.String_AttributeRule;
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
            comboBox_Cls = AddRow(Resources.String_Class, new ComboBoxEdit { Name = "comboBox_Cls" });
            comboBox_Field = AddRow(Resources.String_Field, new ComboBoxEdit { Name = "comboBox_Field" });
            comboBox_Domain = AddRow(Resources.String_Domain, new ComboBoxEdit { Name = "comboBox_Domain" });
            classes = FillClasses(comboBox_Cls, db, XClsType.SFeatureCls, XClsType.AnnotationCls, XClsType.ObjectCls);
            comboBox_Cls.SelectedIndexChanged += delegate { FillFields(); };
            FillFields();
            foreach (DomainType type in new[] { DomainType.DMT_CODE, DomainType.DMT_RANGE })
            {
                foreach (int id in db.DomainMng.GetIDList(type))
                {
                    domainIDs.Add(id);
                    comboBox_Domain.Properties.Items.Add(db.DomainMng.Get(id).Name);
                }
            }
            if (domainIDs.Count > 0)
                comboBox_Domain.SelectedIndex = 0;
            AddButtons(true);
        }

        private void FillFields()
        {
            comboBox_Field.Properties.Items.Clear();
            int i = comboBox_Cls.SelectedIndex;
            if (i < 0)
                return;
            Fields fields = null;
            switch (classes[i].Key)
            {
                case XClsType.SFeatureCls:
                    var sfCls = new SFeatureCls(db);
                    if (sfCls.Open(classes[i].Value, 0))
                        fields = sfCls.Fields;
                    break;
                case XClsType.AnnotationCls:
                    var aCls = new AnnotationCls(db);
                    if (aCls.Open(classes[i].Value, 0))
                        fields = aCls.Fields;
                    break;
                default:
                    var oCls = new ObjectCls(db);
                    if (oCls.Open(classes[i].Value, 0))
                        fields = oCls.Fields;
                    break;
            }
            for (int k = 0; fields != null && k < fields.Count; k++)
                comboBox_Field.Properties.Items.Add(fields.GetItem(k).FieldName);
            if (comboBox_Field.Properties.Items.Count > 0)
                comboBox_Field.SelectedIndex = 0;
        }

        protected override bool Apply()
        {
            int cls = comboBox_Cls.SelectedIndex, dom = comboBox_Domain.SelectedIndex;
            if (cls < 0 || dom < 0 || comboBox_Field.Text.Length == 0)
            {
                XMessageBox.Information(Resources.String_NoAttRuleData);
                return false;
            }
            var rule = new AttRule { Name = textEdit_Name.Text, FldName = comboBox_Field.Text, DmnID = domainIDs[dom] };
            RuleID = db.RuleMng.Append(classes[cls].Value, rule);
            return RuleID > 0;
        }
    }
}
