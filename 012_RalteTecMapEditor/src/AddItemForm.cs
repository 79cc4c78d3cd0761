using System.Collections.Generic;
using System.Linq;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 选择命令：列出宿主注册的全部命令（按类别），勾选的即编辑工具箱中应有的命令
    /// </summary>
    public class AddItemForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_Commands;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        /// <summary>已在工具箱中、但宿主中没有注册的命令名：原样保留</summary>
        private List<string> unregistered = new List<string>();

        public AddItemForm(RalteTec.PluginEngine.IApplication hook, List<string> list)
        {
            InitializeComponent();
            list = list ?? new List<string>();
            Dictionary<string, RalteTec.PluginEngine.ICommand> commands = hook == null ? new Dictionary<string, RalteTec.PluginEngine.ICommand>() : hook.PluginContainer.Commands;
            foreach (KeyValuePair<string, RalteTec.PluginEngine.ICommand> pair in commands.OrderBy(p => p.Value.Category).ThenBy(p => p.Value.Caption))
            {
                string caption = (pair.Value.Caption ?? pair.Key).Replace("&", "");
                checkedListBoxControl_Commands.Items.Add(pair.Key, "[" + pair.Value.Category + "] " + caption);
                if (list.Contains(pair.Key))
                    checkedListBoxControl_Commands.Items[checkedListBoxControl_Commands.Items.Count - 1].CheckState = System.Windows.Forms.CheckState.Checked;
            }
            unregistered = list.Where(name => !commands.ContainsKey(name)).ToList();
        }

        /// <summary>勾选的命令名，及工具箱中原有的未注册命令名</summary>
        public List<string> GetNewCommands()
        {
            List<string> result = checkedListBoxControl_Commands.Items.GetCheckedValues().Cast<string>().ToList();
            result.AddRange(unregistered);
            return result;
        }

        private void InitializeComponent()
        {
            this.checkedListBoxControl_Commands = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // checkedListBoxControl_Commands
            // 
            this.checkedListBoxControl_Commands.Name = "checkedListBoxControl_Commands";
            this.checkedListBoxControl_Commands.SetBounds(12, 12, 396, 380);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_OK.SetBounds(238, 404, 80, 26);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(328, 404, 80, 26);
            // 
            // AddItemForm
            // 
            this.Controls.Add(this.checkedListBoxControl_Commands);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = "选择命令";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(420, 442);
            this.ResumeLayout(false);
        }
    }
}
