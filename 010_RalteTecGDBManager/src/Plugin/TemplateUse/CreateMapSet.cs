using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.TemplateUse
{
    /// <summary>
    /// 新建地图集：名称、空间参考，图层是否合并（整个图集一个类）
    /// </summary>
    internal class CreateMapSet : CreateClsDialog
    {
        private readonly bool combined;
        private CheckEdit checkEdit_Combined;

        public CreateMapSet(DataBase db, bool combined)
            : base(db, 0)
        {
            this.combined = combined;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AddNameRow(Resources.String_Create + " " + Resources.String_Mapset);
            AddSRefRow();
            checkEdit_Combined = AddRow("", new CheckEdit { Name = "checkEdit_Combined", Text = Resources.String_CombinedLayer, Checked = combined });
            AddButtons(true);
        }

        protected override bool Apply()
        {
            return Create(() => new MapSet(db).Create(NewName, SelectedSrID, checkEdit_Combined.Checked));
        }
    }
}
