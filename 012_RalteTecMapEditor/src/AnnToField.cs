using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoObjects.Att;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 注记生成属性：列出注记类的字符串字段，选中的字段是写入注记文本的目的字段
    /// </summary>
    public class AnnToField : DevExpress.XtraEditors.XtraForm
    {
        private readonly List<Field> fieldList;
        private DevExpress.XtraEditors.LabelControl labelControl_Field;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Fields;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public AnnToField(List<Field> fieldList)
        {
            InitializeComponent();
            this.fieldList = fieldList ?? new List<Field>();
            foreach (Field field in this.fieldList)
                listBoxControl_Fields.Items.Add(field.FieldName);
            if (listBoxControl_Fields.Items.Count > 0)
                listBoxControl_Fields.SelectedIndex = 0;
        }

        /// <summary>
        /// 目的字段（确定后为所选字段）
        /// </summary>
        public Field DestField { get; private set; }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            int index = listBoxControl_Fields.SelectedIndex;
            if (index < 0 || index >= fieldList.Count)
                return;
            DestField = fieldList[index];
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelControl_Field = new DevExpress.XtraEditors.LabelControl();
            labelControl_Field.Text = "注记文本写入字段:";
            labelControl_Field.SetBounds(12, 12, 200, 20);
            listBoxControl_Fields = new DevExpress.XtraEditors.ListBoxControl();
            listBoxControl_Fields.Name = "listBoxControl_Fields";
            listBoxControl_Fields.SetBounds(12, 36, 256, 160);
            listBoxControl_Fields.DoubleClick += new EventHandler(simpleButton_OK_Click);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.SetBounds(98, 206, 80, 26);
            simpleButton_OK.Click += new EventHandler(simpleButton_OK_Click);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(188, 206, 80, 26);
            Controls.AddRange(new Control[] { labelControl_Field, listBoxControl_Fields, simpleButton_OK, simpleButton_Cancel });
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "注记生成属性";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(280, 244);
            ResumeLayout(false);
        }
    }
}
