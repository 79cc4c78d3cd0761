using System;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 热键设置：在按键框中按下组合键（Ctrl、Alt、Shift 中至多两个加一个键），确定后给出新的热键；
    /// 编辑的是热键的副本，取消时原热键不变
    /// </summary>
    internal class ShortcutKeyEditor : DevExpress.XtraEditors.XtraForm
    {
        private readonly HotKey hotKey;
        private DevExpress.XtraEditors.LabelControl labelControl_Key;
        private DevExpress.XtraEditors.TextEdit textEdit_Key;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public ShortcutKeyEditor(MyHotKey hotKey)
        {
            InitializeComponent();
            HotKey old = hotKey != null ? hotKey.HotKey : null;
            this.hotKey = new HotKey();
            if (old != null)
            {
                this.hotKey.FuncName = old.FuncName;
                this.hotKey.GroupName = old.GroupName;
                this.hotKey.Key = old.Key;
                this.hotKey.Modifiers1 = old.Modifiers1;
                this.hotKey.Modifiers2 = old.Modifiers2;
            }
            HotKeyValue = new MyHotKey(this.hotKey);
            textEdit_Key.Text = HotKeyValue.ToString();
        }

        /// <summary>
        /// 按下的热键（功能名、组名同原热键）
        /// </summary>
        public MyHotKey HotKeyValue { get; private set; }

        /// <summary>
        /// 按键框为当前控件时，每个按下的键（含 Tab、回车、Esc 等）都记为热键
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ActiveControl == textEdit_Key || textEdit_Key.Contains(ActiveControl))
            {
                SetKey(keyData);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void SetKey(Keys keyData)
        {
            Keys code = keyData & Keys.KeyCode;
            // A modifier pressed alone gives only the modifier part, e.g. "Ctrl+".
            if (code == Keys.ControlKey || code == Keys.ShiftKey || code == Keys.Menu)
                code = Keys.None;
            hotKey.Key = code;
            // The two modifier places take the held Ctrl, Alt and Shift in that order (Alt+Shift: Alt, Shift);
            // Shift alone goes in the second place, the one shown as Shift.
            Keys[] held = new[] { Keys.Control, Keys.Alt, Keys.Shift }.Where(m => (keyData & m) == m).ToArray();
            if (held.Length == 1 && held[0] == Keys.Shift)
                held = new[] { Keys.None, Keys.Shift };
            hotKey.Modifiers1 = held.Length > 0 ? held[0] : Keys.None;
            hotKey.Modifiers2 = held.Length > 1 ? held[1] : Keys.None;
            textEdit_Key.Text = HotKeyValue.ToString();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelControl_Key = new DevExpress.XtraEditors.LabelControl();
            labelControl_Key.Text = "按下新的热键:";
            labelControl_Key.SetBounds(12, 15, 90, 20);
            textEdit_Key = new DevExpress.XtraEditors.TextEdit();
            textEdit_Key.Name = "textEdit_Key";
            textEdit_Key.Properties.ReadOnly = true;
            textEdit_Key.SetBounds(108, 12, 180, 22);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = DialogResult.OK;
            simpleButton_OK.SetBounds(118, 48, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(208, 48, 80, 26);
            Controls.AddRange(new Control[] { labelControl_Key, textEdit_Key, simpleButton_OK, simpleButton_Cancel });
            ActiveControl = textEdit_Key;
            Text = "热键设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 86);
            ResumeLayout(false);
        }
    }
}
