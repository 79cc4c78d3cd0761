using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.ClsProperty
{
    /// <summary>
    /// 子类型设置：选择子类型字段（整型字段），每行"编码=名称"给出子类型
    /// </summary>
    internal class SubTypeSetting : GDBDialog
    {
        private readonly IVectorCls cls;
        private ComboBoxEdit comboBox_Field;
        private MemoEdit memoEdit_SubTypes;

        public SubTypeSetting(IVectorCls cls)
        {
            this.cls = cls;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_SubtypeSetting + " - " + cls.ClsName;
            comboBox_Field = AddRow(Resources.String_Field, new ComboBoxEdit { Name = "comboBox_Field" });
            Fields fields = cls.Fields;
            for (int i = 0; fields != null && i < fields.Count; i++)
            {
                Field field = fields.GetItem(i);
                if (field.FieldType == FieldType.Short || field.FieldType == FieldType.Int || field.FieldType == FieldType.Long || field.FieldType == FieldType.Byte)
                    comboBox_Field.Properties.Items.Add(field.FieldName);
            }
            comboBox_Field.SelectedItem = cls.SubTypeFieldName;
            if (comboBox_Field.SelectedIndex < 0 && comboBox_Field.Properties.Items.Count > 0)
                comboBox_Field.SelectedIndex = 0;
            memoEdit_SubTypes = AddWide(new MemoEdit { Name = "memoEdit_SubTypes" }, 140);
            var lines = new List<string>();
            SubTypes subTypes = cls.SubTypes;
            for (int i = 0; subTypes != null && i < subTypes.Count; i++)
                lines.Add(subTypes.GetItem(i).Code + "=" + subTypes.GetItem(i).name);
            memoEdit_SubTypes.Text = string.Join("\r\n", lines.ToArray());
            AddButtons(true);
        }

        protected override bool Apply()
        {
            if (comboBox_Field.SelectedIndex < 0)
            {
                XMessageBox.Information(Resources.String_NoIntField);
                return false;
            }
            var subTypes = new SubTypes();
            foreach (string line in memoEdit_SubTypes.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = line.Split('=');
                int code;
                if (!int.TryParse(pair[0].Trim(), out code))
                {
                    XMessageBox.Information(Resources.String_FieldError + ": " + line);
                    return false;
                }
                subTypes.Append(new SubType { Code = code, name = pair.Length > 1 ? pair[1].Trim() : "" });
            }
            cls.SubTypeFieldName = comboBox_Field.Text;
            cls.SubTypes = subTypes;
            return true;
        }
    }
}
