using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 导入6x图库：选择图库目录，建一个同名的地图集，目录中的每个点、线、区文件成为一个图层类
    /// </summary>
    internal class Import6xMapdepot : GDBDialog
    {
        private readonly DataBase db;
        private ButtonEdit buttonEdit_Folder;
        private TextEdit textEdit_Name;

        public Import6xMapdepot(DataBase db)
        {
            this.db = db;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_Import + "6x" + Resources.String_Gallery;
            buttonEdit_Folder = AddRow(Resources.String_Folder, new ButtonEdit { Name = "buttonEdit_Folder" });
            buttonEdit_Folder.Properties.Buttons.Add(new EditorButton());
            buttonEdit_Folder.ButtonClick += delegate
            {
                using (var dlg = new FolderBrowserDialog())
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        buttonEdit_Folder.Text = dlg.SelectedPath;
                        textEdit_Name.Text = Path.GetFileName(dlg.SelectedPath);
                    }
                }
            };
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
            AddButtons(true);
        }

        protected override bool Apply()
        {
            string folder = buttonEdit_Folder.Text;
            if (db == null || !Directory.Exists(folder) || textEdit_Name.Text.Trim().Length == 0)
            {
                XMessageBox.Information(Resources.String_NameEmptyOrExist);
                return false;
            }
            var mapSet = new MapSet(db);
            if (mapSet.Create(textEdit_Name.Text.Trim(), 0, true) <= 0)
            {
                XMessageBox.Information(Resources.String_CreateFailed);
                return false;
            }
            foreach (string file in Directory.GetFiles(folder).Where(f => new[] { ".wt", ".wl", ".wp" }.Contains(Path.GetExtension(f).ToLowerInvariant())))
                mapSet.AddLay(new MapSetLayInfo { Name = Path.GetFileName(file), ClsURL = "file:///" + file, ClsType = XClsType.SFeatureCls });
            mapSet.Close();
            return true;
        }
    }
}
