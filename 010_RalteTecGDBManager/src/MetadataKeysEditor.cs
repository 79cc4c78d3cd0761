using System;
using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GDBManager.Plugin.Properties;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 元数据关键字编辑：每行一个关键字，结果以分号连接
    /// </summary>
    internal class MetadataKeysEditor : GDBDialog
    {
        private MemoEdit memoEdit_Keys;

        public MetadataKeysEditor(string keys)
        {
            InitializeComponent();
            memoEdit_Keys.Text = (keys ?? "").Replace(";", "\r\n");
        }

        /// <summary>编辑后的关键字（分号分隔）</summary>
        internal string StringKeys
        {
            get { return string.Join(";", memoEdit_Keys.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)); }
        }

        private void InitializeComponent()
        {
            Text = Resources.String_MDKeys;
            memoEdit_Keys = AddWide(new MemoEdit { Name = "memoEdit_Keys" }, 160);
            AddButtons(true);
        }
    }
}
