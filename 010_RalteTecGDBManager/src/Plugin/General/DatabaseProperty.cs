using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.UI.Controls;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 数据库属性：名称、ID、文件、各类数据的数目与选项
    /// </summary>
    internal class DatabaseProperty : GDBDialog
    {
        private readonly DataBase db;

        public DatabaseProperty(DataBase db)
        {
            this.db = db;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_Properties + " - " + db.Name;
            AddRow(Resources.String_DatabaseName, ReadOnly(db.Name));
            AddRow("ID", ReadOnly(db.ID.ToString()));
            AddRow("URL", ReadOnly(db.URL));
            List<DBInfo> files = db.GetDBInfo(HDFType.MDB);
            AddRow(Resources.String_DataFile, ReadOnly(files != null && files.Count > 0 ? files[0].FileName : ""));
            var memo = new MemoEdit { Name = "memoEdit_Contents" };
            memo.Properties.ReadOnly = true;
            var lines = new List<string>();
            foreach (XClsType type in new[] { XClsType.FeatureDataSet, XClsType.SFeatureCls, XClsType.AnnotationCls, XClsType.ObjectCls, XClsType.RelationCls, XClsType.GNetLinkCls, XClsType.MapSet, XClsType.RasterCatalog, XClsType.RasterDataset })
                lines.Add(LanguageConvert.XClsTypeConvert(type) + ": " + db.GetXclsNum(type, -1));
            foreach (ConfigOption option in db.OptionItem)
                lines.Add(option.Name + ": " + option.Value);
            memo.Text = string.Join("\r\n", lines.ToArray());
            AddWide(memo, 160);
            AddButtons(false);
        }

        private static TextEdit ReadOnly(string text)
        {
            var edit = new TextEdit { Text = text };
            edit.Properties.ReadOnly = true;
            return edit;
        }
    }
}
