using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 数据源配置：增删数据源，设置系统库与符号库目录
    /// </summary>
    internal class ClientConfigManage : GDBDialog
    {
        private readonly List<SvcInfo> infos = new List<SvcInfo>();
        private ListBoxControl listBox_Sources;
        private TextEdit textEdit_Name;
        private ComboBoxEdit comboBox_Type;
        private TextEdit textEdit_Address;
        private TextEdit textEdit_User;
        private TextEdit textEdit_Password;
        private SimpleButton button_Add;
        private SimpleButton button_Remove;
        private TextEdit textEdit_Clib;
        private TextEdit textEdit_Slib;

        public ClientConfigManage()
        {
            for (int i = 0; i < SvcConfig.Count; i++)
                infos.Add(SvcConfig.Get(i));
            InitializeComponent();
            RefreshList();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_ConfigDataSource;
            listBox_Sources = AddWide(new ListBoxControl { Name = "listBox_Sources" }, 120);
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
            comboBox_Type = AddRow(Resources.String_Type, new ComboBoxEdit { Name = "comboBox_Type" });
            comboBox_Type.Properties.Items.AddRange(Enum.GetNames(typeof(ConnectType)).Distinct().ToArray());
            comboBox_Type.SelectedItem = ConnectType.Local.ToString();
            textEdit_Address = AddRow(Resources.String_Address, new TextEdit { Name = "textEdit_Address" });
            textEdit_User = AddRow(Resources.String_UserName, new TextEdit { Name = "textEdit_User" });
            textEdit_Password = AddRow(Resources.String_Password, new TextEdit { Name = "textEdit_Password" });
            textEdit_Password.Properties.PasswordChar = '*';
            button_Add = new SimpleButton { Name = "button_Add", Text = Resources.String_Add, Location = new Point(12 + LabelWidth, rowTop), Size = new Size(100, 26) };
            button_Remove = new SimpleButton { Name = "button_Remove", Text = Resources.String_Delete, Location = new Point(12 + LabelWidth + 110, rowTop), Size = new Size(100, 26) };
            button_Add.Click += delegate { AddSource(); };
            button_Remove.Click += delegate { RemoveSource(); };
            Controls.Add(button_Add);
            Controls.Add(button_Remove);
            rowTop += 34;
            GisEnv env = EnvConfig.GisEnv;
            textEdit_Clib = AddRow(Resources.String_SystemLibrary, new TextEdit { Name = "textEdit_Clib", Text = env.Clib });
            textEdit_Slib = AddRow(Resources.String_SymbolLibrary, new TextEdit { Name = "textEdit_Slib", Text = env.Slib });
            AddButtons(true);
        }

        private void RefreshList()
        {
            listBox_Sources.Items.Clear();
            foreach (SvcInfo info in infos)
                listBox_Sources.Items.Add(info.Name + " (" + info.Type + ")");
        }

        /// <summary>按输入添加一个数据源，名称为空或重名时提示</summary>
        internal bool AddSource()
        {
            string name = textEdit_Name.Text.Trim();
            if (name.Length == 0 || infos.Any(i => string.Compare(i.Name, name, true) == 0))
            {
                XMessageBox.Information(Resources.String_NameEmptyOrExist);
                return false;
            }
            var info = new SvcInfo(name, (ConnectType)Enum.Parse(typeof(ConnectType), comboBox_Type.Text), textEdit_Address.Text)
            {
                User = textEdit_User.Text,
                Password = textEdit_Password.Text
            };
            infos.Add(info);
            RefreshList();
            return true;
        }

        private void RemoveSource()
        {
            int i = listBox_Sources.SelectedIndex;
            if (i >= 0 && i < infos.Count)
            {
                infos.RemoveAt(i);
                RefreshList();
            }
        }

        protected override bool Apply()
        {
            for (int i = SvcConfig.Count - 1; i >= 0; i--)
            {
                SvcInfo old = SvcConfig.Get(i);
                if (!infos.Contains(old))
                    SvcConfig.Remove(old.Name);
            }
            foreach (SvcInfo info in infos)
                SvcConfig.Set(info);
            EnvConfig.GisEnv.Clib = textEdit_Clib.Text;
            EnvConfig.GisEnv.Slib = textEdit_Slib.Text;
            return true;
        }
    }
}
