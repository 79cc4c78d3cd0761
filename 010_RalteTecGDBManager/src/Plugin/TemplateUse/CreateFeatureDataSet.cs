using RalteTec.GeoDataBase;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.TemplateUse
{
    /// <summary>
    /// 新建要素数据集：名称与空间参考
    /// </summary>
    internal class CreateFeatureDataSet : CreateClsDialog
    {
        public CreateFeatureDataSet(DataBase db)
            : base(db, 0)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AddNameRow(Resources.String_Create + " " + Resources.String_FeatureDataset);
            AddSRefRow();
            AddButtons(true);
        }

        protected override bool Apply()
        {
            return Create(() => db.CreateFds(NewName, SelectedSrID));
        }
    }
}
