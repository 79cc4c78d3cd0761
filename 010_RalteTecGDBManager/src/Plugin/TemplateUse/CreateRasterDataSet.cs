using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.TemplateUse
{
    /// <summary>
    /// 新建栅格数据集：名称、所属栅格目录（可无）与空间参考
    /// </summary>
    internal class CreateRasterDataSet : CreateClsDialog
    {
        private readonly List<int> rcatIDs = new List<int>();
        private ComboBoxEdit comboBox_Rcat;

        public CreateRasterDataSet(DataBase db)
            : base(db, 0)
        {
            InitializeComponent();
        }

        /// <summary>所属栅格目录的ID（0为无）</summary>
        internal int RasCatID { get; private set; }

        private void InitializeComponent()
        {
            AddNameRow(Resources.String_Create + " " + Resources.String_RasterDataSet);
            comboBox_Rcat = AddRow(Resources.String_RasterCatalog, new ComboBoxEdit { Name = "comboBox_Rcat" });
            comboBox_Rcat.Properties.Items.Add(Resources.String_GeoDatabase);
            rcatIDs.Add(0);
            foreach (int id in db.GetXclses(XClsType.RasterCatalog, 0))
            {
                comboBox_Rcat.Properties.Items.Add(db.GetXclsName(XClsType.RasterCatalog, id));
                rcatIDs.Add(id);
            }
            comboBox_Rcat.SelectedIndex = 0;
            AddSRefRow();
            AddButtons(true);
        }

        protected override bool Apply()
        {
            RasCatID = rcatIDs[comboBox_Rcat.SelectedIndex < 0 ? 0 : comboBox_Rcat.SelectedIndex];
            return Create(() => new RasterDataSet(db).Create(NewName, RasCatID, SelectedSrID));
        }
    }
}
