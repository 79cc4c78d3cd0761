using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 重命名：输入新名称（有别名的数据还可改别名）
    /// </summary>
    internal class XClsRename : GDBDialog
    {
        private readonly XClsType clsType;
        private readonly string oldName;
        private readonly string oldAlias;
        private TextEdit textEdit_Name;
        private TextEdit textEdit_Alias;

        public XClsRename(XClsType clsType, string oldName, string oldAlias)
        {
            this.clsType = clsType;
            this.oldName = oldName;
            this.oldAlias = oldAlias;
            InitializeComponent();
        }

        internal string NewName { get { return textEdit_Name.Text.Trim(); } }
        /// <summary>新别名（没有别名的数据为 null）</summary>
        internal string NewAlias { get { return oldAlias == null ? null : textEdit_Alias.Text; } }

        private void InitializeComponent()
        {
            Text = Resources.String_Rename + " - " + LanguageConvert.XClsTypeConvert(clsType);
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name", Text = oldName });
            textEdit_Alias = AddRow(Resources.String_AliasName, new TextEdit { Name = "textEdit_Alias", Text = oldAlias ?? "" });
            textEdit_Alias.Enabled = oldAlias != null;
            AddButtons(true);
        }

        protected override bool Apply()
        {
            if (NewName.Length == 0 || NewName.IndexOfAny(new[] { '/', '\\', '@' }) >= 0)
            {
                XMessageBox.Information(Resources.String_NameEmptyOrExist);
                return false;
            }
            return true;
        }
    }
}
