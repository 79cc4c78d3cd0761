using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Output User Control控件：按来源（键）分别保存输出文字，下拉框选来源，文本框显示该来源的文字
    /// </summary>
    public class OutputUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly Dictionary<string, StringBuilder> texts = new Dictionary<string, StringBuilder>();
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Source;
        private TextBox textBox_Output;

        public OutputUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 追加文字到来源；未选来源时选中它
        /// </summary>
        public void AddString(string srcKey, string content)
        {
            Append(srcKey, content, comboBoxEdit_Source.SelectedIndex < 0);
        }

        /// <summary>
        /// 清空当前来源的文字，bAll 时清空全部来源
        /// </summary>
        public void Clear(bool bAll)
        {
            if (bAll)
            {
                texts.Clear();
                comboBoxEdit_Source.Properties.Items.Clear();
                textBox_Output.Text = "";
            }
            else if (comboBoxEdit_Source.SelectedIndex >= 0)
                Clear(comboBoxEdit_Source.Text);
        }

        /// <summary>
        /// 追加文字到来源并显示该来源
        /// </summary>
        public void SetString(string srcKey, string content)
        {
            Append(srcKey, content, true);
        }

        public void Clear(string key)
        {
            if (key == null || !texts.ContainsKey(key))
                return;
            texts[key].Length = 0;
            ShowCurrent();
        }

        private void Append(string key, string content, bool show)
        {
            key = key ?? "";
            StringBuilder text;
            if (!texts.TryGetValue(key, out text))
            {
                texts[key] = text = new StringBuilder();
                comboBoxEdit_Source.Properties.Items.Add(key);
            }
            text.Append(content);
            if (show && comboBoxEdit_Source.Text != key)
                comboBoxEdit_Source.SelectedIndex = comboBoxEdit_Source.Properties.Items.IndexOf(key);
            else if (comboBoxEdit_Source.SelectedIndex >= 0 && comboBoxEdit_Source.Text == key)
                textBox_Output.AppendText(content);
        }

        private void ShowCurrent()
        {
            StringBuilder text;
            textBox_Output.Text = comboBoxEdit_Source.SelectedIndex >= 0 && texts.TryGetValue(comboBoxEdit_Source.Text, out text) ? text.ToString() : "";
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            comboBoxEdit_Source = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Source.Dock = DockStyle.Top;
            comboBoxEdit_Source.Name = "comboBoxEdit_Source";
            comboBoxEdit_Source.SelectedIndexChanged += (s, e) => ShowCurrent();
            textBox_Output = new TextBox();
            textBox_Output.Multiline = true;
            textBox_Output.ReadOnly = true;
            textBox_Output.ScrollBars = ScrollBars.Both;
            textBox_Output.Dock = DockStyle.Fill;
            textBox_Output.Name = "textBox_Output";
            Controls.Add(textBox_Output);
            Controls.Add(comboBoxEdit_Source);
            Name = "OutputUserControl";
            Size = new System.Drawing.Size(380, 160);
            ResumeLayout(false);
        }
    }
}
