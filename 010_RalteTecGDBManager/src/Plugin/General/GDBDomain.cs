using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 新建属性域：范围域（最小值、最大值）或编码域（每行"编码=名称"）
    /// </summary>
    internal class GDBDomain : GDBDialog
    {
        private readonly DataBase db;
        private TextEdit textEdit_Name;
        private TextEdit textEdit_Description;
        private ComboBoxEdit comboBox_Type;
        private ComboBoxEdit comboBox_FieldType;
        private TextEdit textEdit_Min;
        private TextEdit textEdit_Max;
        private MemoEdit memoEdit_Codes;

        public GDBDomain(DataBase db)
        {
            this.db = db;
            InitializeComponent();
        }

        /// <summary>新属性域的ID（成功后）</summary>
        internal int DomainID { get; private set; }

        private void InitializeComponent()
        {
            Text = Resources.String_Domain;
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
            textEdit_Description = AddRow(Resources.String_Description, new TextEdit { Name = "textEdit_Description" });
            comboBox_Type = AddRow(Resources.String_Type, new ComboBoxEdit { Name = "comboBox_Type" });
            comboBox_Type.Properties.Items.AddRange(new object[] { Resources.String_RangeDomain, Resources.String_CodeDomain });
            comboBox_Type.SelectedIndex = 0;
            comboBox_FieldType = AddRow(Resources.String_FieldType, new ComboBoxEdit { Name = "comboBox_FieldType" });
            comboBox_FieldType.Properties.Items.AddRange(new object[] { LanguageConvert.FieldTypeConvert(FieldType.Int), LanguageConvert.FieldTypeConvert(FieldType.Double), LanguageConvert.FieldTypeConvert(FieldType.CharString) });
            comboBox_FieldType.SelectedIndex = 0;
            textEdit_Min = AddRow(Resources.String_MinValue, new TextEdit { Name = "textEdit_Min" });
            textEdit_Max = AddRow(Resources.String_MaxValue, new TextEdit { Name = "textEdit_Max" });
            memoEdit_Codes = AddWide(new MemoEdit { Name = "memoEdit_Codes" }, 90);
            AddButtons(true);
        }

        protected override bool Apply()
        {
            IDomain domain;
            FieldType fieldType = (FieldType)Enum.Parse(typeof(FieldType), comboBox_FieldType.Text);
            if (comboBox_Type.SelectedIndex == 0)
            {
                double min, max;
                if (!double.TryParse(textEdit_Min.Text, out min) || !double.TryParse(textEdit_Max.Text, out max) || min > max)
                {
                    XMessageBox.Information(Resources.String_RangeError);
                    return false;
                }
                domain = new RangeDomain { MinValue = min, MaxValue = max };
            }
            else
            {
                var code = new CodeDomain();
                foreach (string line in memoEdit_Codes.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] pair = line.Split('=');
                    code.Codes.Add(new KeyValuePair<string, string>(pair[0].Trim(), pair.Length > 1 ? pair[1].Trim() : pair[0].Trim()));
                }
                if (code.Codes.Count == 0)
                {
                    XMessageBox.Information(Resources.String_RangeError);
                    return false;
                }
                domain = code;
            }
            domain.Name = textEdit_Name.Text.Trim();
            domain.Description = textEdit_Description.Text;
            domain.FieldType = fieldType;
            DomainID = db.DomainMng.Append(domain);
            if (DomainID <= 0)
            {
                XMessageBox.Information(Resources.String_NameEmptyOrExist);
                return false;
            }
            return true;
        }
    }
}
