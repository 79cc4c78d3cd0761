using System.Collections.Generic;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 分类管理：符号库（或三维符号库）的分类的添加、重命名和删除；确定后按做过的顺序写回分类集合
    /// （重命名、删除经分类集合也改到库中该类的符号）
    /// </summary>
    public class ClassManageForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Classes;
        private DevExpress.XtraEditors.LabelControl label_Name;
        private DevExpress.XtraEditors.TextEdit textEdit_Name;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Add;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Rename;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Delete;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private RalteTec.GeoMap.SymbolClasses classes;
        private RalteTec.GeoMap.Symbol3DClasses classes3D;
        // 列表上做过的添加、重命名、删除，确定时依次施于分类集合（列表与集合同序）
        private List<System.Action> edits = new List<System.Action>();

        public ClassManageForm(RalteTec.GeoMap.SymbolClasses classes)
        {
            InitializeComponent();
            this.classes = classes;
            for (int i = 0; classes != null && i < classes.Count; i++)
                listBoxControl_Classes.Items.Add(classes.GetClassName(i));
        }

        public ClassManageForm(RalteTec.GeoMap.Symbol3DClasses classes)
        {
            InitializeComponent();
            this.classes3D = classes;
            for (int i = 0; classes != null && i < classes.Count; i++)
                listBoxControl_Classes.Items.Add(classes.GetClassName(i));
        }

        private void listBoxControl_Classes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listBoxControl_Classes.SelectedIndex >= 0)
                textEdit_Name.Text = listBoxControl_Classes.SelectedItem as string;
        }

        /// <summary>输入的名称；为空或与已有分类重名时提示并返回null</summary>
        private string NewName()
        {
            string name = textEdit_Name.Text.Trim();
            if (name.Length == 0 || listBoxControl_Classes.Items.Contains(name))
            {
                RalteTec.PlugUtility.XMessageBox.Information("请输入一个新的分类名称");
                return null;
            }
            return name;
        }

        private void simpleButton_Add_Click(object sender, System.EventArgs e)
        {
            string name = NewName();
            if (name != null)
            {
                listBoxControl_Classes.SelectedIndex = listBoxControl_Classes.Items.Add(name);
                edits.Add(() => { if (classes != null) classes.Append(name); if (classes3D != null) classes3D.Append(name); });
            }
        }

        private void simpleButton_Rename_Click(object sender, System.EventArgs e)
        {
            int index = listBoxControl_Classes.SelectedIndex;
            string name = index < 0 ? null : NewName();
            if (name != null)
            {
                listBoxControl_Classes.Items[index] = name;
                edits.Add(() => { if (classes != null) classes.SetClassName(index, name); if (classes3D != null) classes3D.SetClassName(index, name); });
            }
        }

        private void simpleButton_Delete_Click(object sender, System.EventArgs e)
        {
            int index = listBoxControl_Classes.SelectedIndex;
            if (index >= 0)
            {
                listBoxControl_Classes.Items.RemoveAt(index);
                edits.Add(() => { if (classes != null) classes.Remove(index); if (classes3D != null) classes3D.Remove(index); });
            }
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            edits.ForEach(edit => edit());
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.listBoxControl_Classes = new DevExpress.XtraEditors.ListBoxControl();
            this.label_Name = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Name = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Add = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Rename = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // listBoxControl_Classes
            // 
            this.listBoxControl_Classes.Name = "listBoxControl_Classes";
            this.listBoxControl_Classes.SetBounds(12, 12, 260, 220);
            this.listBoxControl_Classes.SelectedIndexChanged += new System.EventHandler(this.listBoxControl_Classes_SelectedIndexChanged);
            // 
            // label_Name
            // 
            this.label_Name.Text = "分类名称";
            this.label_Name.SetBounds(12, 247, 70, 20);
            // 
            // textEdit_Name
            // 
            this.textEdit_Name.Name = "textEdit_Name";
            this.textEdit_Name.SetBounds(90, 244, 182, 22);
            // 
            // simpleButton_Add
            // 
            this.simpleButton_Add.Name = "simpleButton_Add";
            this.simpleButton_Add.Text = "添加";
            this.simpleButton_Add.SetBounds(284, 12, 80, 26);
            this.simpleButton_Add.Click += new System.EventHandler(this.simpleButton_Add_Click);
            // 
            // simpleButton_Rename
            // 
            this.simpleButton_Rename.Name = "simpleButton_Rename";
            this.simpleButton_Rename.Text = "重命名";
            this.simpleButton_Rename.SetBounds(284, 46, 80, 26);
            this.simpleButton_Rename.Click += new System.EventHandler(this.simpleButton_Rename_Click);
            // 
            // simpleButton_Delete
            // 
            this.simpleButton_Delete.Name = "simpleButton_Delete";
            this.simpleButton_Delete.Text = "删除";
            this.simpleButton_Delete.SetBounds(284, 80, 80, 26);
            this.simpleButton_Delete.Click += new System.EventHandler(this.simpleButton_Delete_Click);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(194, 280, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(284, 280, 80, 26);
            // 
            // ClassManageForm
            // 
            this.Controls.Add(this.listBoxControl_Classes);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.textEdit_Name);
            this.Controls.Add(this.simpleButton_Add);
            this.Controls.Add(this.simpleButton_Rename);
            this.Controls.Add(this.simpleButton_Delete);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = "分类管理";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(376, 318);
            this.ResumeLayout(false);
        }
    }
}
