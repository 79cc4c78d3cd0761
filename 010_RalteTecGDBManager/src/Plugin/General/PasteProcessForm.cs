using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 粘贴：把剪贴板上复制的数据逐个复制到目标数据库（数据集），列出每个的结果
    /// </summary>
    internal class PasteProcessForm : GDBDialog
    {
        private readonly DataBase destDB;
        private readonly int destDS;
        private MemoEdit memoEdit_Log;

        public PasteProcessForm(DataBase destDB, int destDS)
        {
            this.destDB = destDB;
            this.destDS = destDS;
            InitializeComponent();
            Shown += delegate { Paste(); };
        }

        /// <summary>粘贴成功的数据名称</summary>
        internal List<string> PastedNames { get; private set; }

        private void InitializeComponent()
        {
            Text = Resources.String_Paste;
            memoEdit_Log = AddWide(new MemoEdit { Name = "memoEdit_Log" }, 200);
            memoEdit_Log.Properties.ReadOnly = true;
            AddButtons(false);
        }

        private void Paste()
        {
            PastedNames = new List<string>();
            var lines = new List<string>();
            foreach (string url in GlobalFunctions.GetCopiedUrls())
            {
                string name = XClsCopy.CopyTo(url, destDB, destDS);
                if (name != null)
                    PastedNames.Add(name);
                lines.Add(url + " -> " + (name ?? Resources.String_Failed));
            }
            memoEdit_Log.Text = string.Join("\r\n", lines.ToArray());
        }
    }
}
