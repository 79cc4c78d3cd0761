using System.Linq;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Save Symbol Form对话框: the number (one the library has free for the symbol's kind), name and class of a symbol
    /// about to be put in the library.
    /// </summary>
    public class SaveSymbolForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl label_SymNo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SymNo;
        private DevExpress.XtraEditors.LabelControl label_SymName;
        private DevExpress.XtraEditors.TextEdit textEdit_SymName;
        private DevExpress.XtraEditors.LabelControl label_ClassName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ClassName;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public SaveSymbolForm(RalteTec.GeoMap.SymbolLibrary symbolLibrary, object geomType)
        {
            InitializeComponent();
            if (symbolLibrary != null)
            {
                foreach (int no in symbolLibrary.GetCanUseSymbolNos(geomType))
                    comboBoxEdit_SymNo.Properties.Items.Add(no);
                var classes = new System.Collections.Generic.List<string>();
                for (int i = 0; symbolLibrary.GetSymbol(i) != null; i++)
                    classes.Add(symbolLibrary.GetSymbol(i).ClassName);
                foreach (string name in classes.Where(c => !string.IsNullOrEmpty(c)).Distinct())
                    comboBoxEdit_ClassName.Properties.Items.Add(name);
            }
            if (comboBoxEdit_SymNo.Properties.Items.Count > 0)
                comboBoxEdit_SymNo.SelectedIndex = 0;
        }

        public string ClassName
        {
            get { return comboBoxEdit_ClassName.Text; }
        }

        public string SymName
        {
            get { return textEdit_SymName.Text; }
        }

        /// <summary>The number chosen (0 when none: the library then gives the next free one).</summary>
        public int SymNo
        {
            get
            {
                int no;
                return int.TryParse(comboBoxEdit_SymNo.Text, out no) ? no : 0;
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_SymNo = new DevExpress.XtraEditors.LabelControl();
            label_SymNo.Text = Resources.String_SymbolNo;
            label_SymNo.SetBounds(12, 15, 100, 20);
            comboBoxEdit_SymNo = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_SymNo.SetBounds(120, 12, 240, 22);
            label_SymName = new DevExpress.XtraEditors.LabelControl();
            label_SymName.Text = Resources.String_Name;
            label_SymName.SetBounds(12, 43, 100, 20);
            textEdit_SymName = new DevExpress.XtraEditors.TextEdit();
            textEdit_SymName.SetBounds(120, 40, 240, 22);
            label_ClassName = new DevExpress.XtraEditors.LabelControl();
            label_ClassName.Text = "类别:";
            label_ClassName.SetBounds(12, 71, 100, 20);
            comboBoxEdit_ClassName = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_ClassName.SetBounds(120, 68, 240, 22);
            Controls.Add(label_SymNo);
            Controls.Add(comboBoxEdit_SymNo);
            Controls.Add(label_SymName);
            Controls.Add(textEdit_SymName);
            Controls.Add(label_ClassName);
            Controls.Add(comboBoxEdit_ClassName);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 104, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 104, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "保存符号";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 140);
            ResumeLayout(false);
        }
    }
}
